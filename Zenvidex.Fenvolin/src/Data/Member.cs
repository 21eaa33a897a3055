/*
 * Holds one employee-to-division assignment as a set of typed property objects: the key ID; the
 * employee with registration code and name; the worker account with name and comment; the role
 * with name and UID; and the division with notation and name. The constructor creates each
 * property object once, passes it the owning instance and stores it in a readonly field, so every
 * getter returns the same instance for the object's whole life. The class is abstract.
 * EmployeeMember and DivisionMember derive from it and override the two virtual properties,
 * EmployeeID and DivisionID, to add parameter binding and access attributes for their own lists.
 * The attributes on each property give its field name and caption key and mark which values are
 * required.
 */
using System.Xml.Serialization;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Represents the Member business object from the server side.
	/// </summary>
	[Caption("Fenvolin_Security_Member")]
	[ComVisible(false)]
	public abstract class Member : DataObject
	{

		#region Protected Constructors

		/// <summary>
		/// Initializes a new instance of type Member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Member()
		{
			// Storage for the ID field
			this.idProperty = new Zenvidex.Fenvolin.Data.IdentityFieldProperty(this);
			// Storage for EmployeeID property
			this.employeeIDProperty = new Zenvidex.Fenvolin.Data.EmployeeLookupProperty(this);
			// Storage for EmployeeRegCode property
			this.employeeRegCodeProperty = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			// Storage for EmployeeName property
			this.employeeNameProperty = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			// Storage for WorkerID property
			this.workerIDProperty = new Zenvidex.Fenvolin.Data.WorkerLookupProperty(this);
			// Storage for WorkerName property
			this.workerNameProperty = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			// Storage for WorkerComment property
			this.workerCommentProperty = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			// Storage for RoleID property
			this.roleIDProperty = new Zenvidex.Fenvolin.Data.RoleLookupProperty(this);
			// Storage for RoleName property
			this.roleNameProperty = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			// Storage for RoleUID property
			this.roleUIDProperty = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			// Storage for DivisionID property
			this.divisionIDProperty = new Zenvidex.Fenvolin.Data.DivisionLookupProperty(this);
			// Storage for DivisionNotation property
			this.divisionNotationProperty = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			// Storage for DivisionName property
			this.divisionNameProperty = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
		}

		#endregion Protected Constructors

		#region Variables 

		// Member ID property Storage. See the ID property for details
		private readonly Zenvidex.Fenvolin.Data.IdentityFieldProperty idProperty;

		// Member EmployeeID property Storage. See the EmployeeID property for details
		private readonly Zenvidex.Fenvolin.Data.EmployeeLookupProperty employeeIDProperty;

		// Member EmployeeRegCode property Storage. See the EmployeeRegCode property for details
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty employeeRegCodeProperty;

		// Member EmployeeName property Storage. See the EmployeeName property for details
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty employeeNameProperty;

		// Member WorkerID property Storage. See the WorkerID property for details
		private readonly Zenvidex.Fenvolin.Data.WorkerLookupProperty workerIDProperty;

		// Member WorkerName property Storage. See the WorkerName property for details
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty workerNameProperty;

		// Member WorkerComment property Storage. See the WorkerComment property for details
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty workerCommentProperty;

		// Member RoleID property Storage. See the RoleID property for details
		private readonly Zenvidex.Fenvolin.Data.RoleLookupProperty roleIDProperty;

		// Member RoleName property Storage. See the RoleName property for details
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty roleNameProperty;

		// Member RoleUID property Storage. See the RoleUID property for details
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty roleUIDProperty;

		// Member DivisionID property Storage. See the DivisionID property for details
		private readonly Zenvidex.Fenvolin.Data.DivisionLookupProperty divisionIDProperty;

		// Member DivisionNotation property Storage. See the DivisionNotation property for details
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty divisionNotationProperty;

		// Member DivisionName property Storage. See the DivisionName property for details
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty divisionNameProperty;

		#endregion Variables

		#region Properties

		/// <summary>
		/// Gets the ID field property.
		/// </summary>
		[PropertyRole(PropertyRole.ID)]
		[FieldName("ID")]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_IDSTRING")]
		[IsRequired]
		[IsKeyProperty]
		[Generator("object_gen")]
		[ObjectType(SystemObjectTypes.Members)]		
		public Zenvidex.Fenvolin.Data.IdentityFieldProperty ID
		{
			// Key property. It is required, marked as the key, and tagged with the "object_gen"
			// generator and the Members object type. Membership's insert statement takes the
			// procedure's @ID output through @NEW_ID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.idProperty; }
		}

		/// <summary>
		/// Gets the EmployeeID property value.
		/// </summary>
		[FieldName("EmployeeID")]
		[Caption("Fenvolin_Security_EmployeeID")]
		[Description("Fenvolin_Security_EmployeeID")]
		[IsRequired]
		[QuickMode(QuickModeType.Default)]
		public virtual Zenvidex.Fenvolin.Data.EmployeeLookupProperty EmployeeID
		{
			// Virtual so that each subclass can restate it with its own attributes. Both overrides
			// return this same instance through base.EmployeeID, so the stored value is shared
			// whichever set of attributes applies.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.employeeIDProperty; }
		}

		/// <summary>
		/// Gets the EmployeeRegCode property value.
		/// </summary>
		[FieldName("EmployeeRegCode")]
		[Caption("Fenvolin_Security_EmployeeRegCode")]
		[Description("Fenvolin_Security_EmployeeRegCode")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty EmployeeRegCode
		{
			// Not marked required, unlike EmployeeName, so a member row may have no registration
			// code.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.employeeRegCodeProperty; }
		}

		/// <summary>
		/// Gets the EmployeeName property value.
		/// </summary>
		[FieldName("EmployeeName")]
		[Caption("Fenvolin_Security_EmployeeName")]
		[Description("Fenvolin_Security_EmployeeName")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.StringFieldProperty EmployeeName
		{
			// Required, but Membership's insert and update statements send only EmployeeID and
			// DivisionID. The name is read with the row from the query and is not passed back to
			// those procedures.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.employeeNameProperty; }
		}

		/// <summary>
		/// Gets the WorkerID property value.
		/// </summary>
		[FieldName("WorkerID")]
		[Caption("Fenvolin_Security_WorkerID")]
		[Description("Fenvolin_Security_WorkerID")]
		[IsRequired]
		[QuickMode(QuickModeType.Default)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public Zenvidex.Fenvolin.Data.WorkerLookupProperty WorkerID
		{
			// Required, with InsertEdit access and the default quick mode. Membership's insert and
			// update statements pass no worker value.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.workerIDProperty; }
		}

		/// <summary>
		/// Gets the WorkerName property value.
		/// </summary>
		[FieldName("WorkerName")]
		[Caption("Fenvolin_Security_WorkerName")]
		[Description("Fenvolin_Security_WorkerName")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.StringFieldProperty WorkerName
		{
			// Required display value for the worker account, kept as a plain string alongside the
			// WorkerID lookup.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.workerNameProperty; }
		}

		/// <summary>
		/// Gets the WorkerComment property value.
		/// </summary>
		[FieldName("WorkerComment")]
		[Caption("Fenvolin_Security_WorkerComment")]
		[Description("Fenvolin_Security_WorkerComment")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty WorkerComment
		{
			// Optional free text for the worker account; it carries no required flag.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.workerCommentProperty; }
		}

		/// <summary>
		/// Gets the RoleID property value.
		/// </summary>
		[FieldName("RoleID")]
		[Caption("Fenvolin_Security_RoleID")]
		[Description("Fenvolin_Security_RoleID")]
		[IsRequired]
		[QuickMode(QuickModeType.Always)]
		public Zenvidex.Fenvolin.Data.RoleLookupProperty RoleID
		{
			// Quick mode is Always here and on DivisionID, while EmployeeID and WorkerID use
			// Default.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.roleIDProperty; }
		}

		/// <summary>
		/// Gets the RoleName property value.
		/// </summary>
		[FieldName("RoleName")]
		[Caption("Fenvolin_Security_RoleName")]
		[Description("Fenvolin_Security_RoleName")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty RoleName
		{
			// Optional display name of the role.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.roleNameProperty; }
		}

		/// <summary>
		/// Gets the RoleUID property value.
		/// </summary>
		[FieldName("RoleUID")]
		[Caption("Fenvolin_Security_RoleUID")]
		[Description("Fenvolin_Security_RoleUID")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.StringFieldProperty RoleUID
		{
			// Required string, kept separately from the RoleID lookup and RoleName.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.roleUIDProperty; }
		}

		/// <summary>
		/// Gets the DivisionID property value.
		/// </summary>
		[FieldName("DivisionID")]
		[Caption("Fenvolin_Security_DivisionID")]
		[Description("Fenvolin_Security_DivisionID")]
		[IsRequired]
		[QuickMode(QuickModeType.Always)]
		public virtual Zenvidex.Fenvolin.Data.DivisionLookupProperty DivisionID
		{
			// Virtual like EmployeeID. DivisionMember overrides it to bind it to the @DivisionID
			// parameter, and that override returns this same stored instance.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.divisionIDProperty; }
		}

		/// <summary>
		/// Gets the DivisionNotation property value.
		/// </summary>
		[FieldName("DivisionNotation")]
		[Caption("Fenvolin_Security_DivisionNotation")]
		[Description("Fenvolin_Security_DivisionNotation")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.StringFieldProperty DivisionNotation
		{
			// Required short notation of the division; the full DivisionName beside it is
			// optional.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.divisionNotationProperty; }
		}

		/// <summary>
		/// Gets the DivisionName property value.
		/// </summary>
		[FieldName("DivisionName")]
		[Caption("Fenvolin_Security_DivisionName")]
		[Description("Fenvolin_Security_DivisionName")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty DivisionName
		{
			// Optional full division name, with no required flag.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.divisionNameProperty; }
		}

		#endregion Properties

	}
}
