/*
 * Describes a parameter field whose value can sit in one of several typed columns, each named by
 * an attribute. It supplies an input mask chosen from the owning ParameterItems' database type. It
 * also turns a filter value into a condition on the column that matches the value's type.
 * Attribute processing resets all column names to null and then fills in those whose attributes
 * are present.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Globalization;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	public class ParamFieldPropertyDef : FieldPropertyDef
	{
		public ParamFieldPropertyDef(PropertyDefList owner, bool isDynamic)
			: base(owner, isDynamic)
		{
		}

		/* 
		* ParamTypeField property
		*/
		
		public string ParamTypeFieldName
		{
			get { return _paramTypeField; }
		}
		
		
		/* 
		* IntField property
		*/
		
		public string IntFieldName
		{
			get { return _intField; }
		}
		
		
		/* 
		* FloatField property
		*/
		
		public string FloatFieldName
		{
			get { return _floatField; }
		}
		
		
		/* 
		* DateField property
		*/
		
		public string DateTimeFieldName
		{
			get { return _dateField; }
		}
		
		
		/* 
		* StringField property
		*/
		
		public string StringFieldName
		{
			get { return _stringField; }
		}
		
		
		/* 
		* BoolField property
		*/
		
		public string BooleanFieldName
		{
			get { return _boolField; }
		}
		
		
		/// <summary>
		/// Builds the shared type-to-mask table on the first call. Lookup uses the exact,
		/// case-sensitive key. Listed types mapped to null and unlisted types both return null, so
		/// callers can't tell them apart.
		/// </summary>
		static private string ToMask(string type)
		{
			if (_masksMap == null)
			{
				_masksMap = new Dictionary<string, string>()
				{
					{"char", null},
					{"varchar", @"\!" + "<" + @"aAnN" + @"\>" + "\\\\"},
					{"nchar", @"\<" + @"aAnN" + @"\>" + "\\\\"},
					{"nvarchar", null},
					{"text", @"\<" + @"aAnN" + @"\>" + "\\\\"},
					{"ntext", @"\<" + @"aAnN" + @"\>" + "\\\\"},
					{"datetime", null},
					{"smalldatetime", null},
					{"image", null},
					{"decimal", @"\!" + "9" + @"\ " + "9" + "\\\\"},
					{"money", null}
				};
			}
			if (_masksMap.ContainsKey(type))
				return _masksMap[type];
			else
				return null;
		}

		public override string Mask
		{
			get
			{
				// The mask comes from ParamType only when the owner's owner is ParameterItems, and
				// then even a null mask replaces base.Mask.
				ParameterItems items = Owner.Owner as ParameterItems;
				if (items != null)
					return ToMask(items.ParamType);
				return base.Mask;
			}
		}

		
		/* 
		* Attributes processing
		*/
		
		protected override void PreprocessAttributes()
		{
			base.PreprocessAttributes();
			_paramTypeField = TypedFieldNameAttribute.DefaultValue;
			_intField = TypedFieldNameAttribute.DefaultValue;
			_floatField = TypedFieldNameAttribute.DefaultValue;
			_dateField = TypedFieldNameAttribute.DefaultValue;
			_stringField = TypedFieldNameAttribute.DefaultValue;
			_boolField = TypedFieldNameAttribute.DefaultValue;
		}

		protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute)
		{
			switch (attr.ID)
			{
				case CustomAttributeID.ParamTypeFieldName:
					_paramTypeField = ((ParamTypeFieldNameAttribute)attr).FieldName;
					break;

				case CustomAttributeID.IntFieldName:
					_intField = ((IntFieldNameAttribute)attr).FieldName;
					break;

				case CustomAttributeID.FloatFieldName:
					_floatField = ((FloatFieldNameAttribute)attr).FieldName;
					break;

				case CustomAttributeID.DateTimeFieldName:
					_dateField = ((DateTimeFieldNameAttribute)attr).FieldName;
					break;

				case CustomAttributeID.StringFieldName:
					_stringField = ((StringFieldNameAttribute)attr).FieldName;
					break;

				case CustomAttributeID.BoolFieldName:
					_boolField = ((BoolFieldNameAttribute)attr).FieldName;
					break;

				default:
					base.ProcessAttribute(attr, classAttribute);
					break;
			}
		}
        internal override string GetSearchConditionString(object value)
		{
            // Properties that disallow filtering are refused with an ArgumentException that names
            // the property.
            if (!AllowFiltering)
                throw new ArgumentException(String.Format((string)(Translate)"Объект {0} недоступен для использования в фильтре", Name));

            // A missing value becomes a test on the string column: with StringFieldName S the
            // result is S>''.
            if ((value == null) || (value == DBNull.Value))
				return String.Format(@"{0}>''", StringFieldName);
			
			// The compatible type chooses the branch, but the original value is what gets
			// formatted.
			Type type = Converter.GetCompatibleType(value);
			if ((type == typeof(int)) || (type == typeof(uint)))
				return String.Format(@"{0}={1}", IntFieldName, value);
			if (type == typeof(decimal))
			{
				// The text is normalised for the condition: 12,5 becomes 12.5 and any M is
				// dropped, so FloatFieldName F gives F=12.5.
				StringBuilder val = new StringBuilder(value.ToString());
				val.Replace(',', '.');
				val.Replace("M", "");
				return String.Format(@"{0}={1}", FloatFieldName, val);
			}
			if ((type == typeof(string)) || (type == typeof(char)))
			{
				StringBuilder val = new StringBuilder(value.ToString());
				// Backslashes are doubled, so a\b becomes a\\b. No quotes are added.
				val.Replace(@"\", @"\\");
				return String.Format(CultureInfo.CurrentCulture, @"{0}>{1}", StringFieldName, val);
			}
			if (type == typeof(DateTime))
			{
				DateTime val = (DateTime)value;
				// The date is formatted with the current culture, so the text depends on the
				// user's settings.
				return String.Format(CultureInfo.CurrentCulture, @"{0}>{1}", DateTimeFieldName, val);
			}
			if (type == typeof(bool))
			{
				bool val = (bool)value;
				// Written as lower-case true or false rather than bool's default True and False.
				return String.Format(CultureInfo.CurrentCulture, @"{0}={1}", BooleanFieldName, val ? "true" : "false");
			}

            // Other types fall back to the base class condition.
            return base.GetSearchConditionString(value);
        }

        /// <summary>
        /// The table is static, so once built it serves every instance.
        /// </summary>
        private static Dictionary<string, string> _masksMap;
        private string _paramTypeField;
        private string _intField;
        private string _floatField;
        private string _dateField;
        private string _stringField;
        private string _boolField;
    }
}
