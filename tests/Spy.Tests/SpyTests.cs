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
    }
}
