/*
 * The concrete permission record adds no behaviour of its own. It only redeclares ObjectTypeID to
 * attach attributes, which make the field required, bind it to the @ObjectTypeID parameter and
 * point it at object types.
 */
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
    // *****************************************************
    // class PermissionType
    // *****************************************************

    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class PermissionType : PermissionTypeBase, IPermissionType
    {

	#region Initialization
	#endregion

	#region Properties

		[BindParam("@ObjectTypeID")]
		[FieldName("ObjectTypeID")]
		[Caption("Vogbit_ObjectTypePermissions_ObjectTypeID")]
		[ObjectType(SystemObjectTypes.ObjectTypes)]
		[IsRequired]
		[Description("Vogbit_ObjectTypePermissions_ObjectTypesObjectTypeIdentifierDescription")]
		public override ObjectTypeLookupProperty ObjectTypeID { get { return base.ObjectTypeID; }	}
	#endregion

    }

}
