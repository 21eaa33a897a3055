#pragma warning disable 1591, 1573, 0419, 0162, 168, 636, 108

using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	#region Views

	/// <summary>
	/// Provides access to view Membership
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.Membership)]
	public sealed class Membership : ViewBase
	{
		/// <summary>
		/// Column handles for the Membership view. Each is assigned once in the constructor and
		/// never reassigned, so every property read returns the object that AddColumn produced for
		/// that column.
		/// </summary>
		private readonly SourceColumn _ID;
		private readonly SourceColumn _EmployeeID;
		private readonly SourceColumn _EmployeeRegCode;
		private readonly SourceColumn _EmployeeName;
		
		/// <summary>
		/// The worker columns sit next to the employee columns. Both groups carry their own
		/// identifier and text columns, so a query can filter or display either side of a
		/// membership row.
		/// </summary>
		private readonly SourceColumn _WorkerID;
		private readonly SourceColumn _WorkerName;
		private readonly SourceColumn _WorkerComment;
		
		/// <summary>
		/// The role group pairs an Identifier column with two Text columns. RoleUID is among the
		/// Text ones, not the Identifier ones.
		/// </summary>
		private readonly SourceColumn _RoleID;
		private readonly SourceColumn _RoleName;
		private readonly SourceColumn _RoleUID;
		
		/// <summary>
		/// The division group holds the division's identifier, its notation and its name. It
		/// completes the employee–worker–role–division shape of a membership row.
		/// </summary>
		private readonly SourceColumn _DivisionID;
		private readonly SourceColumn _DivisionNotation;
		private readonly SourceColumn _DivisionName;
		


		
		#region Constructors
		
        /// <summary>
        /// Because of the Obsolete attribute, any direct new Membership(...) call compiles with a
        /// warning, which points callers to AddView&lt;T&gt;(alias) on the query's From. The owner
        /// and alias are passed straight to ViewBase before any column is added.
        /// </summary>
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Membership (SelectQueryBase owner, string alias) : base(owner, alias)
        {
            #region Init Column Fields
            // Each AddColumn call passes a verbatim column name and its PropertyType, then stores
            // the result. Any readonly field left out of this block would stay null, and its
            // property would return null.
            this._ID = this.AddColumn(@"ID", PropertyType.Identifier);
            this._EmployeeID = this.AddColumn(@"EmployeeID", PropertyType.Identifier);
            // EmployeeRegCode and EmployeeName are typed Text. Their values are handled as
            // strings, unlike the Identifier columns around them.
            this._EmployeeRegCode = this.AddColumn(@"EmployeeRegCode", PropertyType.Text);
            this._EmployeeName = this.AddColumn(@"EmployeeName", PropertyType.Text);
            this._WorkerID = this.AddColumn(@"WorkerID", PropertyType.Identifier);
            this._WorkerName = this.AddColumn(@"WorkerName", PropertyType.Text);
            this._WorkerComment = this.AddColumn(@"WorkerComment", PropertyType.Text);
            this._RoleID = this.AddColumn(@"RoleID", PropertyType.Identifier);
            this._RoleName = this.AddColumn(@"RoleName", PropertyType.Text);
            // RoleUID is registered as Text even though its name ends like the Identifier columns.
            // A query that compares it must use a text value, not an identifier.
            this._RoleUID = this.AddColumn(@"RoleUID", PropertyType.Text);
            this._DivisionID = this.AddColumn(@"DivisionID", PropertyType.Identifier);
            this._DivisionNotation = this.AddColumn(@"DivisionNotation", PropertyType.Text);
            this._DivisionName = this.AddColumn(@"DivisionName", PropertyType.Text);
            #endregion
        }
        #endregion

        #region Columns
        /// <summary>
        /// Each getter only returns the field set in the constructor, so repeated reads give the
        /// same column object. NoInlining keeps each getter a real method call that the JIT does
        /// not fold into its caller.
        /// </summary>
        public SourceColumn ID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ID; }
        }
        public SourceColumn EmployeeID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._EmployeeID; }
        }
        public SourceColumn EmployeeRegCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._EmployeeRegCode; }
        }
        public SourceColumn EmployeeName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._EmployeeName; }
        }		
        
        /// <summary>
        /// The worker properties expose the WorkerID, WorkerName and WorkerComment columns
        /// registered in the constructor, in the same grouping as the fields.
        /// </summary>
        public SourceColumn WorkerID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._WorkerID; }
        }
        public SourceColumn WorkerName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._WorkerName; }
        }
        public SourceColumn WorkerComment {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._WorkerComment; }
        }		
        
        public SourceColumn RoleID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._RoleID; }
        }
        public SourceColumn RoleName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._RoleName; }
        }
        public SourceColumn RoleUID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._RoleUID; }
        }		
        
        /// <summary>
        /// The division properties complete the Membership view, and this type adds no column
        /// beyond the thirteen registered above.
        /// </summary>
        public SourceColumn DivisionID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._DivisionID; }
        }
        public SourceColumn DivisionNotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._DivisionNotation; }
        }
        public SourceColumn DivisionName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._DivisionName; }
        }		
        
        #endregion

    }
	
	/// <summary>
	/// Provides access to view MessageAttachments
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.MessageAttachments)]
	public sealed class MessageAttachments : ViewBase
	{
		/// <summary>
		/// Column handles for the MessageAttachments view. Each row ties an attached object to a
		/// message through identifier columns and carries display data about the object and its
		/// type.
		/// </summary>
		private readonly SourceColumn _ID;
		private readonly SourceColumn _MessageID;
		private readonly SourceColumn _InternalMessageID;
		private readonly SourceColumn _ObjectID;
		
		/// <summary>
		/// The notation and name of the attached object, both typed Text. They are kept apart from
		/// ObjectID, which is the Identifier used for joins or filters.
		/// </summary>
		private readonly SourceColumn _ObjectNotation;
		private readonly SourceColumn _ObjectName;
		private readonly SourceColumn _ObjectTypeID;
		
		/// <summary>
		/// ObjectTypeName is the Text column for the object's type, and ImageIndex is the only
		/// Integer column in this view.
		/// </summary>
		private readonly SourceColumn _ObjectTypeName;
		private readonly SourceColumn _ImageIndex;
		


		
		#region Constructors
		
        /// <summary>
        /// Like the other views, this constructor carries the Obsolete warning that directs callers
        /// to AddView&lt;T&gt;(alias), and it hands owner and alias to ViewBase first.
        /// </summary>
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MessageAttachments (SelectQueryBase owner, string alias) : base(owner, alias)
        {
            #region Init Column Fields
            // Nine columns are registered, each stored in its matching readonly field. The names
            // must be spelled exactly as the view exposes them, since the strings are passed
            // unchanged.
            this._ID = this.AddColumn(@"ID", PropertyType.Identifier);
            this._MessageID = this.AddColumn(@"MessageID", PropertyType.Identifier);
            // MessageID and InternalMessageID are two separate Identifier columns. Choosing one
            // over the other in a query selects a different value.
            this._InternalMessageID = this.AddColumn(@"InternalMessageID", PropertyType.Identifier);
            this._ObjectID = this.AddColumn(@"ObjectID", PropertyType.Identifier);
            this._ObjectNotation = this.AddColumn(@"ObjectNotation", PropertyType.Text);
            this._ObjectName = this.AddColumn(@"ObjectName", PropertyType.Text);
            this._ObjectTypeID = this.AddColumn(@"ObjectTypeID", PropertyType.Identifier);
            this._ObjectTypeName = this.AddColumn(@"ObjectTypeName", PropertyType.Text);
            // ImageIndex is registered as Integer, so comparisons and sorting on it are numeric
            // rather than textual.
            this._ImageIndex = this.AddColumn(@"ImageIndex", PropertyType.Integer);
            #endregion
        }
        #endregion

        #region Columns
        /// <summary>
        /// The properties return the stored columns unchanged. The MessageID and InternalMessageID
        /// getters map to the two distinct fields registered above.
        /// </summary>
        public SourceColumn ID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ID; }
        }
        public SourceColumn MessageID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._MessageID; }
        }
        public SourceColumn InternalMessageID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._InternalMessageID; }
        }
        public SourceColumn ObjectID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ObjectID; }
        }		
        
        public SourceColumn ObjectNotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ObjectNotation; }
        }
        public SourceColumn ObjectName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ObjectName; }
        }
        public SourceColumn ObjectTypeID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ObjectTypeID; }
        }		
        
        /// <summary>
        /// ObjectTypeName and ImageIndex close the MessageAttachments column set. Both return
        /// fields assigned in the constructor.
        /// </summary>
        public SourceColumn ObjectTypeName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ObjectTypeName; }
        }
        public SourceColumn ImageIndex {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ImageIndex; }
        }		
        
        #endregion

    }
	
	/// <summary>
	/// Provides access to view MessageFolders
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.MessageFolders)]
	public sealed class MessageFolders : ViewBase
	{
		/// <summary>
		/// Column handles for the MessageFolders view. Besides its own ID, each row has owner and
		/// parent identifiers and carries ordering, depth and path data for placing the folder in a
		/// tree.
		/// </summary>
		private readonly SourceColumn _ID;
		private readonly SourceColumn _OwnerID;
		/// <summary>
		/// ParentID shares the Identifier type with ID, so it can be compared against the ID column
		/// of another alias of this view. SortOrder is the first Integer column here.
		/// </summary>
		private readonly SourceColumn _ParentID;
		private readonly SourceColumn _SortOrder;
		
		/// <summary>
		/// TreeLevel is an Integer, and FullPath and Name are Text. Name is the folder's own label,
		/// while FullPath is a separate column.
		/// </summary>
		private readonly SourceColumn _TreeLevel;
		private readonly SourceColumn _FullPath;
		private readonly SourceColumn _Name;
		
		/// <summary>
		/// IsSystem is the view's Boolean flag. FolderType is Text rather than an identifier, and
		/// EmployeeID is a third Identifier beside OwnerID and ParentID.
		/// </summary>
		private readonly SourceColumn _IsSystem;
		private readonly SourceColumn _FolderType;
		private readonly SourceColumn _EmployeeID;
		


		
		#region Constructors
		
        /// <summary>
        /// The Obsolete attribute again pushes callers to AddView&lt;T&gt;(alias). Owner and alias
        /// reach ViewBase before the ten columns below are added.
        /// </summary>
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MessageFolders (SelectQueryBase owner, string alias) : base(owner, alias)
        {
            #region Init Column Fields
            // Registration follows the field order. Every one of the ten readonly fields is
            // assigned here, which keeps every property from returning null.
            this._ID = this.AddColumn(@"ID", PropertyType.Identifier);
            this._OwnerID = this.AddColumn(@"OwnerID", PropertyType.Identifier);
            this._ParentID = this.AddColumn(@"ParentID", PropertyType.Identifier);
            // SortOrder and TreeLevel are both Integer, so ordering by them is numeric. A value of
            // 10 sorts after 9, not before it as a text comparison would place it.
            this._SortOrder = this.AddColumn(@"SortOrder", PropertyType.Integer);
            this._TreeLevel = this.AddColumn(@"TreeLevel", PropertyType.Integer);
            this._FullPath = this.AddColumn(@"FullPath", PropertyType.Text);
            this._Name = this.AddColumn(@"Name", PropertyType.Text);
            // IsSystem is Boolean, so a filter on it compares against true or false, not against a
            // text or number.
            this._IsSystem = this.AddColumn(@"IsSystem", PropertyType.Boolean);
            this._FolderType = this.AddColumn(@"FolderType", PropertyType.Text);
            this._EmployeeID = this.AddColumn(@"EmployeeID", PropertyType.Identifier);
            #endregion
        }
        #endregion

        #region Columns
        /// <summary>
        /// The folder properties each return their stored column. The Name property exposes the
        /// column literally named Name.
        /// </summary>
        public SourceColumn ID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ID; }
        }
        public SourceColumn OwnerID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._OwnerID; }
        }
        public SourceColumn ParentID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ParentID; }
        }
        public SourceColumn SortOrder {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._SortOrder; }
        }		
        
        public SourceColumn TreeLevel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._TreeLevel; }
        }
        public SourceColumn FullPath {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._FullPath; }
        }
        public SourceColumn Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._Name; }
        }		
        
        /// <summary>
        /// IsSystem, FolderType and EmployeeID end the MessageFolders column set with the types
        /// given in the constructor.
        /// </summary>
        public SourceColumn IsSystem {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._IsSystem; }
        }
        public SourceColumn FolderType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._FolderType; }
        }
        public SourceColumn EmployeeID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._EmployeeID; }
        }		
        
        #endregion

    }
	
	/// <summary>
	/// Provides access to view MessageRecipients
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.MessageRecipients)]
	public sealed class MessageRecipients : ViewBase
	{
		/// <summary>
		/// Column handles for the MessageRecipients view. As with attachments, a row links to a
		/// message through two message identifiers and adds recipient and type data.
		/// </summary>
		private readonly SourceColumn _ID;
		private readonly SourceColumn _MessageID;
		private readonly SourceColumn _InternalMessageID;
		private readonly SourceColumn _RecipientID;
		
		/// <summary>
		/// RecipientName and ObjectTypeName are Text, while ObjectTypeID is an Identifier. Display
		/// and join columns for the recipient's type are kept apart in the same way as in
		/// MessageAttachments.
		/// </summary>
		private readonly SourceColumn _RecipientName;
		private readonly SourceColumn _ObjectTypeID;
		private readonly SourceColumn _ObjectTypeName;
		
		/// <summary>
		/// ImageIndex is Integer, and BCC is the view's only Boolean column.
		/// </summary>
		private readonly SourceColumn _ImageIndex;
		private readonly SourceColumn _BCC;
		


		
		#region Constructors
		
        /// <summary>
        /// Direct construction triggers the Obsolete warning that points to
        /// AddView&lt;T&gt;(alias). The base constructor takes the owning query and alias first.
        /// </summary>
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MessageRecipients (SelectQueryBase owner, string alias) : base(owner, alias)
        {
            #region Init Column Fields
            // The nine columns are registered by exact name and type, each result kept in its
            // readonly field for the properties below.
            this._ID = this.AddColumn(@"ID", PropertyType.Identifier);
            this._MessageID = this.AddColumn(@"MessageID", PropertyType.Identifier);
            this._InternalMessageID = this.AddColumn(@"InternalMessageID", PropertyType.Identifier);
            this._RecipientID = this.AddColumn(@"RecipientID", PropertyType.Identifier);
            this._RecipientName = this.AddColumn(@"RecipientName", PropertyType.Text);
            this._ObjectTypeID = this.AddColumn(@"ObjectTypeID", PropertyType.Identifier);
            this._ObjectTypeName = this.AddColumn(@"ObjectTypeName", PropertyType.Text);
            this._ImageIndex = this.AddColumn(@"ImageIndex", PropertyType.Integer);
            // BCC is registered as Boolean, so a query separates blind-copy recipients from the
            // others with a true or false comparison.
            this._BCC = this.AddColumn(@"BCC", PropertyType.Boolean);
            #endregion
        }
        #endregion

        #region Columns
        /// <summary>
        /// The recipient properties return the stored columns unchanged. The MessageID and
        /// InternalMessageID getters map to two distinct Identifier columns.
        /// </summary>
        public SourceColumn ID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ID; }
        }
        public SourceColumn MessageID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._MessageID; }
        }
        public SourceColumn InternalMessageID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._InternalMessageID; }
        }
        public SourceColumn RecipientID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._RecipientID; }
        }		
        
        public SourceColumn RecipientName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._RecipientName; }
        }
        public SourceColumn ObjectTypeID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ObjectTypeID; }
        }
        public SourceColumn ObjectTypeName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ObjectTypeName; }
        }		
        
        /// <summary>
        /// ImageIndex and BCC close the MessageRecipients view with the Integer and Boolean columns
        /// registered in the constructor.
        /// </summary>
        public SourceColumn ImageIndex {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._ImageIndex; }
        }
        public SourceColumn BCC {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._BCC; }
        }		
        
        #endregion

    }
	#endregion
}
#pragma warning restore 1591
