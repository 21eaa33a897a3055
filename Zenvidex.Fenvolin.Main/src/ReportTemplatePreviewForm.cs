/*
 * The preview detail form BaseReportTemplateForm opens in its own group for the current report
 * template, keyed by the template's ID.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, DetailFormParameter("ID", PropertyType.LongInt), Caption("Fenvolin_Main_ReportTemplatePreviewForm_Preview"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ReportTemplate")]
    public class ReportTemplatePreviewForm : PlugInForm
    {
        public ReportTemplatePreviewForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
