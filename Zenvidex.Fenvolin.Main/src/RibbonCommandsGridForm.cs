/*
 * Lists the main ribbon commands in a grid and builds new commands that open a chosen form, a
 * saved query or a custom object type. Each button handler stores the kind of command in
 * _insertType before calling the inherited CreateNewItem. CreateNewItemInstance then reads and
 * clears that kind and runs the matching builder. Each builder shows a picker dialog and adds a
 * row to DataSource only after something is picked. A null from a cancelled pick makes
 * ShowItemEditDlg return false. RefreshClick reloads the list while keeping the selected rows by
 * Id.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Collections.ObjectModel;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Localization;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DisableCommand("386500BF-985B-449a-BC41-71533293B22D"), DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView), Caption("Fenvolin_Main_MainCommandsForm_MainFormRibbonCommands")]
    public class RibbonCommandsGridForm : DataViewForm
    {
        private readonly Guid _newMenuId;
        // Set where declared: the base constructor runs InitializeToolBar before this constructor's body.
        private readonly Guid _newFormId = new Guid("{FD7B439B-63EE-4527-BF5D-BCE89293B977}");
        private readonly Guid _newQueryId = new Guid("{55C06CBF-C9AA-4893-AAE1-FCE9397D3496}");
        private readonly Guid _newUserObjectId = new Guid("163F7C48-F9FC-40e8-90EB-9219B18D6420");

        /// <summary>
        /// Selects the builder for the next CreateNewItemInstance call; Unknown reaches its
        /// NotSupportedException.
        /// </summary>
        private enum InsertType
        {
            Unknown,
            Form,
            Query,
            CustomObject
        }

        public RibbonCommandsGridForm(IExtensibleApplication app) : base(app)
        {
            _newMenuId = new Guid("{F82C7C2A-9EB8-4cb2-B5FD-B6B85234D0C4}");
        }
        /// <summary>
        /// The cast requires the list to be a RibbonCommandBizObjects, the type GetDataSource
        /// returns; the edit dialog for a row is RibbonCommandEditForm.
        /// </summary>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);

            EditFormType = typeof(RibbonCommandEditForm);

            RibbonCommandBizObjects columns = (RibbonCommandBizObjects)bizObjectList;
            AddColumn(columns.FormClassName);
            AddColumn(columns.QueryNotation);
            AddColumn(columns.CustomObjectTypeName);
            AddColumn(columns.UID);
            AddColumn(columns.ShowAsDialog);
        }
        /// <summary>
        /// New is disabled; each kind of command has its own button, enabled as New would be.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            AddDataCommand(_newFormId, LangId.Form, NewFormBtn_ActionExecute, CreateNewCommand_Update, null);
            AddDataCommand(_newQueryId, LangId.RibbonCommandQuery, NewQueryBtn_ActionExecute, CreateNewCommand_Update, null);
            AddDataCommand(_newUserObjectId, LangId.RibbonCommandUserObject, NewUserObjectBtn_ActionExecute, CreateNewCommand_Update, null);
        }
        protected override BizObjectList GetDataSource()
        {
            // Builds a new list on every call, so RefreshClick gets fresh data from the
            // configuration and not the list already bound.
            RibbonCommands ribbonCommands = DataApplication.Configuration.MainCommands();
            return new RibbonCommandBizObjects(ExtensibleApplication.Application, ribbonCommands, PlugInForms.GetMainFormList(ExtensibleApplication));
        }
        /// <summary>
        /// The checks run in this order, so DataSource is known to be non-null before its CanInsert
        /// is read.
        /// </summary>
        protected override bool CanInsert
        {
            get
            {
                if (ReadOnly)
                {
                    return false;
                }

                if(DataSource == null)
                {
                    return false;
                }

                if(DataSource.CanInsert == false)
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// Holds the kind of command for a single insert only, because CreateNewItemInstance resets
        /// it to Unknown whichever builder it runs.
        /// </summary>
        private InsertType _insertType;
        private void NewFormBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            _insertType = InsertType.Form;
            CreateNewItem();
        }
        private void NewQueryBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            _insertType = InsertType.Query;
            CreateNewItem();
        }
        private void NewUserObjectBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            _insertType = InsertType.CustomObject;
            CreateNewItem();
        }
        /// <summary>
        /// Returns null when there is no data source, when the picker is cancelled, or when it has
        /// no current item; in all of these no row is added.
        /// </summary>
        private RibbonCommandBizObject CreateNewFormCommand()
        {
            if (DataSource == null)
            {
                return null;
            }
            IPlugInForm plugInForm = ExtensibleForms.GetForm(typeof(ShowFormListGridForm).ToString(), true);
            PlugInFormParams args = new PlugInFormParams();
            args["OperateType"].AsLongInt = 1L;
            plugInForm.OpenForm(args);
            if (plugInForm.ShowDialog() == PlugInFormShowResult.Cancel)
            {
                return null;
            }
            // The casts require the picker to be a multi-form whose master data form has a
            // ProjectFormItem as its current item.
            ProjectFormItem projectFormItem = (ProjectFormItem)((IPlugInDataForm)((IPlugInMultiForm)plugInForm).MasterForm).CurrentItem;
            if (projectFormItem == null)
            {
                return null;
            }
            RibbonCommandBizObject ribbonCommandBizObject = (RibbonCommandBizObject)DataSource.AddNew();
            // A form command stores only the picked form type, as FormClassName.
            ribbonCommandBizObject.FormClassName.AsString = projectFormItem.FormType.AsString;

            return ribbonCommandBizObject;
        }
        private RibbonCommandBizObject CreateNewQueryCommand()
        {
            if (DataSource == null)
            {
                return null;
            }
            IPlugInForm plugInForm = ExtensibleForms.GetForm(typeof(QueriesGridForm).ToString(), true);
            plugInForm.OpenForm(null);
            if (plugInForm.ShowDialog() == PlugInFormShowResult.Cancel)
            {
                return null;
            }
            Query query = (Query)((IPlugInDataForm)((IPlugInMultiForm)plugInForm).MasterForm).CurrentItem;
            if (query == null)
            {
                return null;
            }
            RibbonCommandBizObject ribbonCommandBizObject = (RibbonCommandBizObject)DataSource.AddNew();
            // Every query command opens QueryForm, and QueryID tells it which saved query to show.
            ribbonCommandBizObject.FormClassName.AsString = typeof(QueryForm).ToString();
            ribbonCommandBizObject.QueryID.AsLongInt = query.ID.AsLongInt;
            return ribbonCommandBizObject;
        }
        private RibbonCommandBizObject CreateNewCustomObjectCommand()
        {
            if (DataSource == null)
            {
                return null;
            }
            IPlugInForm plugInForm = ExtensibleForms.GetForm(typeof(ObjectTypesGridForm).ToString(), true);
            plugInForm.OpenForm(null);
            if (plugInForm.ShowDialog() == PlugInFormShowResult.Cancel)
            {
                return null;
            }
            ObjectType objectType = (ObjectType)((IPlugInDataForm)((IPlugInMultiForm)plugInForm).MasterForm).CurrentItem;
            if (objectType == null)
            {
                return null;
            }
            RibbonCommandBizObject ribbonCommandBizObject = (RibbonCommandBizObject)DataSource.AddNew();
            // Every custom object command opens CustomObjectsForm, and CustomObjectID
            // identifies the object type.
            ribbonCommandBizObject.FormClassName.AsString = typeof(CustomObjectsForm).ToString(); ;
            ribbonCommandBizObject.CustomObjectID.AsLongInt = objectType.ID.AsLongInt;
            return ribbonCommandBizObject;
        }
        /// <summary>
        /// Resets _insertType before calling the builder, so a cancelled or failing pick still
        /// leaves Unknown behind, and an insert not started by a button throws instead of repeating
        /// the last kind.
        /// </summary>
        protected override BizObject CreateNewItemInstance()
        {
            switch (_insertType)
            {
                case InsertType.Form:
                    _insertType = InsertType.Unknown;                
                    return CreateNewFormCommand();
                case InsertType.Query:
                    _insertType = InsertType.Unknown;
                    return CreateNewQueryCommand();
                case InsertType.CustomObject:
                    _insertType = InsertType.Unknown;
                    return CreateNewCustomObjectCommand();
            }
            throw new NotSupportedException();
        }
        /// <summary>
        /// A null item comes from a cancelled or empty pick; returning false skips the edit dialog.
        /// </summary>
        protected override bool ShowItemEditDlg(BizObject bizObject)
        {
            if (bizObject == null)
            {
                return false;
            }
            return base.ShowItemEditDlg(bizObject);
        }
        /// <summary>
        /// Records the Ids of the selected rows, builds a new list, and collects the new rows with
        /// matching Ids before binding that list. Ids that are missing after the reload are
        /// dropped: if Ids 3 and 7 were selected and 7 is gone, only row 3 stays selected.
        /// </summary>
        protected override void RefreshClick()
        {
            using (WaitCursor.Enter())
            {
                using (ControlPaintingLock.Lock(this))
                {
                    var ids = this.GetSelectedItems().Select(d => d[PropertyRole.ID].AsLongInt).ToHashSet();
                    var dataSource = GetDataSource();
                    var selectd = new Collection<BizObject>();
                    foreach (BizObject bizObject in dataSource)
                    {
                        if (ids.Contains(bizObject[PropertyRole.ID].AsLongInt))
                        {
                            selectd.Add(bizObject);
                        }
                    }

                    // Locked stays set while the source is swapped and the selection is restored,
                    // and the finally block clears it even if either step throws.
                    Locked = true;
                    try
                    {
                        DataSource = dataSource;
                        this.SetSelectedItems(selectd.ToArray());
                    }
                    finally
                    {
                        Locked = false;
                    }
                }
            }
        }
    }   
}
