/*
 * A date-only field. It is masked with the short date specifier, and PostValue formats the base
 * value with a resource format string under the invariant culture, so the result does not depend
 * on the user's locale. A null value is posted as null.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Properties;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[PropertyDefType(typeof(FieldPropertyDef))]
	[PropertyDataType(PropertyType.Date)]
	[AllowFiltering(true)]

	[ComVisible(false)]
	[Mask(FormatStrings.Date)]
	public class DateFieldProperty:DateTimeFieldProperty
	{
		public DateFieldProperty(BizObject item): base(item){}

		protected override object PostValue
		{
			get
			{
				// A null base value is posted as it is.
				object value = base.PostValue;
				if (value == null || value is System.DBNull)
					return value;
				return string.Format(CultureInfo.InvariantCulture.DateTimeFormat,Res.GetString(124526),value);
			}
		}
	}
}
