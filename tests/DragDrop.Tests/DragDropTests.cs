using System;
using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace DragDrop.Tests
{
    public class DragDropTests
    {
        [Fact]
        public void DragEngine_FindsEveryDragMethodOfThePlugIn()
        {
            PlugInMgr mgr = Application.PlugInMgr;
            mgr.LoadPlugIns(false);
            var adapter = Enumerable.Range(0, mgr.Count).Select(i => mgr[i])
                .FirstOrDefault(a => a.Id == new Guid("F47B2EDF-BC9E-45a1-A8A9-EBD0C8B4430B"));
            Assert.NotNull(adapter);

            var handlers = adapter.Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IDragMethod).IsAssignableFrom(t)).ToList();
            // ConnectPlugIns builds the engine this way, with this adapter, once the ribbon is read from the database.
            var found = new DragEngine(adapter, Application.CurrentInstance).Items.Select(m => m.DragMethod.Id).ToList();
            Assert.True(handlers.Count >= 35);
            foreach (var t in handlers)
                Assert.Contains(((IDragMethod)Activator.CreateInstance(t)).Id, found);
        }
    }
}
