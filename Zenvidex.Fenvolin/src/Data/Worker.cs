/*
 * Describes one staff member as a data object with seven field properties: an identity key, a
 * name, the owning division, a role lookup, the role's name and UID, and a comment. Each field
 * property is created once in the constructor and bound to this object. The getters hand out those
 * same instances, so callers read and change values through them instead of replacing them. The
 * attributes on each getter give the stored field name, caption, access and role that the list
 * class Staff relies on when it loads and saves members.
 */
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;



namespace Zenvidex.Fenvolin.Data
{
	[Caption("Vogbit_Security_Worker")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Worker : DataObject, IWorker
	{
		/// <summary>
		/// The fields are readonly and have no setters, so each property instance belongs to this
		/// object for its whole life.
		/// </summary>
		private readonly IdentityFieldProperty id;
		private readonly StringFieldProperty name;
		private readonly IdFieldProperty ownerId;
		private readonly RoleLookupProperty roleId;
		private readonly StringFieldProperty roleName;
		private readonly StringFieldProperty roleUid;
		private readonly StringFieldProperty comment;

    		public Worker() {
    // Passing this binds every field property to the object that owns it.
    id = new IdentityFieldProperty(this);
    name = new StringFieldProperty(this);
    ownerId = new IdFieldProperty(this);
    roleId = new RoleLookupProperty(this);
    roleName = new StringFieldProperty(this);
    roleUid = new StringFieldProperty(this);
    comment = new StringFieldProperty(this);
}
		/// <summary>
		/// The key property; it is typed as the Staff object type, and its value comes from the
		/// object_gen generator.
		/// </summary>
		[FieldName("ID")]
		[IsRequired]
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_IDSTRING")]
		[Generator("object_gen")]
		[IsKeyProperty]
		[PropertyRoleAttribute(PropertyRole.ID)]
		[ObjectTypeAttribute(SystemObjectTypes.Staff)]
		public IdentityFieldProperty ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
		}
		[IsRequired]
		[Description("Vogbit_Name")]
		[Caption("Vogbit_Name")]
		[PropertyAccessAttribute(PropertyAccess.InsertEdit)]
		[FieldName("Name")]
		[PropertyRoleAttribute(PropertyRole.Caption)]
		public StringFieldProperty Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return name;
			}
		}
		/// <summary>
		/// Required link to the owning division; its bind parameter name and OwnerID role match the
		/// OwnerID parameter that Staff declares with the same role.
		/// </summary>
		[IsRequired]
		[Caption("Vogbit_OwnerID")]
		[ObjectTypeAttribute(SystemObjectTypes.Divisions)]
		[BindParam("@OwnerID")]
		[FieldName("OwnerID")]
		[PropertyRoleAttribute(PropertyRole.OwnerID)]
		public IdFieldProperty OwnerID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ownerId;
			}
		}
		/// <summary>
		/// The only role field open for insert and edit; RoleName and RoleUID below carry no such
		/// access attribute.
		/// </summary>
		[IsRequired]
		[Description("Vogbit_Security_RoleID")]
		[FieldName("RoleID")]
		[Caption("Vogbit_Security_RoleID")]
		[PropertyAccessAttribute(PropertyAccess.InsertEdit)]
		public RoleLookupProperty RoleID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return roleId;
			}
		}
		[Description("Vogbit_Security_RoleName")]
		[IsRequired]
		[FieldName("RoleName")]
		[Caption("Vogbit_Security_RoleName")]
		public StringFieldProperty RoleName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return roleName;
			}
		}
		/// <summary>
		/// Required like RoleName, even though neither can be edited directly through this class.
		/// </summary>
		[FieldName("RoleUID")]
		[Caption("Vogbit_Security_RoleUID")]
		[Description("Vogbit_Security_RoleUID")]
		[IsRequired]
		public StringFieldProperty RoleUID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return roleUid;
			}
		}
		/// <summary>
		/// The only field here that is not marked required.
		/// </summary>
		[Description("Vogbit_Comment")]
		[FieldName("Comment")]
		[Caption("Vogbit_Comment")]
		[PropertyAccessAttribute(PropertyAccess.InsertEdit)]
		public StringFieldProperty Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return comment;
			}
		}
	}
}
