/*
 * Lists the serial numbers of one catalogue item in a grid. SerialNumbersForm is an empty plug-in
 * shell whose attributes name SerialNumbersGridForm as its master form and declare a long
 * NomenclatureID parameter. The grid form loads its data from the form parameters, shows a Number
 * column and a Comment column, and names SerialNumberEditForm as the form type for editing a row.
 */
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm]
    [Caption("Fenvolin_Main_NomenclatureSerialNumbersForm_SerialNumbers")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber32")]
    [MasterForm(typeof(SerialNumbersGridForm))]
    [ObjectType(SystemObjectTypes.SerialNumbers)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [DetailFormParameter("NomenclatureID", PropertyType.LongInt)]
    public class SerialNumbersForm : ObjectPlugInForm
    {
        public SerialNumbersForm(IExtensibleApplication app) : base(app)
        {
        }
    }


    [Caption("Fenvolin_Main_NomenclatureSerialNumbersGridForm_NomenclatureSerialNumbers")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class SerialNumbersGridForm : ObjectDataViewForm
    {
        private const string FORMPARAM_OBJECTID = "ID";

        public SerialNumbersGridForm(IExtensibleApplication app) : base(app)
        {
        }


        /// <summary>
        /// The base columns are added first and the two serial number columns are appended after
        /// them; a DataSource that is not SerialNumbers makes sNumbers null.
        /// </summary>
        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            SerialNumbers sNumbers = DataSource as SerialNumbers;

            if (sNumbers != null)
            {
                DataControl.Columns.Add(sNumbers.Number);
                DataControl.Columns.Add(sNumbers.Comment);
            }

            EditFormType = typeof(SerialNumberEditForm);
        }


        protected override BizObjectList GetDataSource()
        {
            // An assigned object ID takes priority only when it is positive, so an ID of 0 with
            // NomenclatureID 42 falls through and loads SerialNumbers(42).
            if (!FormParams.NotAssigned(FORMPARAM_OBJECTID) && FormParams[FORMPARAM_OBJECTID].AsLongInt > 0)
            {
                return DataApplication.General.GetObjectByID(FormParams[FORMPARAM_OBJECTID].AsLongInt);
            }
            else if (!FormParams.NotAssigned("NomenclatureID"))
            {
                return DataApplication.General.SerialNumbers(FormParams["NomenclatureID"].AsLongInt);
            }

            // With neither parameter usable the form gets no data source.
            return null;
        }

    }
}
