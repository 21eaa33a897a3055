/*
 * Provides the shared behaviour of the parameter list screens: it sets up the data control's
 * columns, tree image and per-row type editor, and adds parameters picked from the catalogue form
 * at the root, beside the current row or beneath it. CreateNewItem reads the _newChild flag to
 * choose the parent. NewChildBtn_ItemClick sets that flag only while its NewItemClick call runs.
 * Single picks go straight to InsertParameter and multiple picks go through AddListParameters.
 * Tree-only actions move rows, open the merged table form and run the wizard. BuildTableFromWizard
 * expands the wizard's result level by level with BuildTreeLevelParameters, inside one batch that
 * is saved or cancelled as a whole.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main;

/// <summary>
/// Abstract, so only derived screens such as ObjectParameterGridForm are created.
/// </summary>
public abstract class BaseObjectParametersDataViewForm : DataViewForm
{
    /// <summary>
    /// True only while NewChildBtn_ItemClick is running, so that CreateNewItem, reached through
    /// NewItemClick, uses the current row itself as the parent instead of that row's parent.
    /// </summary>
    private bool _newChild;

    /// <summary>
    /// Position of the tree selection image in imageList, recorded by RefreshExtImageList and
    /// returned by the select-image handler.
    /// </summary>
    private int _treeImageIndex;

    /// <summary>
    /// Id of the object whose parameter list BuildTableFromWizard loads, exposed to derived screens
    /// through CurrentObjectId.
    /// </summary>
    private long _objectId;

    /// <summary>
    /// Fixed identifiers for the add, add-child, table-view and wizard actions.
    /// </summary>
    private readonly Guid _addNewBtnID = new Guid("{AADFABD6-8243-4F69-8D16-53571EA5FC53}");

    private readonly Guid _addNewChildBtnID = new Guid("{5095AC70-2907-4003-9B3B-C2A548BE7D45}");

    private readonly Guid _asTableBtnID = new Guid("{B7AFD8B1-FA4B-49D4-B93A-0623F528E619}");

    private readonly Guid _addFromWizardBtnID = new Guid("{E7CBE946-DCD1-4BC2-A760-6082F63B3EBD}");

    protected BaseObjectParametersDataViewForm(IExtensibleApplication app)
        : base(app)
    {
    }

    protected override void InitializeDataControl()
    {
        base.InitializeDataControl();
        // The select-image handler is attached only when the control implements ITreeDataControl,
        // so a grid control gets no select image.
        ITreeDataControl treeControl = base.DataControl as ITreeDataControl;
        if (treeControl != null)
        {
            treeControl.GetSelectImage += new EventHandler<DataControlGetSelectImageIndexEventArgs>(ObjectParametersTreeForm_TreeDataControlGetSelectImage);
        }
        base.DataControl.Events.GetCustomColumnEditor += new EventHandler<DataControlGetCustomEditorEventArgs>(Events_GetCustomColumnEdit);
        base.DataControl.Options.AllowMultiSelect = true;
    }

    /// <summary>
    /// New becomes a drop-down of add (New's own handlers) and add-child; the merged table and the
    /// wizard sit on the main toolbar.
    /// </summary>
    protected override void InitializeToolBar()
    {
        base.InitializeToolBar();
        IButtonBarCommand newBtn = NewDropDown(_addNewBtnID);
        AddDataCommand(_addNewChildBtnID, LangId.NewChildParameter, NewChildBtn_ItemClick, NewChildBtn_ItemUpdate, newBtn);
        AddDataCommand(_asTableBtnID, LangId.ShowAsCellMergeTable, ShowAsMergeTable_ItemClick, ShowAsMergeTable_ItemUpdate, null);
        AddDataCommand(_addFromWizardBtnID, LangId.RunWizard, AddFromWizardBtn_ItemClick, AddFromWizardBtn_ActionUpdate, null);
    }

    /// <summary>
    /// Acts only on the column bound to the row's ParamType property. Other columns, null or
    /// disposed rows, and rows whose ParameterTypeName is null keep the default editor.
    /// </summary>
    private static void Events_GetCustomColumnEdit(object sender, DataControlGetCustomEditorEventArgs e)
    {
        if (e.BizObject == null || e.BizObject.Disposed || e.Column.Name != e.BizObject["ParamType"].Name || e.BizObject["ParameterTypeName"].IsNull)
        {
            return;
        }
        // Each type code maps to one editor style, and the four codes ending in K all get a lookup
        // editor. Any code not listed throws NotSupportedException, so a new type code needs its
        // own case here.
        switch (e.BizObject["ParameterTypeName"].AsString)
        {
        case "S":
            e.ColumnEditorStyle = ColumnEditorStyle.Text;
            break;
        case "M":
            e.ColumnEditorStyle = ColumnEditorStyle.Memo;
            break;
        case "N":
            e.ColumnEditorStyle = ColumnEditorStyle.DateTime;
            break;
        case "F":
            e.ColumnEditorStyle = ColumnEditorStyle.Numeric;
            break;
        case "T":
            e.ColumnEditorStyle = ColumnEditorStyle.Integer;
            break;
        case "D":
            e.ColumnEditorStyle = ColumnEditorStyle.Date;
            break;
        case "B":
            e.ColumnEditorStyle = ColumnEditorStyle.CheckBox;
            break;
        case "FK":
            e.ColumnEditorStyle = ColumnEditorStyle.Lookup;
            break;
        case "NK":
            e.ColumnEditorStyle = ColumnEditorStyle.Lookup;
            break;
        case "TK":
            e.ColumnEditorStyle = ColumnEditorStyle.Lookup;
            break;
        case "SK":
            e.ColumnEditorStyle = ColumnEditorStyle.Lookup;
            break;
        default:
            throw new NotSupportedException();
        }
    }

    private void ObjectParametersTreeForm_TreeDataControlGetSelectImage(object sender, DataControlGetSelectImageIndexEventArgs e)
    {
        e.ImageIndex = _treeImageIndex;
    }

    protected override void RefreshExtImageList()
    {
        base.RefreshExtImageList();
        imageList.Images.Add((Image)CommonResources.Resources["newvar"]);
        // The image is appended after the base images, so its index is the count minus one at that
        // moment; with 5 base images it lands at index 5.
        _treeImageIndex = imageList.Images.Count - 1;
    }

    /// <summary>
    /// Sets ParameterForm as the edit form and adds the columns in display order. The cast requires
    /// the module to be an ObjectParameters list and throws InvalidCastException otherwise.
    /// </summary>
    protected override void InitializeColumns(BizObjectList module)
    {
        base.InitializeColumns(module);
        base.EditFormType = typeof(ParameterForm);
        ObjectParameters objectParameters = (ObjectParameters)module;
        base.DataControl.Columns.Add(objectParameters.ParameterNotation);
        base.DataControl.Columns.Add(objectParameters.ParameterName);
        base.DataControl.Columns.Add(objectParameters.ParameterTypeName);
        base.DataControl.Columns.Add(objectParameters.ParameterValue);
        base.DataControl.Columns.Add(objectParameters.MinParameterValue);
        base.DataControl.Columns.Add(objectParameters.MaxParameterValue);
        base.DataControl.Columns.Add(objectParameters.ParameterUID);
        base.DataControl.Columns.Add(objectParameters.Comment);
    }

    protected long CurrentObjectId
    {
        get
        {
            return _objectId;
        }
        set
        {
            _objectId = value;
        }
    }

    /// <summary>
    /// LocateOldValue is raised only for the duration of the base refresh, and finally clears it
    /// even if that refresh throws.
    /// </summary>
    protected override void RefreshData(BizObjectList module)
    {
        base.LocateOldValue = true;
        try
        {
            base.RefreshData(module);
        }
        finally
        {
            base.LocateOldValue = false;
        }
    }

    /// <summary>
    /// Inserts every picked catalogue item under the same parent, passing the batch size so that
    /// InsertParameter asks whether to continue after a failure. A return of 0 stops the loop,
    /// while -1 moves on to the next item.
    /// </summary>
    private void AddListParameters(BizObject[] items, long parentId)
    {
        for (var i = 0; i < items.Length; i++)
        {
            var parameter = (Parameter)items[i];

            if (InsertParameter(((Property)parameter.ID).AsLongInt, parentId, null, items.Length) == 0L)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Does nothing when there is no data source, when the catalogue dialog is cancelled, or when
    /// it returns no selection.
    /// </summary>
    protected override void CreateNewItem()
    {
        if (this.DataSource == null)
        {
            return;
        }
        IPlugInForm form = base.ExtensibleForms.GetForm(typeof(ParametersForm).ToString(), true);
        form.OpenForm(null);
        if (form.ShowDialog() == PlugInFormShowResult.Cancel)
        {
            return;
        }
        BizObject[] selectedItems = ((IPlugInDataForm)((IPlugInMultiForm)form).MasterForm).SelectedItems;
        if (selectedItems.Length == 0)
        {
            return;
        }
        ObjectParameter currentParameter = (ObjectParameter)this.CurrentItem;
        // A parent of -1 means the root. With a current row, the new parameter becomes that row's
        // child when _newChild is set, and otherwise its sibling by sharing its ParentID. For
        // example, with a current row of ID 12 and ParentID 4, add-child uses 12 and plain add
        // uses 4.
        long parentId = -1L;
        if (currentParameter != null)
        {
            parentId = (_newChild ? ((Property)currentParameter.ID).AsLongInt 
                : ((Property)currentParameter.ParentID).AsLongInt);
        }
        // Several picks go through AddListParameters. A single pick is inserted from the catalogue
        // form's current item with an insert count of 1, so any failure is reported in an OK-only
        // box.
        if (selectedItems.Length > 1)
        {
            AddListParameters(selectedItems, parentId);
            return;
        }
        InsertParameter(((Property)((Parameter)(object)((ParametersForm)form).CurrentItem).ID).AsLongInt, parentId, null, 1);
    }

    /// <summary>
    /// Opens the merged table form modally, passing on the OwnerID parameter of this screen's data
    /// source as the table's ObjectID.
    /// </summary>
    private void ShowAsMergeTable_ItemClick(object sender, ActionExecuteEventArgs e)
    {
        PlugInFormParams formParams = new PlugInFormParams();
        formParams["ObjectID"].AsLongInt = this.DataSource.Params["OwnerID"].AsLongInt;
        IPlugInForm form = base.ExtensibleForms.GetForm(typeof(ObjectParametersTableForm).ToString(), true);
        form.OpenForm((IPlugInFormParams)formParams);
        form.ShowDialog();
    }

    /// <summary>
    /// Visible only on tree controls, and enabled there only when the data source holds at least
    /// one row.
    /// </summary>
    private void ShowAsMergeTable_ItemUpdate(object sender, ActionUpdateEventArgs e)
    {
        e.Action.Enabled = this.DataSource != null && this.DataSource.Count > 0 && base.DataControl is ITreeDataControl;
        e.Action.Visible = base.DataControl is ITreeDataControl;
    }

    /// <summary>
    /// finally clears _newChild even if NewItemClick throws, so that a later plain add is not
    /// treated as add-child.
    /// </summary>
    private void NewChildBtn_ItemClick(object sender, ActionExecuteEventArgs e)
    {
        try
        {
            _newChild = true;
            this.NewItemClick();
        }
        finally
        {
            _newChild = false;
        }
    }

    /// <summary>
    /// Requires a current row, because that row becomes the parent.
    /// </summary>
    private void NewChildBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
    {
        e.Action.Enabled = this.CanInsert && this.CurrentItem != null && base.DataControl is ITreeDataControl;
    }

    /// <summary>
    /// Moves the row through ISupportOrdering, then reloads the data source so the display shows
    /// the new order.
    /// </summary>
    private void ItemMove(ISupportOrdering objectParameter, MoveDirection direction)
    {
        objectParameter.Move(direction);
        this.RefreshData(this.DataSource);
    }

    private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
    {
        ItemMove((ObjectParameter)this.CurrentItem, MoveDirection.Up);
        this.RefreshData(this.DataSource);
    }

    /// <summary>
    /// Every move action is shown only on tree controls, and enabled only when the current row
    /// allows editing.
    /// </summary>
    private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
    {
        e.Action.Enabled = base.DataControl is ITreeDataControl && this.CurrentItem != null && this.CurrentItem.AllowEdit && base.DataControl is ITreeDataControl;
        e.Action.Visible = base.DataControl is ITreeDataControl;
    }

    private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
    {
        ItemMove((ObjectParameter)this.CurrentItem, MoveDirection.Down);
        this.RefreshData(this.DataSource);
    }

    private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
    {
        e.Action.Enabled = base.DataControl is ITreeDataControl && this.CurrentItem != null && this.CurrentItem.AllowEdit && base.DataControl is ITreeDataControl;
        e.Action.Visible = base.DataControl is ITreeDataControl;
    }

    private void btnMoveLeft_ItemClick(object sender, ActionExecuteEventArgs e)
    {
        ItemMove((ObjectParameter)this.CurrentItem, MoveDirection.Left);
    }

    private void btnMoveLeft_ItemUpdate(object sender, ActionUpdateEventArgs e)
    {
        e.Action.Enabled = base.DataControl is ITreeDataControl && this.CurrentItem != null && this.CurrentItem.AllowEdit && base.DataControl is ITreeDataControl;
        e.Action.Visible = base.DataControl is ITreeDataControl;
    }

    private void btnMoveRight_ItemClick(object sender, ActionExecuteEventArgs e)
    {
        ItemMove((ObjectParameter)this.CurrentItem, MoveDirection.Right);
    }

    private void btnMoveRight_ItemUpdate(object sender, ActionUpdateEventArgs e)
    {
        e.Action.Enabled = base.DataControl is ITreeDataControl && this.CurrentItem != null && this.CurrentItem.AllowEdit && base.DataControl is ITreeDataControl;
        e.Action.Visible = base.DataControl is ITreeDataControl;
    }

    /// <summary>
    /// After the base delete, whichever row is left current is refreshed.
    /// </summary>
    protected override void DeleteClick()
    {
        base.DeleteClick();
        if (this.CurrentItem != null)
        {
            this.CurrentItem.Refresh();
        }
    }

    /// <summary>
    /// Opens the wizard with a new WizardParameters object as its WizardParameters parameter. The
    /// tree is built from the wizard's data source only when the dialog returns OK.
    /// </summary>
    private void AddFromWizardBtn_ItemClick(object sender, ActionExecuteEventArgs e)
    {
        PlugInFormParams formParams = new PlugInFormParams();
        IPlugInForm form = base.ExtensibleForms.GetForm(typeof(WizardParametersForm).ToString(), true);
        formParams["WizardParameters"].Value = new WizardParameters(base.ExtensibleApplication.Application);
        form.OpenForm((IPlugInFormParams)formParams);
        if (form.ShowDialog() == PlugInFormShowResult.Ok)
        {
            BuildTableFromWizard((WizardParameters)(object)((IPlugInDataForm)form).DataSource);
        }
    }

    /// <summary>
    /// Enabled only on tree controls.
    /// </summary>
    private void AddFromWizardBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
    {
        e.Action.Enabled = base.DataControl is ITreeDataControl;
    }

    /// <summary>
    /// Builds one tree level per wizard parameter. The first parameter's values become root rows,
    /// and each later parameter's values are added under every row of the level before. For
    /// example, a first parameter with 2 values and a second with 3 values yield 2 roots and 6
    /// children. When the object's parameter list is null nothing is added, but the screen is still
    /// refreshed.
    /// </summary>
    private void BuildTableFromWizard(WizardParameters wizardParameters)
    {
        ObjectParameters objectParameters = this.DataApplication.General.ObjectParameters(_objectId);
        if (objectParameters != null)
        {
            // QuickMode stays on for the whole batch, and finally turns it off even on failure.
            objectParameters.QuickMode = true;
            try
            {
                var tempRecords = new List<ObjectParameter>();
                try
                {
                    for (var i = 0; i < wizardParameters.Count; i++) // не убирать for
                    {
                        // считываем значения
                        WizardParameterValues parameterValues = wizardParameters[i].ParameterValues;
                        // создаем объекты
                        if (i == 0) // первый параметр
                        {
                            // создаем объекты
                            BuildTreeLevelParameters(-1, ((Property)wizardParameters[i].ID).AsLongInt,
                                parameterValues, objectParameters, tempRecords);
                            // The first level has no earlier rows to attach to, so the
                            // child-building step is skipped.
                            continue;
                        }

                        // temp collects the new level. Replacing tempRecords with it makes the
                        // next parameter attach under these rows rather than under earlier levels.
                        var temp = new List<ObjectParameter>();
                        for (var j = 0; j < tempRecords.Count; j++)
                        {
                            BuildTreeLevelParameters(((Property)tempRecords[j].ID).AsLongInt,
                                ((Property)wizardParameters[i].ID).AsLongInt,
                                parameterValues, objectParameters, temp);
                        }

                        tempRecords = temp;
                    }

                    // All new rows are saved together. On any exception CancelAll discards the
                    // whole batch and the exception is rethrown.
                    objectParameters.SaveAll();
                }
                catch
                {
                    objectParameters.CancelAll();
                    throw;
                }
            }
            finally
            {
                objectParameters.QuickMode = false;
            }
        }

        this.RefreshData(this.DataSource);
    }

    /// <summary>
    /// Adds one new row per value, with the given parameter and parent, copying each value as a
    /// string. Each row is appended to parentList so the caller can use it as a parent for the next
    /// level. Saving is left to the caller.
    /// </summary>
    private static void BuildTreeLevelParameters(long parentId, long parameterId, WizardParameterValues parameterValues, ObjectParameters objectParameters, List<ObjectParameter> parentList)
    {
        for (var j = 0; j < parameterValues.Count; j++)
        {
            var objectParameter = ((TreeObjectList<ObjectParameter>)objectParameters).AddNew();
            ((Property)objectParameter.ParameterID).AsLongInt = parameterId;
            if (parentId == -1)
            {
                ((Property)objectParameter.ParentID).SetNull();
            }
            else
            {
                ((Property)objectParameter.ParentID).AsLongInt = parentId;
            }
            ((Property)objectParameter.ParameterValue).AsString = ((Property)parameterValues[j].ParameterValue).AsString;
            parentList.Add(objectParameter);
        }
    }

    /// <summary>
    /// Adds and saves one row and returns its new ID. On failure the row is cancelled. In a batch
    /// (insertCount above 1) the user is asked whether to continue, which gives -1 for Yes and 0
    /// for No. A single insert shows the error and returns 0.
    /// </summary>
    private long InsertParameter(long parameterID, long parentID, object value, int insertCount)
    {
        ObjectParameter newParameter = (ObjectParameter)this.DataSource.AddNew();
        try
        {
            ((Property)newParameter.ParameterID).AsLongInt = parameterID;
            // -1 means no parent, stored as null so the row sits at the root.
            if (parentID == -1)
            {
                ((Property)newParameter.ParentID).SetNull();
            }
            else
            {
                ((Property)newParameter.ParentID).AsLongInt = parentID;
            }
            // A null value leaves ParameterValue as AddNew set it.
            if (value != null)
            {
                ((Property)newParameter.ParameterValue).Value = value;
            }
            newParameter.Save();
            return ((Property)newParameter.ID).AsLongInt;
        }
        catch (Exception ex)
        {
            newParameter.Cancel();
            if (insertCount > 1)
            {
                var answer = MessageBox.Show(ex.Message + Environment.NewLine + (string)(Translate)"Fenvolin_ApplyForRecords_QuestionContinue",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                if (answer == DialogResult.No)
                {
                    return 0L;
                }
                return -1L;
            }
            MessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return 0L;
        }
    }
}
