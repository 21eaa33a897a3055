/*
 * Displays a task list as a Gantt chart with predecessor links, a marker for the current time,
 * hover details, a label toggle, refresh and Excel export. BuildGanttChart creates a fresh
 * ChartControl through CreateGanttChartControl and fills it with one point per task. The result is
 * assigned through the GanttChartControl property, and the chart is rebuilt whenever the selected
 * list changes, is refreshed, or gets an insert or delete. Mouse movement records the hovered
 * point in _hitInfo and starts a short timer, whose tick builds and shows the tooltip for that
 * point. _objectTasks is the shared data source, and the form stays subscribed to its events only
 * while it holds that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Tools;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

#pragma warning disable CS1591

namespace Zenvidex.Fenvolin.Charts
{
    /// <summary>
    /// Marks a set of host commands, identified by their IDs, as disabled for this form, and
    /// assigns the small and large icons taken from a resource set.
    /// </summary>
    [DisableCommand("4BF61B6D-E750-43a2-8E16-2B3B832E4821")]
    [DisableCommand("5849ECD1-D69F-4cab-95EE-E9F00CFE5BAA")]
    [DisableCommand("FA7DB6A8-A1FE-4cbe-A264-C31470D95C56")]
    [DisableCommand("5512A0A8-B2F8-4ebf-B870-33A626FF5B2A")]
    [DisableCommand("FA2FDED4-361C-44b8-8A52-4DEC2ACBE687")]
    [DisableCommand("B5421769-0854-4894-9EAA-8A0713A33BCB")]
    [DisableCommand("{C5FBCEAA-1A00-4591-8BC1-A31471163F60}")]
    [DisableCommand("1AE786F7-A28C-40f8-A6FB-4228C9F482B2")]
    [DisableCommand("29B01311-C288-48ad-83A6-EDB25A3DFA3F")]
    [DisableCommand("386500BF-985B-449a-BC41-71533293B22D")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Chart")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Chart32")]
    [DisableCommand("B7A2AAC8-05D8-4b00-970E-30794F77CBD1")]
    [DisableCommand("CC3655B2-4B43-4696-B0D3-0BF63CCEB877")]
    [DisableCommand("D6EE37BA-3E5B-4e88-9471-D0D76887198E")]
    [DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")]
    public class GanttChartForm : DataForm
    {
        public GanttChartForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the host application to the base form before the components are initialized.
        /// </summary>
        public GanttChartForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }


        private ToolTipController _toolTipController;
        private ChartControl _ganttChartControl;
        /// <summary>
        /// The list currently charted. It is null until a selection arrives, and the refresh,
        /// export and label commands stay disabled while it is null.
        /// </summary>
        private BizObjectList _objectTasks;
        /// <summary>
        /// Delays the tooltip by 100 ms after the pointer settles on a bar. It is recreated with
        /// each chart build.
        /// </summary>
        private Timer _initialTimer;
        /// <summary>
        /// The last hovered bar. It is read by the timer tick and cleared when the pointer leaves
        /// the series.
        /// </summary>
        private ChartHitInfo _hitInfo;
        /// <summary>
        /// Survives chart rebuilds because CreateGanttChartControl reads it when setting up the new
        /// series.
        /// </summary>
        private bool _labelVisible;
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl panelFill;

        #region init

        /// <summary>
        /// Builds an empty Gantt chart and adds it to panelFill immediately, so the new control and
        /// the previous one briefly share the panel until BuildGanttChart removes the old one. The
        /// timer and tooltip controller are replaced on every call, and the old ones are disposed.
        /// </summary>
        private ChartControl CreateGanttChartControl()
        {
            var chartControl = new ChartControl();
            panelFill.Controls.Add(chartControl);
            chartControl.Dock = DockStyle.Fill;
            chartControl.Name = "GanttChart";
            chartControl.MouseUp += ChartControl_MouseUp;
            chartControl.MouseDoubleClick += ChartControl_MouseDoubleClick;
            chartControl.MouseMove += ChartControl_MouseMove;
            chartControl.MouseEnter += ChartControl_MouseEnter;
            chartControl.MouseLeave += ChartControl_MouseLeave;
            // This is the single series that the rest of the form addresses as Series[0].
            Series series = new Series("Task", ViewType.Gantt);
            chartControl.Series.Add(series);
            series.LabelsVisibility = _labelVisible ? DefaultBoolean.True : DefaultBoolean.False;
            ((GanttSeriesView)series.View).BarWidth = 0.5;
            // Arguments are task notations treated as categories, and values are start and finish
            // dates, so each bar spans from the task's start to its finish.
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.ValueScaleType = ScaleType.DateTime;
            ((GanttSeriesView)series.View).LinkOptions.Color = Color.FromName("DimGray");
            ((GanttSeriesView)series.View).LinkOptions.Thickness = 2;
            // The position is captured when the chart is created, so the marker only moves when
            // the chart is rebuilt.
            ConstantLine todayLine = new ConstantLine("Today", DateTime.Now)
            {
                ShowInLegend = false,
                Title = { Alignment = ConstantLineTitleAlignment.Far },
                Color = Color.Red
            };
            ((GanttDiagram)chartControl.Diagram).AxisY.ConstantLines.Add(todayLine);
            chartControl.Legend.Direction = LegendDirection.LeftToRight;

            GanttDiagram diagram = (GanttDiagram)chartControl.Diagram;
            diagram.AxisX.Title.Text = "Task";
            diagram.AxisX.Title.Visibility = DefaultBoolean.True;
            diagram.AxisY.Interlaced = true;
            diagram.AxisY.GridSpacing = 10d;
            diagram.AxisY.Label.Angle = -30;
            diagram.AxisY.Label.EnableAntialiasing = DefaultBoolean.True;
            diagram.AxisY.Label.DateTimeOptions.Format = DateTimeFormat.LongDate;
            // Without side margins, the date axis starts exactly at the earliest task.
            // BuildGanttChart re-enables the margins for tree data when labels are hidden.
            diagram.AxisY.Range.SideMarginsEnabled = false;
            diagram.AxisY.Range.AlwaysShowZeroLevel = false;
            diagram.ScrollingOptions.UseScrollBars = true;
            diagram.ZoomingOptions.UseKeyboardWithMouse = true;
            _toolTipController?.Dispose();
            _toolTipController = new ToolTipController();
            _initialTimer?.Dispose();
            _initialTimer = new Timer { Interval = 100 };
            _initialTimer.Tick += OnInitialTimerTick;
            return chartControl;
        }

        /// <summary>
        /// Assigning null detaches the current chart from the panel and disposes it. Non-null assignments rely on
        /// BuildGanttChart having already removed the old control and added the new one.
        /// </summary>
        private ChartControl GanttChartControl
        {
            get { return _ganttChartControl; }
            set
            {
                if (value == null && _ganttChartControl != null)
                {
                    panelFill.Controls.Remove(_ganttChartControl);
                    _ganttChartControl.Dispose();
                }
                _ganttChartControl = value;
            }
        }

        /// <summary>
        /// Runs once per hover because it stops the timer first. It shows the details of the bar
        /// stored in _hitInfo, or nothing if the pointer has left the series.
        /// </summary>
        private void OnInitialTimerTick(object sender, EventArgs e)
        {
            _initialTimer.Stop();
            if (_hitInfo == null)
                return;
            // The tag is set by BuildGanttChart or FillPointsFromObjectTaskTreeNodes, so it holds
            // the task row that the bar was made from.
            BizObject task = (BizObject)_hitInfo.SeriesPoint.Tag;
            var toolTipSuperTipOptions = new ToolTipControllerShowEventArgs
            {
                ToolTipType = ToolTipType.SuperTip,
                Rounded = true,
                Show = true
            };
            var toolTipItem = new ToolTipItem
            {
                Image = (Image)CommonResources.Resources["Detail"],
                Text = "Schedule" + task["Notation"].AsString
            };
            // Only the header line is bold. The rows after the separator are plain "caption:value"
            // pairs.
            toolTipItem.Font = new Font(toolTipItem.Appearance.Font, FontStyle.Bold);
            toolTipSuperTipOptions.SuperTip.Items.Add(toolTipItem);
            toolTipSuperTipOptions.SuperTip.Items.Add(new ToolTipSeparatorItem());
            toolTipItem = new ToolTipItem
            {
                Text = task["Name"].Caption + ":" + task["Name"].AsString
            };
            toolTipSuperTipOptions.SuperTip.Items.Add(toolTipItem);
            toolTipItem = new ToolTipItem
            {
                Text = task["Description"].Caption + ":" + task["Description"].AsString
            };
            toolTipSuperTipOptions.SuperTip.Items.Add(toolTipItem);
            toolTipItem = new ToolTipItem
            {
                Text = task["Category"].Caption + ":" + task["Category"].AsString +
                    ":" + task["Principal"].AsString
            };
            toolTipSuperTipOptions.SuperTip.Items.Add(toolTipItem);
            toolTipItem = new ToolTipItem
            {
                Text = task["StartDate"].Caption + ":" + task["StartDate"].AsDateTime.ToShortDateString()
            };
            toolTipSuperTipOptions.SuperTip.Items.Add(toolTipItem);
            toolTipItem = new ToolTipItem
            {
                Text = task["FinishDate"].Caption + ":" + task["FinishDate"].AsDateTime.ToShortDateString()
            };
            toolTipSuperTipOptions.SuperTip.Items.Add(toolTipItem);
            toolTipItem = new ToolTipItem
            {
                Text = task["Duration"].Caption + ":" + task["Duration"].AsString
            };
            toolTipSuperTipOptions.SuperTip.Items.Add(toolTipItem);
            toolTipItem = new ToolTipItem
            {
                Text = task["LevelNumber"].Caption + ":" + task["LevelNumber"].AsString
            };
            toolTipSuperTipOptions.SuperTip.Items.Add(toolTipItem);
            // The hit point is in chart coordinates and is converted to screen coordinates for the
            // hint.
            _toolTipController.ShowHint(toolTipSuperTipOptions, _ganttChartControl.PointToScreen(_hitInfo.HitPoint));
        }
        

        #endregion

        #region Toolbar

        /// <summary>
        /// Adds a toggle for bar labels and an Excel export button to the Data category of the main
        /// toolbar.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            ShowToolbar = true;
            IBarCategory categoryTools = BarCategories[CategoryConst.Data];

            IButtonBarCommand cmd = BarCommands.AddButtonCommand(
                @"Show Label",
                categoryTools, "Show Label", false);
            cmd.ActionExecute += ShowLabelCommand_Execute;
            cmd.ActionUpdate += ShowLabelCommand_Update;
            cmd.ButtonStyle = ButtonCommandStyle.Check;
            cmd.ToolTip = "Show Label";
            MainToolBar.AddCommand(cmd.ItemId, Guid.Empty, false);

            IButtonBarCommand cmdExportToExcel = BarCommands.AddButtonCommand(
                @"Export to Excel",
                categoryTools,
                "Export to Excel",
                false);
            cmdExportToExcel.SetToolTip(cmdExportToExcel.Caption, false);
            cmdExportToExcel.IconGlyph = (Image)CommonResources.Resources["ImageExportToExcel"];
            cmdExportToExcel.ActionExecute += ExportToExcelCommand_Execute;
            cmdExportToExcel.ActionUpdate += ExportToExcelCommand_Update;
            MainToolBar.AddCommand(cmdExportToExcel.ItemId, Guid.Empty, false);

        }

        #endregion

        #region Command

        #region ShowLabelCommand

        /// <summary>
        /// Flips the shared flag and applies it to the live series. Rebuilt charts pick up the flag
        /// from CreateGanttChartControl.
        /// </summary>
        private void ShowLabelCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            _labelVisible = !_labelVisible;
            _ganttChartControl.Series[0].LabelsVisibility = _labelVisible ? DefaultBoolean.True : DefaultBoolean.False;
        }

        private void ShowLabelCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            // Enabled only when both a list and a chart exist, and the checked state mirrors the
            // flag only while the command is enabled.
            e.Action.Enabled = (_objectTasks != null) && (_ganttChartControl != null);

            if (e.Action.Enabled)
            {
                e.Action.Checked = _labelVisible;
            }
        }

        #endregion

        #region 重载基类中的公共命令执行过程

        /// <summary>
        /// Reloads the list from its source and then replaces the chart with one built from the
        /// fresh rows.
        /// </summary>
        protected override void RefreshCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            _objectTasks.Refresh();
            GanttChartControl = BuildGanttChart(_objectTasks);
        }

        protected override void RefreshCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = (_objectTasks != null);
        }

        #endregion

        #region 自定义命令执行过程


        #region ExportToExcel

        /// <summary>
        /// Returns an empty string when the user cancels, and callers test for that value to abort.
        /// </summary>
        private static string ShowSaveFileDialog(string title, string filter)
        {
            SaveFileDialog dlg = new SaveFileDialog
            {
                Title = (string)(Translate)"Save" + ":" + title,
                FileName = (string)(Translate)"ExpiryDate",
                Filter = filter
            };
            return dlg.ShowDialog() != DialogResult.OK ? String.Empty : dlg.FileName;
        }

        /// <summary>
        /// Asks first and does nothing on "No". Otherwise it hands the file to the shell with the
        /// translated verb. Any failure to start is reported in a message box captioned with the
        /// file name, rather than being thrown.
        /// </summary>
        private static void OpenFile(string fileName)
        {
            if (MessageBox.Show(
                (string)(Translate)"Open File After Save",
                (string)(Translate)"Open File", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes) return;

            try
            {
                Process process = new Process
                {
                    StartInfo =
                    {
                        FileName = fileName,
                        Verb = (string)(Translate)"Open",
                        WindowStyle = ProcessWindowStyle.Normal
                    }
                };
                process.Start();
            }
            catch
            {
                MessageBox.Show((string)(Translate)"Open File Error", fileName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the current chart, not the underlying rows, to the chosen XLS file, then offers
        /// to open it.
        /// </summary>
        private void ExportToExcelCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            string fileName = ShowSaveFileDialog((string)(Translate)"TaskSchedule",
                (string)(Translate)"XlsHeadline");
            if (fileName == "")
                return;
            GanttChartControl.ExportToXls(fileName);
            OpenFile(fileName);
        }

        protected virtual void ExportToExcelCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = (_objectTasks != null);
        }

        #endregion

        #endregion

        #endregion

        #region 重载基窗体方法

        /// <summary>
        /// Rebuilds when the selection moves to a different owning list or when no chart exists
        /// yet. Otherwise moving within the same list leaves the chart untouched. The event handler is moved from the old list to
        /// the new one so that only the charted list triggers rebuilds. A null selection
        /// unsubscribes and drops the chart. The base handler always runs last.
        /// </summary>
        protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                if (!ReferenceEquals(_objectTasks, e.SelectedItem.Owner) || _ganttChartControl == null)
                {
                    if (_objectTasks != null)
                        _objectTasks.EventHandler -= ObjectTasks_EventHandler;
                    _objectTasks = e.SelectedItem.Owner;
                    _objectTasks.EventHandler += ObjectTasks_EventHandler;
                    GanttChartControl = BuildGanttChart(_objectTasks);
                }
            }
            else
            {
                if (_objectTasks != null)
                    _objectTasks.EventHandler -= ObjectTasks_EventHandler;
                _objectTasks = null;
                GanttChartControl = null;
            }
            base.ProcessNotifyScroll(e);
        }

        protected override BizObjectList GetDataSource()
        {
            return _objectTasks;
        }

        /// <summary>
        /// The setter stores the list without subscribing to its events or building a chart. Those
        /// steps happen in ProcessNotifyScroll.
        /// </summary>
        public override BizObjectList DataSource
        {
            get { return _objectTasks; }
            set
            {
                base.DataSource = value;
                _objectTasks = value;
            }
        }

        /// <summary>
        /// Only inserts and deletes rebuild the chart. Other list events leave the existing bars as
        /// they are.
        /// </summary>
        private void ObjectTasks_EventHandler(object sender, BizObjectListEventArgs e)
        {
            var eventType = e.EventType;
            if (eventType == BizObjectListEventType.Saved || eventType == BizObjectListEventType.Deleted)
            {
                GanttChartControl = BuildGanttChart(_objectTasks);
            }
        }

        #endregion

        #region Business And Event

        /// <summary>
        /// Strongly typed ObjectTasks lists produce one bar per task with no links. Any other list
        /// is read field by field as tree nodes with predecessor links. The old chart is taken out
        /// of the panel and disposed before the new one is returned, so the caller only needs to assign the
        /// result.
        /// </summary>
        private ChartControl BuildGanttChart(BizObjectList taskList)
        {
            ChartControl chartControl = CreateGanttChartControl();
            GanttDiagram diagram = (GanttDiagram)chartControl.Diagram;
            Series series = chartControl.Series[0];
            if ((taskList != null) && taskList.Count > 0)
            {
                if (taskList is ObjectTasks tasks)
                {
                    foreach (ObjectTask objectTask in tasks)
                    {
                        SeriesPoint point = new SeriesPoint(objectTask.Notation.AsString,
                            new[] { objectTask.StartDate.AsDateTime, objectTask.FinishDate.AsDateTime })
                        { Tag = objectTask };
                        series.Points.Add(point);
                    }
                }
                else
                {
                    FillPointsFromObjectTaskTreeNodes(taskList, series);
                    // With labels hidden on tree data, the axis start is pushed back one day. For
                    // example, if the earliest bar starts on the 10th, the axis begins on the 9th.
                    if (series.LabelsVisibility != DefaultBoolean.True)
                    {
                        diagram.AxisY.Range.SideMarginsEnabled = true;
                        diagram.AxisY.Range.SetMinMaxValues(Converter.ToDateTime(diagram.AxisY.Range.MinValue).AddDays(-1d), diagram.AxisY.Range.MaxValue);
                    }
                }
            }
            if (_ganttChartControl != null)
            {
                panelFill.Controls.Remove(_ganttChartControl);
                _ganttChartControl.Dispose();
            }
            return chartControl;
        }

        /// <summary>
        /// Creates one point per distinct ObjectId and links each row to its predecessor with a
        /// finish-to-start relation. A link is made only if the predecessor's point was created by
        /// an earlier row. For rows A(id 1, pred -1) then B(id 2, pred 1), B gets a link from A. If
        /// B came first, it would get none.
        /// </summary>
        private static void FillPointsFromObjectTaskTreeNodes(BizObjectList objectTaskTreeNodes, Series series)
        {
            Dictionary<long, SeriesPoint> points = new Dictionary<long, SeriesPoint>();
            foreach (BizObject taskNode in objectTaskTreeNodes)
            {
                SeriesPoint point;
                // A repeated ObjectId reuses the existing bar, so extra rows for the same task can
                // add more predecessors without adding more bars.
                if (points.ContainsKey(taskNode["ObjectId"].AsLongInt))
                {
                    point = points[taskNode["ObjectId"].AsLongInt];
                }
                else
                {
                    point = new SeriesPoint(taskNode["Notation"].AsString,
                        new[] { taskNode["StartDate"].AsDateTime, taskNode["FinishDate"].AsDateTime })
                    { Tag = taskNode };
                    series.Points.Add(point);
                    points.Add(taskNode["ObjectId"].AsLongInt, point);
                }
                if (taskNode["PredecessorId"].AsLongInt != -1 && points.ContainsKey(taskNode["PredecessorId"].AsLongInt))
                {
                    SeriesPoint predecessor = points[taskNode["PredecessorId"].AsLongInt];
                    // This check avoids linking the same pair twice. Any relation the chart
                    // rejects with an ArgumentException is simply skipped.
                    if (!predecessor.Relations.Contains(point))
                    {
                        try
                        {
                            predecessor.Relations.Add(point, TaskLinkType.FinishToStart);
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A right click anywhere on the chart opens the form's popup menu at the cursor position.
        /// </summary>
        private void ChartControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            ((BarPopupMenu)BarPopupMenu).ShowPopup(Control.MousePosition);
        }

        private void ChartControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Ignores clicks outside the bars, on the legend, on points without a BizObject tag,
            // and on disposed objects. It also does nothing when no edit form type can be
            // resolved.
            ChartHitInfo hitInfo = GanttChartControl.CalcHitInfo(new Point(e.X, e.Y), true);
            if (hitInfo == null || !hitInfo.InSeries || hitInfo.InLegend)
                return;
            if (!(hitInfo.SeriesPoint.Tag is BizObject task))
                return;
            if (task.Disposed)
                return;
            EditFormType = Converter.ToType(task["EditFormType"]?.AsString);
            if (EditFormType == null)
                return;
            ShowItemEditDlg(hitInfo.SeriesPoint.Tag as BizObject);
        }

        /// <summary>
        /// Hovering a new bar records it and starts the delay timer if it is idle. If the timer is
        /// already running, it keeps running, so the tip shows the latest bar. Staying on the same
        /// bar changes nothing. Leaving the bars stops the timer, hides the hint and clears
        /// _hitInfo.
        /// </summary>
        private void ChartControl_MouseMove(object sender, MouseEventArgs e)
        {
            ChartHitInfo item = GanttChartControl.CalcHitInfo(new Point(e.X, e.Y), true);
            if (item.InSeries && !item.InLegend)
            {
                if (_hitInfo != null && ReferenceEquals(_hitInfo.SeriesPoint, item.SeriesPoint))
                    return;
                _hitInfo = item;
                if (!_initialTimer.Enabled)
                {
                    _initialTimer.Start();
                    return;
                }
            }
            else
            {
                if (_initialTimer.Enabled)
                    _initialTimer.Stop();
                _toolTipController.HideHint();
                _hitInfo = null;
            }
        }

        /// <summary>
        /// Registers the chart with the tooltip controller when the pointer leaves, and removes it
        /// again on enter.
        /// </summary>
        private void ChartControl_MouseLeave(object sender, EventArgs e)
        {
            _toolTipController.AddClientControl(GanttChartControl);
        }

        private void ChartControl_MouseEnter(object sender, EventArgs e)
        {
            _toolTipController.RemoveClientControl(GanttChartControl);
        }
        #endregion

        #region TableView接口实现

        /// <summary>
        /// Record navigation is not available in this view, so reading Bof or Eof throws
        /// NotSupportedException.
        /// </summary>
        public override bool Bof
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override bool Eof
        {
            get
            {
                throw new NotSupportedException();
            }
        }


        /// <summary>
        /// Releases the list subscription, the timer, the tooltip controller and the container's
        /// components before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_objectTasks != null)
                    _objectTasks.EventHandler -= ObjectTasks_EventHandler;
                _initialTimer?.Dispose();
                _toolTipController?.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restores the stream for designSaveBars from the form's resources and sets the form's
        /// scaling and name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GanttChartForm));
            this.panelFill = new DevExpress.XtraEditors.PanelControl();
            this.SuspendLayout();
            // 
            // panelFill
            // 
            this.panelFill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Name = "panelFill";
            this.panelClient.Controls.Add(this.panelFill);
            // 
            // designSaveBars
            // 
            this.designSaveBars.Stream = ((System.IO.Stream)(resources.GetObject("designSaveBars.Stream")));
            // 
            // GanttChartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "GanttChartForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
