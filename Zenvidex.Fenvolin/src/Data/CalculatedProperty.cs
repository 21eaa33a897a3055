/*
 * A read-only property whose value is computed on demand. Each InternalGetValue call raises a
 * Calculating event and returns whatever the handler stored in the event args, or null when no
 * handler is attached. All setters and Post throw NotSupportedException, except AsGuid, which
 * passes to the base setter. The typed getters convert Value through Converter. KeyValueItems
 * builds a name list only when the current value is an enum.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Properties;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[PropertyDefType(typeof(CalculatedPropertyDef))]
	[ComVisible(false)]
	[AllowFiltering(false)]
	[PropertyDataType(PropertyType.Variant)]
	public class CalculatedProperty : Property, IValueListProperty
	{
		public CalculatedProperty(BizObject item): base(item){}

		protected override object InternalGetValue()
		{
			if (PropertyEventHandler != null)
			{
				// The args start with a null value. A handler that does not set one makes the
				// property read as null.
				PropertyEventArgs eventArgs = new PropertyEventArgs(PropertyEventType.Calculating, null, true);

				PropertyEventHandler(this, eventArgs);

				return eventArgs.Value;
			}

			return null;
		}

		protected override void InternalSetValue(object value) { throw new NotSupportedException(); }

		public override object Value
		{
			get { return base.Value; }
			set { throw new NotSupportedException(); }
		}

		public override bool AsBoolean
		{
			get { return Converter.ToBoolean(Value); }
			set { throw new NotSupportedException(); }
		}

		public override DateTime AsDateTime
		{
			get { return Converter.ToDateTime(Value); }
			set { throw new NotSupportedException(); }
		}

		public override double AsDouble
		{
			get { return Converter.ToDouble(Value); }
			set { throw new NotSupportedException(); }
		}

		public override int AsInteger
		{
			get { return Converter.ToInt32(Value); }
			set { throw new NotSupportedException(); }
		}

		public override short AsSmallInt
		{
			get { return Converter.ToInt16(Value); }
			set { throw new NotSupportedException(); }
		}

		public override long AsLongInt
		{
			get { return Converter.ToLongInt(Value); }
			set { throw new NotSupportedException(); }
		}

		public override string AsString
		{
			get { return Converter.ToString(Value); }
			set { throw new NotSupportedException(); }
		}

		public override Guid AsGuid
		{
			get
			{
				// Null gives Guid.Empty. A string is parsed by the Guid constructor, and any other
				// value is cast directly.
				if(IsNull)
				{
					return Guid.Empty;
				}
				if(Value is string)
				{
					return new Guid((string)Value);
				}
				return (Guid)Value;
			}
			set { base.AsGuid = value; }
		}

		/// <summary>
		/// There is no tracked previous value and nothing to reset.
		/// </summary>
		public override object OldValue => null;

		protected override void ResetInternal(){}
		public override bool IsNull
		{
			get
			{
				// Validate runs before Value is read, and null is the only test.
				Validate();
				return (Value == null);
			}
		}

		protected internal override void Post()
		{
			throw new NotSupportedException();
		}

        public override PropertyType PropType
        {
            get { return PropertyType.Variant; }
        }

        #region IValueListProperty Members

        public ArrayList Items => null;

        public KeyValueList KeyValueItems
        {
            get
            {
                var result = new KeyValueList();
                // Example: for an enum value with members A=0 and B=1, the result maps 0 to "A"
                // and 1 to "B". A non-enum or null value gives null, not an empty list.
                var t = Value?.GetType();
                if (t != null && t.IsEnum)
                {
                    var names = Enum.GetNames(t);
                    var items = Enum.GetValues(t);

                    for (var i = 0; i < names.Length; i++)
                    {
                        var name = names[i];
                        var value = items.GetValue(i);
                        result.Add(value, name);
                    }
                    return result;
                }
                return null;
            }
        }
		#endregion
	}
}
