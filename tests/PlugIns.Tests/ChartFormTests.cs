using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Charts;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Tools;

namespace PlugIns.Tests
{
    public class ChartFormTests
    {
        static ChartFormTests()
        {
            global::Tests.Shared.Home.UseOwn("plugins-tests-");
        }

        public class TaskRow
        {
            public long ObjectId { get; set; }
            public long PredecessorId { get; set; }
            public string Notation { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime FinishDate { get; set; }
        }

        // The host assigns the list first; a selection from that same list then draws its chart.
        [Fact]
        public void GanttChart_IsBuiltForTheAssignedListOnItsFirstSelection()
        {
            var form = new GanttChartForm();
            ((IPlugInForm)form).OpenForm(new PlugInFormParams());
            var rows = new List<TaskRow>
            {
                new TaskRow { ObjectId = 1, PredecessorId = -1, Notation = "A", StartDate = new DateTime(2024, 3, 10), FinishDate = new DateTime(2024, 3, 12) },
                new TaskRow { ObjectId = 2, PredecessorId = 1, Notation = "B", StartDate = new DateTime(2024, 3, 12), FinishDate = new DateTime(2024, 3, 15) }
            };
            var tasks = new CommonCollectionBizObjectList(Application.CurrentInstance, rows);
            ((IPlugInDataForm)form).DataSource = tasks;

            ((IPlugInFormEvents)form).NotifyPlugInForm(null, new PlugInFormEventArgsCode(PlugInFormEventType.Scroll, tasks[0]));

            var chart = (ChartControl)form.Controls.Find("GanttChart", true).Single();
            Assert.Equal(2, chart.Series[0].Points.Count);
            form.Dispose();
        }
    }
}
