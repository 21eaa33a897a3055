/*
 * Defines property definitions whose values are calculated rather than read from a column. The
 * typed variant is bound to either a reflected property or a method through SetPropertyType. That
 * call records the property type and reruns ProcessAttributes, which applies the member's
 * CommonPropertyAttribute attributes, defaults the caption to the name and sets the access level.
 */
#nullable enable

using System;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;

using Newtonsoft.Json;
using System.Reflection;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public class CalculatedPropertyDef : PropertyDef
	{
		public CalculatedPropertyDef(PropertyDefList owner, bool isDynamic) : base (owner, isDynamic)
		{
		}
	}

	[ComVisible(false)]
	public class TypedCalculatedPropertyDef : PropertyDef
	{
		private PropertyInfo _propertyInfo;
		private PropertyType _propType;
		private MethodInfo _methodInfo;

		public TypedCalculatedPropertyDef(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic)
		{
		}

		/// <summary>
		/// The two overloads exclude each other: each one clears the member the other one sets, so
		/// ProcessAttributes takes only one branch.
		/// </summary>
		public void SetPropertyType(PropertyType propType, PropertyInfo pi)
		{
			_propertyInfo = pi;
			_methodInfo = null;
			_propType = propType;
			ProcessAttributes();
		}

		public void SetPropertyType(PropertyType propType, MethodInfo mi)
		{
			_propertyInfo = null;
			_methodInfo = mi;
			_propType = propType;
			ProcessAttributes();
		}

		internal override void ProcessAttributes()
		{
			base.ProcessAttributes();
			if (_propertyInfo != null)
			{
				SetPropType(this._propType);
				Attribute[] attr = (Attribute[])_propertyInfo.PropertyType.GetCustomAttributes(typeof(CustomAttribute), true);
				ProcessAttributesArray(attr, true);
				attr = (Attribute[])_propertyInfo.GetCustomAttributes(typeof(CustomAttribute), true);
				ProcessAttributesArray(attr, false);
				if (String.IsNullOrEmpty(Caption))
					this.Caption = Name;
				// A property with a setter becomes editable on insert and edit, while a read-only
				// property gets no access at all.
				if (_propertyInfo.CanWrite)
					ProcessAttribute(new PropertyAccessAttribute(PropertyAccess.InsertEdit), false);
				else
					ProcessAttribute(new PropertyAccessAttribute(PropertyAccess.None), false);
			}
			if (_methodInfo != null)
			{
				SetPropType(this._propType);
				Attribute[] attr = (Attribute[])_methodInfo.ReturnType.GetCustomAttributes(typeof(CustomAttribute), true);
				ProcessAttributesArray(attr, true);
				attr = (Attribute[])_methodInfo.GetCustomAttributes(typeof(CustomAttribute), true);
				ProcessAttributesArray(attr, false);
				if (String.IsNullOrEmpty(Caption))
					this.Caption = Name;
				// A method result has no setter, so a method-backed definition always gets no
				// access.
				ProcessAttribute(new PropertyAccessAttribute(PropertyAccess.None), false);
			}
		}
	}
}
