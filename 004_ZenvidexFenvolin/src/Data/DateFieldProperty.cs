/*
 * A date-only field. It is masked with the short date specifier, and PostValue formats the base
 * value with a resource format string under the invariant culture, so the result does not depend
 * on the user's locale.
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
			get { return string.Format(CultureInfo.InvariantCulture.DateTimeFormat,Res.GetString(124526),base.PostValue); }
		}
	}
}
