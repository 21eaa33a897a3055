/*
 * Defines the main catalogue screen. The plug-in host form opens NomenclatureGridForm as its
 * master. That grid lists items with Notation, Name and Comment columns and opens
 * NomenclatureItemEditForm to edit a row. Data comes from form parameters. A positive ID
 * loads that single record. Otherwise both SubSystemType and ModuleNumber must be assigned, and
 * the catalogue is then loaded for the subsystem type with options built from the same parameters.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.Windows.Forms;
    using Base;
    using Data;
    using Forms;
    /// <summary>
    /// Форма справочника.
    /// </summary>    
    [MasterForm(typeof(NomenclatureGridForm))]
    [MainForm]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Nomenclature")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Nomenclature32")]
    [Caption("Fenvolin_Main_NomenclatureForm_Nomenclature")]
    [ObjectType(SystemObjectTypes.Nomenclature)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    public class NomenclatureForm : ObjectPlugInForm
    {        
        public NomenclatureForm(IExtensibleApplication app): 
            base(app)
        {
        }
    }

    /// <summary>
    /// Справочник.
    /// Режим справочника.
    /// </summary>    
    [Caption("Fenvolin_Main_NomenclatureForm_Nomenclature")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Nomenclature")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Nomenclature32")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class NomenclatureGridForm : ObjectDataViewForm
    {
        public NomenclatureGridForm(IExtensibleApplication app) : 
            base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            this.EditFormType = typeof(NomenclatureItemEditForm);
            base.InitializeColumns(module);

            // Columns are read from the module argument cast to Nomenclature, so a list of any
            // other type throws here.
            var ds = (Nomenclature)module;
            this.DataControl.Columns.Add(ds.Notation);
            this.DataControl.Columns.Add(ds.Name);
            this.DataControl.Columns.Add(ds.Comment);
        }

        protected override BizObjectList GetDataSource()
        {
            if (!this.FormParams.NotAssigned(FormParamName.BizObjectID) &&
                this.FormParams[FormParamName.BizObjectID].AsLongInt > 0)
            {
                return this.DataApplication.General.GetObjectByID(this.FormParams[FormParamName.BizObjectID].AsLongInt);
            }
            else if (this.FormParams.NotAssigned(FormParamName.SubSystemType)||
                this.FormParams.NotAssigned(FormParamName.ModuleNumber))
            {
                return null;
            }

            // ModuleNumber is only checked for presence here. It reaches the load, if at all,
            // through GetCatalogOptions, which receives the whole parameter set.
            return this.DataApplication.General.Nomenclature(this.FormParams[FormParamName.SubSystemType].AsInteger, GetCatalogOptions(this.FormParams));
        }
    }
}
