/*
 * Describes the DetailForms table to the query builder with eleven columns covering form and query
 * links, display settings and a GUID. The constructor gives the owning query and alias to
 * TableBase, then registers every column through AddColumn and stores each handle in a readonly
 * field. The properties return those handles unchanged, and each instance belongs to one query
 * under one alias.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Config
{
	using Zenvidex.Fenvolin;
	using Zenvidex.Fenvolin.Data;

	#pragma warning disable 1591

	/// <summary>
	/// Represents a DetailForms table which can be put to SqlQuery in From expressions.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class DetailForms : TableBase
	{
		#region Class Fields
		
		/// <summary>
		/// There are eleven fields, one per column, each assigned once in the constructor in the
		/// same order as declared here.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn queryId;
		private readonly SourceColumn masterFormId;
		private readonly SourceColumn formId;
		private readonly SourceColumn caption;
		private readonly SourceColumn visible;
		private readonly SourceColumn docStyle;
		private readonly SourceColumn iconId;
		private readonly SourceColumn uid;
		private readonly SourceColumn masterQueryId;
		private readonly SourceColumn beginGroup;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initialize an instance of the <see cref="DetailForms">DetailForms</see> class.
		/// </summary>
		/// <param name="owner">There is an instance of the <see cref="SelectQueryBase">SelectQueryBase</see> class to which the <see cref="TableBase">TableBase</see> belong.</param>
		/// <param name="alias">The alias of the <see cref="TableBase">TableBase</see> instance.</param>
		public DetailForms(SelectQueryBase owner, string alias)
			:base(owner, alias)
		{
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// QueryID, MasterFormID, FormID, IconID and MasterQueryID are all Identifier columns,
			// so this table holds links of the same type as the ID columns of the other schema
			// classes.
			this.queryId = AddColumn("QueryID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.masterFormId = AddColumn("MasterFormID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.formId = AddColumn("FormID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.caption = AddColumn("Caption", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// Visible and BeginGroup are Boolean and DocStyle is Integer; the class declares only
			// their types, not which values are allowed.
			this.visible = AddColumn("Visible", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			this.docStyle = AddColumn("DocStyle", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			this.iconId = AddColumn("IconID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// UID is the only column declared with the GUID type, and it is separate from ID,
			// which stays an Identifier.
			this.uid = AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.GUID);
			// MasterQueryID is registered after UID, apart from the other Identifier links, and
			// BeginGroup comes last.
			this.masterQueryId = AddColumn("MasterQueryID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.beginGroup = AddColumn("BeginGroup", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets the ID column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn ID
		{
			// Returns the handle stored by the constructor; the getter adds no column and has no
			// side effects.
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Gets the QueryID column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn QueryID
		{
			get
			{
				return this.queryId;
			}
		}

		/// <summary>
		/// Gets the MasterFormID column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn MasterFormID
		{
			get
			{
				return this.masterFormId;
			}
		}

		/// <summary>
		/// Gets the FormID column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn FormID
		{
			get
			{
				return this.formId;
			}
		}

		/// <summary>
		/// Gets the Caption column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn Caption
		{
			get
			{
				return this.caption;
			}
		}

		/// <summary>
		/// Gets the Visible column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn Visible
		{
			get
			{
				return this.visible;
			}
		}

		/// <summary>
		/// Gets the DocStyle column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn DocStyle
		{
			get
			{
				return this.docStyle;
			}
		}

		/// <summary>
		/// Gets the IconID column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn IconID
		{
			get
			{
				return this.iconId;
			}
		}

		/// <summary>
		/// Gets the UID column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn UID
		{
			get
			{
				return this.uid;
			}
		}

		/// <summary>
		/// Gets the MasterQueryID column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn MasterQueryID
		{
			get
			{
				return this.masterQueryId;
			}
		}

		/// <summary>
		/// Gets the BeginGroup column of the <see cref="DetailForms">DetailForms</see> table.
		/// </summary>
		public SourceColumn BeginGroup
		{
			get
			{
				return this.beginGroup;
			}
		}

		#endregion
	}
}
