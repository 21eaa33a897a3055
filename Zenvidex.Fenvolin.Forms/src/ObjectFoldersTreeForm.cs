/*
 * Tree-style data view of folders that loads either one object by ID or the folder list under a
 * root folder ID taken from its parameters, and reloads when that root changes. A Category
 * parameter arriving through ProcessSetFolderID is turned into a folder ID, stored as FolderID,
 * and triggers a reload, while LocateStartValue focuses the node whose ID equals a Category start
 * value. Delete and view are withheld for the root node, and subscribers to OnRefreshCtegoriesMenu
 * are notified after a reset of settings and after a refresh.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Folders")]
    [Caption("Fenvolin_Forms_ObjectTreeFolders_Folderd")]
    [DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
    public class ObjectFoldersTreeForm : DataViewForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectFoldersTreeForm(IExtensibleApplication app) : base(app)
        {
        }

        /// <summary>
        /// Delete is allowed only when the base allows it and the focused node is neither the root
        /// (Level 0) nor a node with a Nodes collection; with no focused node the base answer
        /// stands.
        /// </summary>
        protected internal override bool CanDelete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (DataControl == null)
                {
                    return false;
                }

                ITreeDataNode tn = ((ITreeDataControl)DataControl).FocusedNode;
                if (tn != null)
                {
                    return base.CanDelete && tn.Level != 0 && tn.Nodes == null;
                }

                return base.CanDelete;
            }
        }

        /// <summary>
        /// Same rule as CanDelete without the Nodes check, so any non-root node may be viewed.
        /// </summary>
        protected internal override bool CanView
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (DataControl == null)
                {
                    return false;
                }

                ITreeDataNode tn = ((ITreeDataControl)DataControl).FocusedNode;
                if (tn != null)
                {
                    return base.CanView && tn.Level != 0;
                }

                return base.CanView;
            }
        }

        /// <summary>
        /// Folder whose children are listed; 0 when the FolderID parameter is absent.
        /// </summary>
        protected long RootFolderID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (PlugInFormParams.ContainsParam(FormParams, "FolderID"))
                {
                    return FormParams["FolderID"].AsLongInt;
                }

                return 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ResetFormSettings()
        {
            base.ResetFormSettings();

            RefreshCategoriesMenu();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);

            EditFormType = typeof(NodeEditForm);

            DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override BizObjectList GetDataSource()
        {
            // A positive ID parameter wins over folder loading and shows just that one object.
            if ((!FormParams.NotAssigned("ID")) && (FormParams["ID"].AsLongInt > 0))
            {
                return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
            }

            // Reloads when nothing is loaded yet or the loaded list was built for another folder,
            // e.g. RootFolderID 5 against a list whose FolderID param is 3 gives Folders(5);
            // otherwise the current list is kept.
            if ((DataSource == null) || (RootFolderID != DataSource.Params["FolderID"].AsLongInt))
            {
                return DataApplication.General.Folders(RootFolderID);
            }

            return DataSource;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ProcessSetFolderID(PlugInFormEventArgs e)
        {
            // Without a Category parameter the event is ignored entirely, base handling included.
            if (PlugInFormParams.ContainsParam(e.FormParams, "Category"))
            {
                long categoryID = DataApplication.General.GetCategoryID(e.FormParams["Category"].AsLongInt);
                if (categoryID != RootFolderID)
                {
                    // FolderID must be written before GetDataSource, because that call compares
                    // RootFolderID with the loaded list's FolderID and only then fetches the new
                    // folder list.
                    FormParams["FolderID"].AsLongInt = categoryID;
                    DataSource = GetDataSource();
                }

                base.ProcessSetFolderID(e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LocateStartValue()
        {
            // The Category start value is used once: the row with that ID is located, then the
            // parameter is overwritten with -1.
            if ((FormParams != null) && (!FormParams.NotAssigned("Category")))
            {
                ((IPlugInDataForm)this).Locate("ID", FormParams["Category"].AsLongInt);
                FormParams["Category"].AsLongInt = -1;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void UnbindFormCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            // The unbind command is always hidden and disabled in this form.
            e.Action.Visible = false;
            e.Action.Enabled = false;
        }

        private event RefreshCategoriesMenu _notifyRefreshCategoriesMenu;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void RefreshClick()
        {
            base.RefreshClick();

            RefreshCategoriesMenu();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshCategoriesMenu()
        {      
            if (_notifyRefreshCategoriesMenu != null)
                _notifyRefreshCategoriesMenu(this, new EventArgs());        
        }

        /// <summary>
        /// Removing before adding means a handler subscribed twice is still called only once per
        /// notification.
        /// </summary>
        public event RefreshCategoriesMenu OnRefreshCtegoriesMenu
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                _notifyRefreshCategoriesMenu -= value;
                _notifyRefreshCategoriesMenu += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove => _notifyRefreshCategoriesMenu -= value;
        }
    }
}
