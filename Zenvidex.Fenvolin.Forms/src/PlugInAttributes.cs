/*
 * Defines three class-level attributes that carry plugin metadata. They hold a Guid identifier,
 * the type that defines the plugin's resource table, and the name of the data table used to look
 * up its single resource keys. Each attribute stores its constructor argument unchanged and
 * exposes it through a read-only property.
 */
using System;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	///		插件类型的分级标识符类型属性。
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class IDAttribute : System.Attribute
	{
		#region 构造函数

		/// <summary>
		///		用GUID初始化的构造函数。
		/// </summary>
		public IDAttribute(string guid)
		{
			// The string is parsed when the attribute is instantiated by reflection, so a
			// malformed string raises FormatException at that point.
			this._id = new Guid(guid);
		}

		/// <summary>
		///		用GUID初始化的构造函数。
		/// </summary>
		public IDAttribute(Guid guid)
		{
			// Guid is not a valid attribute argument type, so this overload can be used only when
			// the attribute is constructed in code, not in attribute syntax.
			this._id = guid;
		}
		#endregion

		#region 属性

		/// <summary>
		///		获取插件类型的对外公开的标识符。
		/// </summary>
		public Guid ID
		{
			get
			{
				return this._id;
			}
		}
		private Guid _id;
		#endregion
	}

	/// <summary>
	///		用于注册插件资源表定义类型的属性类型。
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ResourcesAttribute : System.Attribute
	{
		#region 构造函数

		/// <summary>
		///		构造函数。
		/// </summary>
		/// <param name="type">与插件类型相关的资源定义类型。</param>
		public ResourcesAttribute(Type type)
		{
			this._type = type;
		}
		#endregion

		#region 属性

		/// <summary>
		///		获取该插件使用的资源表定义类型。
		/// </summary>
		public Type ResourceType
		{
			get
			{
				return this._type;
			}
		}
		private Type _type;
		#endregion
	}

	/// <summary>
	///		用于注册插件使用的实体数据源资源部件名称的特性类型。
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class LangResourceAttribute : System.Attribute
	{
		#region 构造函数

		/// <summary>
		///		构造函数。
		/// </summary>
		/// <param name="table">与插件关联的单个资源键用于取值时使用的数据表名。</param>
		public LangResourceAttribute(string table)
		{
			this._table = table;
		}
		#endregion

		#region 属性

		/// <summary>
		///		获取该插件关联的单个资源键用于取值时使用的数据表名。
		/// </summary>
		public string ResourceTable
		{
			get
			{
				return this._table;
			}
		}
		private string _table;
		#endregion
	}
}
