/*
 * Generic base for member lists. It fixes the stored procedures that insert, update, delete and
 * refresh member rows, and it builds a select over all columns of the Membership view. T must be a
 * Member subclass with a parameterless constructor. EmployeeMembership and DivisionMembership
 * narrow the rows by adding a WHERE condition to the query that this BuildQuery leaves in
 * SelectSqlQuery, so they call it first. The PropertyDef accessors look definitions up by column
 * name. Creating a single object through ICreateSingleObject always throws.
 */
using System;
using System.Xml.Serialization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Represents the Membership business object collection from the server side.
	/// </summary>
	
	[Caption("Fenvolin_Security_Membership")]
	[ComVisible(false)]
	public abstract class Membership<T>: DataObjectList<T>, IMembership, ICreateSingleObject
        where T:Member, new()
	{

		#region Properties

		/// <summary>
		/// Gets the EmployeeID property.
		/// </summary>
		public PropertyDef EmployeeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["EmployeeID"]; }
		}

		/// <summary>
		/// Gets the ID property.
		/// </summary>
		public PropertyDef ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["ID"]; }
		}

		/// <summary>
		/// Gets the EmployeeRegCode property.
		/// </summary>
		public PropertyDef EmployeeRegCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["EmployeeRegCode"]; }
		}

		/// <summary>
		/// Gets the EmployeeName property.
		/// </summary>
		public PropertyDef EmployeeName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["EmployeeName"]; }
		}

		/// <summary>
		/// Gets the WorkerID property.
		/// </summary>
		public PropertyDef WorkerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["WorkerID"]; }
		}

		/// <summary>
		/// Gets the WorkerName property.
		/// </summary>
		public PropertyDef WorkerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["WorkerName"]; }
		}

		/// <summary>
		/// Gets the WorkerComment property.
		/// </summary>
		public PropertyDef WorkerComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["WorkerComment"]; }
		}

		/// <summary>
		/// Gets the RoleID property.
		/// </summary>
		public PropertyDef RoleID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["RoleID"]; }
		}

		/// <summary>
		/// Gets the RoleName property.
		/// </summary>
		public PropertyDef RoleName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["RoleName"]; }
		}

		/// <summary>
		/// Gets the RoleUID property.
		/// </summary>
		public PropertyDef RoleUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["RoleUID"]; }
		}

		/// <summary>
		/// Gets the DivisionID property.
		/// </summary>
		public PropertyDef DivisionID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["DivisionID"]; }
		}

		/// <summary>
		/// Gets the DivisionNotation property.
		/// </summary>
		public PropertyDef DivisionNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["DivisionNotation"]; }
		}

		/// <summary>
		/// Gets the DivisionName property.
		/// </summary>
		public PropertyDef DivisionName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["DivisionName"]; }
		}

		#endregion Properties
		#region Methods

		/// <summary>
		/// Sets the initial list properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			// Call parent's method
			base.Created();
			// ---
			base.InsertSQL = @"exec DIVISION_MEMBER_INSERT_SP
	@ID = @NEW_ID OUT,
	@EmployeeID = @EmployeeID,
	@DivisionID = @DivisionID";
			// Update sends the row's ID together with EmployeeID and DivisionID, so moving an
			// assignment to another employee or another division uses the same procedure. Insert
			// sends the same two values and takes the new key back through the @NEW_ID output.
			base.UpdateSQL = @"exec DIVISION_MEMBER_UPDATE_SP
	@ID = @ID,
	@EmployeeID = @EmployeeID,
	@DivisionID = @DivisionID";
			// Delete needs only the row's ID.
			base.DeleteSQL = @"exec DIVISION_MEMBER_DELETE_SP
	@ID = @ID";
			// Refresh runs the list procedure for the row's ID.
			base.RefreshSQL = @"EXEC DIVISION_MEMBERS_LIST_SP	@ID = @ID";
		}

		/// <summary>
		/// Sets the SqlQuery and SqlQuery properties to an object that represents the SQL query that selects data from a data source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			// Neither base.BuildQuery nor a WHERE clause is used here, so without a subclass
			// filter the query selects every row in the view.
			SelectQuery qr = Zenvidex.Fenvolin.QB.SqlQuery.CreateSelectQuery();
			// The view gets no alias; subclasses find its columns by name through qr.Columns.
			Zenvidex.Fenvolin.QB.Schema.Views.Membership views_Membership_0 = qr.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Membership>(null);			
			// Add columns
			qr.Columns.AddAllColumns(views_Membership_0);
			// ---
			base.SelectSqlQuery = (SqlQuery)qr;
		}

		/// <summary>
		/// Implemented explicitly, so this method can be reached only through an
		/// ICreateSingleObject reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		BizObject ICreateSingleObject.CreateNew()
		{
			// Every call throws NotSupportedException; no member is created through this
			// interface.
			throw new NotSupportedException();
		}

		#endregion Methods

	}
}
