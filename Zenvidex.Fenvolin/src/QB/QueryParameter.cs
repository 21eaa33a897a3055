/*
 * Defines a named, typed query parameter that belongs to a SqlQuery, along with a table-valued
 * form whose value is an array of rows. Every value assignment goes through the virtual SetValue,
 * which stores the value and then notifies the owning query; subclasses check the value before
 * passing it to the base. Two parameters are equal when their names and types match. For XML, the
 * type, name, owner and value are written as text using invariant-culture formatting, and the
 * private XmlInfo constructor reads them back, parsing the value according to its type. Clone
 * rebuilds a parameter under a new owning query.
 */
using System;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.QueryBuilder.TableTypes;

namespace Zenvidex.Fenvolin.QB
{
  /// <exclude/>
  [Guid("EDD126DE-EDFA-4890-8079-8550C03AEE2B")]
  [System.Diagnostics.DebuggerDisplay("Name: {Name,nq}; Value: {(Value==null) ? \"null\" : Value.ToString(),nq}")]
  public class QueryParameter : MarshalByRefObject, INamed, IOwned<SqlQuery>, IXmlAware
  {
    private readonly PropertyType _propType;
    private readonly string _name;
    private readonly SqlQuery _owner;

    private object _value;

    internal QueryParameter(string name, PropertyType type, SqlQuery query)
    {
      _owner = query;
      
      _name = name;
      _propType = type;
    }

    internal virtual QueryParameter Clone(SqlQuery newOwner)
    {
      // The value is assigned through the field and not through SetValue, so no owner is notified
      // during cloning, and a reference-type value ends up shared by both parameters.
      return new QueryParameter(Name, PropType, newOwner) {_value = _value};
    }

    /// <exclude/>
    public static explicit operator QueryParameter(BizObjectListParam param) //to avoid integration with business objects
    {
      PropertyType type;

      // Each business-object parameter type maps to one PropertyType; for example,
      // ParamType.String becomes PropertyType.Text.
      switch (param.Type)
      {
        case ParamType.Object: type = PropertyType.Variant;
          break;
        case ParamType.Integer: type = PropertyType.Integer;
          break;
        case ParamType.LongInt: type = PropertyType.LongInt;
          break;
        case ParamType.Float: type = PropertyType.Float;
          break;
        case ParamType.String: type = PropertyType.Text;
          break;
        case ParamType.DateTime: type = PropertyType.DateTime;
          break;
        case ParamType.Boolean: type = PropertyType.Boolean;
          break;                
        case ParamType.Unknown:
        default: type = PropertyType.Unknown;
          break;                
      }

      // The converted parameter has no owning query.
      return new QueryParameter(param.Name, type, null);
    }

    /// <summary>Parameter type.</summary>
    public PropertyType PropType
    {
      get { return _propType; }
    }

    /// <summary>Parameter value.</summary>
    public object Value
    {
      get { return _value; }
      set { SetValue(value); }
    }

    /// <summary>
    /// The value is stored first and the owner is notified afterwards, so OnParameterChange already
    /// sees the new value.
    /// </summary>
    protected virtual void SetValue(object newValue)
    {
      _value = newValue;
      if (Owner != null)
        Owner.OnParameterChange(this);
    }

    public string Name
    {
      get { return _name; }
    }

    public SqlQuery Owner
    {
      get { return _owner; }
    }

    internal string SqlName
    {
      // The name is prefixed with the query's parameter character, the same text that ToString
      // returns.
      get { return SqlQuery.AtParamChar + Name; }
    }

    public override bool Equals(object obj)
    {
      // Equality requires the same runtime type, so a plain parameter never equals a table
      // parameter that has the same name and type.
      if (obj == null || this.GetType() != obj.GetType()) 
        return false;

      QueryParameter other = (QueryParameter)obj;
      
      if(Name.Equals(other.Name))
        return PropType.Equals(other.PropType);

      return false;
    }

    public override int GetHashCode()
    {
      return Name.GetHashCode() & PropType.GetHashCode();
    }

    public static bool operator==(QueryParameter a, QueryParameter b)
    {
      // If both are null, or both are same instance, return true.
      if (ReferenceEquals(a, b))
      {
        return true;
      }

      // If one is null, but not both, return false.
      if (((object)a == null) || ((object)b == null))
      {
        return false;
      }

      // This operator compares only Name and PropType and does not check runtime types, unlike
      // Equals.
      return a.Name == b.Name && a.PropType == b.PropType;
    }

    public static bool operator !=(QueryParameter a, QueryParameter b)
    {
      return !(a == b);
    }

    /// <summary>Accepts visitor interface.</summary>
    /// <param name="visitor">Visitor instance.</param>
    internal void Accept(Visitor visitor)
    {
      visitor.Visit(this);
    }

    void IXmlAware.ToXml(XmlInfo info)
    {
      info.AddString(PropType.ToString(), "type");
      info.AddString(Name, "name");
      info.AddValue(Owner, "owner");
      // The value is written as text by SaveValue; a null non-table value writes null.
      info.AddString(SaveValue(_value, PropType), "value");
    }

    private QueryParameter(XmlInfo info)
    {
      _propType = XmlInfo.PropTypeFromString(info.GetString("type"));
      _name = info.GetString("name");
      _owner = (SqlQuery) info.GetValue("owner");
      
      var str = info.GetString("value");
      // When no value string is stored, the value stays null and is not parsed.
      if (str != null)
        _value = ParseValue(str, PropType);
    }

    private static string SaveValue(object value, PropertyType propType)
    {
      // Table values are serialized through ToTableXml whatever the value is, while every other
      // type goes through the invariant-culture format.
      if (propType == PropertyType.Table)
      {   
        return value.ToTableXml();
      }

      if (value != null)
        return String.Format(CultureInfo.InvariantCulture, "{0}", value);

      return null;
    }

    /// <summary>
    /// The text written by SaveValue is parsed back into a typed value; for example, Integer with
    /// "42" becomes the int 42, and Float with "1.5" becomes the double 1.5 in any culture.
    /// </summary>
    private static object ParseValue(string value, PropertyType propType)
    {
      switch(propType)
      {
        case PropertyType.Unknown:
        case PropertyType.Text:
        case PropertyType.GUID:return value;
          
        case PropertyType.SmallInt:return short.Parse(value, CultureInfo.InvariantCulture);
        case PropertyType.Integer:return int.Parse(value, CultureInfo.InvariantCulture);
        case PropertyType.LongInt:return long.Parse(value, CultureInfo.InvariantCulture);
        case PropertyType.Float:return double.Parse(value, CultureInfo.InvariantCulture);
        case PropertyType.Boolean:return bool.Parse(value);

        case PropertyType.DateTime:
        case PropertyType.Date:
        // DateTime, Date and Time all come back as DateTime values.
        case PropertyType.Time:return DateTime.Parse(value, CultureInfo.InvariantCulture);

        // Identifier values are parsed as long.
        case PropertyType.Identifier:return long.Parse(value, CultureInfo.InvariantCulture);
        case PropertyType.Currency:return decimal.Parse(value, CultureInfo.InvariantCulture);

        case PropertyType.Table:return value.FromTableXml();

        default:
          // Types that no case handles cause an exception when the value is read.
          throw new InvalidOperationException(String.Format((string)(Translate)"Could not parse value of type \"{0}\".", propType));
      }
    }

    /// <exclude/>
    public override string ToString()
    {
      return SqlQuery.AtParamChar + Name;
    }
  }

  /// <summary>
  /// Fixes the table type at compile time, which is useful where the row type is not needed.
  /// </summary>
  public abstract class TableQueryParameter<TTable>: QueryParameter where TTable : TableTypeBase
  {
    protected TableQueryParameter(string name, PropertyType type, SqlQuery query)
      : base(name, type, query)
    { }
  }
  
  public sealed class TableQueryParameter<TTable, TTableRow>: TableQueryParameter<TTable>, ITableQueryParameter where TTable : TableTypeBase
    where TTableRow : ITableParameterRow
  {
    /// <summary>
    /// The rows pass through the Value setter and therefore through the override's type check and
    /// the owner notification.
    /// </summary>
    internal TableQueryParameter(string name, PropertyType type, SqlQuery query, TTableRow[] rows)
      : base(name, type, query)
    {
      Value = rows;
    }

    protected override void SetValue(object newValue)
    {
      // Null is accepted; any non-null value must be an array of the row type.
      if (newValue != null && !(newValue is TTableRow[]))
      {
        throw new ArgumentException("Cannot assign value of type " + typeof(TTableRow).Name +
                                    " to parameter of type " + newValue.GetType().FullName + ".");
      }

      base.SetValue(newValue);
    }
    
    public string DatabaseTypeName
    {
      // The table type's class name is qualified with the dbo schema.
      get { return "dbo." + typeof(TTable).Name; }
    }

    public DataTable ValueAsDataTable
    {
      get
      {
        return Value.ToTable();
      }
     
    }

    internal override QueryParameter Clone(SqlQuery newOwner)
    {
      // The rows are copied into a new array, so replacing an element in one parameter's array
      // does not affect the clone.
      TTableRow[] newRows = Value == null ? null : new System.Collections.Generic.List<TTableRow>(((TTableRow[])Value)).ToArray();
      return new TableQueryParameter<TTable, TTableRow>(Name, PropType, newOwner, newRows);
    }
  }
}
