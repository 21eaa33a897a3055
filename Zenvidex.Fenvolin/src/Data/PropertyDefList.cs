/*
 * Keeps the ordered definitions of one BizObjectList's properties, and adds or removes definitions
 * built at run time from FieldProperty-derived types. Each dynamic change first calls
 * CheckDynamicPropertyOperationsAllowed, so it only succeeds while the owner is not active.
 * RegisterPropertyDef and UnRegisterPropertyDef alone change the list, and they keep _staticCount
 * equal to its non-dynamic entries. Lookups go by position, by name or by PropertyRole.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public class PropertyDefList : MarshalByRefObject, IPropertyDefList, IEnumerable<PropertyDef>, IEnumerable
	{
		readonly ObjectList<PropertyDef> _properties;
		int _staticCount;
		readonly BizObjectList _owner;

		internal PropertyDefList(BizObjectList owner)
		{
			_owner = owner;
			_properties = new ObjectList<PropertyDef>();
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		internal void CheckDynamicPropertyOperationsAllowed()
		{
			// Throws before any change while the owner list is active.
			if (Owner.IsActive)
			{
				throw new NotSupportedException(Translate.Prompt(0388 /*DynamicPropertyChangeNotAllowed*/));
			}
		}

		public PropertyDef CreateDynamicProperty(Type propType, string name)
		{
			CheckDynamicPropertyOperationsAllowed();
			// Runs before the null check, so an existing name is reported even when propType is
			// null.
			if (_properties.Contains(name))
			{
				throw new NotSupportedException(string.Format(Translate.Prompt(1072 /*Property with name '{0}' already exists.*/), name));
			}

			if (propType == null)
				throw new ArgumentException("propType parameter cannot be null. Operation aborted.");

			if (!propType.IsSubclassOf(typeof(Property)))
				throw new NotSupportedException(Translate.Prompt(1153 /*propType parameter should represent a Property-derived type. Operation aborted.*/));

			object[] attrs;
			// Inherited attributes count, so a subclass of an attributed FieldProperty type also
			// qualifies.
			attrs = propType.GetCustomAttributes(typeof(PropertyDefTypeAttribute), true);
			if (attrs.Length > 0)
			{
				PropertyDefTypeAttribute pdt;
				pdt = (PropertyDefTypeAttribute)attrs[0];
				PropertyDef propDef;
				object[] args;
				args = new object[] { this, true };
				// The attribute names the definition class, which is built with this list and true
				// as its constructor arguments.
				propDef = (PropertyDef)Activator.CreateInstance(pdt.PropertyDefType, args);
				propDef.SetName(name);
				propDef.PropertyClass = propType;
				// ProcessAttributes runs after the name and PropertyClass are set. A missing data
				// type attribute throws after this point; the definition was already built but is
				// never registered.
				propDef.ProcessAttributes();
				attrs = propType.GetCustomAttributes(typeof(PropertyDataTypeAttribute), true);
				if (attrs == null || attrs.Length == 0)
                {
					throw new NotSupportedException(string.Format(Translate.Prompt(1205 /*{0} class must support a PropertyDataTypeAttribute attribute. Operation aborted.*/), propType));
                }
                else
                {
					PropertyDataTypeAttribute dataTypeAttr = attrs[0] as PropertyDataTypeAttribute;
					if (dataTypeAttr != null)
						propDef.SetPropType(dataTypeAttr.PropType);
					else
						propDef.SetPropType(PropertyDataTypeAttribute.DefaultValue);
				}

				// Registering last leaves the list unchanged when any earlier step throws.
				RegisterPropertyDef(propDef);

				return propDef;
			}
			else
				throw new NotSupportedException(string.Format(Translate.Prompt(1291 /*{0} class doesn't have a PropertyDefType attribute. Operation aborted.*/), propType));
		}

		public void RemoveDynamicProperty(string name)
		{
			CheckDynamicPropertyOperationsAllowed();
			// An unknown name is silently ignored.
			if (Contains(name))
			{
				PropertyDef propDef;
				propDef = this[name];
				if (!propDef.IsDynamic)
					throw new NotSupportedException(Translate.Prompt(0827 /*Operation aborted. Non-dynamic properties can not be removed dynamically.*/));
				UnRegisterPropertyDef(propDef);
			}
		}

		public void ClearDynamicProperties()
		{
			// Walks backwards so that a removal does not shift entries not yet visited; with
			// dynamic entries at 0 and 2 of three, 2 goes, 1 stays and 0 goes.
			for (int i = Count - 1; i >= 0; i--)
				if (this[i].IsDynamic)
					RemoveDynamicProperty(this[i].Name);
		}

		internal void RegisterPropertyDef(PropertyDef propDef)
		{
			if (!propDef.IsDynamic)
				_staticCount++;
			_properties.Add(propDef);
		}

		internal void UnRegisterPropertyDef(PropertyDef propDef)
		{
			// Mirrors RegisterPropertyDef, so _staticCount stays in step when a static definition
			// is removed.
			if (!propDef.IsDynamic)
				_staticCount--;
			_properties.Remove(propDef);
		}

		public int Count => _properties.Count;

		internal int StaticCount => _staticCount;

		IPropertyDef IPropertyDefList.this[object index]
		{
			get
			{
				Type t;
				t = Converter.GetCompatibleType(index);
				// Int or short keys select by position, strings by name and PropertyRole values by
				// role; any other key type throws NotSupportedException.
				if (t == typeof(int) || t == typeof(short))
					return this[Converter.ToInt32(index)];
				else
					if (t == typeof(string))
					    return this[Converter.ToString(index)];
					else
						if (t == typeof(PropertyRole))
						    return this[(PropertyRole)index];
						else
				throw new NotSupportedException(Translate.Prompt(0248 /*Invalid index type.*/));
			}
		}

		[ComVisible(false)]
		public PropertyDef this[int index] => _properties[index];

		[ComVisible(false)]
		public PropertyDef this[string name]
		{
			get
			{
				// An unknown name gives null, not an exception.
				if (_properties.Contains(name))
					return _properties[name];
				else
					return null;
			}
		}

		[ComVisible(false)]
		public PropertyDef this[PropertyRole fieldType]
		{
			get
			{
				// Returns the first definition with that role in list order, or null when none has
				// it.
				foreach (PropertyDef field in this)
                {
					if (field.PropertyRole == fieldType)
                    {
						return field;
                    }
                }

				return null;
			}
		}

		[ComVisible(false)]
		public bool Contains(string name) => _properties.Contains(name);

		internal int IndexOf(PropertyDef propDef) => _properties.IndexOf(propDef);

		public BizObjectList Owner => _owner;

		public IEnumerator<PropertyDef> GetEnumerator()
        {
            return ((IEnumerable<PropertyDef>)_properties).GetEnumerator(); 
        }

		IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_properties).GetEnumerator(); 
        }
	}
}
