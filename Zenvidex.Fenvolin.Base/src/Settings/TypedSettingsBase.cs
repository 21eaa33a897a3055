/*
 * Copies a settings object's public instance properties into a node tree and back by reflection,
 * skipping those marked with NonSavedAttribute. A property whose type derives from TypedSettingsBase
 * maps to a child node of the same name and recurses; every other property maps to a value of that
 * name.
 */
using System.Linq;
using System.Reflection;

namespace Zenvidex.Fenvolin.Base.Settings
{
    public abstract class TypedSettingsBase
    {
        public virtual void Save(SettingsNode node)
        {
            var mappedProperties =
                from property in this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                where !property.GetCustomAttributes(typeof(NonSavedAttribute), false).Any()
                select property;

            foreach (var property in mappedProperties)
            {
                if (typeof (TypedSettingsBase).IsAssignableFrom(property.PropertyType))
                {
                    // CreateNode throws if the child already exists, so saving twice into the same
                    // node fails. The property must also hold an instance, not null.
                    var childNode = node.CreateNode(property.Name);

                    ((TypedSettingsBase) property.GetValue(this, new object[0])).Save(childNode);
                }
                else
                {
                    node[property.Name] = property.GetValue(this, new object[0]);
                }
            }
        }

        public virtual void Load(SettingsNode node)
        {
            var mappedProperties =
                from property in this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                where !property.GetCustomAttributes(typeof(NonSavedAttribute), false).Any()
                select property;

            foreach (var property in mappedProperties)
            {
                if (typeof (TypedSettingsBase).IsAssignableFrom(property.PropertyType))
                {
                    SettingsNode childNode;
                    // A missing entry leaves the property at its current value. A nested object is
                    // filled in place, so it must already exist.
                    if (node.TryGetNode(property.Name, out childNode))
                    {
                        var typeSetting = (TypedSettingsBase) property.GetValue(this, new object[0]);
                        typeSetting.Load(childNode);
                    }
                }
                else
                {
                    object value;
                    if (node.TryGetValue(property.Name, out value))
                    {
                        // The stored object is assigned as is, so the property needs a setter and
                        // a matching type, or SetValue throws.
                        property.SetValue(this, value, new object[0]);
                    }
                }
            }
        }
    }
}
