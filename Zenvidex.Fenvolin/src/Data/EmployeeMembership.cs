/*
 * Lists the member rows of one employee, or a single row when the ID parameter is positive. Both
 * parameters default to -1. The value of ID decides which filter BuildQuery adds, which parameter
 * GetParam returns as owner, and whether inserts and deletes are allowed.
 */
using System.Xml.Serialization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.QB.Schema;


namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Represents the EmployeeMembership object collection from the server side.
	/// </summary>
	[ComVisible(false)]
	[Param("ID", ParamType.LongInt, -1)]
	[Param("EmployeeID",ParamType.LongInt, -1, PropertyRole.OwnerID)]
	public sealed class EmployeeMembership : Membership<EmployeeMember>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of type EmployeeMembership.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmployeeMembership()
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
			// Runs first, so SelectSqlQuery already holds the unfiltered select from the
			// Membership view.
			base.BuildQuery();
            var qr = SelectSqlQuery.FirstQuery;
            // An ID of 7 gives WHERE ID = @ID; an ID of 0 or the default -1 falls through to the
            // employee filter.
            if (Params["ID"].AsLongInt > 0)
            {
                qr.Where.And(qr.Columns["ID"].EqualTo(qr.Parameters.Add("ID", PropertyType.LongInt)));
                // Returning here keeps the EmployeeID condition out, so the single row is found by
                // its key alone.
                return;
            }
            qr.Where.And(qr.Columns["EmployeeID"].EqualTo(qr.Parameters.Add("EmployeeID", PropertyType.LongInt)));
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override BizObjectListParam GetParam(PropertyRole fieldType)
		{
			// Owner lookups return the ID parameter whenever ID is above 0. Any other role, or
			// an ID of 0 or -1, goes to the base lookup.
			if (fieldType == PropertyRole.OwnerID && Params["ID"].AsLongInt > 0L)
				return Params["ID"];
			else
				return base.GetParam(fieldType);
		}

        public override bool CanInsert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A list opened on a single ID refuses inserts.
                if (Params["ID"].AsLongInt > 0)
                { return false; }
                return base.CanInsert;
            }
        }

        public override bool CanDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The same rule applies to deletes: a list opened on a single ID cannot delete
                // rows.
                if (Params["ID"].AsLongInt > 0)
                {
                    return false;
                }
                return base.CanDelete;
            }
        }

        #endregion Methods
	}
}
