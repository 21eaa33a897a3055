using System;
using Xunit;
using Zenvidex.Fenvolin.Forms;

namespace PlugIns.Tests
{
    public class PlugInsTests
    {
        static PlugInsTests()
        {
            global::Tests.Shared.Home.UseOwn("plugins-tests-");
        }

        [Fact]
        public void PlugIns_AreFoundByPlugInMgrWithTheirIds()
        {
            PlugInMgr mgr = Application.PlugInMgr;
            // Connected one by one as ConnectPlugIns does, behind the ribbon pages it reads from the database.
            mgr.LoadPlugIns(false);
            for (int i = 0; i < mgr.Count; i++)
                mgr.ConnectPlugIn(mgr[i]);
            Assert.NotNull(mgr[new Guid("1916415F-2FBA-4803-BCFF-2F5A66DE28FB")]); // Admin
            Assert.NotNull(mgr[new Guid("6C006F31-3038-4E10-96B6-F79CF2EB680D")]); // Charts
            Assert.NotNull(mgr[new Guid("8605D58C-07A4-4514-87D6-C64239F03D8B")]); // QueryDesigner
            Assert.NotNull(mgr[new Guid("3193EB8F-E284-408d-BCA9-4574B86F9FBB")]); // Spy
        }
    }
}
