/*
 * Edits, in place, the values of the wizard parameter selected in another form. Each scroll
 * notification stores that parameter's value list in wpValues, GetDataSource returns it, and the
 * DataSource setter rebuilds the columns so the value editor matches the parameter type. When a
 * value save throws WizardParameterValueException, the message appears as an error on the first
 * grid column instead of propagating. EditInPlace is set again after every step that could change
 * it.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [
        DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView),
        CaptionAttribute("Vogbit_Main_WixardParValuesForm_ParameterValues")
    ]
    public class WizardParValuesGridForm : DataViewForm
    {
        #region Fields

        /// <summary>
        /// Value list of the currently selected wizard parameter. It is null when nothing is
        /// selected or the parameter has no type.
        /// </summary>
        private WizardParameterValues wpValues;

        #endregion

        #region Construct and Initialize

        public WizardParValuesGridForm()
        { }

        public WizardParValuesGridForm(IExtensibleApplication app)
            : base(app)
        { }

        #endregion

        #region Virtual methods

        protected override void InitializeDataControl()
        {
            base.InitializeDataControl();
            EditInPlace = true;
        }

        public override void RestoreFormSettings(IExtensibleSettingsNode formNode)
        {
            base.RestoreFormSettings(formNode);
            // Reapplied after the base call, so the grid ends up in in-place editing whatever the
            // stored settings hold.
            EditInPlace = true;
        }

        public override void ResetFormSettings()
        {
            base.ResetFormSettings();
            EditInPlace = true;
        }

        protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            // Only a parameter with a non-empty type supplies values, because an empty type would
            // reach the NotSupportedException branch in InitializeColumns.
            if (e.SelectedItem != null && !String.IsNullOrEmpty(((WizardParameter)e.SelectedItem).ParamType.AsString))
            {
                wpValues = ((WizardParameter)e.SelectedItem).ParameterValues;
            }
            else
            {
                wpValues = null;  
            }
            // The base handling runs after wpValues is set, so any reload it triggers through
            // GetDataSource sees the new list.
            base.ProcessNotifyScroll(e);
        }

        protected override BizObjectList GetDataSource()
        {
            return wpValues;
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);

            WizardParameterValues wPValues = (WizardParameterValues)bizObjectList;
            // Reuses the value column if the base call already added it and adds it otherwise, so
            // repeated calls from the DataSource setter don't duplicate it.
            IGridColumn grdCol = (IGridColumn)DataControl.Columns[wPValues.ParameterValue.Name] ?? (IGridColumn)AddColumn(wPValues.ParameterValue);
            // The editor is chosen from the owner parameter's type string. For example, a Boolean
            // parameter gets a check box, and any type not listed throws NotSupportedException.
            switch (((WizardParameterValues)bizObjectList).ParamType)
            {
            case SystemParameterType.Boolean:
                grdCol.EditorStyle = ColumnEditorStyle.CheckBox;
                break;
            case SystemParameterType.Text:
                grdCol.EditorStyle = ColumnEditorStyle.Memo;
                break;
            case SystemParameterType.Integer:
                grdCol.EditorStyle = ColumnEditorStyle.Numeric;
                break;
            case SystemParameterType.Float:
                grdCol.EditorStyle = ColumnEditorStyle.Memo;
                break;
            case SystemParameterType.Time:
                grdCol.EditorStyle = ColumnEditorStyle.Time;
                break;
            case SystemParameterType.Date:
                grdCol.EditorStyle = ColumnEditorStyle.Date;
                break;
            case SystemParameterType.String:
                grdCol.EditorStyle = ColumnEditorStyle.Text;
                break;
            case SystemParameterType.FloatList:
            case SystemParameterType.IntList:
            case SystemParameterType.TimeList:
            case SystemParameterType.StringList:
                // The editor style is set first, so ColumnEditor is a combo box editor for the
                // cast on the next line, and its items are filled from the owner WizardParameter's
                // ListParameterValues.
                grdCol.EditorStyle = ColumnEditorStyle.ComboBox;
                ((IDataColumnComboBoxEditor)grdCol.ColumnEditor).Items = ((WizardParameter)wPValues.Owner).ListParameterValues;
                break;
            default:
                throw new NotSupportedException();
            }

            EditInPlace = true;
        }

        #region Overrides

        protected override bool CanInsert
        {
            get
            {
                // Insert needs an editable form and a bound list. The list then decides, and
                // WizardParameterValues always allows it.
                if (ReadOnly)
                    return false;

                if (DataSource == null)
                    return false;
                else
                    return DataSource.CanInsert;
            }
        }

        protected override bool CanDelete
        {
            get
            {
                if (ReadOnly)
                    return false;

                if (DataSource == null)
                    return false;

                // Delete also needs a current row that allows deletion; with no row selected it is
                // refused.
                BizObject currentItem = CurrentItem;
                return currentItem != null && currentItem.AllowDelete;
            }
        }

        protected override void CreateNewItem()
        {
            // Si se está trabajando sobre el elemento actual se persiste, asumiendo que
            // si hay un error de graba el cursor quedará en la línea del error del grid.
            // En caso contrario se creara un nuevo elemento en el DataSource y tb cambiara el focus al grid
            if (CurrentItem != null && CurrentItem.Modified)
            {
                try
                {
                    CurrentItem.Save();
                }
                catch (WizardParameterValueException exc)
                {
                    DataControl.SetColumnError(DataControl.Columns[0], exc.Message);
                    return;
                }
            }

            // Reached when there was no modified row or its save succeeded; the new instance
            // becomes the current row.
            BizObject newItem = CreateNewItemInstance();
            CurrentItem = newItem;
        }

        protected override void ApplyItemClick()
        {
            try
            {
                // A value-save error raised during the base apply is shown on the first column, as
                // in CreateNewItem, instead of escaping as an exception.
                base.ApplyItemClick();
            }
            catch (WizardParameterValueException exc)
            {
                DataControl.SetColumnError(DataControl.Columns[0], exc.Message);
            }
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

                // Every non-null assignment rebuilds the columns for the newly bound parameter's
                // type; assigning null leaves the previous columns in place.
                if (base.DataSource != null)
                    InitializeColumns(base.DataSource);
            }
        }

        protected override void CancelCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            // Cancel and save are visible only in apply/cancel mode with a bound list on an
            // editable form. Being enabled also needs something to cancel or apply.
            e.Action.Enabled = UseApplyCancel && CanCancel;
            e.Action.Visible = UseApplyCancel && DataSource != null && !ReadOnly;
        }

        protected override void SaveCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = UseApplyCancel && CanApply;
            e.Action.Visible = UseApplyCancel && DataSource != null && !ReadOnly;
        }

        #endregion

        #endregion
    }
}
