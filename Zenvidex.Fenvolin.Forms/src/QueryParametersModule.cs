/*
 * Turns a query's parameters into editable grid rows and remembers the values typed into them
 * between openings. QueryParameters copies the parameters when it is built. Each open makes one
 * QueryParameterObject row per parameter, picking the subclass whose Value property matches the
 * parameter's type. It fills Value from the last saved entry for that name, or else from the
 * parameter's own value. Closing copies every row's value into a name-keyed store that the next
 * open reads, and writing a row's Type also sets its ParamType through a change handler.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
  /// <summary>
  /// One grid row; Value stays null until a subclass constructor calls SetValueProperty with its
  /// typed property.
  /// </summary>
  public class QueryParameterObject : BizObject
  {
    private readonly StringProperty _name;
    private readonly StringProperty _type;
    private readonly StringProperty _paramType;
    private CustomProperty _value;

    /// <summary>
    /// Maps a PropertyType name to the ParamType string shown for it; the static constructor builds
    /// it once.
    /// </summary>
    private static readonly Dictionary<string, string> _paramTypes;

    public QueryParameterObject()
		{
    _name = new StringProperty(this);
    _type = new StringProperty(this);
    _paramType = new StringProperty(this);
		}

    /// <summary>
    /// Chains to the default constructor first, so the properties exist before the Type handler is
    /// attached; only rows made this way keep ParamType in step with Type.
    /// </summary>
    public QueryParameterObject(BizObjectList owner) : this()
    {
      SetOwner(owner);

      _type.EventHandler += Type_EventHandler;
    }

    protected void SetValueProperty(CustomProperty prop)
    {
			_value = prop;
    }

    void Type_EventHandler(object sender, PropertyEventArgs e)
    {
      // Only AfterChange is handled, so ParamType is worked out from the Type already written; for
      // example, a Type of Integer gives a ParamType of iParamLowInt.
      if (e.EventType == PropertyEventType.Changed)
        _paramType.AsString = ConvertPropTypeToParamType(_type.AsString);
    }

    private static string ConvertPropTypeToParamType(string propType)
    {
      // The lookup uses the exact name string; a name with no entry, such as Memo, yields
      // iParamText.
      if (_paramTypes.ContainsKey(propType))
        return _paramTypes[propType];

      return "iParamText";
		}

		/// <summary>
		/// Имя параметра.
    ///<para>Код русского перевода RDQV</para>
		/// </summary>
		[Caption("Fenvolin_Forms_QueryParameters_ParameterName")]
		[PropertyAccess(PropertyAccess.Insert)]
		[Description("Fenvolin_Forms_QueryParameters_ParameterNameDescription")]
    public StringProperty Name
      { get { return _name; } }

    /// <summary>
    /// Тип параметра.
    /// </summary>
    [Caption("Fenvolin_Forms_QueryParameters_Type")]
    [PropertyAccess(PropertyAccess.Insert)]
    [Description("Fenvolin_Forms_QueryParameters_ParameterTypeDescription")]
    public StringProperty Type
		{
			get { return _type; }
		}

    /// <summary>
    /// Тип параметра.
    ///<para>Код русского перевода TSGV</para>
    /// </summary>
    [Caption("Fenvolin_Forms_QueryParameters_Type")]
    [PropertyAccess(PropertyAccess.Insert)]
    [Description("Fenvolin_Forms_QueryParameters_ParameterTypeDescription")]
    public StringProperty ParamType
    {
      get { return _paramType; }
    }

    /// <summary>
    /// Значение параметра.
    ///<para>Код русского перевода SSZE</para>
    /// </summary>
    [Caption("Fenvolin_Forms_QueryParameters_ParameterValue")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [Description("Fenvolin_Forms_QueryParameters_ParameterValueDescription")]
    public CustomProperty Value
    {
      get { return _value; }
    }

    public override bool AllowEdit
		{
			get { return true; }
		}

    /// <summary>
    /// Rows accept edits but report that they cannot be deleted.
    /// </summary>
    public override bool AllowDelete
		{
			get { return false; }
		}

		/// <summary>
		/// Empty, as a row has nothing to reload; its data is filled in by
		/// QueryParameters.OpenInternal.
		/// </summary>
		public override void Refresh()
    { }

		static QueryParameterObject()
    {
      _paramTypes = new Dictionary<string, string> 
      {
				{ PropertyType.Boolean.ToString(), "iParamLink" },
        { PropertyType.Currency.ToString(), "iParamDate" },
        { PropertyType.Float.ToString(), "iParamDate" },
        { PropertyType.SmallInt.ToString(), "iParamLowInt" },
        { PropertyType.Integer.ToString(), "iParamLowInt" },
        { PropertyType.Position.ToString(), "iParamLowInt" },
        { PropertyType.Enumeration.ToString(), "iParamLowInt" },
        { PropertyType.Date.ToString(), "iParamShortTime" },
        { PropertyType.DateTime.ToString(), "iParamShortTime" },
        { PropertyType.Time.ToString(), "iParamExtendedTime" },
        { PropertyType.Text.ToString(), "iParamText" },
        { PropertyType.Calculated.ToString(), "iParamText" }
      };
    }
  }

  /// <summary>
  /// Each subclass only chooses the typed Value property. Its constructor must take a
  /// BizObjectList, because CreateBizObject builds rows through Activator with the list as the
  /// single argument.
  /// </summary>
  public class LongParameter : QueryParameterObject
  {
    public LongParameter(BizObjectList owner) : base(owner)
    {
      SetValueProperty(new LongProperty(this));
    }
  }

  public class StringParameter : QueryParameterObject
  {
    public StringParameter(BizObjectList owner) : base(owner)
    {
      SetValueProperty(new StringProperty(this));
    }
  }

  public class FloatParameter : QueryParameterObject
  {
    public FloatParameter(BizObjectList owner) : base(owner)
    {
      SetValueProperty(new FloatProperty(this));
    }
  }

  public class BoolParameter : QueryParameterObject
  {
    public BoolParameter(BizObjectList owner) : base(owner)
    {
      SetValueProperty(new BoolProperty(this));
    }
  }

  public class DateTimeParameter : QueryParameterObject
  {
    public DateTimeParameter(BizObjectList owner) : base(owner)
    {
      SetValueProperty(new DateTimeProperty(this));
    }
  }

  public class TimeParameter : QueryParameterObject
  {
    public TimeParameter(BizObjectList owner) : base(owner)
    {
      SetValueProperty(new TimeProperty(this));
    }
  }

  public class DateParameter : QueryParameterObject
  {
    public DateParameter(BizObjectList owner) : base(owner)
    {
      SetValueProperty(new DateProperty(this));
    }
  }

  /// <summary>
  /// Time-of-day value of a TimeParameter, held like DateProperty's date as a DateTime.
  /// </summary>
  [PropertyDataType(PropertyType.Time)]
  public class TimeProperty : DateTimeProperty
  {
    public TimeProperty(BizObject item) : base(item)
    {
    }

    public override PropertyType PropType
    {
      get { return PropertyType.Time; }
    }
  }

  /// <summary>
	/// Module for QueryParametersGridForm form.
	/// </summary>
	public class QueryParameters : BizObjectList<QueryParameterObject>
	{
		/// <summary>
		/// True only while OpenInternal or CloseInternal runs; CanInsert and CanDelete return it,
		/// so inserts and deletes are allowed only during those calls.
		/// </summary>
		private bool _loading;
		/// <summary>
		/// A snapshot of the parameters taken in the constructor; the sequence is read once, so
		/// later changes to it are not seen.
		/// </summary>
		private readonly List<ParameterProxy> _parameters;
		/// <summary>
		/// Values from the last close, keyed by parameter name; on the next open they win over each
		/// parameter's own value. It stays empty until the first close.
		/// </summary>
		private readonly Dictionary<string, object> _values;

		struct ParameterProxy
    {
			public readonly string Name;
      public readonly PropertyType PropType;
			public readonly object Value;

			public ParameterProxy(string name, PropertyType type, object value)
			{
				Name = name;
        PropType = type;
				Value = value;
			}

      /// <summary>
      /// Lets the constructor's loop add QueryParameter items straight into the proxy list.
      /// </summary>
      public static implicit operator ParameterProxy(QueryParameter p)
      {
        return new ParameterProxy(p.Name, p.PropType, p.Value);
      }
		}

		public QueryParameters(Application app, IEnumerable<QueryParameter> queryParameters)
		{
			SetCreateParams(app, null);
			_parameters = new List<ParameterProxy>();
      foreach (QueryParameter item in queryParameters)
				_parameters.Add(item);
			_values = new Dictionary<string, object>();
		}

		/// <summary>
		/// Ignores index and builds an instance of the current ItemType, which OpenInternal sets
		/// just before each AddNew. The list is passed in so that the row's owner constructor runs.
		/// </summary>
		protected override BizObject CreateBizObject(int index)
    {
      return (BizObject) Activator.CreateInstance(ItemType, this);
    }

    protected override void OpenInternal()
    {
			try
			{
				_loading = true;
				foreach (ParameterProxy parameter in _parameters)
				{
          QueryParameterObject param;

          // Each case sets the row class and the Type name that is written. Several property types
          // share one class: ShortInt, Position and Enumeration all become a LongParameter whose
          // Type is Integer, while Float and Currency keep their own names.
          switch (parameter.PropType)
          {
            case PropertyType.Unknown:
            case PropertyType.Text:
              // ItemType must be set before AddNew, because CreateBizObject reads it to choose the
              // row class.
              ItemType = typeof(StringParameter);
              param = AddNew();
              param.Name.AsString = parameter.Name;
              param.Type.AsString = PropertyType.Text.ToString();

              // A saved entry wins over the parameter's value. For example, with a parameter value
              // of A and B typed last time, the row opens with B. A null parameter value leaves
              // Value unset.
              if (_values.ContainsKey(parameter.Name))
                param.Value.AsString = (string) _values[parameter.Name];
              else
              {
                if (parameter.Value != null) 
                  param.Value.AsString = (string) parameter.Value;
              }
              break;
            case PropertyType.Float:
            case PropertyType.Currency:
              ItemType = typeof(FloatParameter);
              param = AddNew();
              param.Name.AsString = parameter.Name;
              param.Type.AsString = parameter.PropType.ToString();

              if (_values.ContainsKey(parameter.Name))
                param.Value.AsDouble = Converter.ToDouble(_values[parameter.Name]);
              else
              {
                if (parameter.Value != null)
                  param.Value.AsDouble = Converter.ToDouble(parameter.Value);
              }
              break;
            case PropertyType.Boolean:
              ItemType = typeof(BoolParameter);
              param = AddNew();
              param.Name.AsString = parameter.Name;
              param.Type.AsString = PropertyType.Boolean.ToString();

              if (_values.ContainsKey(parameter.Name))
                param.Value.AsBoolean = Converter.ToBoolean(_values[parameter.Name]);
              else
              {
                if (parameter.Value != null)
                  param.Value.AsBoolean = Converter.ToBoolean(parameter.Value);
              }
              break;
            case PropertyType.Enumeration:
            case PropertyType.Integer:
            case PropertyType.Position:
            case PropertyType.SmallInt:
              ItemType = typeof(LongParameter);
              param = AddNew();
              param.Name.AsString = parameter.Name;
              param.Type.AsString = PropertyType.Integer.ToString();

              if (_values.ContainsKey(parameter.Name))
                param.Value.AsLongInt = Converter.ToLongInt(_values[parameter.Name]);
              else
              {
                if (parameter.Value != null)
                  param.Value.AsLongInt = Converter.ToLongInt(parameter.Value);
              }
              break;
            case PropertyType.DateTime:
              ItemType = typeof(DateTimeParameter);
              param = AddNew();
              param.Name.AsString = parameter.Name;
              param.Type.AsString = PropertyType.DateTime.ToString();

              if (_values.ContainsKey(parameter.Name))
                param.Value.AsDateTime = Converter.ToDateTime(_values[parameter.Name]);
              else
              {
                if (parameter.Value != null)
                  param.Value.AsDateTime = Converter.ToDateTime(parameter.Value);
              }
              break;
            case PropertyType.Time:
              ItemType = typeof(TimeParameter);
              param = AddNew();
              param.Name.AsString = parameter.Name;
              param.Type.AsString = PropertyType.Time.ToString();

              if (_values.ContainsKey(parameter.Name))
                param.Value.AsDateTime = Converter.ToDateTime(_values[parameter.Name]);
              else
              {
                if (parameter.Value != null)
                  param.Value.AsDateTime = Converter.ToDateTime(parameter.Value);
              }
              break;
            case PropertyType.Date:
              ItemType = typeof(DateParameter);
              param = AddNew();
              param.Name.AsString = parameter.Name;
              param.Type.AsString = PropertyType.Date.ToString();

              if (_values.ContainsKey(parameter.Name))
                param.Value.AsDateTime = Converter.ToDateTime(_values[parameter.Name]);
              else
              {
                if (parameter.Value != null)
                  param.Value.AsDateTime = Converter.ToDateTime(parameter.Value);
              }
              break;
            // Any other property type stops the whole open with a translated
            // NotSupportedException; the finally block still resets _loading.
            default:
              throw new NotSupportedException(
                TranslateHelper.GetValue("Fenvolin_Forms_QueryParametersClass_DataTypeIsNotSupported")
              );
          }

					// Each row is saved as soon as its value is set, before the next parameter is
					// handled.
					param.Save();
				}
			}
			finally
			{
				// Reset in finally, so an exception during loading cannot leave inserts and
				// deletes enabled.
				_loading = false;
			}
    }

    protected override void CloseInternal()
    {
			try
			{
				_loading = true;
			  // Cleared first, so the store holds only the rows present at this close. The raw
			  // Value.Value is kept and converted again on the next open.
			  _values.Clear();
				for (int i = 0; i < Count; i++)
				{
					QueryParameterObject param = this[i];
					// Dictionary.Add throws on a repeated key, so parameter names must be unique
					// within the list.
					_values.Add(param.Name.AsString, param.Value.Value);
				}
			}
			finally
			{
				_loading = false;
			}
		}

		public override bool CanInsert
    {
      get { return _loading; }
    }

    public override bool CanDelete
    {
      get { return _loading; }
    }
	}
}
