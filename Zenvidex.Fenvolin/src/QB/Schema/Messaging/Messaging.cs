/*
 * Describes two message tables to the query builder. Each constructor passes the owning query and
 * alias to TableBase, registers its columns through AddColumn and keeps the returned SourceColumn
 * objects in readonly fields. The getters return those fields unchanged. Both tables have a
 * MessageID column of type Identifier, which gives them a common key type for join conditions.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Messaging
{
	/// <summary>
	/// Attachments has three columns, ID, MessageID and ObjectID, and all of them are Identifier,
	/// so none holds Text or Binary values.
	/// </summary>
	[ComVisible(false)]
	public sealed class Attachments : TableBase
    {
		private readonly SourceColumn _ID;
		private readonly SourceColumn _MessageID;
		private readonly SourceColumn _ObjectID;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Attachments(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._MessageID = base.AddColumn("MessageID", PropertyType.Identifier);
            this._ObjectID = base.AddColumn("ObjectID", PropertyType.Identifier);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		public SourceColumn MessageID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._MessageID; }
		}

		public SourceColumn ObjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ObjectID; }
		}
	}

	
	/// <summary>
	/// EmployeeMessages adds a Boolean IsRead next to its Identifier columns ID, MessageID and
	/// FolderID. IsRead is the only column in this file that is not Identifier.
	/// </summary>
	[ComVisible(false)]
	public sealed class EmployeeMessages : TableBase
    {
		private readonly SourceColumn _ID;
		private readonly SourceColumn _MessageID;
		private readonly SourceColumn _FolderID;
		private readonly SourceColumn _IsRead;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmployeeMessages(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._MessageID = base.AddColumn("MessageID", PropertyType.Identifier);
            this._FolderID = base.AddColumn("FolderID", PropertyType.Identifier);
            this._IsRead = base.AddColumn("IsRead", PropertyType.Boolean);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		public SourceColumn MessageID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._MessageID; }
		}

		public SourceColumn FolderID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._FolderID; }
		}

		public SourceColumn IsRead
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._IsRead; }
		}
	}
}
