/*
 * Defines a user role record and the list that holds roles. Role adds Comment, IsSystem and UID to
 * what NamedMultiArrangedObject provides, and it redeclares ID and Name only to attach attributes
 * to them. Roles reads from the Roles data source and exposes the definitions for those three
 * added columns. Its Created step supplies the insert and update statements.
 */
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
    // *****************************************************
    // class Role
    // *****************************************************

    [Caption("Vogbit_Roles_Role")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Role : NamedMultiArrangedObject, IRole
    {

	#region Constructors and destructors


        /// <summary>
        /// Constructs a new instance of this object type
        /// </summary>
        /// <remarks>
        /// The method Create must be called before
        /// this object can be used.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Role()
            : base()
        {

            // Each backing property is created once here, with the role as its owner.
            _comment = new StringFieldProperty(this);
            _isSystem = new BoolFieldProperty(this);
            _uid = new StringFieldProperty(this);

        }

	#endregion

	#region Properties

		/// <summary>
		/// Being readonly, each field keeps the object made in the constructor for as long as the
		/// role exists.
		/// </summary>
		private readonly StringFieldProperty _comment;
		private readonly BoolFieldProperty _isSystem;
		private readonly StringFieldProperty _uid;

		/// <summary>
		/// These overrides exist only to carry attributes; the value still comes from the base
		/// property.
		/// </summary>
		[FieldName("ID")]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.Roles)]
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_BaseObjectList_IdentifierDescription")]
		[IsRequired]
		public override IdFieldProperty ID { get { return base.ID; } }

		[IsRequired]
		[Description("Vogbit_MultiClassifiedObjects_NameDescription")]
		[Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
		[Caption("Vogbit_Name")]
		[FieldName("Name")]
		[PropertyRole(PropertyRole.Caption)]
		public override StringFieldProperty Name { get { return base.Name; } }

		[Description("Vogbit_Roles_CommentDescription")]
		[Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
		[Caption("Vogbit_Comment")]
		[FieldName("Comment")]
		public StringFieldProperty Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _comment;
			}
		}

		[Description("Vogbit_Roles_SystemRoleDescription")]
		[DefaultValue(false)]
		[FieldName("IsSystem")]
		[Caption("Vogbit_Roles_System")]
		public BoolFieldProperty IsSystem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isSystem;
			}
		}

		/// <summary>
		/// UID is required, can be set on insert and edit, and is stored as a string field.
		/// </summary>
		[Zenvidex.Fenvolin.Data.PropertyAccess(Data.PropertyAccess.InsertEdit)]
		[IsRequired]
		[Description("Vogbit_GUID")]
		[FieldName("UID")]
		[Caption("Vogbit_GUID")]
		public StringFieldProperty UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _uid;
			}
		}
	#endregion

    }

    // *****************************************************
    // class Roles
    // *****************************************************

    [ObjectType(SystemObjectTypes.Roles)]
    [System.Runtime.InteropServices.ComVisible(false)]
    [DataSource(Zenvidex.Fenvolin.QB.Views.Roles)]
    [Caption("Vogbit_Roles_Roles")]
    public sealed class Roles : NamedMultiArrangedObjects<Role>, IRoles
    {

	#region Properties

        /// <summary>
        /// The fetched keys for Comment and IsSystem are the same ones PermissionTypesBase uses, so
        /// both lists find these definitions under identical keys.
        /// </summary>
        public PropertyDef Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31842)];
            }
        }

        public PropertyDef IsSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36876)];
            }
        }

        public PropertyDef UID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34800)];
            }
        }
	#endregion

	#region Queries


        /// <summary>
        /// Base setup runs first, and then the insert and update statements are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();

            InsertSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(107664);
            UpdateSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(107818);
        }

	#endregion

        /// <summary>
        /// Unlike PermissionTypes, this constructor takes no arguments, so no application or owner
        /// is passed in at construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Roles() : base() {}

    }

}
