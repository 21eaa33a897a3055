/*
 * Describes the signature view to the query builder. The constructor registers fourteen typed
 * columns on the base view, one for each sign-off attribute, and keeps each returned column in a
 * readonly field. Queries then refer to those columns through read-only properties. The view
 * belongs to the query passed as owner and is known by its alias, and it is meant to be created
 * through the owner's From.AddView<T>(alias).
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	#region View Signatures
	/// <summary>
	/// Вью подписи.
	/// </summary>
	[ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.Signatures)]
	public sealed class Signatures : ViewBase
	{
		#region Constructor

		/// <summary>
		/// A direct call to this constructor produces an Obsolete warning at compile time that
		/// points to From.AddView&lt;T&gt;(alias). NoInlining keeps the JIT from inlining this
		/// constructor, and the same attribute does this for every getter below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Signatures(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			#region auto-generation
			// Each AddColumn call pairs a PropNames key with its PropertyType, here Identifier.
			// The result is stored, so every later read of ID returns this same column object. To
			// add a column, declare a field, add an AddColumn line here and write a getter for it.
			id		= AddColumn(PropNames.ID, PropertyType.Identifier);
			ownerID		= AddColumn(PropNames.OwnerID, PropertyType.Identifier);
			employeeID		= AddColumn(PropNames.EmployeeID, PropertyType.Identifier);
			employeeRegCode		= AddColumn(PropNames.EmployeeRegCode, PropertyType.Text);
			employeeName		= AddColumn(PropNames.EmployeeName, PropertyType.Text);
			divisionID		= AddColumn(PropNames.DivisionID, PropertyType.Identifier);
			divisionNotation		= AddColumn(PropNames.DivisionNotation, PropertyType.Text);
			divisionName		= AddColumn(PropNames.DivisionName, PropertyType.Text);
			roleID		= AddColumn(PropNames.RoleID, PropertyType.Identifier);
			roleName		= AddColumn(PropNames.RoleName, PropertyType.Text);
			roleUID		= AddColumn(PropNames.RoleUID, PropertyType.Text);
			// DateSigned is typed DateTime and Signed is typed Boolean; every other column in this
			// view is either Identifier or Text.
			dateSigned		= AddColumn(PropNames.DateSigned, PropertyType.DateTime);
			signed		= AddColumn(PropNames.Signed, PropertyType.Boolean);
			comment		= AddColumn(PropNames.Comment, PropertyType.Text);
			#endregion

		}
		#endregion

		#region Columns

		/// <summary>
		/// This field is assigned only in the constructor, so the set of columns is fixed once the
		/// view exists.
		/// </summary>
		private readonly SourceColumn id;
		
		public SourceColumn ID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return id; }
		}
		private readonly SourceColumn ownerID;
		
		public SourceColumn OwnerID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ownerID; }
		}
		private readonly SourceColumn employeeID;
		
		public SourceColumn EmployeeID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return employeeID; }
		}
		private readonly SourceColumn employeeRegCode;
		
		public SourceColumn EmployeeRegCode 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return employeeRegCode; }
		}
		private readonly SourceColumn employeeName;
		
		public SourceColumn EmployeeName 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return employeeName; }
		}
		private readonly SourceColumn divisionID;
		
		public SourceColumn DivisionID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return divisionID; }
		}
		private readonly SourceColumn divisionNotation;
		
		public SourceColumn DivisionNotation 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return divisionNotation; }
		}
		private readonly SourceColumn divisionName;
		
		public SourceColumn DivisionName 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return divisionName; }
		}
		private readonly SourceColumn roleID;
		
		public SourceColumn RoleID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return roleID; }
		}
		private readonly SourceColumn roleName;
		
		public SourceColumn RoleName 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return roleName; }
		}
		private readonly SourceColumn roleUID;
		
		public SourceColumn RoleUID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return roleUID; }
		}
		private readonly SourceColumn dateSigned;
		
		public SourceColumn DateSigned 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return dateSigned; }
		}
		private readonly SourceColumn signed;
		
		public SourceColumn Signed 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return signed; }
		}
		private readonly SourceColumn comment;
		
		public SourceColumn Comment 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return comment; }
		}
		#endregion
	}
	#endregion
}
