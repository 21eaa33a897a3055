/*
 * Lists the component collections that belong to one owner, using the owner ID passed to the form.
 */
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;


namespace Zenvidex.Fenvolin.Main
{
    #region OwnedComponentCollectionsGridForm

    /// <summary>
    /// Inherits its columns and layout from ComponentCollectionsGridForm and only changes where the
    /// rows come from.
    /// </summary>
    public class OwnedComponentCollectionsGridForm : ComponentCollectionsGridForm
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OwnedComponentCollectionsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }
        

        #region GetDataSource

        /// <summary>
        /// Returns null when no owner ID is assigned, so the grid stays empty until an owner is
        /// chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BizObjectList GetDataSource()
        {
            if (FormParams.NotAssigned(OwnerParameter.OwnerID))
                return null;

            // The owner ID is read as a long integer and handed straight to the general data
            // service, which supplies the list.
            return DataApplication.General.ComponentCollections(FormParams[OwnerParameter.OwnerID].AsLongInt);
        }

        #endregion
    }
    #endregion

}
