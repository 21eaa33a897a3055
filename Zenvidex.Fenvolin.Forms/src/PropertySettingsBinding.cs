/*
 * Copies one public property of an owner object to and from a stored settings Property by
 * reflection. Owner and Property come from delegates called afresh on each copy.
 */
using System;
using System.Reflection;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class PropertySettingsBinding<TOwner> : IPropertySettingsBinding
    {
        private readonly Func<TOwner> _owner;

        private readonly PropertyInfo _propertyInfo;

        private readonly Func<Property> _property;

        public PropertySettingsBinding(Func<TOwner> owner, string ownerPropertyName, Func<Property> prop)
        {
            _owner = owner;
            // The property is looked up once, by name; a name the owner type lacks yields null,
            // and that binding then copies nothing.
            _propertyInfo = typeof(TOwner).GetProperty(ownerPropertyName);
            _property = prop;
        }

        public void ResetDefault()
        {
            _property().ResetDefault();
        }

        public void ReadFromProperty()
        {
            _propertyInfo?.SetValue(_owner(), _property().Value, null);
        }

        public void WriteToProperty()
        {
            if (_propertyInfo != null)
                _property().Value = _propertyInfo.GetValue(_owner(), null);
        }
    }
}
