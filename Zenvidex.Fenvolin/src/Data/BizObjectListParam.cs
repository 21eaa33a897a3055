/*
 * Holds named, typed parameters that a business-object list is created with. BizObjectListParam
 * stores one value and converts anything assigned to it into the parameter's declared type; an
 * Unknown type is first inferred from the value. BizObjectListParams creates its inner list on the
 * first registration and finds parameters by name, by position or by field role. A role lookup
 * asks the owning list first.
 */
using System;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public class BizObjectListParam : MarshalByRefObject, IObjectListItem
	{
		#region Constructors and destructor

		/// <summary>
		/// FieldType keeps its default value here. In both constructors the value is stored as
		/// given, without the conversion the Value setter applies.
		/// </summary>
		protected internal BizObjectListParam(string name, ParamType type, object value)
		{
			_name = name;
			this.Type = type;
			_value = value;
		}

		protected internal BizObjectListParam(string name, ParamType type, object value, PropertyRole fieldType)
		{
			_name = name;
			this.Type = type;
			_fieldType = fieldType;
			_value = value;
		}

		#endregion

        #region Properties

		public string Name => _name;

		public PropertyRole FieldType => _fieldType;

		public ParamType Type
		{
			get => this._type;
			private set => this._type = value;
		}

		public object Value
		{
			get => this._value;
			// Null is stored as is for every type and skips conversion.
			set
			{
				if (value == null)
				{
					this._value = null;
					return;
				}

				switch (this.Type)
				{
					case ParamType.Integer:
						this._value = Converter.ToInt32(value);
						return;
					case ParamType.LongInt:
						this._value = Converter.ToLongInt(value);
						return;
					case ParamType.Boolean:
						this._value = Converter.ToBoolean(value);
						return;
					case ParamType.DateTime:
						this._value = Converter.ToDateTime(value);
						return;
					case ParamType.Float:
						this._value = Converter.ToDouble(value);
						return;
					case ParamType.String:
						this._value = Converter.ToString(value);
						return;
					case ParamType.Object:
					case ParamType.Table:
						this._value = value;
						return;
					// The type is inferred once from the value, and the value is then assigned
					// again so that it is converted under the new type. Later assignments convert
					// to that fixed type.
					case ParamType.Unknown:
						this.Type = Converter.ToParamType(Converter.GetCompatibleType(value));
						this.Value = value;
						return;
					default:
						// Any ParamType not handled above ends here, including values added to the
						// enum later.
						throw new NotSupportedException();
				}
			}
		}

		/// <summary>
		/// All these getters convert the stored value on each read. The setters go through Value,
		/// so the declared Type decides what is stored. For example, setting AsString to "5" on an
		/// Integer parameter stores the result of Converter.ToInt32.
		/// </summary>
		public long AsLongInt
		{
			get => Converter.ToLongInt(this._value);
			set => Value = value;
		}

		public int AsInteger
		{
			get => Converter.ToInt32(this._value);
			set => Value = value;
		}

		public string AsString
		{
			get => Converter.ToString(this._value);
			set => Value = value;
		}

		public DateTime AsDateTime
		{
			get => Converter.ToDateTime(this._value);
			set => Value = value;
		}

		public bool AsBoolean
		{
			get => Converter.ToBoolean(this._value);
			set => Value = value;
		}

		public double AsFloat
		{
			get => Converter.ToDouble(this._value);
			set => Value = value;
		}

		/// <summary>
		/// The parameter's name serves as its hash code.
		/// </summary>
		public string HashCode => Name;

		#endregion

		#region Private fields

		private object _value;
		private readonly string _name;
		private readonly PropertyRole _fieldType;
		private ParamType _type;

		#endregion
	}

	[ComVisible(false)]
	public class BizObjectListParams : MarshalByRefObject
	{
		#region Constructors and destructor

		protected internal BizObjectListParams()
		{
		}

		protected internal BizObjectListParams(BizObjectList owner)
		{
			this._owner = owner;
		}

		#endregion

        #region Methods

		/// <summary>
		/// Derived collections can override this to create a subclass of BizObjectListParam.
		/// </summary>
		protected virtual BizObjectListParam CreateNewParam(string name, ParamType type, object value, PropertyRole fieldType)
		{
			return new BizObjectListParam(name, type, value, fieldType);
		}

		/// <summary>
		/// The inner list is created on the first registration, so before that Count is 0 and the
		/// lookups return null or throw.
		/// </summary>
		protected internal void RegisterParam(string name, ParamType type, object value, PropertyRole fieldType)
		{
			if (this._params == null)
				this._params = new ObjectList<BizObjectListParam>();

			this._params.Add(CreateNewParam(name, type, value, fieldType));
		}

		#endregion

        #region Properties

		public BizObjectListParam this[string name] => this._params?[name];

		/// <summary>
		/// This throws NotSupportedException when nothing is registered, while the name indexer
		/// returns null in that case.
		/// </summary>
		public BizObjectListParam this[int index]
		{
			get
			{
				if (this._params != null) return this._params[index];
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// When no parameter is registered this returns null without asking the owner. Otherwise a
		/// match from the owner's GetParam wins. Failing that, the first local parameter with that
		/// role is returned, so a duplicate role after it is never found.
		/// </summary>
		public BizObjectListParam this[PropertyRole fieldType]
		{
			get
			{
				if (this._params == null) return null;
				if (this._owner != null)
				{
					var param = this._owner.GetParam(fieldType);
					if (param != null) return param;
				}

				for (var i = 0; i < this.Count; i++)
				{
					if (this[i].FieldType == fieldType)
						return this[i];
				}

				return null;
			}
		}

		public bool Contains(string paramName)
		{
			return this._params != null && this._params.Contains(paramName);
		}

		public int Count => this._params != null ? this._params.Count : 0;

		#endregion

        #region

		protected void Clear()
		{
			this._params?.Clear();
		}

		#endregion

		#region Private fields

		private ObjectList<BizObjectListParam> _params;
		private readonly BizObjectList _owner;

		#endregion
	}
}
