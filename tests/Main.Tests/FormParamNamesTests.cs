using System;
using System.Collections.Specialized;
using System.Reflection;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;

namespace Main.Tests
{
    public partial class MainTests
    {
        // A lookup prepares the parameters of the form it opens before it asks its owner form's host for that form
        // (BaseLookupEditCtrl.PlugInForm). These lookups stand on no form here, as their edit forms end in their
        // constructors at the licence check, so the request ends there, and the parameters they prepared are read
        // back: each holds the value under the name the opened form reads. The object-type permission lookup opens
        // PermissionTypesGridForm, which reads PrincipalEntity; the macro lookup opens the macro catalogue, whose grid
        // reads ObjectPropertiesForm.POSSIBLE_OBJECTUIDS.
        [Fact]
        public void Lookups_PrepareTheirFormsParametersUnderTheNamesTheFormsRead()
        {
            PlugIn();
            var permissions = new ObjectTypePermissionLookupControl();
            typeof(ObjectTypePermissionLookupControl).GetProperty("ObjectTypeId", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(permissions, SystemObjectTypes.Tasks);
            var macros = new MacroLookupEditCtrl();

            foreach (BaseLookupEditCtrl lookup in new BaseLookupEditCtrl[] { permissions, macros })
                Assert.Throws<NotSupportedException>(() => lookup.PlugInForm);

            Assert.Equal(((object)(long)SystemObjectTypes.Tasks, typeof(StringCollection)),
                (permissions.FormParams["PrincipalEntity"].Value, macros.FormParams[ObjectPropertiesForm.POSSIBLE_OBJECTUIDS].Value?.GetType()));
        }
    }
}
