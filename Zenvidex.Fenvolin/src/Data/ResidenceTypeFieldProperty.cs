using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// <st>居民类型域属性类</st>
	/// <p>
	/// 对应数据库类型STRING。
	/// </p>
	/// </summary>
	[KeyValueItems("D", "Fenvolin_ResidenceTypeFieldProperty_Division")]
	[KeyValueItems("E", "Fenvolin_ResidenceTypeFieldProperty_Employee")]
	[ComVisible(false)]
	public sealed class ResidenceTypeFieldProperty : StringListFieldProperty
	{
		#region Ctor

		/// <summary>
		/// <st>构造函数，与<see cref="IProperty" />一致。</st>
		/// </summary>
		public ResidenceTypeFieldProperty(BizObject item)
			:
			base(item)
		{}
		#endregion
	}
}
