using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Spy.Explorer;
using Zenvidex.Fenvolin.Tools;

namespace Spy.Tests
{
    public class SpyTests
    {
        static SpyTests()
        {
            global::Tests.Shared.Home.UseOwn("spy-tests-");
        }

        [Fact]
        public void FormExplorer_OnADataForm_ListsItsFields()
        {
            PlugInMgr mgr = Application.PlugInMgr;
            // Connected one by one as ConnectPlugIns does, behind the ribbon pages it reads from the database.
            mgr.LoadPlugIns(false);
            for (int i = 0; i < mgr.Count; i++)
                mgr.ConnectPlugIn(mgr[i]);
            var app = (IExtensibleForms)mgr[new Guid("3193EB8F-E284-408d-BCA9-4574B86F9FBB")];
            var form = (IPlugInDataForm)app.GetNewForm(typeof(AllFieldsGridForm).FullName);
            ((IPlugInForm)form).OpenForm(new PlugInFormParams());
            var rows = new List<FormTypeInfo> { new FormTypeInfo { Namespace = "N", TypeName = "T", Interfaces = "I" } };
            form.DataSource = new CommonCollectionBizObjectList(((IExtensibleApplication)app).Application, rows);

            using (var dialog = new FormExplorerDialog((IExtensibleApplication)app))
            {
                dialog.PlugInForm = (IPlugInForm)form;
                // A data view form gets two views, one per data interface; the first lists the fields.
                var fields = (ListBoxControl)dialog.Controls.Find("lbxProperties", true).First();
                var names = ((ArrayList)fields.DataSource).Cast<object>().Select(f => f.ToString()).ToList();
                Assert.Contains("Interfaces", names);
                Assert.Contains("Namespace", names);
                Assert.Contains("TypeName", names);
            }
        }

        /// <summary>
        /// The form of the test above: the Spy plug-in's fields grid, connected as the shell connects it. A plug-in
        /// adds its commands once, so the plug-ins another test connected are disconnected first.
        /// </summary>
        static IPlugInDataForm OpenFieldsForm(out IExtensibleApplication app)
        {
            PlugInMgr mgr = Application.PlugInMgr;
            DisconnectPlugIns();
            mgr.LoadPlugIns(false);
            for (int i = 0; i < mgr.Count; i++)
                mgr.ConnectPlugIn(mgr[i]);
            app = (IExtensibleApplication)mgr[new Guid("3193EB8F-E284-408d-BCA9-4574B86F9FBB")];
            var form = (IPlugInDataForm)((IExtensibleForms)app).GetNewForm(typeof(AllFieldsGridForm).FullName);
            ((IPlugInForm)form).OpenForm(new PlugInFormParams());
            var rows = new List<FormTypeInfo> { new FormTypeInfo { Namespace = "N", TypeName = "T", Interfaces = "I" } };
            form.DataSource = new CommonCollectionBizObjectList(app.Application, rows);
            return form;
        }

        static void DisconnectPlugIns()
        {
            for (int i = 0; i < Application.PlugInMgr.Count; i++)
                Application.PlugInMgr[i].Disconnect();
        }

        [Fact]
        public void FormExplorer_ShownAgain_ReplacesItsViews()
        {
            var form = OpenFieldsForm(out var app);
            try
            {
                using (var dialog = new FormExplorerDialog(app))
                {
                    dialog.PlugInForm = (IPlugInForm)form;
                    var viewPanel = dialog.Controls.Find("viewPanel", true).First();
                    var views = viewPanel.Controls.Cast<System.Windows.Forms.Control>().ToList();
                    Assert.NotEmpty(views);

                    dialog.PlugInForm = (IPlugInForm)form;

                    // The views of the first tree are closed and gone; only the new tree's views are left.
                    Assert.All(views, v => Assert.True(v.IsDisposed));
                    Assert.DoesNotContain(viewPanel.Controls.Cast<System.Windows.Forms.Control>(), views.Contains);
                }
            }
            finally
            {
                DisconnectPlugIns();
            }
        }

        [Fact]
        public void FormExplorer_TextTypedIntoTheStyleBox_KeepsTheFormsStyle()
        {
            var form = OpenFieldsForm(out var app);
            try
            {
                var style = ((IPlugInDataViewForm)form).DataControlStyle;
                using (var dialog = new FormExplorerDialog(app))
                {
                    dialog.PlugInForm = (IPlugInForm)form;
                    var styles = (ComboBoxEdit)dialog.Controls.Find("comboBoxEdit1", true).First();

                    styles.EditValue = "no such style";

                    Assert.Equal(style, ((IPlugInDataViewForm)form).DataControlStyle);
                }
            }
            finally
            {
                DisconnectPlugIns();
            }
        }
    }
}
