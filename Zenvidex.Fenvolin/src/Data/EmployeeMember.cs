/*
 * Member row for lists opened from an employee. It keeps Member's storage and restates only
 * EmployeeID, so that the property is bound to the list's @EmployeeID parameter.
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
	/// Sealed; EmployeeMembership uses it as its row type T.
	/// </summary>
	[ComVisible(false)]
	public sealed class EmployeeMember : Member
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of type EmployeeMember.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmployeeMember()
		{
		}


		#endregion Constructors

		#region Properties
		/// <summary>
		/// Gets the EmployeeID property value.
		/// </summary>
		[BindParam("@EmployeeID")]
		[Caption("Fenvolin_Security_EmployeeID")]
		[Description("Fenvolin_Security_EmployeeID")]
		[IsRequired]
		[FieldName("EmployeeID")]
		[QuickMode(QuickModeType.Default)]
		public override Zenvidex.Fenvolin.Data.EmployeeLookupProperty EmployeeID
		{
			// Returns the base instance unchanged; only the attributes differ. Unlike
			// DivisionMember's override, it has no InsertEdit access mark.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.EmployeeID; }
		}

		#endregion Properties
	}
}
