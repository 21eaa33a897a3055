/*
 * The value of a wizard parameter: an in-memory property whose type is not fixed by the class but set by its
 * owner (WizardParameterValue.InitializeInternal) from the parameter's type code. The value is kept as given;
 * Commit makes it the old value, as LongProperty does for numbers.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	public class ParamValueProperty : CustomProperty
	{
		private PropertyType _propType = PropertyType.Text;
		private object _oldValue;
		private object _newValue;

		public ParamValueProperty(BizObject item)
			: base(item)
		{
		}

		internal void SetPropType(PropertyType propType)
		{
			_propType = propType;
		}

		public override PropertyType PropType
		{
			get { return _propType; }
		}

		public override object OldValue
		{
			get { return _oldValue; }
		}

		protected override object InternalGetValue()
		{
			if (Calculated)
				return base.InternalGetValue();
			return Modified ? _newValue : _oldValue;
		}

		protected override void InternalSetValue(object value)
		{
			base.InternalSetValue(value);
			_newValue = value == null || string.IsNullOrEmpty(value.ToString()) ? null : value;
		}

		protected override void ResetInternal()
		{
			_newValue = null;
		}

		protected override void Post()
		{ }

		protected override void CommitInternal()
		{
			base.CommitInternal();
			_oldValue = _newValue;
		}
	}
}
