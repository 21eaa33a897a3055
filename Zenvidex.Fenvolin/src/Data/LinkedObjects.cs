/*
 * Defines LinkedObjects, a tree list of LinkedObject records that loads one record by ID or all
 * records of one owner and saves them with fixed SQL statements. It also defines two generic list
 * bases, DataObjectList<T> and BizObjectList<T>, which create items of type T, add typed indexers
 * and AddNew, and route IList<T> and ICollection<T> members to the non-generic list
 * implementation. BizObjectListEventArgs carries an event type, an optional current item and a
 * list of name-value parameters that grows as names are read. The ID parameter, which defaults to
 * -1, switches LinkedObjects between single-record mode and owner mode in the query, the insert
 * and delete checks, and the owner parameter lookup.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// 关联对象。
	/// </summary>
	[Param("ID",ParamType.LongInt,-1)]
	[Param("OwnerID",ParamType.LongInt,-1,PropertyRole.OwnerID)]
	[Caption("Fenvolin_LinkedObjects_LinkedObjects")]
	[ComVisible(false)]
	public sealed class LinkedObjects:TreeObjectList<LinkedObject>,ICreateSingleObject
	{
		private const string Params_ID = "ID";
		private const string Params_OwnerID = "OwnerID";

		/// <summary>
		/// 主键。
		/// </summary>
		public PropertyDef ID{get{return PropertyDefs[Params_ID];}}
		/// <summary>
		/// 所有者内码。
		/// </summary>
		public PropertyDef OwnerID{get{return PropertyDefs[Params_OwnerID];}}
		/// <summary>
		/// These definitions are looked up by PropertyNames constants, while ID and OwnerID are
		/// looked up through their parameter names.
		/// </summary>
		public PropertyDef ObjectID{get{return PropertyDefs[PropertyNames.ObjectID];}}
		public PropertyDef Notation{get{return PropertyDefs[PropertyNames.Notation];}}
		public PropertyDef Name{get{return PropertyDefs[PropertyNames.Name];}}
		public PropertyDef ObjectTypeID{get{return PropertyDefs[PropertyNames.ObjectTypeID];}}
		public PropertyDef ObjectTypeName{get{return PropertyDefs[PropertyNames.ObjectTypeName];}}
		public PropertyDef ImageIndex{get{return PropertyDefs[PropertyNames.ImageIndex];}}
		public PropertyDef LinkTypeID{get{return PropertyDefs[PropertyNames.LinkTypeID];}}
		public PropertyDef LinkTypeNotation{get{return PropertyDefs[PropertyNames.LinkTypeNotation];}}
		public PropertyDef LinkTypeUID{get{return PropertyDefs[PropertyNames.LinkTypeUID];}}
		public PropertyDef ParentID{get{return PropertyDefs[PropertyNames.ParentID];}}
		public PropertyDef TreeLevel{get{return PropertyDefs[PropertyNames.TreeLevel];}}
		public PropertyDef SortOrder{get{return PropertyDefs[PropertyNames.SortOrder];}}
		public PropertyDef FullPath{get{return PropertyDefs[PropertyNames.FullPath];}}
		/// <summary>
		/// 备注。
		/// </summary>
		public PropertyDef Comment{get{return PropertyDefs[PropertyNames.Comment];}}
		/// <summary>
		/// Builds the select on the V_LinkedObjects view with all of its columns, after the base
		/// class has built its own query.
		/// </summary>
		protected override void BuildQuery()
		{
			base.BuildQuery ();

			SelectQuery q=SqlQuery.CreateSelectQuery();
			Zenvidex.Fenvolin.QB.Schema.Views.LinkedObjects V_LinkedObjects=q.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.LinkedObjects>("V_LinkedObjects");
			q.Columns.AddAllColumns(V_LinkedObjects);

			// Any positive ID selects that single row and ignores OwnerID. The default of -1, or
			// 0, falls through to the owner filter.
			if(Params[Params_ID].AsLongInt>0)
				q.Where.EqualTo(V_LinkedObjects.ID,q.Parameters.Add(Params_ID,PropertyType.LongInt));
			else
			{
				q.Where.EqualTo(V_LinkedObjects.OwnerID,q.Parameters.Add(Params_OwnerID,PropertyType.LongInt));
				// The rows are sorted by TreeLevel, then ParentID, then SortOrder, so every row of
				// a lower level comes before any row of a higher level, and siblings stay together
				// in their sort order.
				q.OrderBy.Add(V_LinkedObjects.TreeLevel);
				q.OrderBy.Add(V_LinkedObjects.ParentID);
				q.OrderBy.Add(V_LinkedObjects.SortOrder);
			}

			// The statement kept is the main query of q's owner, not q itself.
			SelectSqlQuery=q.Owner.MainQuery;
		}
		protected override void Created()
		{
			base.Created ();

			// Insert and update each end with a SELECT from V_LinkedObjects by @ID. This returns
			// the saved row with view columns such as Name and ObjectTypeName, which are not
			// written to T_LinkedObjects.
			InsertSQL="INSERT INTO T_LinkedObjects([ID], [LinkTypeID], [OwnerID], [ObjectID], [ParentID], [TreeLevel], [SortOrder], [FullPath], [Comment], [Timestamp], [Status], [State], [Creator_ID], [Creator], [Create_Time], [Modifier_ID], [Modifier], [Modified_Time]) VALUES(@ID, @LinkTypeID, @OwnerID, @ObjectID, @ParentID, @TreeLevel, @SortOrder, @FullPath, @Comment, @Timestamp, @Status, @State, @Creator_ID, @Creator, @Create_Time, @Modifier_ID, @Modifier, @Modified_Time);SELECT * FROM V_LinkedObjects WHERE [ID]=@ID";
			// Update and delete match on @OldID and @OldTimestamp, so a row whose Timestamp
			// changed after loading matches nothing. The update may also change ID, which is why
			// the trailing SELECT reads by the new @ID.
			UpdateSQL="UPDATE T_LinkedObjects SET [ID]=@ID, [LinkTypeID]=@LinkTypeID, [OwnerID]=@OwnerID, [ObjectID]=@ObjectID, [ParentID]=@ParentID, [TreeLevel]=@TreeLevel, [SortOrder]=@SortOrder, [FullPath]=@FullPath, [Comment]=@Comment, [Timestamp]=@Timestamp, [Status]=@Status, [State]=@State, [Creator_ID]=@Creator_ID, [Creator]=@Creator, [Create_Time]=@Create_Time, [Modifier_ID]=@Modifier_ID, [Modifier]=@Modifier, [Modified_Time]=@Modified_Time WHERE [ID]=@OldID AND [Timestamp]=@OldTimestamp;SELECT * FROM V_LinkedObjects WHERE [ID]=@ID";
			DeleteSQL="DELETE FROM T_LinkedObjects WHERE [ID]=@OldID AND [Timestamp]=@OldTimestamp";
			RefreshSQL="SELECT * FROM V_LinkedObjects WHERE [ID]=@OldID";
		}
		/// <summary>
		/// In single-record mode (ID greater than 0) no rows may be inserted. Otherwise the base
		/// class decides.
		/// </summary>
		public override bool CanInsert
		{
			get
			{
				if(Params[Params_ID].AsLongInt>0)
					return false;
				return base.CanInsert;
			}
		}
		/// <summary>
		/// Deletion is blocked in single-record mode by the same ID test as CanInsert.
		/// </summary>
		public override bool CanDelete
		{
			get
			{
				if(Params[Params_ID].AsLongInt>0)
					return false;
				return base.CanDelete;
			}
		}
		/// <summary>
		/// When asked for the OwnerID role, this returns the ID parameter whenever ID is above 0,
		/// as BuildQuery does for single-record mode. ID 0 or -1 goes to the base class.
		/// </summary>
		protected internal override BizObjectListParam GetParam(PropertyRole fieldType)
		{
			if(fieldType==PropertyRole.OwnerID && Params[Params_ID].AsLongInt>0)
				return Params[Params_ID];
			return base.GetParam (fieldType);
		}
		/// <summary>
		/// Creating a single object through this interface is always refused with
		/// NotSupportedException.
		/// </summary>
		BizObject ICreateSingleObject.CreateNew()
		{
			throw new NotSupportedException ();
		}
	}
	
	/// <summary>
	/// 通用的BizObject列表。
	/// </summary>
	[ComVisible(false)]
	public class DataObjectList<T>:DataObjectList,IBizObjectList<T>,IList<T> where T:DataObject,new()
	{
		/// <summary>
		/// Created once in the constructor and returned by the Enumerator property on every call.
		/// </summary>
		IBizObjectListEnumerator _enumerator;
		protected internal DataObjectList()
		{
			ItemType=typeof(T);
			_enumerator=new BizObjectListEnumerator<T>(this);
		}
		/// <summary>
		/// A T is built here only while ItemType is still T. If ItemType has been set to another
		/// type, the base class creates the item. The new item is owned by this list and attached
		/// to DataTable.Rows[index], or to no row when index is negative.
		/// </summary>
		protected override BizObject CreateBizObject(int index)
		{
			if(typeof(T)==ItemType)
			{
				BizObject item=new T();
				item.SetOwner(this);
				((DataObject)item).AttachToDataRow(this,index>=0?DataTable.Rows[index]:null);
				return item;
			}
			return base.CreateBizObject (index);
		}
		/// <summary>
		/// 取得或设置批处理保存数据时每批记录数。如果小于等于零，则不分批。
		/// </summary>
		public int UpdateBatchSize
		{
			// Reads and writes the DataAdapter's batch size directly, so the setting lasts only as
			// long as that adapter.
			get{return DataAdapter.UpdateBatchSize;}
			set{DataAdapter.UpdateBatchSize=value;}
		}
		/// <summary>
		/// 带下标的属性，取得指定下标处的记录。
		/// </summary>
		public new T this[int index]
		{
			// Casts the base item to T. An item of another type makes the cast throw
			// InvalidCastException.
			get{return (T)base[index];}
		}
		/// <summary>
		/// 添加新记录。
		/// </summary>
		/// <returns>添加的记录对象。</returns>
		public new virtual T AddNew()
		{
			return (T)base.AddNew ();
		}
		protected override IBizObjectListEnumerator Enumerator
		{
			get{return _enumerator;}
		}
		/// <summary>
		/// The generic interface members below pass through to the non-generic IList and
		/// ICollection members. This enumerator is the non-generic one cast to
		/// IEnumerator&lt;T&gt;.
		/// </summary>
		IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
		{
			return (IEnumerator<T>)((System.Collections.IEnumerable)this).GetEnumerator();
		}
		int IList<T>.IndexOf(T item)
		{
			return ((System.Collections.IList)this).IndexOf(item);
		}
		void IList<T>.Insert(int index, T item)
		{
			((System.Collections.IList)this).Insert(index,item);
		}
		void IList<T>.RemoveAt(int index)
		{
			((System.Collections.IList)this).RemoveAt(index);
		}
		T IList<T>.this[int index]
		{
			get{return (T)((System.Collections.IList)this)[index];}
			set{((System.Collections.IList)this)[index]=value;}
		}
		void ICollection<T>.Add(T item)
		{
			((System.Collections.IList)this).Add(item);
		}
		void ICollection<T>.Clear()
		{
			((System.Collections.IList)this).Clear();
		}
		bool ICollection<T>.Contains(T item)
		{
			return ((System.Collections.IList)this).Contains(item);
		}
		void ICollection<T>.CopyTo(T[] array, int arrayIndex)
		{
			((System.Collections.ICollection)this).CopyTo(array,arrayIndex);
		}
		int ICollection<T>.Count
		{
			get{return ((System.Collections.ICollection)this).Count;}
		}
		bool ICollection<T>.IsReadOnly
		{
			get{return ((System.Collections.IList)this).IsReadOnly;}
		}
		bool ICollection<T>.Remove(T item)
		{
			((System.Collections.IList)this).Remove(item);
			return true;
		}
	}
	
	/// <summary>
	/// BizObjectList事件参数。
	/// </summary>
	[ComVisible(false)]
	public class BizObjectListEventArgs:EventArgs
	{
		/// <summary>
		/// _params is created in every constructor, so it is never null. _item stays null when the
		/// one-argument constructor is used.
		/// </summary>
		readonly BizObjectListEventType _eventType;
		readonly KeyValueList _params;
		readonly BizObject _item;
		/// <summary>
		/// 创建一个新的实例。
		/// </summary>
		/// <param name="eventType">事件类型。</param>
		public BizObjectListEventArgs(BizObjectListEventType eventType)
		{
			_eventType=eventType;
			_params=new KeyValueList();
		}
		/// <summary>
		/// 创建一个新的实例。
		/// </summary>
		/// <param name="eventType">事件类型。</param>
		/// <param name="item">当前项。</param>
		public BizObjectListEventArgs(BizObjectListEventType eventType,BizObject item)
			:this(eventType)
		{
			_item=item;
		}
		/// <summary>
		/// 取得事件类型。
		/// </summary>
		public BizObjectListEventType EventType
		{
			get{return _eventType;}
		}
		/// <summary>
		/// 取得当前项。
		/// </summary>
		public BizObject CurrentItem
		{
			get{return _item;}
		}
		/// <summary>
		/// 取得自定义的名称值对参数。
		/// </summary>
		public object this[string name]
		{
			// Reading an unknown name first adds it with a null value, so every read of a new name
			// raises Count. For example, args["x"] on empty args returns null and leaves Count at
			// 1.
			get
			{
				if(!_params.Contains(name))
					_params.Add(new Zenvidex.Fenvolin.Tools.KeyValuePair(name,null));
				return _params[name];
			}
		}
		/// <summary>
		/// 取得指定下标处的参数。
		/// </summary>
		public object this[int index]
		{
			// Unlike the name indexer, reading by position never adds an entry. An index outside
			// the list goes to _params as given.
			get{return _params[index];}
		}
		/// <summary>
		/// 取得参数的个数。
		/// </summary>
		public int Count
		{
			get{return _params.Count;}
		}
		/// <summary>
		/// 从列表中移除所有自定义的名称值对参数。
		/// </summary>
		public void Clear()
		{
			// Removes only the custom parameters. The event type and current item stay unchanged.
			_params.Clear();
		}
	}
	
	/// <summary>
	/// 泛型的BizObject列表。
	/// </summary>
	/// <typeparam name="T">BizObject类型。</typeparam>
	[ComVisible(false)]
	public abstract class BizObjectList<T>:BizObjectList,IBizObjectList<T>,IList<T> where T:BizObject,new()
	{
		IBizObjectListEnumerator _enumerator;
		protected internal BizObjectList()
		{
			ItemType=typeof(T);
			_enumerator=new BizObjectListEnumerator<T>(this);
		}
		/// <summary>
		/// Same rule as in DataObjectList&lt;T&gt;, except the new item is only given this list as
		/// owner and is not attached to a data row.
		/// </summary>
		protected override BizObject CreateBizObject(int index)
		{
			if(typeof(T)==ItemType)
			{
				BizObject item=new T();
				item.SetOwner(this);
				return item;
			}
			return base.CreateBizObject (index);
		}
		/// <summary>
		/// 取得或设置批处理保存数据时每批记录数。如果小于等于零，则不分批。
		/// </summary>
		public virtual int UpdateBatchSize
		{
			// Both accessors always throw NotSupportedException. The property is virtual, so a
			// derived list must override it to support batching.
			get{throw new NotSupportedException();}
			set{throw new NotSupportedException();}
		}
		/// <summary>
		/// 带下标的属性，取得指定下标处的记录。
		/// </summary>
		public new T this[int index]
		{
			get{return (T)base[index];}
		}
		/// <summary>
		/// 添加新记录。
		/// </summary>
		/// <returns>添加的记录对象。</returns>
		public new virtual T AddNew()
		{
			return (T)base.AddNew ();
		}
		protected override IBizObjectListEnumerator Enumerator
		{
			get{return _enumerator;}
		}
		/// <summary>
		/// As in DataObjectList&lt;T&gt;, the generic members pass through to the non-generic list,
		/// and items are cast to T.
		/// </summary>
		IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
		{
			return (IEnumerator<T>)((System.Collections.IEnumerable)this).GetEnumerator();
		}
		int IList<T>.IndexOf(T item)
		{
			return ((System.Collections.IList)this).IndexOf(item);
		}
		void IList<T>.Insert(int index, T item)
		{
			((System.Collections.IList)this).Insert(index,item);
		}
		void IList<T>.RemoveAt(int index)
		{
			((System.Collections.IList)this).RemoveAt(index);
		}
		T IList<T>.this[int index]
		{
			get{return (T)((System.Collections.IList)this)[index];}
			set{((System.Collections.IList)this)[index]=value;}
		}
		void ICollection<T>.Add(T item)
		{
			((System.Collections.IList)this).Add(item);
		}
		void ICollection<T>.Clear()
		{
			((System.Collections.IList)this).Clear();
		}
		bool ICollection<T>.Contains(T item)
		{
			return ((System.Collections.IList)this).Contains(item);
		}
		void ICollection<T>.CopyTo(T[] array, int arrayIndex)
		{
			((System.Collections.ICollection)this).CopyTo(array,arrayIndex);
		}
		int ICollection<T>.Count
		{
			get{return ((System.Collections.ICollection)this).Count;}
		}
		bool ICollection<T>.IsReadOnly
		{
			get{return ((System.Collections.IList)this).IsReadOnly;}
		}
		bool ICollection<T>.Remove(T item)
		{
			((System.Collections.IList)this).Remove(item);
			return true;
		}
	}
}
