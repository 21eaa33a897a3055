/*
 * Member row for lists opened from a division. It restates EmployeeID with InsertEdit access and
 * binds DivisionID to the list's @DivisionID parameter, whereas EmployeeMember binds the employee
 * side instead.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;


namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Sealed; DivisionMembership uses it as its row type T.
	/// </summary>
	[ComVisible(false)]
	public sealed class DivisionMember : Member
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of type DivisionMember.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DivisionMember()
		{
		}


		#endregion Constructors

		#region Properties
		/// <summary>
		/// Gets the EmployeeID property value.
		/// </summary>
		[Caption("Fenvolin_Security_EmployeeID")]
		[Description("Fenvolin_Security_EmployeeID")]
		[IsRequired]
		[QuickMode(QuickModeType.Default)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("EmployeeID")]
		public override Zenvidex.Fenvolin.Data.EmployeeLookupProperty EmployeeID
		{
			// Returns the same stored instance as Member. This override adds the InsertEdit access
			// mark and no parameter binding.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.EmployeeID; }
		}
		/// <summary>
		/// Gets the DivisionID property value.
		/// </summary>
		[FieldName("DivisionID")]
		[BindParam("@DivisionID")]
		[Caption("Fenvolin_Security_DivisionID")]
		[Description("Fenvolin_Security_DivisionID")]
		[IsRequired]
		[QuickMode(QuickModeType.Always)]
		public override Zenvidex.Fenvolin.Data.DivisionLookupProperty DivisionID
		{
			// Bound to @DivisionID, the owner parameter of DivisionMembership, and returns the
			// base instance unchanged.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.DivisionID; }
		}
		#endregion Properties
	}
}
