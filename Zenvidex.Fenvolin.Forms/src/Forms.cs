/*
 * Defines marker attributes read by reflection from screen classes, a two-way mapping between
 * Windows Forms DockStyle and DevExpress DockingStyle, and a dialog that wraps a DevExpress
 * FilterControl. The dialog constructor loads columns, look and feel, a default column and the
 * starting criteria into the control. When the base dialog calls Apply, the control's current
 * criteria are passed to ApplyingFilter subscribers. Filter and FilterString read the control's
 * live state and stop working once the dialog is disposed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraEditors.Customization;
using DevExpress.XtraPrinting;
using System.Drawing.Design;
using System.Design;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Skins;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Carries no data: only its presence on a class matters, and AllowMultiple is left at its
    /// default, so a class can carry it once.
    /// </summary>
    [
    AttributeUsage(AttributeTargets.Class),
    System.Runtime.InteropServices.ComVisible(false)
    ]
    public class DisableCustomizeMacroAttribute : Attribute
    {
        public DisableCustomizeMacroAttribute()
        {
        }
    }
    [
    AttributeUsage(AttributeTargets.Class),
    System.Runtime.InteropServices.ComVisible(false)
    ]
    public class DisableCustomizeShortcutsAttribute : Attribute
    {
        public DisableCustomizeShortcutsAttribute()
        {
        }
    }

    /// <summary>
    /// AllowMultiple lets one class stack several of these, one id each. Inherited = false means a
    /// subclass does not pick up its base class's disabled commands.
    /// </summary>
    [
    AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)
    ]
    public class DisableCommandAttribute : Attribute
    {
        string[] _ids;
        public string[] Ids { get { return _ids; } }
        /// <summary>
        /// Ids always holds exactly one element. A null id gives a one-element array containing
        /// null, not an empty array.
        /// </summary>
        public DisableCommandAttribute(string id)
        {
            _ids = new string[] { id };
        }
    }

    [
    AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)
    ]
    public class EnableCommandAttribute : Attribute
    {
        string[] _ids;
        public string[] Ids { get { return _ids; } }

        /// <summary>
        /// Mirrors DisableCommandAttribute: one id per instance, stackable, not inherited.
        /// </summary>
        public EnableCommandAttribute(string id)
        {
            _ids = new string[] { id };
        }
    }

    public class DockConverter
    {
        /// <summary>
        /// The five positions both enums share map one to one. DockStyle.None, and any undefined
        /// value, becomes Float.
        /// </summary>
        public static DevExpress.XtraBars.Docking.DockingStyle ToDockingStyle(System.Windows.Forms.DockStyle dock)
        {

            switch (dock)
            {
                case System.Windows.Forms.DockStyle.Bottom:
                    return DevExpress.XtraBars.Docking.DockingStyle.Bottom;
                case System.Windows.Forms.DockStyle.Fill:
                    return DevExpress.XtraBars.Docking.DockingStyle.Fill;
                case System.Windows.Forms.DockStyle.Left:
                    return DevExpress.XtraBars.Docking.DockingStyle.Left;
                case System.Windows.Forms.DockStyle.Right:
                    return DevExpress.XtraBars.Docking.DockingStyle.Right;
                case System.Windows.Forms.DockStyle.Top:
                    return DevExpress.XtraBars.Docking.DockingStyle.Top;
                case System.Windows.Forms.DockStyle.None:
                    return DevExpress.XtraBars.Docking.DockingStyle.Float;
                default:
                    return DevExpress.XtraBars.Docking.DockingStyle.Float;
            }

        }
        /// <summary>
        /// Float and any DockingStyle not listed become DockStyle.None. The result is never null.
        /// </summary>
        public static System.Windows.Forms.DockStyle ToDockStyle(DevExpress.XtraBars.Docking.DockingStyle dock)
        {

            switch (dock)
            {
                case DevExpress.XtraBars.Docking.DockingStyle.Bottom:
                    return System.Windows.Forms.DockStyle.Bottom;
                case DevExpress.XtraBars.Docking.DockingStyle.Fill:
                    return System.Windows.Forms.DockStyle.Fill;
                case DevExpress.XtraBars.Docking.DockingStyle.Left:
                    return System.Windows.Forms.DockStyle.Left;
                case DevExpress.XtraBars.Docking.DockingStyle.Right:
                    return System.Windows.Forms.DockStyle.Right;
                case DevExpress.XtraBars.Docking.DockingStyle.Top:
                    return System.Windows.Forms.DockStyle.Top;
                case DevExpress.XtraBars.Docking.DockingStyle.Float:
                    return System.Windows.Forms.DockStyle.None;
                default:
                    return System.Windows.Forms.DockStyle.None;
            }

        }
    }

    public class FilterBuilderDialog : BaseFormDialog
    {

        public event EventHandler<ApplyingFilterEventArgs> ApplyingFilter;
        /// <summary>
        /// Holds the live criteria; Filter, FilterString and the event all read from it rather than
        /// from a stored copy.
        /// </summary>
        DevExpress.XtraEditors.FilterControl _fc;

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController toolTipController1;

        public FilterBuilderDialog(FilterColumnCollection columns, DevExpress.Utils.Menu.IDXMenuManager manager, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel,
            CriteriaOperator filter, FilterColumn fColumn, bool showApplyButton)
        {

            InitializeComponent();
            ShowApplyButton = true;
            ShowHelpButton = false;
            // Passing the menu manager lets the control's menus follow the caller's menu handling;
            // without one, the control's own overload is used.
            if (manager == null)
            {
                _fc.SetFilterColumnsCollection(columns);
            }
            else
            {
                _fc.SetFilterColumnsCollection(columns, manager);
            }
            if (lookAndFeel != null) _fc.LookAndFeel.Assign(lookAndFeel);
            // Sets which column a newly added condition starts with.
            _fc.SetDefaultColumn(fColumn);
            _fc.ShowOperandTypeIcon = true;
            _fc.ShowToolTips = true;
            _fc.ShowGroupCommandsIcon = true;
            // Assigns the starting criteria last, after the columns it refers to have been loaded.
            _fc.FilterCriteria = filter;
            ShowApplyButton = showApplyButton;
        }

        void OnApplyingFilter()
        {
            // The local copy means the null check and the call use the same delegate list, even if
            // a subscriber detaches in between.
            EventHandler<ApplyingFilterEventArgs> handler = ApplyingFilter;
            if (handler == null) return;
            // Reads Filter, so raising the event on a disposed dialog throws
            // ObjectDisposedException rather than passing stale criteria.
            ApplyingFilterEventArgs e = new ApplyingFilterEventArgs(Filter);
            handler(this, e);
        }

        /// <summary>
        /// A subscriber rejects the filter by throwing InvalidOperationException; Apply then
        /// returns false instead of letting the exception escape. Other exception types are not
        /// caught.
        /// </summary>
        protected override bool Apply()
        {
            try
            {
                OnApplyingFilter();
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            return true;
        }

        public CriteriaOperator Filter
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(Localizer.Active.GetLocalizedString(StringId.MaskBoxValidateFailed));
                }
                return _fc.FilterCriteria;
            }
        }
        public string FilterString
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(Localizer.Active.GetLocalizedString(StringId.MaskBoxValidateFailed));
                }
                return _fc.FilterString;
            }
        }

        /// <summary>
        /// OK is always allowed, whatever the criteria.
        /// </summary>
        protected override bool CanOk { get { return true; } }

        public class ApplyingFilterEventArgs : EventArgs
        {
            /// <summary>
            /// Readonly, so handlers see the criteria as captured when the event was raised and
            /// cannot replace it.
            /// </summary>
            public readonly CriteriaOperator Filter;
            public ApplyingFilterEventArgs(CriteriaOperator filter) { Filter = filter; }
        }

        /// <summary>
        /// components owns toolTipController1, so disposing it releases the tooltip controller
        /// before the base form tears down its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterBuilderDialog));
            this._fc = new DevExpress.XtraEditors.FilterControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).BeginInit();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelContainer.Appearance.Options.UseBackColor = true;
            this.panelContainer.Controls.Add(this._fc);
            resources.ApplyResources(this.panelContainer, "panelContainer");
            this.toolTipController1.SetSuperTip(this.panelContainer, null);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ShowToolTips = false;
            // 
            // actnHelp
            // 
            this.actnHelp.Enabled = false;
            // 
            // _fc
            // 
            resources.ApplyResources(this._fc, "_fc");
            this._fc.Name = "_fc";
            // 
            // FilterBuilderDialog
            // 
            resources.ApplyResources(this, "$this");
            this.ClientFormSize = new System.Drawing.Size(448, 264);
            this.Name = "FilterBuilderDialog";
            this.toolTipController1.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
