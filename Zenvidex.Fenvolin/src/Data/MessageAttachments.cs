/*
 * Loads and saves the attachments of a message in one of two modes, chosen by the ID parameter.
 * With an ID above zero the list shows a single attachment and refuses inserts and deletes.
 * Otherwise it lists every attachment of the MessageID parameter, ordered by notation and then
 * name. Created sets the insert and delete statements and BuildQuery builds the select and refresh
 * queries for the chosen mode. GetParam tells the framework which parameter supplies the owner.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	using Zenvidex.Fenvolin;
	
	
	[ComVisible(false)]
	[Caption("Fenvolin_Messages_Attachments")]
	[Param("MessageID", ParamType.LongInt, -1)]
	[Param("ID", ParamType.LongInt, -1)]
	public sealed partial class MessageAttachments : DataObjectList<MessageAttachment>, IMessageAttachments, 
			global::Zenvidex.Fenvolin.Data.ICreateSingleObject
	{
		#region Properties
		
		/// <summary>
		/// Each getter returns the list's definition for the column of the same name.
		/// </summary>
		public PropertyDef ID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ID"];
			}
		}
		
		public PropertyDef MessageID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["MessageID"];
			}
		}
		
		public PropertyDef ObjectID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ObjectID"];
			}
		}
		
		public PropertyDef ObjectNotation
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ObjectNotation"];
			}
		}
		
		public PropertyDef ObjectName
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ObjectName"];
			}
		}
		
		public PropertyDef ObjectTypeID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ObjectTypeID"];
			}
		}
		
		public PropertyDef ObjectTypeName
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ObjectTypeName"];
			}
		}
		
		public PropertyDef ImageIndex
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PropertyDefs["ImageIndex"];
			}
		}
		
		/// <summary>
		/// An ID above zero means the list is showing one attachment, so nothing may be added; with
		/// the default of -1 the base rule decides.
		/// </summary>
		public override bool CanInsert
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if ((this.Params["ID"].AsLongInt > 0))
				{
					return false;
				}
				return base.CanInsert;
			}
		}
		
		public override bool CanDelete
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if ((this.Params["ID"].AsLongInt > 0))
				{
					return false;
				}
				return base.CanDelete;
			}
		}
		
		#endregion
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			// Before the stored procedure adds the attachment, any attachment on the same message
			// whose base object has the same type and object ID is deleted. Attaching an object
			// twice therefore leaves one row rather than two.
			this.InsertSQL = @"declare @result int
delete from Messages.MessageAttachments where MessageID=@OwnerID and BaseObjectID in
(SELECT ma.BaseObjectID
 FROM messages.MessageAttachments ma
	inner join objects.BaseObjects bo on ma.BaseObjectID = bo.BaseObjectID
	where bo.TypeID=@ObjectTypeID and bo.ObjectID=@ObjectID and ma.MessageID=@OwnerID)

exec Messages.spMessageAttachment_p @ID, @ObjectTypeID, @MessageID, @ObjectID, @OtherObjectsIDs, @OtherObjectTypesIDs";
			this.DeleteSQL = "exec Messages.spMessageAttachment_q @ID";
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			// Starts a fresh query instead of extending one from the base class; it replaces
			// SelectSqlQuery at the end.
			Zenvidex.Fenvolin.QB.SelectQuery query = Zenvidex.Fenvolin.QB.SqlQuery.CreateSelectQuery();
			Zenvidex.Fenvolin.QB.Schema.Views.MessageAttachments attachments = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.MessageAttachments>("attachments");
			query.Columns.AddAllColumns(attachments);
			// The MessageID parameter is added in both modes, although only the list mode filters
			// on it.
			Zenvidex.Fenvolin.QB.QueryParameter messageParam = query.Parameters.Add("MessageID", PropertyType.LongInt);
			if ((this.Params["ID"].AsLongInt > 0))
			{
				// In single mode the refresh query is an exact copy of the select, already
				// filtered by ID.
				query.Where.EqualTo(attachments.ID, query.Parameters.Add("ID", PropertyType.LongInt));
				this.RefreshSqlQuery = ((Zenvidex.Fenvolin.QB.SqlQuery)query).Clone();
			}
			else
			{
				query.Where.EqualTo(attachments.MessageID, messageParam);
				query.OrderBy.Add(attachments.ObjectNotation);
				query.OrderBy.Add(attachments.ObjectName);
				this.RefreshSqlQuery = ((Zenvidex.Fenvolin.QB.SqlQuery)query).Clone();
				// The refresh copy keeps the MessageID filter and adds an ID filter, so one row
				// can be reloaded without rereading the whole list.
				this.RefreshSqlQuery.FirstQuery.Where.EqualTo(this.RefreshSqlQuery.FirstQuery.From["attachments"].Columns["ID"], this.RefreshSqlQuery.FirstQuery.Parameters.Add("ID", PropertyType.Identifier));
			}
			this.SelectSqlQuery = (Zenvidex.Fenvolin.QB.SqlQuery)query;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override BizObjectListParam GetParam(PropertyRole fieldType)
		{
			// The ID parameter serves as the owner only when it is above 0, as in single mode.
			// With ID 0 or the default of -1 the base class picks the owner.
			if (((fieldType == PropertyRole.OwnerID) 
						&& (this.Params["ID"].AsLongInt > 0)))
			{
				return this.Params["ID"];
			}
			return base.GetParam(fieldType);
		}
		
		#region Методы generis
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MessageAttachments()
		{
		}
		
		#endregion
	}
}
