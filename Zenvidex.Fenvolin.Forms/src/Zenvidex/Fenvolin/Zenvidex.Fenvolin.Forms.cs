/*
 * Two editing screens for join types. JoinTypeEditForm edits one FormJoinTypeObject's name and
 * join type. JoinTypesGridForm shows the whole list as an expanded tree. Rows whose node query
 * fails QB.FormQueryData.IsQueryInvalid get a disabled image and grey text. The Preview button
 * prunes those invalid nodes from the data source's FormQueryTree and merges the rest into one SQL
 * query. That query is shown in a QueryDataForm that is created once, docked in panelBottom and
 * reused. GetDisabledColumns and Refresh both depend on that preview form existing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin
{
namespace Forms
{

#pragma warning disable 1591

	[Caption("Fenvolin_Forms_FormJoinTypeObjects_JoinType")]
    [FixHiDpiLayout()]
    public class JoinTypeEditForm: BaseEditForm
    {
        private IContainer components;
        private ComboBoxEditCtrl comboBoxJoinType;
        private LayoutControlItem lcJoinType;
        private TextEditCtrl textEditFormName;
        private LayoutControlItem lcFormName;

        public JoinTypeEditForm()
        {
            InitializeComponent();
        }

        public JoinTypeEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            // The cast assumes DataSource is a FormJoinTypeObject and throws for any other type;
            // binding runs after the base class has bound its own controls.
            FormJoinTypeObject joinType = (FormJoinTypeObject)DataSource;
            textEditFormName.Bind(joinType.Name);
            comboBoxJoinType.Bind(joinType.JoinType);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the editable name box above the join type combo.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JoinTypeEditForm));
            this.comboBoxJoinType = new ComboBoxEditCtrl();
            this.lcJoinType = new LayoutControlItem();
            this.textEditFormName = new TextEditCtrl();
            this.lcFormName = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcJoinType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFormName)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.textEditFormName);
            this.layoutControl.Controls.Add(this.comboBoxJoinType);
            this.layoutControl.Size = new System.Drawing.Size(443, 116);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcJoinType,
            this.lcFormName});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(443, 116);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // comboBoxJoinType
            // 
            this.comboBoxJoinType.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxJoinType.IsTextEditor = false;
            this.comboBoxJoinType.Location = new System.Drawing.Point(6, 80);
            this.comboBoxJoinType.MinimumSize = new System.Drawing.Size(0, 22);
            this.comboBoxJoinType.Name = "comboBoxJoinType";
            this.comboBoxJoinType.ReadOnly = false;
            this.comboBoxJoinType.Size = new System.Drawing.Size(432, 31);
            this.comboBoxJoinType.TabIndex = 4;
            this.comboBoxJoinType.Value = null;
            // 
            // lcJoinType
            // 
            this.lcJoinType.Control = this.comboBoxJoinType;
            this.lcJoinType.CustomizationFormText = "连接类型";
            this.lcJoinType.Location = new System.Drawing.Point(0, 54);
            this.lcJoinType.MaxSize = new System.Drawing.Size(0, 62);
            this.lcJoinType.MinSize = new System.Drawing.Size(124, 62);
            this.lcJoinType.Name = "lcJoinType";
            this.lcJoinType.Size = new System.Drawing.Size(443, 62);
            this.lcJoinType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcJoinType.Text = "lcJoinType";
            this.lcJoinType.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcJoinType.TextSize = new System.Drawing.Size(58, 20);
            this.lcJoinType.TextToControlDistance = 0;
            // 
            // textEditFormName
            // 
            this.textEditFormName.BackColor = System.Drawing.Color.Transparent;
            this.textEditFormName.Location = new System.Drawing.Point(6, 26);
            this.textEditFormName.MinimumSize = new System.Drawing.Size(0, 22);
            this.textEditFormName.Name = "textEditFormName";
            this.textEditFormName.ReadOnly = false;
            this.textEditFormName.Size = new System.Drawing.Size(432, 23);
            this.textEditFormName.TabIndex = 5;
            this.textEditFormName.Value = null;
            // 
            // lcFormName
            // 
            this.lcFormName.Control = this.textEditFormName;
            this.lcFormName.CustomizationFormText = "关系表";
            this.lcFormName.Location = new System.Drawing.Point(0, 0);
            this.lcFormName.MaxSize = new System.Drawing.Size(0, 54);
            this.lcFormName.MinSize = new System.Drawing.Size(104, 54);
            this.lcFormName.Name = "lcFormName";
            this.lcFormName.Size = new System.Drawing.Size(443, 54);
            this.lcFormName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcFormName.Text = "lcFormName";
            this.lcFormName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcFormName.TextSize = new System.Drawing.Size(58, 20);
            this.lcFormName.TextToControlDistance = 0;
            // 
            // JoinTypeEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "JoinTypeEditForm";
            this.Size = new System.Drawing.Size(443, 116);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcJoinType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFormName)).EndInit();
            this.ResumeLayout(false);

        }
    }

    [DataControlStyle(Base.DataControlStyle.TreeView, Base.AllowedDataControlStyle.TreeView)]
    [DisableCommand("386500BF-985B-449a-BC41-71533293B22D")]
    [DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")]
    [DisableCommand("D6EE37BA-3E5B-4e88-9471-D0D76887198E")]
    [DisableCommand("B7A2AAC8-05D8-4b00-970E-30794F77CBD1")]
    [DisableCommand("3DB33655-366D-45f7-8D8E-F4D9194C032C")]
    [DisableCommand("AC5D904E-3CD8-4712-9B9D-5F35BE802152")]
    [Caption("Fenvolin_Forms_JoinTypesGridForm_JoinTypes")]
    public class JoinTypesGridForm : DataViewForm
    {
        /// <summary>
        /// Index in imageList of the disabled bitmap; RefreshExtImageList sets it and the tree
        /// image handler reads it.
        /// </summary>
        private int _treeImageIndex;
        /// <summary>
        /// Stays null until the first Preview click; GetDisabledColumns and RefreshCommand_Execute
        /// use the null to mean no preview is open.
        /// </summary>
        private QueryDataForm _queryResults;
        private BaseBarCommand _previewButton;
        private SuperToolTip toolTip;
        private IContainer components;
        private NotePanel notePanel;
        private ToolTipController toolTipController;

        public JoinTypesGridForm()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public JoinTypesGridForm(IExtensibleApplication app)
            : base(app)
        {
            // The bottom panel is shown so the preview form has a visible host.
            splitterBottom.Visible = true;
            panelBottom.Visible = true;
            InitializeComponent();
            notePanel.Text = (string)(Translate)TranslateTokenNames.tokenMessageForm1;
            // Needs _previewButton to be assigned by InitializeToolBar and
            // toolTip/toolTipController to be created by InitializeComponent before this line, or
            // it throws.
            _previewButton.BarItem.Manager.ToolTipController = this.toolTipController;
            _previewButton.BarItem.SuperTip = toolTip;
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            EditFormType = typeof(JoinTypeEditForm);
            // Owner and Info properties never become columns.
            foreach (PropertyDef prop in module.PropertyDefs)
            {
                if (prop.PropertyRole != PropertyRole.OwnerID && prop.PropertyRole != PropertyRole.Info)
                    DataControl.Columns.Add(prop);
            }
            EditInPlace = true;
            IDataColumns columns = DataControl.Columns;
            // Every column except the last is locked, so only the last one in DataControl.Columns
            // can be edited in place. With three columns, indexes 0 and 1 become read-only and
            // index 2 stays editable.
            for (int i = 0; i < columns.Count - 1; i++)
            {
                columns[i].ReadOnly = true;
            }
            ShowToolbar = true;
        }

        void DataControl_TreeDataControlGetSelectImage(object sender, DataControlGetSelectImageIndexEventArgs e)
        {
            // Only invalid rows get the disabled image; other rows keep the default image.
            if (QB.FormQueryData.IsQueryInvalid(((FormJoinTypeObject)e.Row).Node.Data))
            {
                e.ImageIndex = _treeImageIndex;
            }        
        }

        protected override void RefreshExtImageList()
        {
            base.RefreshExtImageList();
            // The bitmap is appended last, so its index is Count - 1, re-read on every refresh of
            // the list.
            imageList.Images.Add((Image)CommonResources.Resources["disabled.bmp"]);
            _treeImageIndex = imageList.Images.Count - 1;
        }

        protected override void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
        {
            base.DataControl_GetCellParams(sender, e);
            // Uses the same validity test as the tree image; Handled stops later cell styling from
            // overriding the grey.
            if (QB.FormQueryData.IsQueryInvalid(((FormJoinTypeObject)e.Property.Owner).Node.Data))
            {
                e.ForeColor = SystemColors.GrayText;
                e.Handled = true;
            }        
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            IBarCategory barCategory = BarCategories[CategoryConst.CustomizeToolBar];
            IButtonBarCommand queryResultsBtn = BarCommands.AddButtonCommand("Preview", barCategory,
                (string)(Translate)TranslateTokenNames.tokenMessageForm2, false);
            _previewButton = (BaseBarCommand)queryResultsBtn;
            queryResultsBtn.IconGlyph = (Image)CommonResources.Resources["UpdateRelations.png"];
            queryResultsBtn.ActionExecute += QueryResultsBtn_Execute;
            queryResultsBtn.ButtonStyle = ButtonCommandStyle.Default;
            MainToolBar.AddCommand(queryResultsBtn.ItemId, System.Guid.Empty, true);
            ShowToolbar = true; 
        }

        /// <summary>
        /// Each click builds a fresh view query from the currently valid joins and shows it in the
        /// bottom panel.
        /// </summary>
        void QueryResultsBtn_Execute(object sender, ActionExecuteEventArgs e)
        {
            this.ExtensibleApplication.SetWaitCursor(true);
            try
            {
                Query query = ExtensibleApplication.Application.General.Queries(-1, CatalogOptions.None).AddNew();
                FormJoinTypeObjects joinTypeObjects = (FormJoinTypeObjects)DataSource;
                // Invalid nodes are removed from the data source's own FormQueryTree before
                // merging, so they never reach the merged SQL.
                joinTypeObjects.FormQueryTree.RemoveChildNodes(QB.FormQueryData.IsQueryInvalid);
                query.SqlQuery = QB.SqlQuery.MergeQueries(joinTypeObjects.FormQueryTree, null);
                
                PlugInFormParams formParams = new PlugInFormParams();
                formParams[QueryPlugIn.PARAM_QUERY].Value = query;

                // The first preview creates the form and docks it in panelBottom; later previews
                // only reopen that same form with the new query.
                if (_queryResults == null)
                {
                    _queryResults = (QueryDataForm)ExtensibleForms.GetNewFormEx(typeof(QueryDataForm).ToString(), formParams);
                    _queryResults.ShowForm(panelBottom);
                }
                ((IPlugInForm)_queryResults).OpenForm(formParams);
            }
            finally
            {
                // Restores the cursor even if merging or opening the preview throws.
                this.ExtensibleApplication.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// Lists the names of preview columns the user cannot see. Returns null rather than an
        /// empty array when no preview has been opened.
        /// </summary>
        public string[] GetDisabledColumns()
        {
            if (_queryResults == null)
                return null;

            IDataColumns columns = _queryResults.DataControl.Columns;
            List<string> result = new List<string>(columns.Count);
            for (int i = 0; i < columns.Count; i++)
            {
                IDataColumn column = columns[i];
                IGridColumn gridColumn = column as IGridColumn;
                bool bandVisible = true;
                if (gridColumn != null && gridColumn.Band != null)
                {
                    IGridBand band = gridColumn.Band;
                    // A column counts as hidden when any band up its parent chain is hidden. For
                    // example, a visible column in a visible band whose parent band is hidden is
                    // still listed.
                    while (band != null)
                    {
                        if (!band.Visible)
                        {
                            bandVisible = false;
                            break;
                        }
                        band = band.ParentBand;
                    }
                }
                if (!column.Visible || !bandVisible)
                {
                    result.Add(column.Name);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// After the base refresh, the preview is rebuilt only if one is already open; null sender
        /// and args are passed because the handler ignores them.
        /// </summary>
        protected override void RefreshCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            base.RefreshCommand_Execute(sender, e);
            if (_queryResults != null)
                QueryResultsBtn_Execute(null, null);
        }

        protected override void InitializeDataControl()
        {
            base.InitializeDataControl();
            ITreeDataControl tree = this.DataControl as ITreeDataControl;
            if (tree != null)
            {
                tree.GetSelectImage += DataControl_TreeDataControlGetSelectImage;
            }
            EditInPlace = true;
        }

        public override BizObjectList DataSource 
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                base.DataSource = value;
                // A non-null list must have at least one item, because index 0 is read.
                if (value != null)
                {
                    ((ITreeDataControl)DataControl).ExpandAll();
                    // A breadth-first search from the first item's node finds any node without a
                    // Query; the top note panel is shown only when such a node exists.
                    object query = ((FormJoinTypeObjects)value)[0].Node.SearchBreadthFirst(n => n.Data.Query == null);
                    panelTop.Visible = query != null;
                }
            }
        }

        /// <summary>
        /// Left empty, so this grid's column settings are not saved.
        /// </summary>
        protected internal override void SaveColumnSettings()
        {
            
        }

        /// <summary>
        /// Puts notePanel in panelTop and builds the Preview tooltip with its title, text and
        /// image.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolTip = new DevExpress.Utils.SuperToolTip();
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.notePanel = new Zenvidex.Fenvolin.Forms.NotePanel();

            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.SuspendLayout();

            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.notePanel);
            this.panelTop.Size = new System.Drawing.Size(521, 42);

            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 254);
            this.panelBottom.Size = new System.Drawing.Size(521, 50);
            this.panelBottom.Visible = true;
            // 
            // notePanel
            // 
            this.notePanel.Appearance.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.notePanel.Appearance.Options.UseBorderColor = true;
            this.notePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.notePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notePanel.Image = null;
            this.notePanel.Location = new System.Drawing.Point(0, 0);
            this.notePanel.LookAndFeel.UseWindowsXPTheme = true;
            this.notePanel.MinimumSize = new System.Drawing.Size(500, 38);
            this.notePanel.Name = "notePanel";
            this.notePanel.Size = new System.Drawing.Size(521, 42);
            this.notePanel.TabIndex = 0;
            this.notePanel.SizeChanged += new System.EventHandler(this.notePanel_SizeChanged);

            // 
            // toolTip
            // 
            DevExpress.Utils.SuperToolTipSetupArgs superToolTipSetupArgs1 = new DevExpress.Utils.SuperToolTipSetupArgs();
            superToolTipSetupArgs1.Title.Text = (string)(Translate)TranslateTokenNames.tokenMessageForm2;
            superToolTipSetupArgs1.Contents.Text = string.Format((string)(Translate)TranslateTokenNames.tokenMessageForm3, Environment.NewLine);
            superToolTipSetupArgs1.Contents.Image = global::Zenvidex.Fenvolin.Forms.Properties.Resources.ColumnDragToolTip;
            this.toolTip.Setup(superToolTipSetupArgs1);

            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 12000;

            // 
            // JoinTypesGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "JoinTypesGridForm";
            this.Size = new System.Drawing.Size(521, 304);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Keeps panelTop as tall as notePanel, assigning only when the heights differ.
        /// </summary>
        private void notePanel_SizeChanged(object sender, EventArgs e)
        {
            if (panelTop.Size.Height != notePanel.Size.Height)
                panelTop.Size = new System.Drawing.Size(panelTop.Size.Width, notePanel.Size.Height);
        }

    }
}
#pragma warning restore 1591
}
