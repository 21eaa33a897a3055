/*
 * Lists the member rows of one division by adding a DivisionID filter to the Membership select.
 * The DivisionID parameter is the list's owner and defaults to -1.
 */
using System.Xml.Serialization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;


namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Represents the DivisionMembership object collection from the server side.
	/// </summary>
	[ComVisible(false)]
	[Param("DivisionID",ParamType.LongInt, -1, PropertyRole.OwnerID)]
	public sealed class DivisionMembership: Membership<DivisionMember>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of type DivisionMembership.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DivisionMembership()
		{
		}


		#endregion Constructors

		#region Methods


		/// <summary>
		/// Sets the SqlQuery and SqlQuery properties to an object that represents the SQL query that selects data from a data source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			// Must run first, because it sets SelectSqlQuery, and the filter is added to the first
			// query inside it.
			base.BuildQuery();
			var qr = SelectSqlQuery.FirstQuery;
            // For a DivisionID of 3, the query becomes the view select with WHERE DivisionID =
            // @DivisionID, where the parameter is 3. Unlike EmployeeMembership, this list has no
            // shortcut for a single row by ID.
            qr.Where.And(qr.Columns["DivisionID"].EqualTo(qr.Parameters.Add("DivisionID", PropertyType.LongInt)));
		}

		#endregion Methods
	}
}
