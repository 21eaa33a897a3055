/*
 * Edits a single parameter record. It binds eight of the record's fields to editors placed in the
 * inherited layout control, and on each view refresh it shows or hides the value caption depending
 * on the parameter's type. BindControls and UpdateFormView are overrides that call the base
 * implementation first. Both use editor fields that are assigned only in InitializeComponent, so
 * they depend on the constructor having run it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

#endregion

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.Utils;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// The form inherits layoutControl, Root, designSaveLayout and DataSource from BaseEditForm.
    /// Its eight layout rows stack to the root height of 397: 44 + 72 + 44 + 44 + 48 + 48 + 97.
    /// </summary>
    [CaptionAttribute("Fenvolin_Main_ParameterDlg_ParameterProperties")]
    [DetailForm()]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter32")]
    public class ObjectParameterEditForm : BaseEditForm
    {
        #region Controls

        #region Variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the record's Value field. It sits inside lcParameterValue, so its caption is the
        /// one UpdateFormView shows or hides.
        /// </summary>
        private ParameterValueEditCtrl parameterValueEditCtrl;
        /// <summary>
        /// Shares the row at y=116 with GUIDtextEditCtrl. Widths 220 + 222 add up to the full root
        /// width of 442, so resizing one item means resizing the other.
        /// </summary>
        private TextEditCtrl typeTextEditCtrl;
        private TextEditCtrl noteTextEditCtrl;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        /// <summary>
        /// This is the only layout item that is changed at runtime, in UpdateFormView.
        /// </summary>
        private LayoutControlItem lcParameterValue;
        private TextEditCtrl GUIDtextEditCtrl;
        private LayoutControlItem layoutControlItem5;
        /// <summary>
        /// The only multi-line editor besides the comment memo. Its item is 72 high instead of 44
        /// and is kept out of the layout customization form.
        /// </summary>
        private MemoEditCtrl nameMemoEditCtrl;
        private LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Uses the same editor type as the main value editor. Its item is 48 high, as is the
        /// minimum editor's.
        /// </summary>
        private ParameterValueEditCtrl maxParameterValueEditCtrl;
        private ParameterValueEditCtrl minParameterValueEditCtrl;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Bound to "Note". Its item at y=300 is the only one without MinSize, MaxSize or custom
        /// size constraints, and no resources are applied to it.
        /// </summary>
        private MemoEditCtrl commentMemoEditCtrl;
        private LayoutControlItem layoutControlItem7;

        #endregion

        #endregion

        #region Functions

        #region Protected

        /// <summary>
        /// Calling the base first lets the caption and padding set here take effect after the base
        /// refresh, rather than being set before it.
        /// </summary>
        protected override void UpdateFormView()
        {
            // <summary>
            // 更新界面
            // </summary>

            base.UpdateFormView();

            // The != test is an ordinal, case-sensitive string comparison. Only the exact value
            // "Char" hides the caption. For example, Type "Char" gives TextVisible false and a top
            // padding of 18, while any other Type string gives true and 2.
            BizObject objParameter = DataSource;

            // The caption shows only when a record is loaded and its Type is not Char. A null
            // DataSource also hides it. Only the record itself is null-checked, not its Type
            // value.
            this.lcParameterValue.TextVisible = objParameter != null && objParameter["Type"].AsString != "Char";
            // Left, right and bottom padding are kept. The top padding becomes 2 when the caption
            // is visible and 18 when it is hidden, so the larger gap takes up the space the
            // caption row would have used.
            this.lcParameterValue.Padding = new DevExpress.XtraLayout.Utils.Padding(this.lcParameterValue.Padding.Left, this.lcParameterValue.Padding.Right, this.lcParameterValue.TextVisible ? 2 : 18, this.lcParameterValue.Padding.Bottom);
        }

        /// <summary>
        /// Each field is looked up by a string key on the record. A key that doesn't match the
        /// record's field name exactly breaks that editor's binding.
        /// </summary>
        protected override void BindControls()
        {
            // <summary>
            // 绑定界面Model
            // </summary>

            base.BindControls();

            // DataSource is indexed here without a null check, so it must be set before binding.
            // The editor named for notes binds "Comment", and commentMemoEditCtrl binds "Note".
            this.noteTextEditCtrl.Bind(DataSource["Comment"]);
            // Name goes to the multi-line memo editor, not to a single-line text editor.
            this.nameMemoEditCtrl.Bind(DataSource["Name"]);
            this.typeTextEditCtrl.Bind(DataSource["Type"]);
            // Binds the editor hosted by lcParameterValue, whose caption depends on the Type value
            // bound just above.
            this.parameterValueEditCtrl.Bind(DataSource["Value"]);
            this.minParameterValueEditCtrl.Bind(DataSource["MinValue"]);
            this.maxParameterValueEditCtrl.Bind(DataSource["MaxValue"]);
            // Like the other seven editors, the designer leaves this one UnLocked with ReadOnly
            // false.
            this.GUIDtextEditCtrl.Bind(DataSource["GUID"]);
            this.commentMemoEditCtrl.Bind(DataSource["Note"]);
        }

        #endregion

        #region Private

        #region Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here. The base class disposes
            // the controls and the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs outside the if, so the base class disposes on both the disposing and the
            // finalizer paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectParameterEditForm));
            this.noteTextEditCtrl = new TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeTextEditCtrl = new TextEditCtrl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.parameterValueEditCtrl = new ParameterValueEditCtrl();
            this.lcParameterValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.GUIDtextEditCtrl = new TextEditCtrl();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameMemoEditCtrl = new MemoEditCtrl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.minParameterValueEditCtrl = new ParameterValueEditCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxParameterValueEditCtrl = new ParameterValueEditCtrl();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentMemoEditCtrl = new MemoEditCtrl();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcParameterValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.commentMemoEditCtrl);
            this.layoutControl.Controls.Add(this.maxParameterValueEditCtrl);
            this.layoutControl.Controls.Add(this.minParameterValueEditCtrl);
            this.layoutControl.Controls.Add(this.nameMemoEditCtrl);
            this.layoutControl.Controls.Add(this.GUIDtextEditCtrl);
            this.layoutControl.Controls.Add(this.typeTextEditCtrl);
            this.layoutControl.Controls.Add(this.noteTextEditCtrl);
            this.layoutControl.Controls.Add(this.parameterValueEditCtrl);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.lcParameterValue,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(442, 397);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // noteTextEditCtrl
            // 
            this.noteTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.noteTextEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.noteTextEditCtrl.ErrorText = "";
            resources.ApplyResources(this.noteTextEditCtrl, "noteTextEditCtrl");
            this.noteTextEditCtrl.Name = "noteTextEditCtrl";
            this.noteTextEditCtrl.ReadOnly = false;
            this.noteTextEditCtrl.Value = null;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.noteTextEditCtrl;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(442, 44);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
            // 
            // typeTextEditCtrl
            // 
            this.typeTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.typeTextEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.typeTextEditCtrl.ErrorText = "";
            resources.ApplyResources(this.typeTextEditCtrl, "typeTextEditCtrl");
            this.typeTextEditCtrl.Name = "typeTextEditCtrl";
            this.typeTextEditCtrl.ReadOnly = false;
            this.typeTextEditCtrl.Value = null;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.typeTextEditCtrl;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 116);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(220, 44);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
            // 
            // parameterValueEditCtrl
            // 
            this.parameterValueEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.parameterValueEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.parameterValueEditCtrl.ErrorText = "";
            resources.ApplyResources(this.parameterValueEditCtrl, "parameterValueEditCtrl");
            this.parameterValueEditCtrl.Name = "parameterValueEditCtrl";
            this.parameterValueEditCtrl.ReadOnly = false;
            this.parameterValueEditCtrl.Value = null;
            // 
            // lcParameterValue
            // 
            this.lcParameterValue.Control = this.parameterValueEditCtrl;
            resources.ApplyResources(this.lcParameterValue, "lcParameterValue");
            this.lcParameterValue.Location = new System.Drawing.Point(0, 160);
            this.lcParameterValue.MaxSize = new System.Drawing.Size(0, 44);
            this.lcParameterValue.MinSize = new System.Drawing.Size(110, 44);
            this.lcParameterValue.Name = "lcParameterValue";
            this.lcParameterValue.Size = new System.Drawing.Size(442, 44);
            this.lcParameterValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcParameterValue.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcParameterValue.TextSize = new System.Drawing.Size(93, 13);
            // 
            // GUIDtextEditCtrl
            // 
            this.GUIDtextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.GUIDtextEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.GUIDtextEditCtrl.ErrorText = "";
            resources.ApplyResources(this.GUIDtextEditCtrl, "GUIDtextEditCtrl");
            this.GUIDtextEditCtrl.Name = "GUIDtextEditCtrl";
            this.GUIDtextEditCtrl.ReadOnly = false;
            this.GUIDtextEditCtrl.Value = null;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.GUIDtextEditCtrl;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(220, 116);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(222, 44);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(93, 13);
            // 
            // nameMemoEditCtrl
            // 
            this.nameMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.nameMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.nameMemoEditCtrl.ErrorText = "";
            resources.ApplyResources(this.nameMemoEditCtrl, "nameMemoEditCtrl");
            this.nameMemoEditCtrl.Name = "nameMemoEditCtrl";
            this.nameMemoEditCtrl.ReadOnly = false;
            this.nameMemoEditCtrl.Value = null;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.nameMemoEditCtrl;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 44);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 72);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(97, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.ShowInCustomizationForm = false;
            this.layoutControlItem4.Size = new System.Drawing.Size(442, 72);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 13);
            // 
            // minParameterValueEditCtrl
            // 
            this.minParameterValueEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.minParameterValueEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.minParameterValueEditCtrl.ErrorText = "";
            resources.ApplyResources(this.minParameterValueEditCtrl, "minParameterValueEditCtrl");
            this.minParameterValueEditCtrl.Name = "minParameterValueEditCtrl";
            this.minParameterValueEditCtrl.ReadOnly = false;
            this.minParameterValueEditCtrl.Value = null;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.minParameterValueEditCtrl;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 204);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 48);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(98, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(442, 48);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 13);
            // 
            // maxParameterValueEditCtrl
            // 
            this.maxParameterValueEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxParameterValueEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.maxParameterValueEditCtrl.ErrorText = "";
            resources.ApplyResources(this.maxParameterValueEditCtrl, "maxParameterValueEditCtrl");
            this.maxParameterValueEditCtrl.Name = "maxParameterValueEditCtrl";
            this.maxParameterValueEditCtrl.ReadOnly = false;
            this.maxParameterValueEditCtrl.Value = null;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.maxParameterValueEditCtrl;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 48);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(98, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(442, 48);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(93, 13);
            // 
            // commentMemoEditCtrl
            // 
            this.commentMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.commentMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.commentMemoEditCtrl.ErrorText = "";
            resources.ApplyResources(this.commentMemoEditCtrl, "commentMemoEditCtrl");
            this.commentMemoEditCtrl.Name = "commentMemoEditCtrl";
            this.commentMemoEditCtrl.ReadOnly = false;
            this.commentMemoEditCtrl.Value = null;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.commentMemoEditCtrl;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 300);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(442, 97);
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(93, 13);
            // 
            // ObjectParameterEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ObjectParameterEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcParameterValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// The application object goes to the base form, and then InitializeComponent creates and
        /// positions every editor used by the overrides above.
        /// </summary>
        public ObjectParameterEditForm(IExtensibleApplication app)
            : base(app)
        {
            // <summary>
            // 初始化 ObjectParameterEditForm 类的新实例
            // </summary>

            InitializeComponent();
        }

        #endregion
    }
}
