/*
 * Describes seven report tables to the query builder, each a TableBase subclass built for one
 * owning query and alias. Every constructor registers its columns in sequence through AddColumn
 * and stores each returned SourceColumn in a field. A getter then hands back that same instance on
 * every read. Identifier columns such as TemplateID, BlankID, DocSetID and DocSetBlankID have the
 * same type as the ID columns of other tables here, so join conditions can compare them. Blanks,
 * DocumentSetBlanks, DocumentSets and TransitionBlanks are unsealed and have writable fields. The
 * other three tables are sealed and have readonly fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Report
{
	
	/// <summary>
	/// Blanks has eight columns. ID, TemplateID and FolderID are Identifier. Name, Comment, UID and
	/// ParameterFormType are Text, and Data is Binary.
	/// </summary>
	[ComVisible(false)]
	public class Blanks : TableBase
    {
		private SourceColumn _ID;
		private SourceColumn _TemplateID;
		private SourceColumn _Name;
		private SourceColumn _Comment;
		private SourceColumn _UID;
		private SourceColumn _Data;
		private SourceColumn _FolderID;
		private SourceColumn _ParameterFormType;

		/// <summary>
		/// The class is not sealed and its fields are not readonly. Even so, in the code shown only
		/// this constructor assigns them, once each.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Blanks(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._TemplateID = base.AddColumn("TemplateID", PropertyType.Identifier);
            this._Name = base.AddColumn("Name", PropertyType.Text);
            this._Comment = base.AddColumn("Comment", PropertyType.Text);
            this._UID = base.AddColumn("UID", PropertyType.Text);
            // Data is registered as Binary, the same type as Templates.Data, while UID just before
            // it is Text in both tables.
            this._Data = base.AddColumn("Data", PropertyType.Binary);
            this._FolderID = base.AddColumn("FolderID", PropertyType.Identifier);
            this._ParameterFormType = base.AddColumn("ParameterFormType", PropertyType.Text);
		}

		/// <summary>
		/// Each getter returns the field set by the constructor, so two reads of ID give the same
		/// SourceColumn instance.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		/// <summary>
		/// TemplateID is Identifier, the same type as Templates.ID below, so the two can be
		/// compared in a join condition.
		/// </summary>
		public SourceColumn TemplateID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._TemplateID; }
		}

		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Name; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Comment; }
		}

		public SourceColumn UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._UID; }
		}

		public SourceColumn Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Data; }
		}

		public SourceColumn FolderID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._FolderID; }
		}

		public SourceColumn ParameterFormType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ParameterFormType; }
		}
	}

	
	/// <summary>
	/// Holds two Identifier columns, DocSetID and BlankID, which are typed like the ID columns of
	/// DocumentSets and Blanks, plus an Integer SortOrder.
	/// </summary>
	[ComVisible(false)]
	public class DocumentSetBlanks : TableBase
    {
		private SourceColumn _ID;
		private SourceColumn _DocSetID;
		private SourceColumn _BlankID;
		private SourceColumn _SortOrder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentSetBlanks(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._DocSetID = base.AddColumn("DocSetID", PropertyType.Identifier);
            this._BlankID = base.AddColumn("BlankID", PropertyType.Identifier);
            // SortOrder is the only column here typed Integer, and the other three are Identifier.
            this._SortOrder = base.AddColumn("SortOrder", PropertyType.Integer);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		public SourceColumn DocSetID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._DocSetID; }
		}

		public SourceColumn BlankID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._BlankID; }
		}

		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._SortOrder; }
		}
	}

	
	/// <summary>
	/// DocumentSets has seven columns, which are the Blanks columns without Data. The order
	/// differs: Name and Comment come before TemplateID and FolderID instead of after them.
	/// </summary>
	[ComVisible(false)]
	public class DocumentSets : TableBase
    {
		private SourceColumn _ID;
		private SourceColumn _Name;
		private SourceColumn _Comment;
		private SourceColumn _TemplateID;
		private SourceColumn _FolderID;
		private SourceColumn _UID;
		private SourceColumn _ParameterFormType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentSets(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._Name = base.AddColumn("Name", PropertyType.Text);
            this._Comment = base.AddColumn("Comment", PropertyType.Text);
            this._TemplateID = base.AddColumn("TemplateID", PropertyType.Identifier);
            this._FolderID = base.AddColumn("FolderID", PropertyType.Identifier);
            this._UID = base.AddColumn("UID", PropertyType.Text);
            this._ParameterFormType = base.AddColumn("ParameterFormType", PropertyType.Text);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Name; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Comment; }
		}

		public SourceColumn TemplateID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._TemplateID; }
		}

		public SourceColumn FolderID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._FolderID; }
		}

		public SourceColumn UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._UID; }
		}

		public SourceColumn ParameterFormType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ParameterFormType; }
		}
	}

	
	/// <summary>
	/// EmployeeReports holds four Identifier columns (ID, EmployeeID, ReportID and FormID) and an
	/// Integer SortOrder. The class is sealed and its fields are readonly, so nothing can reassign
	/// them after the constructor runs.
	/// </summary>
	[ComVisible(false)]
	public sealed class EmployeeReports : TableBase
    {
		private readonly SourceColumn _ID;
		private readonly SourceColumn _EmployeeID;
		private readonly SourceColumn _ReportID;
		private readonly SourceColumn _FormID;
		private readonly SourceColumn _SortOrder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmployeeReports(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._EmployeeID = base.AddColumn("EmployeeID", PropertyType.Identifier);
            this._ReportID = base.AddColumn("ReportID", PropertyType.Identifier);
            this._FormID = base.AddColumn("FormID", PropertyType.Identifier);
            this._SortOrder = base.AddColumn("SortOrder", PropertyType.Integer);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		public SourceColumn EmployeeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._EmployeeID; }
		}

		public SourceColumn ReportID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ReportID; }
		}

		public SourceColumn FormID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._FormID; }
		}

		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._SortOrder; }
		}
	}

	
	/// <summary>
	/// TemplateQueries pairs TemplateID with QueryID, both Identifier. It adds UseParams, the only
	/// Boolean column among these report tables.
	/// </summary>
	[ComVisible(false)]
	public sealed class TemplateQueries : TableBase
    {
		private readonly SourceColumn _ID;
		private readonly SourceColumn _TemplateID;
		private readonly SourceColumn _QueryID;
		private readonly SourceColumn _UseParams;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TemplateQueries(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._TemplateID = base.AddColumn("TemplateID", PropertyType.Identifier);
            this._QueryID = base.AddColumn("QueryID", PropertyType.Identifier);
            this._UseParams = base.AddColumn("UseParams", PropertyType.Boolean);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		public SourceColumn TemplateID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._TemplateID; }
		}

		public SourceColumn QueryID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._QueryID; }
		}

		public SourceColumn UseParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._UseParams; }
		}
	}

	
	/// <summary>
	/// Templates has the same seven column names as DocumentSets, except that Data (Binary) and
	/// FormID (Identifier) take the places of TemplateID and FolderID.
	/// </summary>
	[ComVisible(false)]
	public sealed class Templates : TableBase
    {
		private readonly SourceColumn _ID;
		private readonly SourceColumn _Name;
		private readonly SourceColumn _Comment;
		private readonly SourceColumn _UID;
		private readonly SourceColumn _Data;
		private readonly SourceColumn _FormID;
		private readonly SourceColumn _ParameterFormType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Templates(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._Name = base.AddColumn("Name", PropertyType.Text);
            this._Comment = base.AddColumn("Comment", PropertyType.Text);
            this._UID = base.AddColumn("UID", PropertyType.Text);
            // Data is Binary here as in Blanks, and the Text column UID is registered just before
            // it in both tables.
            this._Data = base.AddColumn("Data", PropertyType.Binary);
            this._FormID = base.AddColumn("FormID", PropertyType.Identifier);
            this._ParameterFormType = base.AddColumn("ParameterFormType", PropertyType.Text);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Name; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Comment; }
		}

		public SourceColumn UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._UID; }
		}

		public SourceColumn Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Data; }
		}

		public SourceColumn FormID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._FormID; }
		}

		public SourceColumn ParameterFormType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ParameterFormType; }
		}
	}

	/// <summary>
	/// TransitionBlanks has the same layout as DocumentSetBlanks, except that DocSetBlankID takes
	/// the place of DocSetID. Because DocSetBlankID is Identifier, it has the same type as
	/// DocumentSetBlanks.ID.
	/// </summary>
	[ComVisible(false)]
	public class TransitionBlanks : TableBase
    {
		private SourceColumn _ID;
		private SourceColumn _DocSetBlankID;
		private SourceColumn _BlankID;
		private SourceColumn _SortOrder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TransitionBlanks(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._DocSetBlankID = base.AddColumn("DocSetBlankID", PropertyType.Identifier);
            this._BlankID = base.AddColumn("BlankID", PropertyType.Identifier);
            this._SortOrder = base.AddColumn("SortOrder", PropertyType.Integer);
		}

		/// <summary>
		/// As in every table here, the getter only returns a field the constructor set. NoInlining
		/// keeps the JIT from inlining it.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		public SourceColumn DocSetBlankID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._DocSetBlankID; }
		}

		public SourceColumn BlankID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._BlankID; }
		}

		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._SortOrder; }
		}
	}
}
