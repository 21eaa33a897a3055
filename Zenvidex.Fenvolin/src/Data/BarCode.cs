/*
 * Describes one barcode record: its code text, an optional comment and the ID of the object it is
 * attached to. The constructor creates the three field properties against this object, and
 * attributes map each to its column, mark which are required or key, and bind ObjectID to the
 * @ObjectID parameter.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data;

[Caption("Fenvolin_BarCodes_BarCode")]
[ComVisible(false)]
public sealed class BarCode : BaseObject, IBarCode
{
	private readonly StringFieldProperty _code;

	private readonly IdFieldProperty _objectID;

	private readonly StringFieldProperty _comment;

	[IsRequired]
	[IsKeyProperty]
	[Caption("Fenvolin_BarCodes_BarCode")]
	[Description("Fenvolin_BarCodes_BarCodeDescription")]
	[FieldName("Code")]
	[PropertyAccess(PropertyAccess.InsertEdit)]
	public StringFieldProperty Code => _code;

	[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
	[Caption("Fenvolin_IDSTRING")]
	[FieldName("ID")]
	[IsRequired]
	[ObjectType(SystemObjectTypes.BarCodes)]
	[PropertyRole(PropertyRole.ID)]
	[IsKeyProperty]
	public override IdFieldProperty ID => base.ID;

	/// <summary>
	/// ObjectID has the OwnerID role, so it is the link from a barcode to the object that owns it,
	/// and it can be changed only in edit access.
	/// </summary>
	[IsKeyProperty]
	[ObjectType(SystemObjectTypes.Objects)]
	[PropertyAccess(PropertyAccess.Edit)]
	[BindParam("@ObjectID")]
	[PropertyRole(PropertyRole.OwnerID)]
	[IsRequired]
	[Description("Fenvolin_BarCodes_ObjectIdentifierDescription")]
	[Caption("Fenvolin_ObjectID")]
	[FieldName("ObjectID")]
	public IdFieldProperty ObjectID => _objectID;

	[Caption("Fenvolin_Comment")]
	[Description("Fenvolin_BarCodes_BarCodeCommentDescription")]
	[FieldName("Comment")]
	public StringFieldProperty Comment => _comment;

	public BarCode()
	{
		_code = new StringFieldProperty(this);
		_objectID = new IdFieldProperty(this);
		_comment = new StringFieldProperty(this);
	}
}
