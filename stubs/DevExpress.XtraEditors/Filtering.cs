// Stands in for DevExpress (DevExpress.XtraEditors.Filtering, FilterControl, FilterBuilder, WindowsFormsSettings and
// the editor-wide settings): the filter editor edits the criteria as text next to the list of its columns.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A column the filter editor offers: its field name, caption, type and editor.</summary>
    public abstract class FilterColumn : IDisposable
    {
        public abstract string FieldName { get; }
        public abstract string ColumnCaption { get; }
        public abstract Type ColumnType { get; }
        public abstract RepositoryItem ColumnEditor { get; }
        public abstract Image Image { get; }
        public virtual FilterColumnClauseClass ClauseClass => FilterColumnClauseClass.Generic;
        public virtual void SetColumnEditor(RepositoryItem item) { }
        public virtual void SetColumnCaption(string caption) { }
        public virtual void SetImage(Image image) { }
        public virtual void Dispose() { }
        public override string ToString() => ColumnCaption;
    }

    public class FilterColumnCollection : Collection<FilterColumn>, IDisposable
    {
        public FilterColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public void AddRange(FilterColumn[] columns) { foreach (var c in columns) Add(c); }
        public virtual void Dispose() { foreach (var c in this) c.Dispose(); }
    }

    /// <summary>A component whose rows a FilterBuilder filters.</summary>
    public interface IFilteredComponent
    {
        CriteriaOperator RowCriteria { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum FindPanelBehavior { Default, Filter, Search }
    public enum FilterCriteriaDisplayStyle { Default, Visual, Text }
    public enum AnimationMode { Default, EnableAll, DisableAll, EnableFluentAnimations }

    /// <summary>Process-wide editor settings; they are kept, and WinForms draws the same either way.</summary>
    public static class WindowsFormsSettings
    {
        public static bool AllowDpiScale { get; set; } = true;
        public static DefaultBoolean AllowRoundedWindowCorners { get; set; }
        public static FilterCriteriaDisplayStyle FilterCriteriaDisplayStyle { get; set; }
        public static DefaultBoolean CompactUIMode { get; set; }
        public static AnimationMode AnimationMode { get; set; }
        public static bool IsDirectXPaint { get; private set; }
        public static void SetDPIAware() { }
        public static void ForceDirectXPaint() => IsDirectXPaint = true;
        public static void ForceGDIPlusPaint() => IsDirectXPaint = false;
    }

    /// <summary>Edits a filter as criteria text; double-clicking a column inserts its field reference.</summary>
    public class FilterControl : Control
    {
        private readonly ListBox _columnsList = new ListBox { Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
        private readonly TextBox _text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
        private FilterColumnCollection _columns = new FilterColumnCollection();
        public FilterControl()
        {
            Controls.Add(_text);
            Controls.Add(_columnsList);
            Size = new Size(400, 250);
            _columnsList.DoubleClick += (s, e) =>
            {
                if (_columnsList.SelectedItem is FilterColumn c) { _text.SelectedText = new OperandProperty(c.FieldName).ToString(); _text.Focus(); }
            };
        }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ShowOperandTypeIcon { get; set; }
        public bool ShowToolTips { get; set; } = true;
        public bool ShowGroupCommandsIcon { get; set; }
        public FilterColumnCollection FilterColumns => _columns;
        public FilterColumn DefaultColumn { get; private set; }
        public void SetFilterColumnsCollection(FilterColumnCollection columns) => SetFilterColumnsCollection(columns, null);
        public void SetFilterColumnsCollection(FilterColumnCollection columns, IDXMenuManager manager)
        {
            _columns = columns ?? new FilterColumnCollection();
            _columnsList.Items.Clear();
            foreach (var c in _columns) _columnsList.Items.Add(c);
        }
        public void SetDefaultColumn(FilterColumn column) { DefaultColumn = column; if (column != null) _columnsList.SelectedItem = column; }
        /// <summary>The criteria the text gives (null for empty text); setting it shows its text.</summary>
        public CriteriaOperator FilterCriteria { get => CriteriaOperator.Parse(_text.Text); set => _text.Text = value?.ToString() ?? ""; }
        public string FilterString { get => _text.Text.Trim(); set => _text.Text = value ?? ""; }
        public void ApplyFilter() { }
    }

    /// <summary>A dialog around a FilterControl; OK applies the criteria to the filtered component.</summary>
    public class FilterBuilder : XtraForm
    {
        private readonly FilterControl _filter = new FilterControl { Dock = DockStyle.Fill };
        private readonly object _component;
        public FilterBuilder(FilterColumnCollection columns, IDXMenuManager manager, UserLookAndFeel lookAndFeel, object filteredComponent, FilterColumn defaultColumn)
        {
            _component = filteredComponent;
            Text = "Filter";
            Size = new Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_filter);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            _filter.SetFilterColumnsCollection(columns, manager);
            _filter.SetDefaultColumn(defaultColumn);
            if (_component is IFilteredComponent fc) _filter.FilterCriteria = fc.RowCriteria;
        }
        public FilterControl FilterControl => _filter;
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK && _component is IFilteredComponent fc) fc.RowCriteria = _filter.FilterCriteria;
            base.OnFormClosed(e);
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    public class SimplePopupBaseForm : Form
    {
        public static bool ForceRemotingCompatibilityMode { get; set; }
    }
}

// Named by the client's using directives only.
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
