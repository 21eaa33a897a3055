/*
 * A floating-point field reported as a Currency type. It can be filtered, and values are masked
 * like 1234.5 shown as "1,234.50".
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	[PropertyDefType(typeof(FieldPropertyDef))]
	[PropertyDataType(PropertyType.Currency)]
	[AllowFiltering(true)]
	[Mask(Data.FormatStrings.Currency)]

	public class CurrencyFieldProperty : FloatFieldProperty
	{
		public CurrencyFieldProperty(BizObject item): base(item){}
	}
}
