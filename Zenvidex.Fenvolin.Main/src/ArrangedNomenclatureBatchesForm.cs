using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    #region class ArrangedNomenclatureBatchesForm

    /// <summary>
    /// Справочник партий номенклатуры.
    /// </summary>
    [MainForm]
    [ObjectPlugInForm(ObjectPlugInFormStyle.Arranged)]
    [ObjectType(SystemObjectTypes.NomenclatureBatches)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch32")]
    [Caption("Fenvolin_NomenclatureBatchs_NomenclatureBatchs")]
    [MasterForm(typeof(ArrangedNomenclatureBatchesGridForm))]

    public class ArrangedNomenclatureBatchesForm : ObjectPlugInForm
    {
        /// <summary>
        /// Инициализировать экземпляр.
        /// </summary>
        public ArrangedNomenclatureBatchesForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    #endregion class ArrangedNomenclatureBatchesForm
}
