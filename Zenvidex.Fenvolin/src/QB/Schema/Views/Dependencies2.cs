/*
 * Exposes a narrower view of the same object links as Dependencies. It keeps the link id, source
 * id, target id and target description, and drops the target's name, code and type. It adds
 * IsOutToIn as the Boolean Ownership column. The constructor builds each readonly SourceColumn
 * once, and the properties return them.
 */
using System;
using System.Data.Common;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	[ViewId(Zenvidex.Fenvolin.QB.Views.Dependencies2)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Dependencies2 : ViewBase
	{
		readonly SourceColumn _ID;
		readonly SourceColumn _ObjectID;
		readonly SourceColumn _DependentObjectID;
		readonly SourceColumn _FieldDescription;
		readonly SourceColumn _Ownership;

		/// <summary>
		/// Obsolete only warns; callers should create this view through
		/// From.AddView&lt;T&gt;(alias).
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Dependencies2(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			_ID = AddColumn("Id", PropertyType.Identifier);
			_ObjectID = AddColumn("Source_Id", PropertyType.Identifier);
			_DependentObjectID = AddColumn("Target_Id", PropertyType.Identifier);
			_FieldDescription = AddColumn("Target_Description", PropertyType.Text);
			// IsOutToIn is typed Boolean, so a filter on Ownership compares it with true or false.
			_Ownership = AddColumn("IsOutToIn", PropertyType.Boolean);
		}

		/// <summary>
		/// 主键ID
		/// </summary>
		public SourceColumn ID { get { return _ID; } }
		/// <summary>
		/// 对象ID
		/// </summary>
		public SourceColumn ObjectID { get { return _ObjectID; } }
		/// <summary>
		/// 关联对象
		/// </summary>
		public SourceColumn DependentObjectID { get { return _DependentObjectID; } }
		/// <summary>
		/// 描述
		/// </summary>
		public SourceColumn FieldDescription { get { return _FieldDescription; } }
		/// <summary>
		/// 依赖方向:0:被依赖(上级对象依赖下级对象)
		///1:依赖(下级对象依赖上级对象)
		/// </summary>
		public SourceColumn Ownership { get { return _Ownership; } }
	}

}
