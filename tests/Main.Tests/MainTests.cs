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

        // A PlugInForm reads its attached forms from the database when it is built, so the lists are
        // opened as the master forms that PlugInForm creates through the plug-in's form list.
        private static List<string> Rows(IPlugInForm form, string column)
        {
            BizObjectList rows = ((IPlugInDataForm)form).DataSource;
            return Enumerable.Range(0, rows.Count).Select(i => rows[i][column].AsString).ToList();
        }

        private static List<string> FormList(IExtensibleForms app, long operateType)
        {
            var list = app.GetNewForm(typeof(ShowFormListGridForm).FullName);
            var formParams = new PlugInFormParams();
            formParams["OperateType"].AsLongInt = operateType;
            list.OpenForm(formParams);
            return Rows(list, "FormType");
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
            var form = PlugIn().GetNewForm(typeof(ShowParameterFormTypesGridForm).FullName);
            form.OpenForm(new PlugInFormParams());

            List<string> names = Rows(form, "FormName");
            Assert.Contains(typeof(Zenvidex.Fenvolin.Main.ReportForms.DivisionID).FullName, names);
            Assert.Contains(typeof(Zenvidex.Fenvolin.Main.ReportForms.ComponentID).FullName, names);
            Assert.DoesNotContain(typeof(ShowParameterFormTypesForm).FullName, names);
        }

        [Fact]
        public void FormList_ForAttachingForms_ListsTheDetailForms()
        {
            List<string> types = FormList(PlugIn(), 0);
            Assert.Contains(typeof(SerialNumbersForm).FullName, types);
            Assert.DoesNotContain(typeof(ShowFormListForm).FullName, types);
        }

        // Every main form needs the database when it is built (a PlugInForm reads its attached forms
        // from the configuration; the database, sessions and viewers forms read logging level and
        // ActiveX lists): with no server the creation must end at that call and nowhere else.
        [Fact]
        public void EveryMainForm_OpensFromTheMainFormListOrReachesTheDatabase()
        {
            IExtensibleForms app = PlugIn();
            List<string> types = FormList(app, 1);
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
                    if (!(ex.GetBaseException() is NotConnectedException))
                        failed.Add(type + ": " + ex.GetBaseException());
                }
            }
            Assert.True(failed.Count == 0, string.Join(Environment.NewLine, failed));
        }
    }
}
