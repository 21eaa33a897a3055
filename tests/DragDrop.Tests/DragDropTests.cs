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
            // PlugInMgr loads the plug-in from its *.plug-in file; the engine is later given the
            // adapter whose plug-in carries this id.
            PlugInMgr mgr = Application.PlugInMgr;
            mgr.LoadPlugIns(false);
            var adapter = Enumerable.Range(0, mgr.Count).Select(i => mgr[i])
                .Single(a => a.Assembly.GetName().Name == "Zenvidex.Fenvolin.DragDrop");
            var plugInType = adapter.Assembly.GetTypes().Single(t => typeof(PlugInBase).IsAssignableFrom(t));
            Assert.Equal(new Guid("F47B2EDF-BC9E-45a1-A8A9-EBD0C8B4430B"),
                ((IDAttribute)plugInType.GetCustomAttributes(typeof(IDAttribute), true)[0]).ID);

            // ConnectPlugIns builds the engine this way once the ribbon is read from the database.
            var found = new DragEngine(adapter, Application.CurrentInstance).Items.Select(m => m.DragMethod.Id).ToList();
            var handlers = adapter.Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IDragMethod).IsAssignableFrom(t)).ToList();
            Assert.True(handlers.Count >= 35);
            foreach (var t in handlers)
                Assert.Contains(((IDragMethod)Activator.CreateInstance(t)).Id, found);
        }
    }
}
