/*
 * Lists parameters and parameter types. ParametersForm hosts ParametersGridForm, which opens
 * ParameterEditForm for edits and shows notation, name, type, UID, uniqueness and comment columns.
 * Its data comes either from one object found by ObjectID or from the parameters for ObjectGUID
 * with catalog options. ParameterTypesForm hosts ParameterTypesGridForm, which shows only the Name
 * of the general ParameterTypes list.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(ParametersGridForm))]
    [ObjectType(SystemObjectTypes.Parameters)]
    [Caption("Fenvolin_Main_ObjectParametersForm_Parameters")]
    [MainForm]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Parameter")]
    public class ParametersForm : ObjectPlugInForm
    {
        public ParametersForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_ObjectParametersForm_Parameters")]
    public class ParametersGridForm : ObjectDataViewForm
    {
        public ParametersGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            // Unlike ParameterItemsGridForm, the edit form type is set before the base columns are
            // initialized.
            this.EditFormType = typeof(ParameterEditForm);

            base.InitializeColumns(module);

            // The module must be a Parameters list, or this cast throws.
            Parameters parameters = (Parameters)module;

            this.DataControl.Columns.Add(parameters.Notation);
            this.DataControl.Columns.Add(parameters.Name);
            // The type column gets a lookup editor that displays only the Name field. This relies
            // on Add returning an IGridColumn and on the lookup editor implementing
            // IDataColumnLookupEditor.
            IGridColumn parameterType = (IGridColumn)this.DataControl.Columns.Add(parameters.ParameterTypeName);
            parameterType.EditorStyle = ColumnEditorStyle.Lookup;
            ((IDataColumnLookupEditor)parameterType.ColumnEditor).ColumnFieldNames = new string[] { "Name" };
            this.DataControl.Columns.Add(parameters.UID);
            this.DataControl.Columns.Add(parameters.IsUnique);
            this.DataControl.Columns.Add(parameters.Comment);
        }

        protected override BizObjectList GetDataSource()
        {
            // A positive ID takes priority. A zero or negative ID falls through to the
            // GUID check. For example, ID 0 with ObjectGUID and ObjectType both assigned
            // loads the parameter list, while a missing GUID or type gives a null data source.
            // ObjectType must be assigned even though only ObjectGUID and the catalog options are
            // passed on.
            if ((!this.FormParams.NotAssigned("ID")) && (this.FormParams["ID"].AsLongInt > 0))
            {
                return this.DataApplication.General.GetObjectByID(this.FormParams["ID"].AsLongInt);
            }
            else if ((this.FormParams.NotAssigned("ObjectGUID")) || (this.FormParams.NotAssigned("ObjectType")))
            {
                return null;
            }
            else
            {
                return this.DataApplication.General.Parameters(this.FormParams["ObjectGUID"].AsLongInt, ObjectDataViewForm.GetCatalogOptions(this.FormParams));
            }
        }
    }

    [MasterForm(typeof(ParameterTypesGridForm))]
    [Caption("Fenvolin_Main_ParameterTypesForm_ParameterTypes")]
    internal class ParameterTypesForm : PlugInForm
    {
        public ParameterTypesForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_ParameterTypesForm_ParameterTypes")]
    public class ParameterTypesGridForm : DataViewForm
    {
        public ParameterTypesGridForm()
        {
        }

        public ParameterTypesGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);

            // The column is found by the property name "Name", so the list must define that
            // property.
            this.DataControl.Columns.Add(module.PropertyDefs["Name"]);
        }

        protected override BizObjectList GetDataSource()
        {
            // Always returns the general ParameterTypes list, whatever form parameters are set.
            return this.DataApplication.General.ParameterTypes;
        }
    }
}
