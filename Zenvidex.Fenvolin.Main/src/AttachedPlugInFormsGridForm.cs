/*
 * Shows, as a grid, the forms and saved queries attached to a main form for one employee
 * configuration, and adds, removes and reorders them. GetDataSource builds the list from
 * FormParams, and a null result makes both add commands return at once. Adding goes through a
 * selection dialog, then one saved record per pick with its parameter mappings, then the mapping
 * dialog and sometimes the configuration dialog; cancelling either dialog deletes that record.
 * Inserting is allowed only after PrepareNotifyScrollArgs has found MasterParams, which the
 * mapping dialog later receives. Moving up or down reorders through ISupportOrdering and then
 * reselects a row by its old sort order.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [DisableCommand("386500BF-985B-449a-BC41-71533293B22D")]
    [Caption("Fenvolin_Main_AttachedPlugInFormsForm_AttachedForms")]
    public class AttachedPlugInFormsGridForm : DataViewForm
    {
        // Set where declared: the base constructor runs InitializeToolBar before this constructor's body.
        private readonly Guid _newFormId = new Guid("B87223C1-4C9F-4500-B3C0-5DA67044F10E");
        private readonly Guid _newMenuId;
        private readonly Guid _newQueryId = new Guid("73D29F62-5B38-430f-A894-5F9EC2B81146");
        /// <summary>
        /// Set on every scroll notification: true only when this form's FormParams carry
        /// MasterParams, false otherwise.
        /// </summary>
        private bool _canInsert;

        public AttachedPlugInFormsGridForm(IExtensibleApplication app)
            : base(app)
        {
            _newMenuId = new Guid("116CFC4A-B2C1-44c9-A6D0-FB504BCE14BD");
        }

        /// <summary>
        /// Both this form's flag and the base rule must allow it; without MasterParams the add
        /// commands cannot be used.
        /// </summary>
        protected override bool CanInsert => _canInsert && base.CanInsert;

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // Editing a row opens AttachedPlugInFormForm.
            EditFormType = typeof(AttachedPlugInFormForm);
            // The cast holds because GetDataSource only ever returns an
            // AttachedPlugInFormBizObjects; any other list type would throw InvalidCastException
            // here.
            var bizObject = (AttachedPlugInFormBizObjects)bizObjectList;
            AddColumn(bizObject.SortOrder, "_SortOrder", null);
            AddColumn(bizObject.FormClassName);
            AddColumn(bizObject.QueryNotation);
            AddColumn(bizObject.Caption, "_Caption", null);
            AddColumn(bizObject.BeginGroup);
        }

        /// <summary>
        /// New is disabled; attaching a form or a query has its own button, enabled as New would be.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            AddDataCommand(_newFormId, LangId.AttachForm, NewFormBtn_ActionExecute, CreateNewCommand_Update, null);
            AddDataCommand(_newQueryId, LangId.AttachQuery, NewQueryBtn_ActionExecute, CreateNewCommand_Update, null);
        }

        protected override BizObjectList GetDataSource()
        {
            // Both parameters are required even when MainFormID is present, because
            // EmployeeConfigurationID is used by both branches.
            if (FormParams.NotAssigned("ProjectFormType") || FormParams.NotAssigned("EmployeeConfigurationID"))
                return null;

            // MainFormID wins over ProjectFormType when both are set. For example MainFormID 42
            // and EmployeeConfigurationID 7 call AttachedForms(42, 7); without MainFormID the
            // ProjectFormType string is passed with 7 instead.
            var settings = FormParams.Contains("MainFormID") ?
                DataApplication.Configuration.AttachedForms(
                    FormParams["MainFormID"].AsLongInt,
                    FormParams["EmployeeConfigurationID"].AsLongInt)
                : DataApplication.Configuration.AttachedForms(
                    FormParams["ProjectFormType"].AsString,
                    FormParams["EmployeeConfigurationID"].AsLongInt);

            // The list gets the detail form list so it can resolve the form classes it shows.
            return settings == null ? null
                : new AttachedPlugInFormBizObjects(ExtensibleApplication.Application, settings, PlugInForms.GetDetailFormList(ExtensibleApplication));
        }

        protected override void PrepareNotifyScrollArgs(PlugInFormEventArgs args)
        {
            base.PrepareNotifyScrollArgs(args);
            // MasterParams is copied into the outgoing arguments so the receiving forms see the
            // same master fields as this one.
            if (FormParams.Contains("MasterParams"))
            {
                args.FormParams["MasterParams"].Value = FormParams["MasterParams"].Value;
                _canInsert = true;
            }
            else
                _canInsert = false;
        }

        protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            // Only an EmployeeConfiguration selection changes the configuration ID; any other
            // selected item leaves it as it was before the base class handles the event.
            if (e.SelectedItem is EmployeeConfiguration configuration)
                FormParams["EmployeeConfigurationID"].AsLongInt = configuration.ConfigurationID.AsLongInt;
            base.ProcessNotifyScroll(e);
        }

        private void NewFormBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            CreateNewAttachedForm();
        }

        private void NewQueryBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            CreateNewAttachedQuery();
        }

        private void CreateNewAttachedForm()
        {
            if (DataSource == null)
                return;

            var attachedPlugInFormSelectProjectFormsForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(ShowFormListForm).ToString(), true);
            PlugInFormParams formParams = new PlugInFormParams();
            formParams["OperateType"].AsLongInt = 0;
            attachedPlugInFormSelectProjectFormsForm.OpenForm(formParams);
            // A Cancel result means no choice was made; any other result goes on to read the
            // selection.
            if (attachedPlugInFormSelectProjectFormsForm.ShowDialog() == PlugInFormShowResult.Cancel)
                return;

            var selectedItems = ((IPlugInDataForm)((IPlugInMultiForm)attachedPlugInFormSelectProjectFormsForm).MasterForm).SelectedItems;
            if (selectedItems == null || selectedItems.Length == 0)
                return;

            // Checked once, before any record is created, so the exception leaves nothing half
            // built.
            if (DataApplication.Configuration.EmployeeConfigurations(DataApplication.CurrentUserId).Count <= 0)
                throw new NotSupportedException((string)(Translate)"PlugInForm_NoEmployeeConfiguration"); //Для входа в систему сотруднику нужно добавить какую-либо конфигурацию

            // Each selected form gets its own record. An exception ends the loop, but records
            // finished for earlier items stay.
            for (int i = 0; i < selectedItems.Length; i++)
            {
                AttachedPlugInFormBizObject newDetailForm = null;
                ProjectFormItem newMasterForm = (ProjectFormItem)selectedItems[i];
                bool existFormParams = false;
                try
                {
                    // The record is saved at once because its ID is the key under which the
                    // parameter mappings are stored.
                    newDetailForm = (AttachedPlugInFormBizObject)DataSource.AddNew();
                    newDetailForm.FormClassName.AsString = newMasterForm.FormType.AsString;
                    newDetailForm.Save();

                    //формы используют одинаковые параметры, необходимо сохранить их
                    if (newMasterForm.FormParams?.Count > 0)
                    {
                        // Marks that mappings were created, so the mapping dialog is shown only
                        // for forms that have parameters.
                        existFormParams = true;
                        var newFormMappings = DataApplication.Configuration.FormMappings(newDetailForm.ID.AsLongInt);
                        try
                        {
                            //текущая форма имеет параметры, которые необходимо добавить
                            foreach (KeyValuePair<string, string> item in newMasterForm.FormParams)
                            {
                                // Each pair becomes one mapping: the key is the parameter name,
                                // the value the parameter type text.
                                var formMappings = newFormMappings.AddNew();
                                formMappings.DetailParamName.AsString = item.Key;
                                formMappings.ParamType.AsString = item.Value;
                            }
                            newFormMappings.SaveAll();
                        }
                        catch
                        {
                            // Discards the mappings added so far; rethrowing lets the outer catch
                            // remove the record too.
                            newFormMappings.CancelAll();
                            throw;
                        }
                    }
                    //этот вызов синхронизирует данные в коллекции
                    //с данными, которые выбраны в гриде.
                    CurrentItem = newDetailForm;
                }
                catch
                {
                    // A record that was never stored is cancelled; one already saved must be
                    // deleted instead.
                    if (newDetailForm != null)
                    {
                        if (newDetailForm.IsNewItem)
                            newDetailForm.Cancel();
                        else
                            newDetailForm.Delete();
                    }
                    throw;
                }
                finally
                {
                    // A record the catch cancelled or deleted is disposed and is not saved again.
                    if (newDetailForm != null && !newDetailForm.Disposed)
                        newDetailForm.Save();
                }
                if (existFormParams)
                {
                    //созданной формы в коллекции существует параметры и
                    //при закрытии диалога их отображения в методе ShowParamMapingsForm
                    //был нажат Cancel, то создаваемая форма удаляется
                    if (!ShowParamMapingsForm(newDetailForm.ID.AsLongInt, (FieldList)FormParams["MasterParams"].Value))
                    {
                        // Continuing skips the configuration dialog, since the record no longer
                        // exists.
                        newDetailForm.Delete();
                        continue;
                    }
                }
                // Требуется только для образца формы выбора
                // В этом случае FormParams не содержит EmployeeConfigurationID
                if (FormParams.NotAssigned("EmployeeConfigurationID"))
                {
                    //если форма не содержит параметров или параметры не открывались диалогом
                    //ShowParamMapingsForm, то необходимо открыть диалог настроек
                    if (!ShowMapingConfigurationsForm(newDetailForm.ID.AsLongInt))
                        newDetailForm.Delete();
                }
            }
        }

        /// <summary>
        /// Works like CreateNewAttachedForm, except that the caption comes from the query and the
        /// mapping dialog is always shown, even for a query with no parameters.
        /// </summary>
        private void CreateNewAttachedQuery()
        {
            if (DataSource == null)
                return;

            var attachedPlugInFormSelectQueriesForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(QueriesDialogForm).ToString(), true);
            attachedPlugInFormSelectQueriesForm.OpenForm(null);
            if (attachedPlugInFormSelectQueriesForm.ShowDialog() == PlugInFormShowResult.Cancel)
                return;

            var selectedItems = ((IPlugInDataForm)((IPlugInMultiForm)attachedPlugInFormSelectQueriesForm).MasterForm).SelectedItems;
            if (selectedItems.Length == 0)
                return;

            for (int i = 0; i < selectedItems.Length; i++)
            {
                AttachedPlugInFormBizObject newDetailForm = null;
                Query newQuery = (Query)selectedItems[i];
                try
                {
                    newDetailForm = (AttachedPlugInFormBizObject)DataSource.AddNew();
                    // The record points at the query by ID and uses the query's unique caption, so
                    // two attached queries can be told apart in the grid.
                    newDetailForm.QueryID.AsLongInt = newQuery.ID.AsLongInt;
                    newDetailForm.Caption.AsString = newQuery.UniqueCaption;
                    newDetailForm.Save();

                    var newFormMappings = DataApplication.Configuration.FormMappings(newDetailForm.ID.AsLongInt);
                    try
                    {
                        var sqlQuery = newQuery.SqlQuery;
                        // One mapping per SQL parameter, with name and property type taken from
                        // that parameter; a query with zero parameters adds none.
                        for (int j = 0; j < sqlQuery.Parameters.Count; j++)
                        {
                            var fieldMappings = newFormMappings.AddNew();
                            fieldMappings.DetailParamName.AsString = sqlQuery.Parameters[j].Name;
                            fieldMappings.ParamType.AsString = sqlQuery.Parameters[j].PropType.ToString();
                            fieldMappings.Save();
                        }
                    }
                    finally
                    {
                        // SaveAll runs whether or not the loop finishes, so mappings added before
                        // an exception are written before the exception reaches the outer catch.
                        newFormMappings.SaveAll();
                    }

                    CurrentItem = newDetailForm;
                }
                catch
                {
                    if (newDetailForm != null)
                    {
                        if (newDetailForm.IsNewItem)
                            newDetailForm.Cancel();
                        else
                            newDetailForm.Delete();
                    }
                    throw;
                }
                // Cancelling the mapping dialog deletes the new record and moves on to the next
                // query.
                if (!ShowParamMapingsForm(newDetailForm.ID.AsLongInt, (FieldList)FormParams["MasterParams"].Value))
                {
                    newDetailForm.Delete();
                    continue;
                }
                // Требуется только для образца формы выбора
                // В этом случае FormParams не содержит EmployeeConfigurationID
                if (FormParams.NotAssigned("EmployeeConfigurationID"))
                {
                    if (!ShowMapingConfigurationsForm(newDetailForm.ID.AsLongInt))
                        newDetailForm.Delete();
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; Cancel or None both count as a
        /// refusal. The dialog gets the record ID and the master fields to map against.
        /// </summary>
        private bool ShowParamMapingsForm(long detailFormId, FieldList masterFields)
        {
            var attachedPlugInFormParamsToMappingForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(ParamMappingsForm).ToString(), true);
            IPlugInFormParams formParams = new PlugInFormParams();
            formParams["ID"].AsLongInt = detailFormId;
            formParams["masterFields"].Value = masterFields;
            attachedPlugInFormParamsToMappingForm.OpenForm(formParams);
            return attachedPlugInFormParamsToMappingForm.ShowDialog() == PlugInFormShowResult.Ok;
        }

        /// <summary>
        /// Like ShowParamMapingsForm, but the dialog gets only the record ID, with no master
        /// fields.
        /// </summary>
        private bool ShowMapingConfigurationsForm(long detailFormId)
        {
            var attachedPlugInFormMapingConfigurationsForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(DetailFormConfigurationsForm).ToString(), true);
            IPlugInFormParams formParams = new PlugInFormParams();
            formParams["ID"].AsLongInt = detailFormId;
            attachedPlugInFormMapingConfigurationsForm.OpenForm(formParams);
            return attachedPlugInFormMapingConfigurationsForm.ShowDialog() == PlugInFormShowResult.Ok;
        }

        /// <summary>
        /// Records the item's ID field name and value before moving it, then looks that value up
        /// in the data source and selects the match, the moved item. If nothing matches, the
        /// selection stays as it was.
        /// </summary>
        private void MoveItem(BizObject collection, MoveDirection direction)
        {
            // Null when no row is selected.
            if (collection == null)
                return;

            string[] names = { collection[PropertyRole.ID].Name };
            object[] values = { collection[PropertyRole.ID].AsLongInt };
            ((ISupportOrdering)collection).Move(direction);

            // The search runs on the value taken before Move, because Move reloads the list that
            // holds the item.
            var itemArray = DataSource.QuickSearch(names, values, 1);
            if (itemArray.Length != 0)
                CurrentItem = itemArray[0];
        }

        private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            MoveItem(CurrentItem, MoveDirection.Up);
        }

        private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            // The cast yields null when nothing is selected or the item cannot be reordered, and
            // the button is then disabled.
            var arg = CurrentItem as ISupportOrdering;
            e.Action.Enabled = arg != null && arg.AllowMove(MoveDirection.Up);
        }

        private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            MoveItem(CurrentItem, MoveDirection.Down);
        }

        private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Same rule as the up button, checked for the downward direction.
            var arg = CurrentItem as ISupportOrdering;
            e.Action.Enabled = arg !=null && arg.AllowMove(MoveDirection.Down);
        }
    }
}
