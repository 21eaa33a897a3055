using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Вогбит - расчетные документы по складу.
    /// </summary>
    [Caption("Vogbit_Main_CalculatedDocumentsForm_CalculatedDocuments")]
    [DetailForm]
    [DetailFormParameter("WarehouseID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument32")]
    [MasterForm(typeof(CalcDocsByWarehouseGridForm))]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [ObjectType(SystemObjectTypes.CalculatedDocuments)]
    public class CalcDocsByWarehouseForm : ObjectPlugInForm
    {
        #region Public Constructor

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Приложение.</param>
        public CalcDocsByWarehouseForm(IExtensibleApplication app) : base(app)
        { }
        #endregion
    }
}
