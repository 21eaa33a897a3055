/*
 * Writes a time-only field back to storage as the fixed prefix 00000101 followed by the base post
 * value formatted as HHmmss; a null value is posted as null.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// 域属性类
	/// </summary>
	[Mask("T")]
	[PropertyDefType(typeof(FieldPropertyDef))]
	[PropertyDataType(PropertyType.Time)]
	[ComVisible(false)]
	[AllowFiltering(true)]
	public class TimeFieldProperty : DateTimeFieldProperty
	{
		#region Ctor
		public TimeFieldProperty(BizObject item)
			:
			base(item)
		{}
		#endregion

		#region IProperty Members
		protected override object PostValue
		{
			get
			{
				// For example, 14:05:09 posts as "00000101140509". A null base value is
				// posted as it is.
				object value = base.PostValue;
				if (value == null || value is DBNull)
					return value;
				return String.Format(CultureInfo.CurrentCulture.DateTimeFormat,
					"00000101{0:HHmmss}", value);
			}
		}
		#endregion
	}
}
