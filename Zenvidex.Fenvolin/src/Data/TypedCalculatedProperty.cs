/*
 * Makes the calculated property writable and typed. The setter validates, checks access and stores
 * DirectValue, and Post only notifies that the value was posted. PropType comes from the property
 * definition instead of Variant.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	[PropertyDefType(typeof(TypedCalculatedPropertyDef))]
	[PropertyDataType(PropertyType.Variant)]
	public class TypedCalculatedProperty : CalculatedProperty
	{
		public TypedCalculatedProperty(BizObject item) : base(item) { }

		public override object Value
		{
			get { return base.Value; }
			set
			{
				Validate();
				CheckAccess();
				DirectValue = value;
			}
		}

		public override PropertyType PropType { get { return PropertyDef.PropertyType; } }

		/// <summary>
		/// Left empty, because assignment goes through DirectValue in the Value setter.
		/// </summary>
		protected override void InternalSetValue(object value) { }

		protected internal override void Post()
		{
			NotifyPostedValue();
		}
	}
}
