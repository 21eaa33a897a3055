/*
 * The concrete, sealed list of PermissionType records; its constructor passes the application and
 * owner on to PermissionTypesBase, which does all querying, filtering by object type and saving.
 */
using System;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
    // *****************************************************
    // class PermissionTypes
    // *****************************************************

    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class PermissionTypes : PermissionTypesBase<PermissionType>, IPermissionTypes
    {

	#region Initialization
        /// <summary>
        /// Passes the application and owner straight to PermissionTypesBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PermissionTypes(Application app, object owner)
            : base(app, owner)
        {

        }
	#endregion
	#region Data Object Factory
	#endregion

    }

}
