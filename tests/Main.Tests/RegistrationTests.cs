using System;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data.Licensing;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;

namespace Main.Tests
{
    public partial class MainTests
    {
        // The shared forms the main plug-in registers when it is connected. A data form's Print command opens the report
        // chooser, whose list is built with the session and ends in its constructor at the licence check of the shell's
        // icon list fill, before the chooser is opened with the print parameters. The data form is built before the
        // session, as the form list is, and has rows, so its Print command is enabled.
        // The used-in-catalogs tab is not reached: the main forms add it in InitDetailForms, after their master's
        // constructor, which ends at the same licence check with a session and at NotConnectedException without one.
        [Fact]
        public void PrintCommand_OfADataForm_OpensTheReportChooserUpToItsListsLicenceCheck()
        {
            IPlugInForm form = PlugIn().GetNewForm(typeof(ShowParameterFormTypesGridForm).FullName);
            form.OpenForm(new PlugInFormParams());
            InSession(() =>
            {
                Exception thrown = Assert.ThrowsAny<Exception>(() => ((IBarManager)form).BarCommands[ButtonConst.Print].Execute());
                Exception end = thrown.GetBaseException();
                Assert.True(end is LicensingException && end.StackTrace.Contains("DataAdapter.FillDataTable"), thrown.ToString());
                Assert.Contains(typeof(EmployeeReportsGridForm).FullName + "..ctor", thrown.ToString());
            });
        }
    }
}
