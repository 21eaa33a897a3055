/*
 * Keeps a lookup id in step with related properties of the same owner. Setting an id copies mapped
 * values from the matching record, found either in a lookup list through QuickSearch or through
 * the def's RefreshSQL query. Clearing the id sets every other mapped property to null. The lookup
 * list comes from a CreatingBizObjectList event handler or is created from the def's list type. It
 * is held only weakly, so it can be collected and rebuilt on demand, and quick-mode settings can
 * skip the refresh.
 */
using System;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// 检索模块参数BizObject属性
	/// </summary>
	[AllowFiltering(true)]
	[ComVisible(false)]
	[PropertyDefType(typeof(LookupPropertyDef))]
	public class LookupFieldProperty : IdFieldProperty
	{
		/// <summary>
		/// Weak hold on the lookup list, so CheckBizObjectList rebuilds the list once the target is
		/// collected or disposed.
		/// </summary>
		private WeakReference _bizObjectListRef;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="item">所属模块参数BizObject</param>
		public LookupFieldProperty(BizObject item)
            : base(item)
		{
		}
		/// <summary>
		/// 通知查阅数据列表正在打开
		/// </summary>
		/// <param name="bizObjectList">查阅数据列表</param>
		private void NotifyBizObjectListOpening(BizObjectList bizObjectList)
		{
			if (PropertyEventHandler == null)
			{
				return;
			}
			PropertyEventType eventType = PropertyEventType.OpeningBizObjectList;
			PropertyEventArgs e = new PropertyEventArgs(eventType)
			{
				BizObjectList = bizObjectList
			};
			PropertyEventHandler(this, e);
		}
		/// <summary>
		/// 通知查阅数据列表创建
		/// </summary>
		/// <returns>查阅数据列表</returns>
		private BizObjectList NotifyBizObjectListCreating()
		{
			if (PropertyEventHandler == null)
			{
				return null;
			}
			PropertyEventType eventType = PropertyEventType.CreatingBizObjectList;
			PropertyEventArgs e = new PropertyEventArgs(eventType)
			{
				BizObjectList = null
			};
			PropertyEventHandler(this, e);
			// A handler-supplied list is hooked to BizObjectListEventHandler here, as a created
			// list is in CreateBizObjectList, so Opening is relayed for both.
			if (e.BizObjectList != null)
			{
				e.BizObjectList.EventHandler += BizObjectListEventHandler;
			}
			return e.BizObjectList;
		}
		/// <summary>
		/// BizObjectList事件句柄
		/// </summary>
		/// <param name="sender">BizObjectList</param>
		/// <param name="e">BizObject列表事件参数</param>
		private void BizObjectListEventHandler(object sender, BizObjectListEventArgs e)
		{
			if (e.EventType == BizObjectListEventType.Opening)
			{
				NotifyBizObjectListOpening((BizObjectList)sender);
			}
		}
		/// <summary>
		/// 通知查阅数据列表改变
		/// </summary>
		private void NotifyBizObjectListChanged()
		{
			if (PropertyEventHandler != null)
			{
				PropertyEventHandler(this, new PropertyEventArgs(PropertyEventType.ChangedBizObjectList));
			}
		}
		/// <summary>
		/// 清除查阅数据列表
		/// </summary>
		internal void ClearBizObjectList()
		{
			// Dropping the reference makes the next LookupBizObjectList access build a new list.
			_bizObjectListRef = null;
			NotifyBizObjectListChanged();
		}
		/// <summary>
		/// 设置模块参数BizObject值
		///</summary>
		/// <remarks>
		/// 1. 清空与此模块参数BizObject相关联的属性值；
		/// 2. 如果模块参数BizObject值不为空，根据快速模式判断是否需要刷新与此模块参数BizObject相关联的属性值。
		///</remarks>
		protected override void InternalSetValue(object value)
		{
			// Clearing the id also nulls every other mapped property, so old display values do not
			// remain after the id is gone.
			if (value == null || value == DBNull.Value)
			{
				FieldMappingList mapping = Mapping;
				for (int j = 0; j < mapping.Count; j++)
				{
					Property property = Owner[mapping[j].PropertyName];
					// The mapping includes this property itself, and the owner can return null for
					// a name it lacks; both cases are skipped.
					if (!ReferenceEquals(property, this) && property != null)
					{
						property.DirectSetNull();
					}
				}
				base.InternalSetValue(value);
				return;
			}
			// Mapped values are refreshed before the id is stored, so a refresh that throws leaves
			// the previous id in place.
			SetLookupValue(Converter.ToLongInt(value));
			base.InternalSetValue(value);
		}
		/// <summary>
		/// 设置检索模块参数BizObject值
		/// </summary>
		/// <param name="value">检索模块参数BizObject值</param>
		internal void SetLookupValue(long value)
		{
			QuickModeType quickMode = ((LookupPropertyDef)PropertyDef).QuickMode;
			// QuickModeType.Always never refreshes and Never always refreshes; any other setting
			// refreshes only when the owner list's QuickMode is off.
			if (quickMode == QuickModeType.Always)
			{
				return;
			}
			if (Owner.Owner.QuickMode && quickMode != QuickModeType.Never)
			{
				return;
			}
			LookupPropertyDef lookupDef = PropertyDef as LookupPropertyDef;
			if (string.IsNullOrEmpty(lookupDef.RefreshSQL))
			{
				RefreshDisplayPropertyAndMappingsBizObjectList(value);
			}
			else
			{
				RefreshDisplayPropertyAndMappingsQuery(value);
			}
		}
		/// <summary>
		/// 通过数据列表刷新显示属性和映射
		/// </summary>
		/// <param name="newId">新标识值</param>
		/// <exception cref="T:System.ArgumentException">参数错误。</exception>
		private void RefreshDisplayPropertyAndMappingsBizObjectList(long newId)
		{
			FieldMappingList mapping = Mapping;
			BizObjectList lookupBizObjectList = LookupBizObjectList;
			lookupBizObjectList.Open();
			// This property's own mapping entry names the lookup list's column that holds the id.
			string text = Mapping[Name].MappingName;
			BizObject bizObject = FindBizObjectByID(lookupBizObjectList, text, newId);
			if (bizObject == null)
			{
				// A miss refreshes the list once and searches again, so records added after the
				// list was loaded can still be found.
				lookupBizObjectList.Refresh();
				bizObject = FindBizObjectByID(lookupBizObjectList, text, newId);
			}
			if (bizObject == null)
			{
				// No record for the id even after the retry throws ArgumentException; the message
				// is formatted with the property name and the id.
				throw new ArgumentException(string.Format((string)(Translate)139078, Name, newId));
			}
			for (int i = 0; i < mapping.Count; i++)
			{
				if (mapping[i].PropertyName != Name && Owner[mapping[i].PropertyName] != null)
				{
					// Each other mapped property copies the found record's property named by
					// MappingName.
					Owner[mapping[i].PropertyName].CopyValueFrom(bizObject[mapping[i].MappingName]);
				}
			}
		}
		/// <summary>
		/// 通过查询刷新显示属性和映射
		/// </summary>
		/// <param name="newId">新标识值</param>
		/// <exception cref="T:System.ArgumentException">参数错误。</exception>
		private void RefreshDisplayPropertyAndMappingsQuery(long newId)
		{
			object[] parameters = new object[2]
			{
				(Translate)49608u,
				newId
			};

			// The owning DataObject builds the final query parameters from this property and the
			// array, and the result is read as one key-value record.
			KeyValueList keyValueList = Owner.Owner.Application.SqlQuery(((LookupPropertyDef)PropertyDef).RefreshSQL, false, ((DataObject)Owner).InternalPrepareLookupParams(this, parameters));
			FieldMappingList mapping = Mapping;
			// An empty result throws only when the mapping has more than one entry; with a single
			// entry, normally this property's own, nothing needs copying.
			if (mapping.Count > 1 && keyValueList.Count == 0)
			{
				throw new ArgumentException(string.Format((string)(Translate)139078, Name, newId));
			}
			for (int i = 0; i < mapping.Count; i++)
			{
				FieldMapping fieldMapping = mapping[i];
				// Mapped names missing from the owner's property definitions are skipped here,
				// as the list path skips names for which the owner returns null.
				if (mapping[i].PropertyName != Name && Owner.Owner.PropertyDefs.Contains(fieldMapping.PropertyName))
				{
					Owner[fieldMapping.PropertyName].CopyValueFrom(keyValueList[fieldMapping.MappingName]);
				}
			}
		}
		/// <summary>
		/// 从查阅数据列表中查找数据对象
		/// </summary>
		/// <param name="bizObjectList">查阅数据列表</param>
		/// <param name="fieldId">数据对象标识字段名</param>
		/// <param name="id">数据对象标识</param>
		/// <returns>查阅数据对象</returns>
		private static BizObject FindBizObjectByID(BizObjectList bizObjectList, string fieldId, long id)
		{
			BizObject[] array = bizObjectList.QuickSearch(new string[1]
			{
				fieldId
			}, new object[1]
			{
				id
			});
			// When several records share the id, only the first match is used.
			if (array.Length == 0)
			{
				return null;
			}
			return array[0];
		}
		/// <summary>
		/// 查阅数据列表类型
		/// </summary>
		protected Type BizObjectListType
		{
			get
			{
				return ((LookupPropertyDef)PropertyDef).BizObjectListType;
			}
		}
		/// <summary>
		/// 创建查阅数据列表
		/// </summary>
		protected virtual BizObjectList CreateBizObjectList()
		{
			BizObjectList bizObjectList = NotifyBizObjectListCreating();
			if (bizObjectList == null)
			{
				// With neither a handler-supplied list nor a configured list type there is no
				// lookup list, and null is returned.
				if (BizObjectListType == null)
				{
					return null;
				}
				bizObjectList = (BizObjectList)FastActivator.CreateInstance(BizObjectListType);
				bizObjectList.SetCreateParams(Owner.Owner.Application, Owner);
				bizObjectList.EventHandler += BizObjectListEventHandler;
				NotifyBizObjectListCreated(bizObjectList);
			}
			return bizObjectList;
		}
		/// <summary>
		/// 通知查阅数据列表创建
		/// </summary>
		/// <param name="bizObjectList">查阅数据列表</param>
		private void NotifyBizObjectListCreated(BizObjectList bizObjectList)
		{
			if (PropertyEventHandler == null)
			{
				return;
			}
			PropertyEventType eventType = PropertyEventType.CreatedBizObjectList;
			PropertyEventArgs e = new PropertyEventArgs(eventType)
			{
				BizObjectList = bizObjectList
			};
			PropertyEventHandler(this, e);
		}
		/// <summary>
		/// 检查查阅数据列表
		/// </summary>
		/// <returns>查阅数据列表</returns>
		private BizObjectList CheckBizObjectList()
		{
			BizObjectList bizObjectList = null;
			if (_bizObjectListRef != null)
			{
				bizObjectList = (BizObjectList)_bizObjectListRef.Target;
			}
			// A collected target and a disposed list both lead to a new list, and an existing
			// WeakReference is retargeted rather than replaced.
			if ((bizObjectList != null && bizObjectList.IsDisposed) || bizObjectList == null)
			{
				bizObjectList = CreateBizObjectList();
				if (_bizObjectListRef == null)
				{
					_bizObjectListRef = new WeakReference(bizObjectList);
				}
				else
				{
					_bizObjectListRef.Target = bizObjectList;
				}
			}
			return bizObjectList;
		}
		/// <summary>
		/// 查阅数据列表
		/// </summary>
		public BizObjectList LookupBizObjectList
		{
			get
			{
				return CheckBizObjectList();
			}
		}
		/// <summary>
		/// 初始化
		/// </summary>
		protected internal override void Initialize()
		{
			// For a new item whose integer parameter is -1, the lookup is set to null and
			// base.Initialize is skipped entirely; example: a list parameter of -1 gives a null
			// lookup instead of id -1.
			if (DataObject.IsNewItem && !string.IsNullOrEmpty(ParamName))
			{
				object paramValue = DataObject.DataObjectList.GetParamValue(ParamName);
				Type compatibleType = Converter.GetCompatibleType(paramValue);
				if ((compatibleType == typeof(int)) || (compatibleType == typeof(long)))
				{
					if (Converter.ToLongInt(paramValue) == -1L)
					{
						DirectValue = null;
						return;
					}
				}
			}
			base.Initialize();
		}
	}
}
