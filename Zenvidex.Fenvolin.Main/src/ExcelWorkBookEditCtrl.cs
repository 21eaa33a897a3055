/*
 * Edits a report template stored in a BlobFieldProperty through three buttons: Edit, Load from
 * file and Save to file. Each button is driven by an action. Bind checks the property type and
 * picks an IReportEditorStrategy from the record's state. Every button press is forwarded to that
 * strategy, and the edit and load handlers replace it with the strategy they return, so the
 * control moves between strategies as a template appears or changes kind. Bind must run before
 * UnBind, CheckStopEditFile or the edit and save actions, because they all use the strategy it
 * sets.
 */
#pragma warning disable CS8632

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Main
{
    public class ExcelWorkBookEditCtrl : BaseEditCtrl
    {
        /// <summary>
        /// Current editing strategy; it is set by Bind and replaced by the edit and load handlers
        /// with whatever strategy they return.
        /// </summary>
        private IReportEditorStrategy _strategy;
        /// <summary>
        /// Never shown; it exists only so InternalErrorText can put its error icon on the load
        /// button.
        /// </summary>
        private readonly DevExpress.XtraEditors.BaseEdit _hiddenEditor; // для получения ErrorImage
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl baseExcelWorkBookGroupControl;
        private DevExpress.XtraEditors.SimpleButton SaveToFileSimpleButton;
        private DevExpress.XtraEditors.SimpleButton LoadFromFileSimpleButton;
        private DevExpress.XtraEditors.SimpleButton editExcelSimpleButton;
        private Zenvidex.Fenvolin.Forms.ActionList actionList1;
        private Zenvidex.Fenvolin.Forms.Action saveToFileAction;
        private Zenvidex.Fenvolin.Forms.Action editWorkBookAction;
        private Zenvidex.Fenvolin.Forms.Action loadFromFileAction;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExcelWorkBookEditCtrl()
        {
            
            InitializeComponent();
            // InitializeComponent always creates components. The check guards the Add calls below,
            // which register the action list and hidden editor so that Dispose releases them.
            if (components == null)
                throw new NotSupportedException();
            components.Add(actionList1);
            _hiddenEditor = new DevExpress.XtraEditors.TextEdit();
            _hiddenEditor.Visible = false;
            _hiddenEditor.SendToBack();
            components.Add(_hiddenEditor);

            editWorkBookAction.Text = FixOpenDlgButtonCaption(editWorkBookAction.Text);
            editWorkBookAction.ActionExecute += editWorkBookAction_ActionExecute;
            editWorkBookAction.ActionUpdate += editWorkBookAction_ActionUpdate;

            saveToFileAction.Text = FixOpenDlgButtonCaption(saveToFileAction.Text);
            saveToFileAction.ActionExecute += saveToFileAction_ActionExecute;
            saveToFileAction.ActionUpdate += saveToFileAction_ActionUpdate;

            loadFromFileAction.Text = FixOpenDlgButtonCaption(loadFromFileAction.Text);
            loadFromFileAction.ActionExecute += loadFromFileAction_ActionExecute;
            loadFromFileAction.ActionUpdate += loadFromFileAction_ActionUpdate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Bind(Property prop)
        {
            // Only blob fields are accepted. Any other Property type throws before base.Bind runs,
            // so a rejected call leaves the control unbound.
            if (prop is not BlobFieldProperty dataProperty)
                throw new NotSupportedException("Этот_контрол_работает_только_со_свойством_типа_BlobFieldProperty_");

            base.Bind(dataProperty);

            // The strategy is chosen after base.Bind so that Property is already set. A required
            // property gets a bold group caption, and nothing shown here resets that font on
            // UnBind.
            _strategy = GetReportEditorStrategy(dataProperty);
            if (dataProperty.IsRequired)
                baseExcelWorkBookGroupControl.AppearanceCaption.Font = new Font(baseExcelWorkBookGroupControl.AppearanceCaption.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Error text lives on the load button: its tooltip holds the text and its image shows the
        /// error icon, so reading this property returns the current tooltip.
        /// </summary>
        protected override string InternalErrorText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return LoadFromFileSimpleButton.ToolTip; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Null or empty text clears the icon and tooltip and turns tooltips off; any other
                // text sets all three.
                if (string.IsNullOrEmpty(value))
                {
                    LoadFromFileSimpleButton.ImageOptions.Image = null; // не очистилось само
                    LoadFromFileSimpleButton.ToolTip = string.Empty;
                    LoadFromFileSimpleButton.ShowToolTips = false;
                }
                else
                {
                    LoadFromFileSimpleButton.ImageOptions.Image = _hiddenEditor.ErrorImageOptions.Image;
                    LoadFromFileSimpleButton.ToolTip = value;
                    LoadFromFileSimpleButton.ShowToolTips = true;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IReportEditorStrategy GetReportEditorStrategy(BlobFieldProperty dataProperty)
        {
            // A new record whose blob is still empty has no template yet. Otherwise the record's
            // "Опытная_форма" flag picks the Vogbit strategy when true and the spreadsheet
            // strategy when false.
            if (dataProperty.Owner.IsNewItem && dataProperty.IsNull)
                return new NoReportEditorStrategy(ExtApplication, dataProperty);

            return dataProperty.Owner["Опытная_форма"].AsBoolean ? new FenvolinReportEditorStrategy(ExtApplication, dataProperty) : new ExcelReportEditorStrategy(ExtApplication, dataProperty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Bind(Property prop, string caption)
        {
            Bind(prop);
            baseExcelWorkBookGroupControl.Text = caption;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UnBind()
        {
            // _strategy stays null until Bind runs, so Bind must come first.
            base.UnBind();
            _strategy.UnBind();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void editWorkBookAction_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Editing and saving need an existing template, so both are enabled only while the
            // strategy reports one.
            e.Action.Enabled = _strategy.ReportTemplateIsExists();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void editWorkBookAction_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            // The strategy may hand over to another one, so its return value replaces the current
            // strategy.
            _strategy = _strategy.UnloadTemplateForEdit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void saveToFileAction_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = _strategy.ReportTemplateIsExists();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void saveToFileAction_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            _strategy.SaveToFile();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void loadFromFileAction_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            // Loading can change the template kind, so the returned strategy becomes current. If
            // the strategy throws, the assignment is skipped and the old strategy stays.
            _strategy = _strategy.LoadFromFile();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void loadFromFileAction_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Loading is allowed whenever a property is bound, even when no template exists,
            // because it is a way to supply a first template.
            e.Action.Enabled = Property != null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CheckStopEditFile()
        {
            // Delegates to the current strategy; for NoReportEditorStrategy this does nothing.
            _strategy.CheckStopEditFile();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string FixOpenDlgButtonCaption(string caption)
        {
            // Example: "Edit" becomes "Edit_", while "Edit_" is returned unchanged. A null caption
            // would throw here.
            return caption.EndsWith("_") ? caption : caption + "_";
        }

        /// <summary>
        /// Twice a scaled 27; if Display.Scale leaves 27 unchanged, the height is 54.
        /// </summary>
        public override int FixedHeight
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 2 * Display.Scale(27); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateView()
        {
            base.UpdateView();

            // A bound property with a value clears any error text, while an empty one keeps
            // whatever error was set.
            if (Property != null)
            {
                if (!Property.IsNull)
                    ErrorText = null;
            }

            // Lays the three buttons out left to right, each 150 by 23 scaled units, with a gap of
            // 4 and a left margin of twice the gap. If Display.Scale returns values unchanged,
            // edit spans x 8 to 158, load 162 to 312 and save 316 to 466, all at top 25, which
            // fits the 500-wide minimum size.
            var top = Display.Scale(25);
            var size = Display.Scale(150, 23);
            var padding = Display.Scale(4);
            editExcelSimpleButton.SetBounds(2 * padding, top, size.Width, size.Height);
            LoadFromFileSimpleButton.SetBounds(editExcelSimpleButton.Right + padding, top, size.Width, size.Height);
            SaveToFileSimpleButton.SetBounds(LoadFromFileSimpleButton.Right + padding, top, size.Width, size.Height);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposing components also releases the action list and hidden editor that the
            // constructor added to it.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the group control holding the three buttons, links each action to its button and
        /// applies localized resources. The final SetChildIndex calls leave the group control
        /// frontmost, ahead of picLock and picEdited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelWorkBookEditCtrl));
            this.baseExcelWorkBookGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SaveToFileSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.LoadFromFileSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.editExcelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.actionList1 = new Zenvidex.Fenvolin.Forms.ActionList();
            this.editWorkBookAction = new Zenvidex.Fenvolin.Forms.Action();
            this.loadFromFileAction = new Zenvidex.Fenvolin.Forms.Action();
            this.saveToFileAction = new Zenvidex.Fenvolin.Forms.Action();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseExcelWorkBookGroupControl)).BeginInit();
            this.baseExcelWorkBookGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseExcelWorkBookGroupControl
            // 
            this.baseExcelWorkBookGroupControl.Controls.Add(this.SaveToFileSimpleButton);
            this.baseExcelWorkBookGroupControl.Controls.Add(this.LoadFromFileSimpleButton);
            this.baseExcelWorkBookGroupControl.Controls.Add(this.editExcelSimpleButton);
            resources.ApplyResources(this.baseExcelWorkBookGroupControl, "baseExcelWorkBookGroupControl");
            this.baseExcelWorkBookGroupControl.Name = "baseExcelWorkBookGroupControl";
            // 
            // SaveToFileSimpleButton
            // 
            resources.ApplyResources(this.SaveToFileSimpleButton, "SaveToFileSimpleButton");
            this.SaveToFileSimpleButton.Name = "SaveToFileSimpleButton";
            // 
            // LoadFromFileSimpleButton
            // 
            resources.ApplyResources(this.LoadFromFileSimpleButton, "LoadFromFileSimpleButton");
            this.LoadFromFileSimpleButton.Name = "LoadFromFileSimpleButton";
            // 
            // editExcelSimpleButton
            // 
            resources.ApplyResources(this.editExcelSimpleButton, "editExcelSimpleButton");
            this.editExcelSimpleButton.Name = "editExcelSimpleButton";
            // 
            // actionList1
            // 
            this.actionList1.ImageList = null;
            this.actionList1.Items.AddRange(new object[] {
            this.editWorkBookAction,
            this.loadFromFileAction,
            this.saveToFileAction});
            this.actionList1.Parent = this;
            // 
            // editWorkBookAction
            // 
            this.editWorkBookAction.LinkedControls.Add(this.editExcelSimpleButton);
            resources.ApplyResources(this.editWorkBookAction, "editWorkBookAction");
            this.editWorkBookAction.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.editWorkBookAction_ActionUpdate);
            this.editWorkBookAction.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.editWorkBookAction_ActionExecute);
            // 
            // loadFromFileAction
            // 
            this.loadFromFileAction.LinkedControls.Add(this.LoadFromFileSimpleButton);
            resources.ApplyResources(this.loadFromFileAction, "loadFromFileAction");
            this.loadFromFileAction.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.loadFromFileAction_ActionUpdate);
            this.loadFromFileAction.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.loadFromFileAction_ActionExecute);
            // 
            // saveToFileAction
            // 
            this.saveToFileAction.LinkedControls.Add(this.SaveToFileSimpleButton);
            resources.ApplyResources(this.saveToFileAction, "saveToFileAction");
            this.saveToFileAction.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.saveToFileAction_ActionUpdate);
            this.saveToFileAction.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.saveToFileAction_ActionExecute);
            // 
            // ExcelWorkBookEditCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.baseExcelWorkBookGroupControl);
            this.MinimumSize = new Size(500, 64);
            this.Name = "ExcelWorkBookEditCtrl";
            this.Controls.SetChildIndex(this.picEdited, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.baseExcelWorkBookGroupControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseExcelWorkBookGroupControl)).EndInit();
            this.baseExcelWorkBookGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
