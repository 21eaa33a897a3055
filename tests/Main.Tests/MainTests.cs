using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Application = Zenvidex.Fenvolin.Forms.Application;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using Zenvidex.Fenvolin.Main.Reports;
using WinForms = System.Windows.Forms;

namespace Main.Tests
{
    // The tests begin behind the licence check: the plug-in is loaded and connected by the shell's plug-in manager.
    public class MainTests
    {
        private static IExtensibleForms PlugIn()
        {
            PlugInMgr mgr = Application.PlugInMgr;
            mgr.LoadPlugIns(false);
            // The shell connects every plug-in after the log-in to the database; this one is connected alone.
            PlugInAdapter main = Enumerable.Range(0, mgr.Count).Select(i => mgr[i])
                .Single(a => a.Assembly.GetName().Name == "Zenvidex.Fenvolin.Main");
            mgr.ConnectPlugIn(main);
            return main;
        }

        private static List<string> MasterRows(IPlugInForm form, string column)
        {
            BizObjectList rows = ((IPlugInDataForm)((IPlugInMultiForm)form).MasterForm).DataSource;
            return Enumerable.Range(0, rows.Count).Select(i => rows[i][column].AsString).ToList();
        }

        [Fact]
        public void ReportViewer_ShowsTheSampleReportInAPreview()
        {
            var form = PlugIn().GetNewForm(typeof(ReportViewerForm).FullName);
            string title = null;
            object shown = null;
            var timer = new WinForms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var preview = WinForms.Application.OpenForms.OfType<DevExpress.XtraPrinting.Preview.PrintPreviewRibbonForm>().FirstOrDefault();
                if (preview == null) return;
                timer.Stop();
                title = preview.Text;
                shown = preview.Viewer.DocumentSource;
                preview.Close();
            };
            timer.Start();
            form.OpenForm(new PlugInFormParams());

            var report = Assert.IsType<DevExpress.XtraReports.UI.XtraReport>(shown);
            Assert.Equal("报表预览", title);
            Assert.Equal("Hello FENVOLIN!", report.Bands.OfType<DevExpress.XtraReports.UI.DetailBand>().Single()
                .Controls.OfType<DevExpress.XtraReports.UI.XRLabel>().Single().Text);
        }

        [Fact]
        public void ParameterFormTypes_ListsTheReportParameterFormsOfThePlugIns()
        {
            var form = PlugIn().GetNewForm(typeof(ShowParameterFormTypesForm).FullName);
            form.OpenForm(new PlugInFormParams());

            List<string> names = MasterRows(form, "FormName");
            Assert.Contains(typeof(Zenvidex.Fenvolin.Main.ReportForms.DivisionID).FullName, names);
            Assert.Contains(typeof(Zenvidex.Fenvolin.Main.ReportForms.ComponentID).FullName, names);
            Assert.DoesNotContain(typeof(ShowParameterFormTypesForm).FullName, names);
        }

        [Fact]
        public void FormList_ForAttachingForms_ListsTheDetailFormsWithTheirParameters()
        {
            var form = PlugIn().GetForm(typeof(ShowFormListForm).ToString(), true);
            var formParams = new PlugInFormParams();
            formParams["LoadProjectFormsType"].AsLongInt = 0;
            form.OpenForm(formParams);

            List<string> types = MasterRows(form, "FormType");
            Assert.Contains(typeof(SerialNumbersForm).FullName, types);
            Assert.DoesNotContain(typeof(ShowFormListForm).FullName, types);
        }

        [Fact]
        public void EveryMainForm_OpensFromTheMainFormListAndShows()
        {
            IExtensibleForms app = PlugIn();
            var list = app.GetForm(typeof(ShowFormListForm).ToString(), true);
            var formParams = new PlugInFormParams();
            formParams["OperateType"].AsLongInt = 1;
            list.OpenForm(formParams);
            List<string> types = MasterRows(list, "FormType");
            Assert.Contains(typeof(ViewersForm).FullName, types);
            Assert.Contains(typeof(QueriesForm).FullName, types);

            var failed = new List<string>();
            foreach (string type in types)
            {
                try
                {
                    IPlugInForm form = app.GetNewForm(type);
                    form.OpenForm(new PlugInFormParams());
                    app.ShowForm(form);
                    app.RemoveForm(form);
                }
                catch (Exception ex)
                {
                    failed.Add(type + ": " + ex.GetType().Name + " " + ex.Message);
                }
            }
            Assert.True(failed.Count == 0, string.Join(Environment.NewLine, failed));
        }
    }
}
