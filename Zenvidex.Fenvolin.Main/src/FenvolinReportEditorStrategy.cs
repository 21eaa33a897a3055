/*
 * Keeps a report template as bytes in a database record and edits it in the report designer.
 * GetReportFromProperty turns the stored bytes into a report, or creates and stores an empty one
 * when the record is null. Every path that changes the report calls UpdateConnection and writes
 * GetBytes back into the same property. Editing raises BeforeEdit and EditStarted before the
 * designer opens, and CheckStopEditFile raises EditCompleted on a report rebuilt from the stored
 * bytes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Reporting;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Reporting;
using Zenvidex.Fenvolin.QB;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UI;

namespace Zenvidex.Fenvolin.Main
{
  #region FenvolinReportEditorStrategy
  internal sealed class FenvolinReportEditorStrategy : IReportEditorStrategy
  {
    #region Methods.Private
    private XtraReport GetReportFromProperty()
    {
      // load template from owner
      if (_dataProperty.IsNull)
      {
        // An empty record gets a new report whose bytes are stored at once, so
        // ReportTemplateIsExists is true afterwards even if nothing is edited.
        var result = new XtraReport();
        result.UpdateConnection(_extApp.Application, null);
        _dataProperty.AsByteArray = result.GetBytes();
        return result;
      }
      else
      {
        using (var stream = new MemoryStream())
        {
          var bytes = _dataProperty.AsByteArray;
          stream.Write(bytes, 0, bytes.Length);
          // Write leaves the position at the end, so the stream is rewound before FromStream reads
          // it.
          stream.Seek(0, SeekOrigin.Begin);
          var result = XtraReport.FromStream(stream, true);
          result.UpdateConnection(_extApp.Application, null);
          return result;
        }
      }
    }
    #endregion

    #region Interface.IReportEditorStrategy
    /// <summary>
    /// No temporary file or other link is kept, so there is nothing to release.
    /// </summary>
    public void UnBind()
    {
      // nothing
    }

    public IReportEditorStrategy UnloadTemplateForEdit()
    {
      // конструируем отчет или открываем из шаблона
      var xtraReport = GetReportFromProperty();
      // Id and name come from the owning record's REPORTS_ID and USERREPORTS_NAME fields. When a
      // SendReportEvent call below returns true, the report is serialized back into the record, so
      // whatever a listener leaves in it is kept.
      var report = Report.Create(_dataProperty.Owner[METADATA.REPORTS_ID].AsLongInt,
        _dataProperty.Owner[METADATA.USERREPORTS_NAME].AsString, xtraReport);

      // оповещаем подписчиков о событии до открытия ReportDesigner
      if (_extApp.Application.Reports.SendReportEvent(this,
        ReportEventType.BeforeEdit, report, null))
        _dataProperty.AsByteArray = xtraReport.GetBytes();

      // оповещаем подписчиков о событии при открытии ReportDesigner
      if (_extApp.Application.Reports.SendReportEvent(this,
        ReportEventType.EditStarted, report, null))
        _dataProperty.AsByteArray = xtraReport.GetBytes();

      // открываем дизайнер
      ReportDesigner.Create(_extApp.Application, UserLookAndFeel.Default)
        .Open(report, (r) =>
        {
          // The designer's callback reconnects the report and overwrites the record with its
          // current bytes.
          xtraReport.UpdateConnection(_extApp.Application, null);
          _dataProperty.AsByteArray = xtraReport.GetBytes();
        });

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

    private string ShowSaveFileDialog()
    {
      var dlg = new SaveFileDialog
      {
        Title = (string)(Translate)Translate.ARC_REPORT_TEMPLATE_SAVE_DLG_TITLE,
        FileName = String.Empty,
        Filter = GetDlgFilter(),
      };
      // A cancelled dialog yields an empty string, which SaveToFile treats as nothing to do.
      return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : String.Empty;
    }

    public static string GetDlgFilter()
    {
      // Builds a two-entry filter of description and pattern pairs, one for .repx templates and
      // one for all files.
      return String.Format(
        "[.repx] {0} (*.repx)|*.repx|[.*] {1} (*.*)|*.*",
        (Translate)Translate.ARC_REPORT_TEMPLATE_SAVE_DLG_FILTER,
        Translate.ARC_REPORT_TEMPLATE_SAVE_DLG_ALLFILTER);
    }

    public IReportEditorStrategy LoadFromFile()
    {
      var fileName = ShowLoadFileDialog();
      // A cancelled dialog leaves the record unchanged.
      if (String.IsNullOrEmpty(fileName))
        return this;
      //
      return LoadFromFile(fileName);
    }

    private string ShowLoadFileDialog()
    {
      var dlg = new OpenFileDialog
      {
        Title = (string)(Translate)Translate.ARC_REPORT_TEMPLATE_LOAD_DLG_TITLE,
        FileName = String.Empty,
        Filter = GetDlgFilter(),
      };
      return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : String.Empty;
    }

    public IReportEditorStrategy LoadFromFile(string fileName)
    {
      // The file's template replaces the record's content entirely, after its connection is
      // updated.
      var xtraReport = XtraReport.FromFile(fileName, true);
      xtraReport.UpdateConnection(_extApp.Application, null);
      _dataProperty.AsByteArray = xtraReport.GetBytes();
      return this;
    }

    public void CheckStopEditFile()
    {
      // Rebuilds the report from the stored bytes rather than reusing the designer's instance. It
      // then raises EditCompleted and writes the report back if that call returns true.
      var xtraReport = XtraReportExtensions.FromBytes(_dataProperty.AsByteArray);
      var report = Report.Create(_dataProperty.Owner[METADATA.REPORTS_ID].AsLongInt,
        _dataProperty.Owner[METADATA.USERREPORTS_NAME].AsString, xtraReport);

      // оповещаем подписчиков о событии при завершении
      if (_extApp.Application.Reports.SendReportEvent(this,
        ReportEventType.EditCompleted, report, null))
        _dataProperty.AsByteArray = xtraReport.GetBytes();
    }
    #endregion

    #region Constructor
    
    public FenvolinReportEditorStrategy(IExtensibleApplication extApp,
      BlobFieldProperty dataProperty)
    {
      _extApp = extApp;
      _dataProperty = dataProperty;
    }
    #endregion

    #region Fields
    private readonly IExtensibleApplication _extApp;
    private readonly BlobFieldProperty _dataProperty; // - это наверное Template Property
    #endregion
  }
  #endregion
}
