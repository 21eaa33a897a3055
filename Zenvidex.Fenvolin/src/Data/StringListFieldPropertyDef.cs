/*
 * Turns a value into an equality filter on the property's field, translating display values into
 * their stored keys.
 */
using System;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Property def for string list field property.
	/// </summary>
	public sealed class StringListFieldPropertyDef : FieldPropertyDef
	{
		public StringListFieldPropertyDef(PropertyDefList owner, bool isDynamic) 
			: base(owner, isDynamic)
		{}

		#region IPropertyDef Members

		/// <summary>
		/// Throws ArgumentException when filtering is not allowed. A null or DBNull value gives "IS
		/// NULL". A value that matches a pair's Value, ignoring case, is replaced by that pair's
		/// Key: "active" with the pair (A, Active) gives " (FieldName = 'A')". Any other value is
		/// used as it stands, with single quotes doubled.
		/// </summary>
		internal override string GetSearchConditionString(object value)
		{
			if (!AllowFiltering)
			{
				throw new ArgumentException(String.Format(Translator.UnfilterableProperty, Name));
			}

			if (value == null || ReferenceEquals(value, DBNull.Value))
			{
				return " (" + FieldName + " IS NULL)";
			}

			IValueListProperty valueListProperty = this;

			if(valueListProperty.KeyValueItems != null)
			{
				for (int i = 0; i <  valueListProperty.KeyValueItems.Count; i++)
				{
					KeyValuePair keyValuePair = valueListProperty.KeyValueItems[i];
					if(String.Compare(value.ToString(), keyValuePair.Value.ToString(), StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						return String.Format(" ({0} = '{1}')", FieldName, Convert.ToString(keyValuePair.Key).Replace("'", "''"));
					}
				}
			}

			return String.Format(" ({0} = '{1}')", FieldName, value.ToString().Replace("'", "''"));
		}
		#endregion
	}
}
