using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Вогбит - бухгалтерские документы по складу.
    /// </summary>
    [Caption("Vogbit_Main_AccountingDocumentsForm_AccountingDocuments")]
    [DetailForm]
    [DetailFormParameter("WarehouseID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
    [MasterForm(typeof(AccDocsByWarehouseGridForm))]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [ObjectType(SystemObjectTypes.AccountingDocuments)]
    public class AccDocsByWarehouseForm : ObjectPlugInForm
    {
        #region Public Constructor

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Приложение.</param>
        public AccDocsByWarehouseForm(IExtensibleApplication app) : base(app)
        { }
        #endregion
    }
}
