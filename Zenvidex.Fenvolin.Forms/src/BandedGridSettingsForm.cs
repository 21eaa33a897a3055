/*
 * Builds a settings panel whose check boxes and search-behavior drop-down are stacked vertically
 * in a layout control, with fixed 20-pixel margins and a spacer at the bottom that takes the
 * leftover height. The constructors only build and place the controls. BindControls then ties each
 * control to an entry of DataSource, looked up by key name, after the base class has done its own
 * binding.
 */
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraLayout.Utils;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraLayout;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using System.IO;

namespace Zenvidex.Fenvolin.Forms
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 网格布局列设置窗体类
    /// </summary>
    [FixHiDpiLayout]
    public class BandedGridSettingsForm : BaseSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="BandedGridSettingsForm"/> class.
        /// </summary>
        public BandedGridSettingsForm()
            : base()
        {
            // The base constructor runs first by language rule, and InitializeComponent configures
            // layoutControl, Root and designSaveLayout without creating them, so they must already
            // exist when this call runs.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BandedGridSettingsForm"/> class.
        /// </summary>
        /// <param name="app">The application.</param>
        public BandedGridSettingsForm(IExtensibleApplication app)
            : base(app)
        {
            // The application is handed to the base constructor before any controls are built.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// 绑定控件
        /// </summary>
        protected override void BindControls()
        {
            // Base binding runs first, so its bindings are in place before these; keys are matched
            // by string, so renaming a stored setting needs the same change here.
            base.BindControls();
            // Each Bind call hands the control the entry DataSource returns for that key; the
            // placed column-width box, chkColumnAutoWidth3, is the one tied to ColumnAutoWidth.
            this.chkColumnAutoWidth3.Bind(DataSource["ColumnAutoWidth"]);
            this.chkAutoMoveRowFocus.Bind(DataSource["AutoMoveRowFocus"]);
            // checkEditInPlace is bound under the key InPlaceEditor, whose name does not follow
            // the field name the way the other keys do.
            this.checkEditInPlace.Bind(DataSource["InPlaceEditor"]);
            this.chkShowGroupPanel.Bind(DataSource["ShowGroupPanel"]);
            this.chkShowFindPanel.Bind(DataSource["ShowFindPanel"]);
            // The behavior drop-down gets its own entry, and nothing in this method links its
            // enabled state to the ShowFindPanel check box.
            this.cbxFindPanelBehavior.Bind(DataSource["FindPanelBehavior"]);
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components is disposed only when managed cleanup is requested and it exists;
            // base.Dispose always runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The editors added to layoutControl.Controls are its child controls, and disposing a
            // WinForms control also disposes its children.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BandedGridSettingsForm));
            this.chkColumnAutoWidth3 = new Fenvolin.Forms.CheckEditCtrl();
            this.columnAutoWidthLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkShowGroupPanel = new Fenvolin.Forms.CheckEditCtrl();
            this.showGroupPanelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditInPlace = new Fenvolin.Forms.CheckEditCtrl();
            this.editInPlaceLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkAutoMoveRowFocus = new Fenvolin.Forms.CheckEditCtrl();
            this.autoMoveRowFocusLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkColumnAutoWidth = new Fenvolin.Forms.CheckEditCtrl();
            this.chkShowFindPanel = new Fenvolin.Forms.CheckEditCtrl();
            this.showFindPanelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cbxFindPanelBehavior = new Fenvolin.Forms.FindPanelBehaviorEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnAutoWidthLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showGroupPanelLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editInPlaceLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoMoveRowFocusLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showFindPanelLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.cbxFindPanelBehavior);
            this.layoutControl.Controls.Add(this.chkShowFindPanel);
            this.layoutControl.Controls.Add(this.chkAutoMoveRowFocus);
            this.layoutControl.Controls.Add(this.checkEditInPlace);
            this.layoutControl.Controls.Add(this.chkShowGroupPanel);
            this.layoutControl.Controls.Add(this.chkColumnAutoWidth3);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(2);
            // 
            // layoutControl.OptionsCustomizationForm
            // 
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(971, 427, 1137, 700);
            this.layoutControl.Size = new System.Drawing.Size(429, 393);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.editInPlaceLayout,
            this.showFindPanelLayout,
            this.emptySpaceItem1,
            this.columnAutoWidthLayout,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.autoMoveRowFocusLayout,
            this.showGroupPanelLayout,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.layoutControlItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(429, 393);
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // chkColumnAutoWidth3
            // 
            this.chkColumnAutoWidth3.BackColor = System.Drawing.Color.Transparent;
            this.chkColumnAutoWidth3.ErrorText = "";
            this.chkColumnAutoWidth3.Location = new System.Drawing.Point(22, 22);
            this.chkColumnAutoWidth3.Margin = new System.Windows.Forms.Padding(0);
            this.chkColumnAutoWidth3.MaximumSize = new System.Drawing.Size(0, 27);
            this.chkColumnAutoWidth3.MinimumSize = new System.Drawing.Size(0, 23);
            this.chkColumnAutoWidth3.Name = "chkColumnAutoWidth3";
            this.chkColumnAutoWidth3.ReadOnly = false;
            this.chkColumnAutoWidth3.Size = new System.Drawing.Size(385, 23);
            this.chkColumnAutoWidth3.TabIndex = 4;
            this.chkColumnAutoWidth3.Value = null;
            // 
            // columnAutoWidthLayout
            // 
            this.columnAutoWidthLayout.Control = this.chkColumnAutoWidth3;
            this.columnAutoWidthLayout.Location = new System.Drawing.Point(20, 20);
            this.columnAutoWidthLayout.MaxSize = new System.Drawing.Size(0, 27);
            this.columnAutoWidthLayout.MinSize = new System.Drawing.Size(24, 27);
            this.columnAutoWidthLayout.Name = "columnAutoWidthLayout";
            this.columnAutoWidthLayout.Size = new System.Drawing.Size(389, 27);
            this.columnAutoWidthLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.columnAutoWidthLayout.TextLocation = DevExpress.Utils.Locations.Right;
            this.columnAutoWidthLayout.TextSize = new System.Drawing.Size(0, 0);
            this.columnAutoWidthLayout.TextVisible = false;
            // 
            // chkShowGroupPanel
            // 
            this.chkShowGroupPanel.BackColor = System.Drawing.Color.Transparent;
            this.chkShowGroupPanel.ErrorText = "";
            this.chkShowGroupPanel.Location = new System.Drawing.Point(22, 121);
            this.chkShowGroupPanel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.chkShowGroupPanel.MinimumSize = new System.Drawing.Size(0, 12);
            this.chkShowGroupPanel.Name = "chkShowGroupPanel";
            this.chkShowGroupPanel.ReadOnly = false;
            this.chkShowGroupPanel.Size = new System.Drawing.Size(385, 23);
            this.chkShowGroupPanel.TabIndex = 5;
            this.chkShowGroupPanel.Value = null;
            // 
            // showGroupPanelLayout
            // 
            this.showGroupPanelLayout.Control = this.chkShowGroupPanel;
            this.showGroupPanelLayout.Location = new System.Drawing.Point(20, 119);
            this.showGroupPanelLayout.MaxSize = new System.Drawing.Size(0, 27);
            this.showGroupPanelLayout.MinSize = new System.Drawing.Size(24, 27);
            this.showGroupPanelLayout.Name = "showGroupPanelLayout";
            this.showGroupPanelLayout.Size = new System.Drawing.Size(389, 27);
            this.showGroupPanelLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.showGroupPanelLayout.TextLocation = DevExpress.Utils.Locations.Right;
            this.showGroupPanelLayout.TextSize = new System.Drawing.Size(0, 0);
            this.showGroupPanelLayout.TextVisible = false;
            // 
            // checkEditInPlace
            // 
            this.checkEditInPlace.BackColor = System.Drawing.Color.Transparent;
            this.checkEditInPlace.ErrorText = "";
            this.checkEditInPlace.Location = new System.Drawing.Point(22, 86);
            this.checkEditInPlace.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEditInPlace.MinimumSize = new System.Drawing.Size(0, 12);
            this.checkEditInPlace.Name = "checkEditInPlace";
            this.checkEditInPlace.ReadOnly = false;
            this.checkEditInPlace.Size = new System.Drawing.Size(385, 21);
            this.checkEditInPlace.TabIndex = 6;
            this.checkEditInPlace.Value = null;
            // 
            // editInPlaceLayout
            // 
            this.editInPlaceLayout.Control = this.checkEditInPlace;
            this.editInPlaceLayout.Location = new System.Drawing.Point(20, 84);
            this.editInPlaceLayout.MaxSize = new System.Drawing.Size(0, 25);
            this.editInPlaceLayout.MinSize = new System.Drawing.Size(24, 25);
            this.editInPlaceLayout.Name = "editInPlaceLayout";
            this.editInPlaceLayout.Size = new System.Drawing.Size(389, 25);
            this.editInPlaceLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.editInPlaceLayout.TextLocation = DevExpress.Utils.Locations.Right;
            this.editInPlaceLayout.TextSize = new System.Drawing.Size(0, 0);
            this.editInPlaceLayout.TextVisible = false;
            // 
            // chkAutoMoveRowFocus
            // 
            this.chkAutoMoveRowFocus.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoMoveRowFocus.ErrorText = "";
            this.chkAutoMoveRowFocus.Location = new System.Drawing.Point(22, 49);
            this.chkAutoMoveRowFocus.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.chkAutoMoveRowFocus.MinimumSize = new System.Drawing.Size(0, 12);
            this.chkAutoMoveRowFocus.Name = "chkAutoMoveRowFocus";
            this.chkAutoMoveRowFocus.ReadOnly = false;
            this.chkAutoMoveRowFocus.Size = new System.Drawing.Size(385, 23);
            this.chkAutoMoveRowFocus.TabIndex = 7;
            this.chkAutoMoveRowFocus.Value = null;
            // 
            // autoMoveRowFocusLayout
            // 
            this.autoMoveRowFocusLayout.Control = this.chkAutoMoveRowFocus;
            this.autoMoveRowFocusLayout.Location = new System.Drawing.Point(20, 47);
            this.autoMoveRowFocusLayout.MaxSize = new System.Drawing.Size(0, 27);
            this.autoMoveRowFocusLayout.MinSize = new System.Drawing.Size(24, 27);
            this.autoMoveRowFocusLayout.Name = "autoMoveRowFocusLayout";
            this.autoMoveRowFocusLayout.Size = new System.Drawing.Size(389, 27);
            this.autoMoveRowFocusLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.autoMoveRowFocusLayout.TextLocation = DevExpress.Utils.Locations.Right;
            this.autoMoveRowFocusLayout.TextSize = new System.Drawing.Size(0, 0);
            this.autoMoveRowFocusLayout.TextVisible = false;
            // 
            // chkColumnAutoWidth
            // 
            this.chkColumnAutoWidth.BackColor = System.Drawing.Color.Transparent;
            this.chkColumnAutoWidth.ErrorText = "";
            this.chkColumnAutoWidth.Location = new System.Drawing.Point(13, 13);
            this.chkColumnAutoWidth.Margin = new System.Windows.Forms.Padding(11);
            this.chkColumnAutoWidth.MinimumSize = new System.Drawing.Size(0, 27);
            this.chkColumnAutoWidth.Name = "chkColumnAutoWidth";
            this.chkColumnAutoWidth.ReadOnly = false;
            this.chkColumnAutoWidth.Size = new System.Drawing.Size(419, 27);
            this.chkColumnAutoWidth.TabIndex = 4;
            this.chkColumnAutoWidth.Value = null;
            // 
            // chkShowFindPanel
            // 
            this.chkShowFindPanel.BackColor = System.Drawing.Color.Transparent;
            this.chkShowFindPanel.ErrorText = "";
            this.chkShowFindPanel.Location = new System.Drawing.Point(22, 148);
            this.chkShowFindPanel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.chkShowFindPanel.MinimumSize = new System.Drawing.Size(0, 23);
            this.chkShowFindPanel.Name = "chkShowFindPanel";
            this.chkShowFindPanel.ReadOnly = false;
            this.chkShowFindPanel.Size = new System.Drawing.Size(385, 23);
            this.chkShowFindPanel.TabIndex = 8;
            this.chkShowFindPanel.Value = null;
            // 
            // showFindPanelLayout
            // 
            this.showFindPanelLayout.Control = this.chkShowFindPanel;
            this.showFindPanelLayout.Location = new System.Drawing.Point(20, 146);
            this.showFindPanelLayout.MaxSize = new System.Drawing.Size(0, 27);
            this.showFindPanelLayout.MinSize = new System.Drawing.Size(24, 27);
            this.showFindPanelLayout.Name = "showFindPanelLayout";
            this.showFindPanelLayout.Size = new System.Drawing.Size(389, 27);
            this.showFindPanelLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.showFindPanelLayout.TextLocation = DevExpress.Utils.Locations.Right;
            this.showFindPanelLayout.TextSize = new System.Drawing.Size(0, 0);
            this.showFindPanelLayout.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(20, 199);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(102, 22);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(389, 194);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(20, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 20);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(389, 20);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(20, 1);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(20, 393);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(20, 109);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(389, 10);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(20, 74);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(389, 10);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(409, 0);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(20, 10);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(20, 393);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cbxFindPanelBehavior
            // 
            this.cbxFindPanelBehavior.BackColor = System.Drawing.Color.Transparent;
            this.cbxFindPanelBehavior.ErrorText = "";
            this.cbxFindPanelBehavior.IsTextEditor = false;
            this.cbxFindPanelBehavior.Location = new System.Drawing.Point(115, 175);
            this.cbxFindPanelBehavior.MinimumSize = new System.Drawing.Size(0, 22);
            this.cbxFindPanelBehavior.Name = "cbxFindPanelBehavior";
            this.cbxFindPanelBehavior.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cbxFindPanelBehavior.ReadOnly = false;
            this.cbxFindPanelBehavior.Size = new System.Drawing.Size(292, 22);
            this.cbxFindPanelBehavior.TabIndex = 9;
            this.cbxFindPanelBehavior.Value = null;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cbxFindPanelBehavior;
            this.layoutControlItem1.Location = new System.Drawing.Point(20, 173);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(117, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(389, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
            // 
            // BandedGridSettingsForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BandedGridSettingsForm";
            this.Size = new System.Drawing.Size(429, 393);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnAutoWidthLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showGroupPanelLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editInPlaceLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoMoveRowFocusLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showFindPanelLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 复选框处理列标题自动调整列宽
        /// </summary>
        private CheckEditCtrl chkColumnAutoWidth3;
        /// <summary>
        /// Layout items use Custom size constraints with a max width of 0, so width stretches with
        /// the panel while height stays fixed at 27 (25 for in-place edit).
        /// </summary>
        private LayoutControlItem columnAutoWidthLayout;
        /// <summary>
        /// 复选框设置是否显示分组面板
        /// </summary>
        private CheckEditCtrl chkShowGroupPanel;
        /// <summary>
        /// The row starts at y 119, just below emptySpaceItem4's gap, and its check box sits 2
        /// pixels inside it on each side (389 − 385 = 4 wide, 27 − 23 = 4 high).
        /// </summary>
        private LayoutControlItem showGroupPanelLayout;
        /// <summary>
        /// 复选框当焦点处于最后一条记录再按TAB键会移动到下一条记录并开始编辑
        /// </summary>
        private CheckEditCtrl chkAutoMoveRowFocus;
        /// <summary>
        /// The in-place box is 21 high instead of 23, matching its shorter 25-pixel layout row.
        /// </summary>
        private CheckEditCtrl checkEditInPlace;
        /// <summary>
        /// The row begins at y 84, which is 74 plus the 10-pixel gap of emptySpaceItem5.
        /// </summary>
        private LayoutControlItem editInPlaceLayout;
        /// <summary>
        /// The row follows the column-width row with no gap: 20 + 27 = 47, and it ends at 47 + 27 =
        /// 74.
        /// </summary>
        private LayoutControlItem autoMoveRowFocusLayout;
        /// <summary>
        /// 复选框是否使用移动单元格文字自动调整列宽
        /// </summary>
        private CheckEditCtrl chkColumnAutoWidth;
        /// <summary>
        /// 复选框设置是否显示查找面板
        /// </summary>
        private CheckEditCtrl chkShowFindPanel;
        /// <summary>
        /// The row starts at y 146 (119 + 27), directly under the group panel row, and the behavior
        /// row follows at 173.
        /// </summary>
        private LayoutControlItem showFindPanelLayout;
        /// <summary>
        /// Rows stack from y 20: column width to 47, row focus to 74, a 10-pixel gap, in-place edit
        /// to 109, gap to 119, group panel to 146, find panel to 173, find behavior to 199, then
        /// emptySpaceItem1 fills to 393; widths add up as 20 + 389 + 20 = 429.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Top margin: equal minimum and maximum heights of 20 fix its height, while a maximum
        /// width of 0 lets it stretch across the 389-pixel middle column.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Left margin: its width is held at 20 and it spans the full 393-pixel height.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// A 10-pixel gap from the in-place row's end at 109 to the group panel row at 119.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// A 10-pixel gap from the row-focus row's end at 74 to the in-place row at 84.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        /// <summary>
        /// 查找面板输入文字框行为下拉编辑框
        /// </summary>
        private FindPanelBehaviorEditCtrl cbxFindPanelBehavior;
        /// <summary>
        /// Right margin at x 409 (20 + 389), 20 wide, mirroring emptySpaceItem3; no bottom margin
        /// exists, since emptySpaceItem1 runs to the panel's edge.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        /// <summary>
        /// The 93-pixel caption with TextToControlDistance 0 puts the drop-down at x 115 (22 + 93)
        /// and 292 wide (385 − 93).
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        #endregion
    }
}
