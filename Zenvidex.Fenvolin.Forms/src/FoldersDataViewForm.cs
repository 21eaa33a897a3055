/*
 * Shows the folders under one root folder as a tree and lets the user reorder, nest and edit them.
 * RootFolderID is read from the form parameters, GetDataSource loads or reuses the folder list for
 * that root, and the DataSource setter maps property roles to the tree's key, parent, image and
 * preview fields. InitializeToolBar gathers several standard commands into one drop-down and adds
 * four move buttons, which call ItemMove and then refresh. Node icons come from GetSelectImage,
 * and LocateStartValue focuses the start folder once, then overwrites that parameter with -1.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Forms
{
    [Caption("Fenvolin_Forms_LangId_Folders")]
    public class FoldersDataViewForm : SimpleTreeViewForm
    {
        /// <summary>
        /// Set by ProcessNotifyScroll and read by NotifyPlugInForm; null means no scroll parameters
        /// are pending.
        /// </summary>
        PlugInFormParams _scrollFormParams;

      
        public FoldersDataViewForm(IExtensibleApplication app)
            : base(app)
        {
            // A double-click on a node expands or collapses it.
            ExpandCollapseTreeNodesOnDoubleClick = true;
        }

        /// <summary>
        /// Deletion is refused for a top-level node (Level 0) and for any node whose Nodes
        /// collection is non-null, so only childless folders below the root qualify; with no
        /// focused node the base rule decides.
        /// </summary>
        protected internal override bool CanDelete
        {
            get
            {
                if (DataControl == null)
                    return false;

                ITreeDataNode node = ((ITreeDataControl) DataControl).FocusedNode;

                if (node != null)
                    return (base.CanDelete && node.Level != 0 && node.Nodes == null);
                else
                    return base.CanDelete;
            }
        }

        /// <summary>
        /// Top-level nodes cannot be viewed; other nodes, or no focused node, fall back to the base
        /// rule.
        /// </summary>
        protected internal override bool CanView
        {
            get
            {
                if (DataControl == null)
                    return false;

                ITreeDataNode node = ((ITreeDataControl)DataControl).FocusedNode;

                if (node != null)
                    return (base.CanView && node.Level != 0);
                else
                    return base.CanView;
            }
        }

        /// <summary>
        /// Returns -1 when the parameter is absent or its value is null, and GetDataSource treats
        /// any value of 0 or less as no root.
        /// </summary>
        long RootFolderID
        {
            get
            {
                if (PlugInFormParams.ContainsParam(FormParams, "folderId") && FormParams["folderId"].Value != null)
                    return FormParams["folderId"].AsLongInt;
                return -1;
            }
        }

        public override BizObjectList DataSource
        {
            get
            {
                return base.DataSource;
            }
            // Each tree field name is set only when the list declares a property with the matching
            // role, so a list without a role leaves that field name as it was.
            set
            {
                base.DataSource = value;

                if(value != null)
                {
                    PropertyDef propDef;

                    if ((propDef = value.PropertyDefs[PropertyRole.ID]) != null)
                        ((ITreeDataControl)DataControl).KeyFieldName = propDef.Name;

                    if ((propDef = value.PropertyDefs[PropertyRole.ParentID]) != null)
                        ((ITreeDataControl)DataControl).ParentFieldName = propDef.Name;

                    if ((propDef = value.PropertyDefs[PropertyRole.ImageIndex]) != null)
                        ((ITreeDataControl)DataControl).ImageIndexFieldName = propDef.Name;

                    if ((propDef = value.PropertyDefs[PropertyRole.Notation]) != null)
                        ((ITreeDataControl)DataControl).PreviewFieldName = propDef.Name;

                    // Description is used for the preview only when the preview field name is
                    // still empty, so a ResComment property takes precedence.
                    if (string.IsNullOrEmpty(((ITreeDataControl)DataControl).PreviewFieldName))
                    {
                        if ((propDef = value.PropertyDefs[PropertyRole.Notation]) != null)
                            ((ITreeDataControl)DataControl).PreviewFieldName = propDef.Name;
                    }
                }
            }
        }

        protected override void InitializeDataControl()
        {
            base.InitializeDataControl();

            DataControl.Options.ShowIndicator = false;
            ((ITreeDataControl)DataControl).GetSelectImage += new EventHandler<DataControlGetSelectImageIndexEventArgs>(FoldersDataViewForm_TreeDataControlGetSelectImage);
        }

        /// <summary>
        /// Import, export, refresh, folder selection and first/last record move from the main
        /// toolbar into the drop-down itmSel. The first three move only when present, while the
        /// last three are removed and added unconditionally.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            IMenuBarCommand itmSel = this.BarCommands.AddMenuCommand(BizObjectListParameters.CategoryID + "_Sel", this.BarCategories[CategoryConst.Data], BizObjectListParameters.CategoryID + "_Sel", false);
            itmSel.ToolTip = BizObjectListParameters.CategoryID + "_Sel";
            itmSel.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
            itmSel.IconGlyph = (System.Drawing.Image)CommonResources.Resources[@"folder"];

            if (this.MainToolBar[SR.RES_ID_IMPORT]!=null) 
            {
                this.MainToolBar.RemoveCommand(SR.RES_ID_IMPORT);
                // Each moved command names the previously moved command as its second argument, so
                // the drop-down entries form a chain.
                itmSel.AddCommand(SR.RES_ID_IMPORT, Guid.Empty, false);
            }
            if (this.MainToolBar[SR.RES_ID_EXPORT_ROOT] != null)
            {
                this.MainToolBar.RemoveCommand(SR.RES_ID_EXPORT_ROOT);
                itmSel.AddCommand(SR.RES_ID_EXPORT_ROOT, SR.RES_ID_IMPORT, false);
            }

            if (this.MainToolBar[SR.RES_ID_REFRESH] != null)
            {
                this.MainToolBar.RemoveCommand(SR.RES_ID_REFRESH);
                itmSel.AddCommand(SR.RES_ID_REFRESH, SR.RES_ID_EXPORT_ROOT, false);
            }

            this.MainToolBar.RemoveCommand(SR.RES_ID_FOLDER_SEL);
            itmSel.AddCommand(SR.RES_ID_FOLDER_SEL, SR.RES_ID_REFRESH, true);

            this.MainToolBar.RemoveCommand(SR.RES_ID_FIRST_RECORD);
            itmSel.AddCommand(SR.RES_ID_FIRST_RECORD, SR.RES_ID_FOLDER_SEL, false);

            this.MainToolBar.RemoveCommand(SR.RES_ID_LAST_RECORD);
            itmSel.AddCommand(SR.RES_ID_LAST_RECORD, SR.RES_ID_FIRST_RECORD, false);

            // The drop-down itself is placed on the main toolbar only after all its entries are
            // added.
            this.MainToolBar.AddCommand(itmSel.ItemId, Guid.Empty, true);

            IBarCategory category = this.BarCategories[CategoryConst.Data];

            // The four move buttons share one enable rule: a tree control, a current item and
            // AllowEdit on it.
            IBarCommand item = this.BarCommands.AddButtonCommand(SR.RES_ID_MOVE_UP, category, SR.RES_ID_MOVE_UP, false);
            item.SetToolTip(item.Caption,false);
            item.IconGlyph = (System.Drawing.Image)CommonResources.Resources[@"ico808"];
            item.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveUp_ItemClick);
            item.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveUp_ItemUpdate);
            this.MainToolBar.AddCommand(item.ItemId, SR.RES_ID_FOLDER_SEL, true);

            
            item = this.BarCommands.AddButtonCommand(SR.RES_ID_MOVE_DOWN, category, SR.RES_ID_MOVE_DOWN, false);
            item.SetToolTip(item.Caption,false);
            item.IconGlyph = (System.Drawing.Image)CommonResources.Resources[@"ico810"];
            item.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveDown_ItemClick);
            item.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveDown_ItemUpdate);
            this.MainToolBar.AddCommand(item.ItemId, SR.RES_ID_FOLDER_SEL, false);


            item = this.BarCommands.AddButtonCommand(SR.RES_ID_MOVE_LEFT, category, SR.RES_ID_MOVE_LEFT, false);
            item.SetToolTip(item.Caption, false);
            item.IconGlyph = (System.Drawing.Image)CommonResources.Resources[@"moveleft"];
            item.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveLeft_ItemClick);
            item.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveLeft_ItemUpdate);
            this.MainToolBar.AddCommand(item.ItemId, SR.RES_ID_FOLDER_SEL, true);

            item = this.BarCommands.AddButtonCommand(SR.RES_ID_MOVE_RIGHT, category, SR.RES_ID_MOVE_RIGHT, false);
            item.SetToolTip(item.Caption, false);
            item.IconGlyph = (System.Drawing.Image)CommonResources.Resources[@"moveright"];
            item.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveRight_ItemClick);
            item.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveRight_ItemUpdate);
            this.MainToolBar.AddCommand(item.ItemId, SR.RES_ID_FOLDER_SEL, false);
        }

        void FoldersDataViewForm_TreeDataControlGetSelectImage(object sender, DataControlGetSelectImageIndexEventArgs e)
        {
            // The handler works on a local copy of the index because a property cannot be passed
            // by ref; the result is written back afterwards.
            TreeObject treeObject = (TreeObject)e.Row;
            int nodeImageIndex = e.ImageIndex;
            this.GetSelectImage(e.Row, e.Focused, treeObject, ref nodeImageIndex, e.Expanded);
            e.ImageIndex = nodeImageIndex;
        }

        /// <summary>
        /// Scans the row's fields and takes the first whose role matches the state:
        /// FolderNodeImageIndex2 for an expanded node, FolderNodeImageIndex otherwise. If nothing
        /// matches, or treeObject is null, the index the control supplied stays unchanged. Example:
        /// an expanded node with FolderNodeImageIndex 1 and FolderNodeImageIndex2 3 gets 3, and 1
        /// once collapsed.
        /// </summary>
        protected virtual void GetSelectImage(BizObject row, bool focusedNode, TreeObject treeObject, ref int NodeImageIndex, bool expanded)
        {
            if (treeObject == null)
                return;

            for (int i = 0; i < treeObject.Count; i++)
            {
                FieldProperty field = (treeObject[i] as FieldProperty);
                if (field != null)
                {
                    if ((expanded && field.PropertyRole == PropertyRole.SelectedIndex) || (!expanded && field.PropertyRole == PropertyRole.ImageIndex))
                    {
                        NodeImageIndex = field.AsInteger;
                        return;
                    }
                }
            }
        }

        protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            // With a selected item and a non-empty parameter list, each incoming value is copied
            // into this form's FormParams by name, and _scrollFormParams becomes a new list.
            if (e.SelectedItem != null && e.FormParams != null && e.FormParams.Count > 0)
            {
                this._scrollFormParams = new PlugInFormParams();

                for (int i = 0; i < e.FormParams.Count; i++)
                {
                    this.FormParams[e.FormParams[i].Name].Value = e.FormParams[i].Value;
                }
            }
            else
                this._scrollFormParams = null;

            base.ProcessNotifyScroll(e);
        }

        public override void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
        {
            // On a ScrollTo event, every entry held in _scrollFormParams is copied by name into
            // the event's parameters before the base class handles it.
            if(e.Event == PlugInFormEventType.Scroll && e.SelectedItem!=null && this._scrollFormParams!=null)
            {
                for (int i = 0; i < this._scrollFormParams.Count; i++)
                {
                    e.FormParams[this._scrollFormParams[i].Name].Value = this._scrollFormParams[i].Value;
                }
            }
            base.NotifyPlugInForm(sender, e);
        }

        /// <summary>
        /// The list is reloaded when none exists or its RES_ID parameter differs from the current
        /// root. Example: a list loaded for root 7 is reused while RootFolderID is 7, and a root of
        /// 9 loads a new list.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            if (RootFolderID <= 0)
                return null;

            if (DataSource == null || RootFolderID != DataSource.Params[BizObjectListParameters.CategoryID].AsLongInt)
                return DataApplication.General.Folders(RootFolderID);

            return DataSource;
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);

            this.EditFormType = typeof(NodeEditForm);

            // The cast requires the list to be a Folders instance; its Name property is added as
            // the tree's column.
            DataControl.Columns.Add(((Folders)bizObjectList).Name);
        }

        protected override void LocateStartValue()
        {
            // After the start folder is located by primary key, its parameter is overwritten with
            // -1.
            if (FormParams != null && !FormParams.NotAssigned(SR.RES_ID_STARTFOLDERID))
            {
                ((IPlugInDataForm)this).Locate(nameof(Folder.ID), FormParams[SR.RES_ID_STARTFOLDERID].AsLongInt);
                FormParams[SR.RES_ID_STARTFOLDERID].AsLongInt = -1;
            }
        }

        protected override BizObject CreateNewItemInstance()
        {
            // When the current item is a tree object, the new folder is created as its child;
            // otherwise the base class creates it.
            TreeObject parent = this.CurrentItem as TreeObject;

            if (parent != null)
            {
                // AddNew runs inside the scope returned by Enter for the data control, and that
                // scope is disposed once the new child is returned.
                using (FindPanelDevExpressBugFix.Enter(DataControl))
                {
                    return parent.Children.AddNew();
                }
            }
            else
                return base.CreateNewItemInstance();
        }

        /// <summary>
        /// Move reorders or re-nests the item in the given direction, and the tree is then rebuilt
        /// from the current data source.
        /// </summary>
        void ItemMove(ISupportOrdering objectParameter, MoveDirection direction)
        {
            objectParameter.Move(direction);
            this.RefreshData(DataSource);
        }

        void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // The cast requires the current item to be a Folder.
            this.ItemMove((Folder)this.CurrentItem, MoveDirection.Up);
            this.RefreshData(DataSource);
        }

        void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Enabled only with a tree control and an editable current item; outside a tree
            // control the button is also hidden.
            e.Action.Enabled = ((DataControl is ITreeDataControl) && this.CurrentItem != null && this.CurrentItem.AllowEdit&&(this.DataControl is ITreeDataControl));
            e.Action.Visible = (this.DataControl is ITreeDataControl);
        }

        void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            this.ItemMove((Folder)this.CurrentItem, MoveDirection.Down);
            this.RefreshData(DataSource);
        }

        void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = ((DataControl is ITreeDataControl) && this.CurrentItem != null && this.CurrentItem.AllowEdit && (this.DataControl is ITreeDataControl));
            e.Action.Visible = (this.DataControl is ITreeDataControl);
        }

        void btnMoveLeft_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            this.ItemMove((Folder)this.CurrentItem,MoveDirection.Left);
        }

        void btnMoveLeft_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = ((DataControl is ITreeDataControl) && this.CurrentItem != null && this.CurrentItem.AllowEdit && (this.DataControl is ITreeDataControl));
            e.Action.Visible = (this.DataControl is ITreeDataControl);
        }

        void btnMoveRight_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            this.ItemMove((Folder)this.CurrentItem, MoveDirection.Right);
        }

        void btnMoveRight_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = ((DataControl is ITreeDataControl) && this.CurrentItem != null && this.CurrentItem.AllowEdit && (this.DataControl is ITreeDataControl));
            e.Action.Visible = (this.DataControl is ITreeDataControl);
        }
    }
}
