/*
 * Declares two detail plug-in forms purely through attributes: one for a nomenclature batch and
 * one for the component collections of an owner. Each attribute set links the form to its master
 * grid form, an object type, icons and a long-integer detail parameter.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Main
{
    #region NomenclatureBatchForm

    /// <summary>
    /// Opened from NomenclatureBatchesGridForm and keyed by the batch ID passed as the "ID"
    /// parameter.
    /// </summary>
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(NomenclatureBatchesGridForm))]
    [DetailForm]
    [DetailFormParameter("ID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch32")]
    [ObjectType(SystemObjectTypes.NomenclatureBatches)]
    [Caption("Fenvolin_Main_BaseRegistrationCardsGridForm_NomenclatureBatch")]
    public class NomenclatureBatchForm : ObjectPlugInForm
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NomenclatureBatchForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
    #endregion

    #region ComponentCollectionsForm

    /// <summary>
    /// Keyed by "OwnerID", the same parameter that OwnedComponentCollectionsGridForm reads to load
    /// its rows.
    /// </summary>
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(OwnedComponentCollectionsGridForm))]
    [DetailForm]
    [DetailFormParameter("OwnerID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ComponentCollections")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ComponentCollections32")]
    [ObjectType(SystemObjectTypes.ComponentCollections)]
    [Caption("Fenvolin_Main_ComponentCollectionsForm_Collections")]
    public class OwnedComponentCollectionsForm : ObjectPlugInForm
    {
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OwnedComponentCollectionsForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    #endregion

}
