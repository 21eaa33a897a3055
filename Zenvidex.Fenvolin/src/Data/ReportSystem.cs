/*
 * Acts as the entry point for report data: it creates report template lists, per-user report lists
 * and dialog query lists, and applies a form filter where one is asked for. The form variants
 * return null unless Application.General.IsFormClass accepts the form code, and then they set the
 * FormNotation parameter that the lists' BuildQuery reads. GetUseDialogQueries goes from a report
 * to its template id through SQL and then to that template's queries. TryGetReportData copies
 * stored template bytes into a caller's stream. Subscribers to report events are kept without
 * duplicates, and SendReportEvent returns their Handled verdict. Explicit interface members
 * convert object folder ids with Converter.ToLongInt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data.Reporting;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
  [ComVisible(false)]
  public sealed class ReportSystem : Subsystem, IReportSystem
  {
    public ReportSystem(Application app)
      : base(app)
    {
    }

    /// <summary>
    /// FormNotation stays empty here, so per ReportTemplates.BuildQuery only templates with no
    /// owning form are listed.
    /// </summary>
    public ReportTemplates ReportTemplates(long folderId, CatalogOptions catalogOptions)
    {
      return this.SetObjectCatalogParams(folderId, catalogOptions, new ReportTemplates()) as ReportTemplates;
    }
    
    public ReportTemplates FormReportTemplates(long folderId, CatalogOptions catalogOptions, string formNotation)
    {
      if (!this.Application.General.IsFormClass(formNotation))
      {
        return null;
      }

      ReportTemplates reports = (ReportTemplates)this.SetObjectCatalogParams(folderId, catalogOptions, new ReportTemplates());
      reports.Params[CommonObjectProperties.FormNotation].AsString = formNotation;
      return reports;
    }

    /// <summary>
    /// FormNotation stays at its empty default, so the list holds all of the current user's
    /// reports.
    /// </summary>
    public EmployeeReports EmployeeReports()
    {
      EmployeeReports reports = new EmployeeReports();
      reports.SetCreateParams(this.Application, null);
      return reports;
    }

    public EmployeeReports FormEmployeeReports(string formClassName)
    {
      if (!this.Application.General.IsFormClass(formClassName))
      {
        return null;
      }
      // Reuses EmployeeReports() so that the creation parameters are set before the form code is
      // assigned.
      EmployeeReports reports = EmployeeReports();
      reports.Params[CommonObjectProperties.FormNotation].AsString = formClassName;
      return reports;
    }

    public TemplateQueries TemplateQueries(long templateId)
    {
      // Returns null unless templateId passes the ReportTemplates object-type check.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(templateId, (int)SystemObjectTypes.ReportTemplates))
      {
        return null;
      }
      TemplateQueries list = new TemplateQueries();
      list.SetCreateParams(this.Application, null);
      list.Params[CommonObjectProperties.TemplateId].AsLongInt = templateId;
      return list;
    }

    /// <summary>
    /// Has three outcomes: null when reportId fails the Reports type check or the template has no
    /// queries, an ExecExcelReportException when no template row is found, and otherwise the
    /// non-empty query list.
    /// </summary>
    public TemplateQueries GetUseDialogQueries(long reportId)
    {
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(reportId, (int)SystemObjectTypes.Objects))
        return null;
      var q = Application.SqlQuery(SqlTexts.REPORT_TEMPLATE_ID, false,
        CommonObjectProperties.ID, reportId);
      if (q.Count > 0)
      {
        // The first value of the first row is taken as the template id. TemplateQueries can still
        // return null if that id fails its own type check.
        var list = TemplateQueries(Converter.ToLongInt(q[0].Value));
        if (list != null && list.Count > 0)
          return list;
        else
          return null;
      }
      else
        throw new ExecExcelReportException(this, Resources.Captions.NO_ASSOCIATE_EXCEL_TEMPLATE);
    }

    /// <summary>
    /// Returns false and leaves the stream untouched when the scalar is null. Otherwise it
    /// truncates the stream and writes every byte, leaving the position at the end, so a caller
    /// must rewind before reading.
    /// </summary>
    public bool TryGetReportData(long reportId, System.IO.Stream stream)
    {
      object res = Application.GetScalar(SqlTexts.REPORT_TEMPLATE_STREAM, CommonObjectProperties.ID, reportId);
      if (res == null) return false;
      byte[] buf = (byte[])res;
      stream.SetLength(0);
      stream.Write(buf, 0, buf.Length);
      return true;
    }

    #region Report events
    public event EventHandler<ReportEventArgs> ReportEventHandler
    {
      // Removing before adding keeps each delegate at most once, so subscribing the same handler
      // twice still gives one call per event.
      add { _reportEventHandler -= value; _reportEventHandler += value; }
      remove { _reportEventHandler -= value; }
    }
    event EventHandler<ReportEventArgs> _reportEventHandler;    
    /// <summary>
    /// Handled is read after all handlers have run. An exception thrown by a handler stops the
    /// remaining handlers, is logged and turns the result into false.
    /// </summary>
    public bool SendReportEvent(object sender, ReportEventType eventType, IReport report, IDictionary<string, object> parameters = null)
    {
      try
      {
        ReportEventArgs eventArgs = new ReportEventArgs(eventType, report, parameters);
        // The null-conditional call makes sending with no subscribers a no-op apart from creating
        // the args.
        _reportEventHandler?.Invoke(sender, eventArgs);

        return eventArgs.Handled;
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
        return false;
      }
    }
    #endregion

    /// <summary>
    /// Folder ids arrive as object through the interface and are converted with Converter.ToLongInt
    /// before reaching the typed overloads.
    /// </summary>
    IReportTemplates IReportSystem.ReportTemplates(object folderId, CatalogOptions catalogOptions)
    {
      return ReportTemplates(Converter.ToLongInt(folderId), catalogOptions);
    }

    IReportTemplates IReportSystem.FormReportTemplates(object folderId, CatalogOptions catalogOptions, string formNotation)
    {
      return FormReportTemplates(Converter.ToLongInt(folderId), catalogOptions, formNotation);
    }

    IEmployeeReports IReportSystem.EmployeeReports()
    {
      return EmployeeReports();
    }

    IEmployeeReports IReportSystem.FormEmployeeReports(string formNotation)
    {
      return FormEmployeeReports(formNotation);
    }

    ITemplateQueries IReportSystem.TemplateQueries(long templateId)
    {
      return TemplateQueries(templateId);
    }

    /// <summary>
    /// The interface member GetUseDialogQuery maps to GetUseDialogQueries.
    /// </summary>
    ITemplateQueries IReportSystem.GetUseDialogQuery(long reportId)
    {
      return GetUseDialogQueries(reportId);
    }
  }
}
