/*
 * Edits a query Condition through a DevExpress FilterControl. BindControls reaches the condition
 * through the owner list of the data source and turns it into a CriteriaOperator. It builds the
 * filterable columns from the condition's valid sources and the owning query's parameters, then
 * passes both to InitFilter. InitFilter records the starting filter string, so Modified and
 * CanApply report a change only when the text differs. Apply converts the edited criteria back
 * into a condition and replaces the old content; if that conversion throws
 * InvalidOperationException, it shows a warning tooltip instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.QueryDesigner.Edit
{
    /// <summary>
    /// The edit form for editing the <see cref="Condition">condition</see>.
    /// </summary>
    [FixHiDpiLayoutAttribute]
    public class ConditionEditForm : BaseQEditForm
    {
        /// <summary>
        /// Set by BindControls. ApplyFilter writes into this same object, so an applied edit
        /// changes the condition in place.
        /// </summary>
        Condition _condition;
        /// <summary>
        /// Baseline taken at the end of InitFilter; Modified compares the current FilterString with
        /// it.
        /// </summary>
        string _oldFilterString;
        private System.ComponentModel.IContainer components;
        private FilterControl _fc;
        private LayoutControlItem layoutControlItem1;
        private ToolTipController toolTipController1;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionEditForm"/> class.
        /// </summary>
        public ConditionEditForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionEditForm"/> class.
        /// </summary>
        public ConditionEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }
        
        /// <inheritdoc />
        protected override void BindControls()
        {
            base.BindControls();

            // Any other data source leaves the filter control without columns or criteria and
            // leaves _condition unset.
            if(!(DataSource is CommonCollectionBizObject))
            {
                return;
            }

            CommonCollectionBizObject col = (CommonCollectionBizObject)DataSource;
            CommonCollectionBizObjectList cond = (CommonCollectionBizObjectList)col.Owner;
            // Only the first list item is used. Index 0 must exist, and the cast to Condition
            // throws if that item is of another type.
            _condition = (Condition)cond.List[0];

            // The current condition becomes the starting criteria shown in the editor.
            CriteriaOperator filter = ConditionConverter.ToCriteriaOperator(_condition);

            // Columns combine the sources the condition may refer to with the parameters of the
            // owning query.
            FilterColumnCollection cc = ConditionConverter.GetFilterColumnCollection(_condition.GetValidSources(),
                _condition.OwnerQuery.Parameters);

            // No menu manager, look-and-feel or default column is passed, so InitFilter takes its
            // plain branches and sets a null default column.
            InitFilter(cc, null, null, filter, null);
        }
        
        /// <summary>
        /// Init the filter by specified parameters.
        /// </summary>
        /// <param name="columns">The <see cref="DevExpress.XtraEditors.Filtering.FilterColumn">FilterColumn</see>
        /// filterable columns.</param>
        /// <param name="manager">The menu manager.</param>
        /// <param name="lookAndFeel">The look-and-feel.</param>
        /// <param name="filter">The specified filter.</param>
        /// <param name="fColumn">The default filter column.</param>
        public void InitFilter(FilterColumnCollection columns, IDXMenuManager manager,
            UserLookAndFeel lookAndFeel, CriteriaOperator filter, FilterColumn fColumn)
        {
            // A null manager selects the overload of SetFilterColumnsCollection that takes no menu
            // manager.
            if(manager == null)  {
                _fc.SetFilterColumnsCollection(columns);
            }
            else {
                _fc.SetFilterColumnsCollection(columns, manager);
            }

            if(lookAndFeel != null) {
                _fc.LookAndFeel.Assign(lookAndFeel);
            }
            _fc.SetDefaultColumn(fColumn);
            _fc.ShowOperandTypeIcon = true;
            _fc.ShowToolTips = true;
            _fc.ShowGroupCommandsIcon = true;
            _fc.FilterCriteria = filter;
            // This must run after FilterCriteria is assigned, so the baseline matches the loaded
            // filter. Taken earlier, Modified would report a change right after binding.
            _oldFilterString = FilterString;
        }

        /// <inheritdoc />
        public override bool Apply()
        {
            // Returns false, after showing the warning tooltip, when the edited filter cannot be
            // converted.
            return ApplyFilter();
        }
        
        bool ApplyFilter()
        {
            try
            {
                // A null filter clears _condition and still counts as applied.
                if(Filter != null)
                {
                    bool lre;
                    // Conversion runs before Clear, so if it throws, the old condition stays
                    // intact.
                    Condition cond = ConditionConverter.ToQueryCondition(_condition.OwnerQuery, Filter, out lre);
                    // Clearing and then calling And with the converted condition replaces the
                    // content instead of adding to it.
                    _condition.Clear();
                    _condition.And(cond);
                }
                else if(_condition != null)
                {
                    _condition.Clear();
                }
            }
            catch(InvalidOperationException exc)
            {
                // Only InvalidOperationException is caught here; any other exception reaches the
                // caller.
                ShowWarningTooltip(exc.Message);
                return false;
            }
            return true;
        }

        /// <inheritdoc />
        protected override bool CanApply {
            // Applying is offered only when the filter text has changed since InitFilter.
            get { return Modified; }
        }
        
        /// <inheritdoc />
        public override bool Modified {
            // Comparison is by filter string, so criteria that produce the same string count as
            // unchanged.
            get { return _oldFilterString != FilterString; }
        }

        void ShowWarningTooltip(string exceptionText)
        {
            // The hint shows at the top right of the filter control, with a beak and rounded
            // corners, and hides by itself.
            ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
            args.IconType = ToolTipIconType.Asterisk;
            // Title and message prefix come from resource keys through the Translate conversion.
            args.Title = (string)(Data.Translate)"fenvolin_Error";
            args.ToolTip = string.Format("{0}: {1}", (Data.Translate)"fenvolin_OracleException", exceptionText);
            args.ToolTipLocation = ToolTipLocation.TopRight;
            args.ShowBeak = true;
            args.ToolTipType = ToolTipType.Standard;
            args.Rounded = true;
            args.AutoHide = true;
            toolTipController1.ShowHint(args, _fc);
        }
        
        /// <summary>
        /// Gets the result filter.
        /// </summary>
        /// <returns>Returns the <see cref="CriteriaOperator"/> object.</returns>
        public CriteriaOperator Filter {
            get {
                // Both getters throw ObjectDisposedException once the form is disposed, and both
                // name Filter as the object.
                if(IsDisposed)
				throw new ObjectDisposedException("Filter");
                return _fc.FilterCriteria;
            }
        }
        /// <summary>
        /// Gets the filter string corresponding to the edited filter.
        /// </summary>
        public string FilterString {
            get {
                if(IsDisposed)
				throw new ObjectDisposedException("Filter");
                return _fc.FilterString;
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the filter control, which fills the layout root, and the tooltip controller,
        /// which is added to components so that Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionEditForm));
            this._fc = new DevExpress.XtraEditors.FilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this._fc);
            this.layoutControl.Size = new System.Drawing.Size(622, 403);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(622, 403);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // _fc
            // 
            this._fc.Location = new System.Drawing.Point(6, 6);
            this._fc.Name = "_fc";
            this._fc.Size = new System.Drawing.Size(611, 392);
            this._fc.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this._fc;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(622, 403);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // ConditionEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ConditionEditForm";
            this.Size = new System.Drawing.Size(622, 403);
            this.toolTipController1.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
