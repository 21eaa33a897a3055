// Stand-in for the DevExpress XtraReports designer: a plain WinForms window with one tab per open report. Each
// tab's design panel shows the report's bands and controls in a tree with a property grid; its file commands
// pass through the command handlers the caller adds (panel's first, newest first) before the default ones.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand { None, NewReport, NewReportWizard, OpenFile, SaveFile, SaveFileAs, SaveAll, Close, AddLabel, Delete }

    public enum ReportState { None, Opening, Opened, Changed, Saved }

    public interface ICommandHandler
    {
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
        void HandleCommand(ReportCommand command, object[] args);
    }

    public class SqlWizardSettings
    {
        public bool EnableCustomSql { get; set; }
    }

    /// <summary>Runs the handlers newest first; returns true when one of them ended the command.</summary>
    static class CommandChain
    {
        public static bool Run(IEnumerable<ICommandHandler> handlers, ReportCommand command, object[] args)
        {
            foreach (var handler in handlers.Reverse())
            {
                var useNextHandler = true;
                if (handler.CanHandleCommand(command, ref useNextHandler)) handler.HandleCommand(command, args);
                if (!useNextHandler) return true;
            }
            return false;
        }
    }

    /// <summary>One report in the designer: a tree of its bands and controls beside a property grid.</summary>
    public class XRDesignPanel : Panel
    {
        readonly List<ICommandHandler> _handlers = new List<ICommandHandler>();
        readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 260, HideSelection = false };
        readonly PropertyGrid _properties = new PropertyGrid { Dock = DockStyle.Fill };
        XtraReport _report;

        public XRDesignPanel()
        {
            Controls.Add(_properties);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(_tree);
            _tree.AfterSelect += (s, e) => _properties.SelectedObject = e.Node.Tag;
            _properties.PropertyValueChanged += (s, e) =>
            {
                ReportState = ReportState.Changed;
                if (_tree.SelectedNode != null) _tree.SelectedNode.Text = _tree.SelectedNode.Tag.ToString();
            };
        }

        internal XRDesignMdiController Controller { get; set; }

        public XtraReport Report
        {
            get => _report;
            set { _report = value; FillTree(null); ReportState = ReportState.Opened; }
        }

        public ReportState ReportState { get; set; }
        public string FileName { get; set; }

        public void AddCommandHandler(ICommandHandler handler) => _handlers.Add(handler);
        public void RemoveCommandHandler(ICommandHandler handler) => _handlers.Remove(handler);

        public void ExecCommand(ReportCommand command) => ExecCommand(command, new object[] { this });

        public void ExecCommand(ReportCommand command, object[] args)
        {
            if (CommandChain.Run(_handlers, command, args)) return;
            if (Controller != null && CommandChain.Run(Controller.Handlers, command, args)) return;
            switch (command)
            {
                case ReportCommand.SaveFile when !string.IsNullOrEmpty(FileName) && Path.IsPathRooted(FileName):
                    Report.SaveLayout(FileName);
                    ReportState = ReportState.Saved;
                    break;
                case ReportCommand.SaveFile:
                case ReportCommand.SaveFileAs:
                    using (var dialog = new SaveFileDialog { FileName = FileName, Filter = "Reports (*.repx)|*.repx" })
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            Report.SaveLayout(dialog.FileName);
                            FileName = dialog.FileName;
                            ReportState = ReportState.Saved;
                        }
                    break;
                case ReportCommand.AddLabel:
                    var band = _tree.SelectedNode?.Tag as Band ?? Report.Bands.OfType<DetailBand>().FirstOrDefault();
                    if (band == null) Report.Bands.Add(band = new DetailBand { Name = "Detail" });
                    var label = new XRLabel { Name = "label" + (band.Controls.Count + 1), Text = "label" + (band.Controls.Count + 1) };
                    band.Controls.Add(label);
                    FillTree(label);
                    ReportState = ReportState.Changed;
                    break;
                case ReportCommand.Delete when _tree.SelectedNode?.Tag is XRControl control:
                    Report.Bands.First(b => b.Controls.Contains(control)).Controls.Remove(control);
                    FillTree(null);
                    ReportState = ReportState.Changed;
                    break;
            }
        }

        void FillTree(object select)
        {
            _tree.Nodes.Clear();
            if (_report == null) return;
            var root = _tree.Nodes.Add(_report.ToString());
            root.Tag = _report;
            foreach (var band in _report.Bands)
            {
                var node = root.Nodes.Add(band.ToString());
                node.Tag = band;
                foreach (var control in band.Controls)
                {
                    var child = node.Nodes.Add(control.ToString());
                    child.Tag = control;
                    if (control == select) _tree.SelectedNode = child;
                }
            }
            root.ExpandAll();
            _tree.SelectedNode ??= root;
        }
    }

    /// <summary>The window around one design panel, hosted in a tab; closing it runs its FormClosing handlers.</summary>
    public class XRDesignForm : Form
    {
        public XRDesignForm()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            DesignPanel = new XRDesignPanel { Dock = DockStyle.Fill };
            Controls.Add(DesignPanel);
        }

        public XRDesignPanel DesignPanel { get; }

        internal bool TryClose()
        {
            var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            OnFormClosing(e);
            return !e.Cancel;
        }
    }

    public class XRDesignMdiController : Component
    {
        readonly Dictionary<ReportCommand, CommandVisibility> _visibility = new Dictionary<ReportCommand, CommandVisibility>();
        internal List<ICommandHandler> Handlers { get; } = new List<ICommandHandler>();

        public SqlWizardSettings SqlWizardSettings { get; } = new SqlWizardSettings();
        public XRDesignRibbonForm Form { get; internal set; }
        public XRDesignPanel ActiveDesignPanel => (Form?.Tabs.SelectedTab?.Controls.OfType<XRDesignForm>().FirstOrDefault())?.DesignPanel;
        public IEnumerable<XRDesignPanel> DesignPanels => Form.Tabs.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<XRDesignForm>()).Select(f => f.DesignPanel);

        /// <summary>Raised with the panel as sender when a report has been opened in it.</summary>
        public event EventHandler DesignPanelLoaded;

        public void SetCommandVisibility(ReportCommand command, CommandVisibility visibility)
        {
            _visibility[command] = visibility;
            Form?.UpdateCommands();
        }

        public CommandVisibility GetCommandVisibility(ReportCommand command) => _visibility.TryGetValue(command, out var v) ? v : CommandVisibility.All;

        public void AddCommandHandler(ICommandHandler handler) => Handlers.Add(handler);
        public void RemoveCommandHandler(ICommandHandler handler) => Handlers.Remove(handler);

        public void OpenReport(XtraReport report)
        {
            var existing = DesignPanels.FirstOrDefault(p => p.Report == report);
            if (existing != null) { Form.Tabs.SelectedTab = (TabPage)existing.Parent.Parent; return; }
            var designForm = new XRDesignForm();
            designForm.DesignPanel.Controller = this;
            var page = new TabPage(report.DisplayName ?? report.Name ?? "Report");
            page.Controls.Add(designForm);
            Form.Tabs.TabPages.Add(page);
            Form.Tabs.SelectedTab = page;
            designForm.Show();
            designForm.DesignPanel.Report = report;
            DesignPanelLoaded?.Invoke(designForm.DesignPanel, EventArgs.Empty);
        }

        /// <summary>Runs a command on the active panel, or on the designer when it is no panel's own.</summary>
        public void ExecCommand(ReportCommand command)
        {
            var panel = ActiveDesignPanel;
            switch (command)
            {
                case ReportCommand.SaveAll:
                    if (!CommandChain.Run(Handlers, command, new object[0]))
                        foreach (var p in DesignPanels.ToList()) p.ExecCommand(ReportCommand.SaveFile);
                    break;
                case ReportCommand.NewReport:
                case ReportCommand.NewReportWizard:
                    if (!CommandChain.Run(Handlers, command, new object[0])) OpenReport(new XtraReport { DisplayName = "Report" + (Form.Tabs.TabCount + 1) });
                    break;
                case ReportCommand.OpenFile:
                    if (CommandChain.Run(Handlers, command, new object[0])) break;
                    using (var dialog = new OpenFileDialog { Filter = "Reports (*.repx)|*.repx" })
                        if (dialog.ShowDialog(Form) == DialogResult.OK)
                        {
                            var report = XtraReport.FromFile(dialog.FileName, true);
                            report.Tag = dialog.FileName;
                            OpenReport(report);
                        }
                    break;
                case ReportCommand.Close:
                    if (panel != null && ((XRDesignForm)panel.Parent).TryClose()) Form.Tabs.TabPages.Remove((TabPage)panel.Parent.Parent);
                    break;
                default:
                    panel?.ExecCommand(command);
                    break;
            }
        }
    }

    public class XRDesignRibbonForm : Form
    {
        readonly ToolStrip _toolbar = new ToolStrip();
        static readonly (ReportCommand Command, string Text)[] Commands =
        {
            (ReportCommand.NewReport, "New"), (ReportCommand.NewReportWizard, "New (wizard)"), (ReportCommand.OpenFile, "Open..."),
            (ReportCommand.SaveFile, "Save"), (ReportCommand.SaveFileAs, "Save As..."), (ReportCommand.SaveAll, "Save All"),
            (ReportCommand.AddLabel, "Add Label"), (ReportCommand.Delete, "Delete"), (ReportCommand.Close, "Close")
        };

        public XRDesignRibbonForm()
        {
            Text = "Report Designer";
            Size = new Size(1100, 780);
            StartPosition = FormStartPosition.CenterScreen;
            DesignMdiController = new XRDesignMdiController { Form = this };
            Tabs = new TabControl { Dock = DockStyle.Fill };
            Controls.Add(Tabs);
            Controls.Add(_toolbar);
            UpdateCommands();
        }

        public XRDesignMdiController DesignMdiController { get; }
        internal TabControl Tabs { get; }

        internal void UpdateCommands()
        {
            _toolbar.Items.Clear();
            foreach (var (command, text) in Commands)
                if (DesignMdiController.GetCommandVisibility(command) != CommandVisibility.None)
                    _toolbar.Items.Add(text, null, (s, e) => DesignMdiController.ExecCommand(command));
        }

        public void OpenReport(XtraReport report) => DesignMdiController.OpenReport(report);

        public void OpenReport(XtraReport report, UserLookAndFeel lookAndFeel) => OpenReport(report);
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraReports.UserDesigner;

    /// <summary>Opens a report in the designer window.</summary>
    public class ReportDesignTool : Component
    {
        XRDesignRibbonForm _form;

        public ReportDesignTool(XtraReport report) { Report = report; }

        public XtraReport Report { get; }
        public XRDesignRibbonForm DesignRibbonForm => _form ??= new XRDesignRibbonForm();

        public void ShowRibbonDesignerDialog(UserLookAndFeel lookAndFeel)
        {
            DesignRibbonForm.OpenReport(Report);
            DesignRibbonForm.ShowDialog();
        }

        public void ShowRibbonDesignerDialog() => ShowRibbonDesignerDialog(null);

        protected override void Dispose(bool disposing)
        {
            if (disposing) _form?.Dispose();
            base.Dispose(disposing);
        }
    }
}
