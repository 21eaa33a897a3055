/*
 * Shows a BizObjectList as cards in a DevExpress card view, and answers the DataForm base's
 * questions about the current record, the selected records and the position in the list. Setting
 * DataSource detaches the old handlers and empties the grid. Then, under Lock, it loads the new
 * list through DataLoader and hands the list to the base; Unlock and a scroll notification always
 * follow. Navigation moves focus in visible order through the CurrentItem setter, so every move
 * gets the same lock and notification. Enter and double-click both go to ProcessDoubleClick.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Zenvidex.Fenvolin.Data;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace Zenvidex.Fenvolin.Forms
{
    public class CardForm : DataForm
    {
        #region Components

        /// <summary>
        /// Assigned only through ViewMode, which also reapplies the view options that depend on it.
        /// </summary>
        private CardViewMode _viewMode;
        private IContainer components = null;
        protected DevExpress.XtraGrid.Views.Card.CardView cardView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private SafeGridControl gridCtrl;
        private RepositoryItemImageEdit repositoryItemImageEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;

        #endregion Components

        #region Initialization
        public CardForm()
        {
            InitializeComponent();
        }
        public CardForm(Base.IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
            ViewMode = CardViewMode.Card;
        }

        #endregion Initialization

        #region Scroll Debouncing

        /// <summary>
        /// Points the base class's scroll debouncing at the grid control rather than at the form.
        /// </summary>
        protected override Control ScrollDebounceControl
        {
            get { return gridCtrl; }
        }

        #endregion Scroll Debouncing

        #region Column Handling

        /// <summary>
        /// The width starts at 200 and each type case replaces it: Boolean gets 80 and a check
        /// editor, String gets 120, and Binary and Single keep 200. The field binds by propDef.Name
        /// and is also named by it, so RemoveColumn can find it again by that same name. Read-only
        /// properties get a field that cannot be edited.
        /// </summary>
        protected virtual void AddColumn( Data.PropertyDef propDef )
        {
            GridColumn col = new GridColumn();
            col.Caption = propDef.Caption;
            col.Width = 200;

            switch (propDef.PropertyType)
            {
                case PropertyType.Boolean:
                    col.Width = 80;
                    col.ColumnEdit = new RepositoryItemCheckEdit();
                    break;
                case PropertyType.Date:
                    col.Width = 100;
                    break;
                case PropertyType.SmallInt:
                case PropertyType.Integer:
                case PropertyType.LongInt:
                    col.Width = 80;
                    break;
                case PropertyType.Text:
                    col.Width = 120;
                    break;
                case PropertyType.Currency:
                case PropertyType.Float:
                    col.Width = 80;
                    break;
                case PropertyType.Table:
                    // DataSet values are shown as a centred, clipped picture, and an empty cell
                    // shows placeholder text instead.
                    RepositoryItemPictureEdit edit = new RepositoryItemPictureEdit();
                    edit.AutoHeight = true;
                    edit.PictureAlignment = ContentAlignment.MiddleCenter;
                    col.ColumnEdit = edit;
                    col.Visible = true;
                    edit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
                    edit.NullText = "< Chart >";
                    break;
                case PropertyType.Binary:
                    break;
            }

            col.ToolTip = propDef.Description;
            col.FieldName = propDef.Name;
            col.Name = col.FieldName;
            col.Visible = true;
            // Appends the field after the existing ones: with three columns already present, the
            // new one gets visible index 3.
            col.VisibleIndex = cardView.Columns.Count;
            if (propDef.PropAccess == PropertyAccess.None)
                col.OptionsColumn.AllowEdit = false;
            cardView.Columns.Add(col);
        }

        protected virtual void RemoveColumn( string propDefName )
        {
            // An unknown name finds no column, and the call then does nothing.
            GridColumn col = cardView.Columns.ColumnByFieldName(propDefName);
            if (col != null) 
                cardView.Columns.Remove(col);
        }

        #endregion Column Handling

        #region View Properties

        /// <summary>
        /// Every assignment reapplies the shared options (read-only, vertical scrollbar always
        /// shown, field hints on), which replace the designer defaults. Only Card mode shows card
        /// captions, expand buttons and lines.
        /// </summary>
        protected CardViewMode ViewMode
        {
            get { return _viewMode; }
            set
            {
                _viewMode = value;
                cardView.OptionsBehavior.Editable = false;
                cardView.OptionsPrint.PrintFilterInfo = false;
                cardView.OptionsView.ShowQuickCustomizeButton = false;
                cardView.OptionsBehavior.FieldAutoHeight = true;
                cardView.OptionsView.ShowFieldHints = true;
                cardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
                cardView.FocusedCardTopFieldIndex = 0;
                cardView.OptionsView.ShowCardExpandButton = _viewMode == CardViewMode.Card;
                cardView.OptionsView.ShowCardCaption = _viewMode == CardViewMode.Card;
                cardView.OptionsView.ShowLines = _viewMode == CardViewMode.Card;
            }
        }

        #endregion View Properties

        #region Data

        public override BizObjectList DataSource
        {
            get
            {
                // Returns null when the grid does not exist or its source is not a BizObjectList.
                return (gridCtrl == null ? null : gridCtrl.DataSource as BizObjectList);
            }
            set
            {
                // Detaching the old list's handlers and clearing the grid before attaching the new
                // list keeps events from the previous list away from this form.
                SetDataSourceEventHandler(false);
                gridCtrl.DataSource = null;
                try
                {
                    // The finally block makes sure Unlock and the scroll notification run even if
                    // loading throws. The notification reports whichever record is focused at that
                    // moment, or null.
                    Lock();
                    if (value != null)
                    {
                        SetDataSourceEventHandler(true, value);
                        DataLoader loader = new DataLoader(value, gridCtrl);
                        loader.Load();
                    }
                    base.DataSource = value;
                }
                finally
                {
                    Unlock();
                    NotifyScroll(CurrentItem);
                }
            }
        }

        protected override BizObject CurrentItem
        {
            get
            {
                // Maps the focused row handle to an index in the data source. Returns null for an
                // empty view, for a handle with no source row (int.MinValue), or for an index past
                // the end of the list.
                if (cardView.RowCount == 0)
                    return null;
                else
                {
                    int rowIndex = cardView.GetDataSourceRowIndex(cardView.FocusedRowHandle);
                    //Handle the case that when the focused row not exists, for example new item added
                    if( rowIndex == int.MinValue || rowIndex >= DataSource.Count )
                        return null;
                    else
                        return DataSource[rowIndex];
                }
            }
            set
            {
                try
                {
                    Lock();
                    // Uses the item's Index as the row handle and skips null or out-of-range
                    // items. Even then, the scroll notification still fires with the record that
                    // is focused.
                    if (value != null && value.Index < cardView.RowCount)
                        cardView.FocusedRowHandle = value.Index;
                }
                finally
                {
                    Unlock();
                    NotifyScroll(CurrentItem);
                }
            }
        }

        protected override int SelectedItemsCount
        {
            // Zero when there is no list or the view is empty.
            get { return DataSource == null || cardView.RowCount == 0 ? 0 : cardView.SelectedRowsCount; }
        }

        protected override bool CurrentItemSelected
        {
            get { return DataSource == null || cardView.RowCount == 0 ? false : cardView.GetSelectedRows().Any(h => h == cardView.FocusedRowHandle); }
        }

        /// <summary>
        /// Returns the selected records, plus the focused one if it is not among them. For example,
        /// with rows 2 and 5 selected and focus on 7, the array holds three items with row 7's
        /// record last; with focus on 5 it holds two. Returns null when there is no list or the
        /// view is empty.
        /// </summary>
        protected override BizObject[] GetSelectedItems()
        {
            if (DataSource == null || cardView.RowCount == 0)
                return null;

            int[] rows = cardView.GetSelectedRows();
            if (rows == null) rows = new int[] { };
            bool poll = false;
            int fh = cardView.FocusedRowHandle;
            foreach (int rh in rows)
                if (rh == fh) { poll = true; break; }
            int count = cardView.SelectedRowsCount;
            BizObject[] items = new BizObject[poll ? count : count + 1];
            for (int i = 0; i < rows.Length; i++)
                items[i] = DataSource[(int)rows[i]];

            if (!poll)
                items[count] = DataSource[(int)fh];

            return items;
        }

        protected override void SetSelectedItems( BizObject[] items )
        {
        }

        public override bool Bof
        {
            // True when no visible row comes before the focused one; Eof below is the same test in
            // the other direction.
            get { return cardView.GetPrevVisibleRow(cardView.GetVisibleIndex(cardView.FocusedRowHandle)) < 0; }
        }

        public override bool Eof
        {
            get { return cardView.GetNextVisibleRow(cardView.GetVisibleIndex(cardView.FocusedRowHandle)) < 0; }
        }

        /// <summary>
        /// Returns false without moving at the end. Otherwise it focuses the next visible row
        /// through CurrentItem, so the lock and the scroll notification apply; MovePrior mirrors
        /// this.
        /// </summary>
        public override bool MoveNext()
        {
            if (Eof) return false;
            CurrentItem = (BizObject)cardView.GetRow(cardView.GetNextVisibleRow(cardView.GetVisibleIndex(cardView.FocusedRowHandle)));
            return true;
        }

        public override bool MovePrior()
        {
            if (Bof) return false;
            CurrentItem = (BizObject)cardView.GetRow(cardView.GetPrevVisibleRow(cardView.GetVisibleIndex(cardView.FocusedRowHandle)));
            return true;
        }

        protected override void SelectAll()
        {
            cardView.SelectAll();
        }

        protected override void InitializeColumns( BizObjectList bizObjectList )
        {
            // The base runs first, then every card field is dropped, including the two from the
            // designer.
            base.InitializeColumns(bizObjectList);
            cardView.Columns.Clear();
        }

        #endregion Data

        #region Events

        private void gridCtrl_DoubleClick(object sender, EventArgs e)
        {
            ProcessDoubleClick();
        }

        private void gridCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the current record just as a double-click does.
            if (e.KeyCode == Keys.Return)
                ProcessDoubleClick();
        }

        #endregion Events

        protected override void SetFocus()
        {
            // Falls back to the base focus handling when the grid cannot take focus, for example
            // while LockForm has hidden it.
            if (gridCtrl.CanFocus)
                gridCtrl.Focus();
            else
                base.SetFocus();
        }

        protected override void LockForm(bool locked)
        {
            base.LockForm(locked);
            // The grid is hidden while the form is locked and shown again on unlock; the null
            // check skips the grid when it does not exist.
            if (gridCtrl != null)
                gridCtrl.Visible = !locked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardForm));
            this.gridCtrl = new Zenvidex.Fenvolin.Forms.SafeGridControl();
            this.cardView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCtrl
            // 
            resources.ApplyResources(this.gridCtrl, "gridCtrl");
            this.gridCtrl.EmbeddedNavigator.Name = "";
            this.gridCtrl.MainView = this.cardView;
            this.gridCtrl.Name = "gridCtrl";
            this.gridCtrl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemTextEdit1});
            this.gridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView});
            this.gridCtrl.DoubleClick += new System.EventHandler(this.gridCtrl_DoubleClick);
            this.gridCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCtrl_KeyDown);
            // 
            // cardView
            // 
            this.cardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.cardView.FocusedCardTopFieldIndex = 0;
            this.cardView.GridControl = this.gridCtrl;
            this.cardView.Name = "cardView";
            this.cardView.OptionsBehavior.Editable = false;
            this.cardView.OptionsBehavior.FieldAutoHeight = true;
            this.cardView.OptionsView.ShowCardCaption = false;
            this.cardView.OptionsView.ShowCardExpandButton = false;
            this.cardView.OptionsView.ShowFieldHints = false;
            this.cardView.OptionsView.ShowLines = false;
            this.cardView.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.ColumnEdit = this.repositoryItemImageEdit1;
            this.gridColumn1.Name = "gridColumn1";
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, global::Zenvidex.Fenvolin.Forms.Properties.Resources.Folders)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            this.repositoryItemImageEdit1.ValidateOnEnterKey = true;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn2.Name = "gridColumn2";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // CardForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gridCtrl);
            this.Name = "CardForm";
            this.Controls.SetChildIndex(this.gridCtrl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Designer
    }
}
