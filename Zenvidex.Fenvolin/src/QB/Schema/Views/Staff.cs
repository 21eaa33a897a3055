/*
 * Exposes the staff view to the query builder with eight columns: the row's ID, Name and OwnerID,
 * four role columns and a Comment. The constructor registers each column on the base view under
 * its PropNames key and type and stores the result in a readonly field, which the matching
 * property returns unchanged. Each instance belongs to the query passed as owner and is named by
 * its alias.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	#region View Staff
	/// <summary>
	/// Вью подразделения отдела кадров и сотрудники.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.Staff)]
	[ComVisible(false)]
	public sealed class Staff : ViewBase
	{
		#region Constructor

		/// <summary>
		/// Construction is marked Obsolete, so direct calls warn at compile time. The owner query's
		/// From.AddView&lt;T&gt;(alias) is the intended way to create this view.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Staff(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			#region auto-generation
			id		= AddColumn(PropNames.ID, PropertyType.Identifier);
			name		= AddColumn(PropNames.Name, PropertyType.Text);
			// OwnerID and RoleID are Identifier columns, while RoleNotation, RoleName and RoleUID
			// are Text, so the four role columns combine one Identifier with three Text columns.
			ownerID		= AddColumn(PropNames.OwnerID, PropertyType.Identifier);
			roleID		= AddColumn(PropNames.RoleID, PropertyType.Identifier);
			roleNotation		= AddColumn(PropNames.RoleNotation, PropertyType.Text);
			roleName		= AddColumn(PropNames.RoleName, PropertyType.Text);
			roleUID		= AddColumn(PropNames.RoleUID, PropertyType.Text);
			comment		= AddColumn(PropNames.Comment, PropertyType.Text);
			#endregion

		}
		#endregion

		#region Columns

		/// <summary>
		/// Readonly fields are set once in the constructor, and each getter returns the same
		/// instance on every call.
		/// </summary>
		private readonly SourceColumn id;
		
		public SourceColumn ID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return id; }
		}
		private readonly SourceColumn name;
		
		public SourceColumn Name 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return name; }
		}
		private readonly SourceColumn ownerID;
		
		public SourceColumn OwnerID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ownerID; }
		}
		private readonly SourceColumn roleID;
		
		public SourceColumn RoleID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return roleID; }
		}
		private readonly SourceColumn roleNotation;
		
		public SourceColumn RoleNotation 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return roleNotation; }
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
		private readonly SourceColumn comment;
		
		public SourceColumn Comment 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return comment; }
		}
		#endregion
	}
	#endregion
}
