/*
 * Describes the TreeObjects table so the query builder can select tree rows. Each row carries its
 * own ID, the ObjectID and ObjectTypeID it places in the tree, a ParentID, a SortOrder, a
 * TreeLevel and a FullPath. The constructor registers these seven columns through AddColumn after
 * TableBase receives the owning query and alias, and the properties expose the stored handles.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
	using Zenvidex.Fenvolin;
	using Zenvidex.Fenvolin.Data;

	#pragma warning disable 1591

	/// <summary>
	/// Represents a TreeObjects table which can be put to SqlQuery in From expressions.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class TreeObjects : TableBase
	{
		#region Class Fields
		
		private readonly SourceColumn id;
		private readonly SourceColumn objectId;
		private readonly SourceColumn objectTypeId;
		/// <summary>
		/// ParentID has the same Identifier type as ID, so a parent link can be matched against
		/// another row's ID; each instance has its own alias and handles, so a query that relates
		/// parent and child rows needs two instances.
		/// </summary>
		private readonly SourceColumn parentId;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn treeLevel;
		private readonly SourceColumn fullPath;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initialize an instance of the <see cref="TreeObjects">TreeObjects</see> class.
		/// </summary>
		/// <param name="owner">There is an instance of the <see cref="SelectQueryBase">SelectQueryBase</see> class to which the <see cref="TableBase">TableBase</see> belong.</param>
		/// <param name="alias">The alias of the <see cref="TableBase">TableBase</see> instance.</param>
		public TreeObjects(SelectQueryBase owner, string alias)
			:base(owner, alias)
		{
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.objectId = AddColumn("ObjectID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.objectTypeId = AddColumn("ObjectTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.parentId = AddColumn("ParentID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// SortOrder and TreeLevel are Integer and FullPath is Text; this class only declares
			// their types and does not keep them consistent with ParentID.
			this.sortOrder = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			this.treeLevel = AddColumn("TreeLevel", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			this.fullPath = AddColumn("FullPath", Zenvidex.Fenvolin.Data.PropertyType.Text);
		}
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets the ID column of the <see cref="TreeObjects">TreeObjects</see> table.
		/// </summary>
		public SourceColumn ID
		{
			// Returns the handle registered in the constructor, and reading it has no side
			// effects.
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Gets the ObjectID column of the <see cref="TreeObjects">TreeObjects</see> table.
		/// </summary>
		public SourceColumn ObjectID
		{
			get
			{
				return this.objectId;
			}
		}

		/// <summary>
		/// Gets the ObjectTypeID column of the <see cref="TreeObjects">TreeObjects</see> table.
		/// </summary>
		public SourceColumn ObjectTypeID
		{
			get
			{
				return this.objectTypeId;
			}
		}

		/// <summary>
		/// Gets the ParentID column of the <see cref="TreeObjects">TreeObjects</see> table.
		/// </summary>
		public SourceColumn ParentID
		{
			get
			{
				return this.parentId;
			}
		}

		/// <summary>
		/// Gets the SortOrder column of the <see cref="TreeObjects">TreeObjects</see> table.
		/// </summary>
		public SourceColumn SortOrder
		{
			get
			{
				return this.sortOrder;
			}
		}

		/// <summary>
		/// Gets the TreeLevel column of the <see cref="TreeObjects">TreeObjects</see> table.
		/// </summary>
		public SourceColumn TreeLevel
		{
			get
			{
				return this.treeLevel;
			}
		}

		/// <summary>
		/// Gets the FullPath column of the <see cref="TreeObjects">TreeObjects</see> table.
		/// </summary>
		public SourceColumn FullPath
		{
			get
			{
				return this.fullPath;
			}
		}

		#endregion
	}
}
