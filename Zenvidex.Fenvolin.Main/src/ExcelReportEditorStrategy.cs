/*
 * Edits a spreadsheet template stored in a database record by writing it to a temporary .xls file
 * and opening that through LBCom. _editFileName links the strategy to that file:
 * UnloadTemplateForEdit creates the file only when the name is unset. CheckStopEditFile validates
 * the file, loads it back into the record and deletes it, while UnBind drops the link without
 * reading the file. Validation errors arrive as TargetInvocationException and are rethrown as
 * ExcelWorkBookEditException with the inner message.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using IOPath = System.IO.Path;

namespace Zenvidex.Fenvolin.Main
{
  #region ExcelReportEditorStrategy
  internal sealed class ExcelReportEditorStrategy : IReportEditorStrategy
  {
    #region Interface.IReportEditorStrategy
    public void UnBind()
    {
      // отменяем соединение с файлом 
      _editFileName = null;
    }

    public IReportEditorStrategy UnloadTemplateForEdit()
    {
      // (если нет) извлекаем из property во временный файл
      if (String.IsNullOrEmpty(_editFileName))
      {
        var tempPath = _extApp.Application.TempPath;
        _editFileName = IOPath.Combine(tempPath, GetEditFileName());
        _dataProperty.SaveToFile(_editFileName);
      }
      // запускаем OS Excel
      using (var lbCom = new LBCom(LBComConst.DEF_SHELL))
      {
        // делаем Excel видимым
        lbCom[LBComConst.SHELLPROPTYPES.VISIBLE] = true;
        // открываем файл
        using (var docs = new LBComMember(lbCom[LBComConst.SHELLPROPTYPES.DOCS]))
          docs.Invoke(LBComConst.SHELLMETHODTYPES.OPEN, new object[]{_editFileName});
      }
      //
      return this;
    }

    public bool ReportTemplateIsExists()
    {
      return (_dataProperty != null) && !_dataProperty.IsNull;
    }

    public void SaveToFile()
    {
      var fileName = ShowSaveFileDialog();
      if (!String.IsNullOrEmpty(fileName))
        _dataProperty.SaveToFile(fileName);
    }

    public IReportEditorStrategy LoadFromFile()
    {
      var fileName = ShowLoadFileDialog();
      if (String.IsNullOrEmpty(fileName))
        return this;
      return LoadFromFile(fileName);
    }

    public IReportEditorStrategy LoadFromFile(string fileName)
    {
      // The chosen file is first copied to a GUID-named .xls in the reporter's temp folder, so
      // validation and loading work on a copy whatever the original extension.
      try
      {
        // загружаем во временный файл (тип может не совпадать)
        string tempFileName = IOPath.Combine(ReporterWrapper.GetTempFilePath(), Guid.NewGuid().ToString() + ".xls");
        System.IO.File.Copy(fileName, tempFileName);
        try
        {
          ExecExcelReport.CheckXmlData(tempFileName);
          _dataProperty.LoadFromFile(tempFileName);
          // The old edit file is unlinked, so the next edit extracts the newly loaded template.
          _editFileName = null;
        }
        finally
        {
          // Runs even when validation fails, so the copy never outlives the call.
          System.IO.File.Delete(tempFileName);
        }
      }
      catch (TargetInvocationException e) // перехватываем ошибки
      {
        // Only TargetInvocationException is translated; failures from File.Copy and other
        // exceptions propagate unchanged, and a missing inner exception gives a null message.
        throw new ExcelWorkBookEditException(this, e.InnerException?.Message);
      }
      return this;
    }

    private string GetEditFileName()
    {
      // The name is the hash of the current time, so a hash of 123456 gives "123456.xls".
      return DateTime.Now.GetHashCode().ToString() + ".xls";
    }

    private string ShowSaveFileDialog()
    {
      var dlg = new SaveFileDialog()
      {
        Title = (string)(Translate)Translate.ARC_EXCELREPORT_TEMPLATE_SAVE_DLG_TITLE,
        FileName = String.Empty,
        Filter = GetDlgFilter(),
      };
      return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : String.Empty;
    }

    private string ShowLoadFileDialog()
    {
      var dlg = new OpenFileDialog()
      {
        Title = (string)(Translate)Translate.ARC_EXCELREPORT_TEMPLATE_LOAD_DLG_TITLE,
        FileName = String.Empty,
        Filter = GetDlgFilter(),
      };
      return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : String.Empty;
    }

    public static string GetDlgFilter()
    {
      return "[.xls] Microsoft Excel (*.xls)|*.xls";
    }

    public void CheckStopEditFile()
    {
      // Nothing is loaded when no edit is in progress or the temporary file is already gone.
      if (string.IsNullOrEmpty(_editFileName) || !System.IO.File.Exists(_editFileName))
        return;
      // подгружаем данные из файла
      try
      {
        ExecExcelReport.CheckXmlData(_editFileName);
        // If validation throws, the link and the file stay in place, so the workbook can be
        // corrected and checked again.
        _dataProperty.LoadFromFile(_editFileName);
      }
      catch (TargetInvocationException e)  // перехватываем ошибку
      {
      	throw new ExcelWorkBookEditException(this, e.InnerException?.Message);
      }
      // пробуем отменяем соединение с файлом
      try
      {
        // File.Delete throws IOException while another process holds the file open; _editFileName
        // then stays set, and a later call reloads and retries.
        System.IO.File.Delete(_editFileName);
        _editFileName = null;
      }
      catch (IOException)
      {
      	throw new ExcelWorkBookEditException(this, (string)(Translate)Translate.ARC_EXCELREPORT_EDIT_EXCEPTION_STOP);
      }
    }
    #endregion

    #region Constructor
    
    public ExcelReportEditorStrategy(IExtensibleApplication extApp, BlobFieldProperty dataProperty)
    {
      _extApp = extApp;
      _dataProperty = dataProperty;
    }
    #endregion

    #region Fields
    private readonly IExtensibleApplication _extApp;
    private readonly BlobFieldProperty _dataProperty; // - это наверное Template Property
    private string _editFileName; // файл загруженный из property Template
    #endregion
  }
  #endregion
}
