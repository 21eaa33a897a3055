/*
 * Marker attributes tag plug-in classes as main, detail or object forms, and can declare typed
 * detail-form parameters. DetailPlugInFormParameters is a read-only, name-keyed collection that
 * only this assembly fills. FixedListOptionsProperty converts in both directions between stored
 * values and their display texts. OptionsBizObjectList turns a list of property savers into
 * dynamic properties on a one-row list, and that row is one shared options object.
 * PlugInFormEventArgsCode carries the event type, an optional selected object or plug-in form, a
 * lazily created parameter set, and the button flags that a handler sets.
 */
using System;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    ///  Marks the detail form in the plug-in
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DetailFormAttribute : Attribute {
		/// <summary>
		/// The parameterless constructor passes true, so [DetailForm] and [DetailForm(true)] mean
		/// the same thing.
		/// </summary>
		private readonly bool _value;

		/// <summary>
		/// Construct a new object using the default parameter base value
		/// </summary>
		public DetailFormAttribute() : 
				this(true) {
		}

		/// <summary>
		/// Construct a new object using the given parameter value
		/// </summary>
		public DetailFormAttribute(bool value) {
			_value = value;
		}

		/// <summary>
		/// Return the reference value
		/// </summary>
		public bool Value => _value;
    } // DetailFormAttribute 

    /// <summary>
    /// AllowMultiple lets one class declare several parameters, each with its own name and property
    /// type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DetailFormParameterAttribute : Attribute
    {
        readonly string _paramName;
        readonly Data.PropertyType _paramType;


        public DetailFormParameterAttribute(string paramName, Zenvidex.Fenvolin.Data.PropertyType paramType)
        {
            _paramName = paramName;
            _paramType = paramType;
        }

        public string ParamName => _paramName;

	    public Zenvidex.Fenvolin.Data.PropertyType ParamType => _paramType;
    }


    /// <summary>
    ///  Mark the plug-in as not using It detail Form to jump after event
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DisableAttachDetailFormAttribute : Attribute {
		/// <summary>
		/// Defaults to true through the parameterless constructor, in the same way as the other
		/// flag attributes.
		/// </summary>
		private readonly bool _value;

		/// <summary>
		/// Construct a new object using the default parameter base value
		/// </summary>
		public DisableAttachDetailFormAttribute() : 
				this(true) {
		}

		/// <summary>
		/// Construct a new object using the given parameter value
		/// </summary>
		public DisableAttachDetailFormAttribute(bool value) {
			_value = value;
		}

		/// <summary>
		/// Return the reference value
		/// </summary>
		public bool Value => _value;
    } // DisableAttachDetailFormAttribute


	/// <summary>
	/// Business object plug-in parameters
	/// </summary>
	public class DetailPlugInFormParameter : MarshalByRefObject, Base.IDetailPlugInFormParameter, Tools.IObjectListItem {
		#region Private Fields

		readonly string _name;
		readonly Data.ParamType _paramType;

		#endregion Private Fields

		#region Internal Constructors

		/// <summary>
		/// The constructor is internal, so plug-ins cannot create parameters themselves;
		/// DetailPlugInFormParameters.Add is the creation path shown here.
		/// </summary>
		internal DetailPlugInFormParameter(string name, Zenvidex.Fenvolin.Data.ParamType paramType) {
			_name = name;
			_paramType = paramType;
		}

		#endregion Internal Constructors

		#region Public Properties

		public string Name => _name;

	    public Zenvidex.Fenvolin.Data.ParamType ParamType => _paramType;

	    #endregion Public Properties
		#region Tools.IObjectListItem Members

		/// <summary>
		/// Returns the parameter name as this item's key for Tools.IObjectListItem.
		/// </summary>
		public string HashCode => _name;

	    #endregion
	} // DetailPlugInFormParameter 
	/// <summary>
	/// Service parameter
	/// </summary>
	public class DetailPlugInFormParameters : MarshalByRefObject, Base.IDetailPlugInFormParameters {
		/// <summary>
		/// Filled only through the internal Add, so callers outside the assembly can only read the
		/// parameters.
		/// </summary>
		private readonly Tools.ObjectList<Base.IDetailPlugInFormParameter> _params;

		internal DetailPlugInFormParameters() {
			_params = new Tools.ObjectList<Base.IDetailPlugInFormParameter>();
		}


		/// <summary>
		/// Total number of items in the current list
		/// </summary>
		public int Count => _params.Count;

	    /// <summary>
		/// Parameter
		/// </summary>
		public Base.IDetailPlugInFormParameter this[int index] {
			get {
				if (_params == null)
					throw new NotSupportedException();
				// The index goes straight to the list, so an out-of-range index is handled by the
				// list.
				return _params[index];
			}
		}
		public bool Contains(string paramName) {
			if (_params == null)
				return false;
			// Looks the parameter up by its name string, not by object reference.
			return _params.Contains(paramName);
		}
		public Base.IDetailPlugInFormParameter this[string paramName] {
			get {
				if (_params == null)
					return null;
				else
					return _params[paramName];
			}
		}
		internal void Add(string Name, Zenvidex.Fenvolin.Data.ParamType paramType) {
			_params.Add(new DetailPlugInFormParameter(Name, paramType));
		}
	} // DetailPlugInFormParameters
	/// <summary>
	/// Lets an editor show readable texts while the property keeps the typed value of T.
	/// </summary>
	internal class FixedListOptionsProperty<T> : OptionsProperty, IFixedListProperty {
		private readonly IDictionary<T, string> _values;
		private readonly IDictionary<string, T> _displayValues;

		/// <summary>
		/// Inverts the value-to-text map. For example, {1:"Low", 2:"High"} becomes {"Low":1,
		/// "High":2}. Dictionary.Add throws if two values share a text, so every display text must
		/// be unique.
		/// </summary>
		public FixedListOptionsProperty(Data.BizObject bizObject, IDictionary<T, string> values) : base(bizObject) {
			this._displayValues = new Dictionary<string, T>();
			_values = values;
			foreach (var keyValuePair in _values) {
				_displayValues.Add(keyValuePair.Value, keyValuePair.Key);
			}
		}

		public string DisplayText {
			get {
				// A value that is not a T, or has no entry, falls back to AsString. For example,
				// 2 gives "High", and 3 gives AsString.
				if (this.Value is T typedValue && _values.TryGetValue(typedValue, out var value))
					return value;
				else
					return AsString;
			}
			set {
				// A known text stores its key, so "Low" sets Value to 1. An unknown text is stored
				// as the raw string.
				if (_displayValues.TryGetValue(value, out var result))
					Value = result;
				else
					Value = value;
			}
		}

		public IEnumerable<string> GetDisplayedItems() {
			// Returns the texts in the dictionary's enumeration order.
			return _values.Values;
		}
	} // FixedListOptionsProperty 
	/// <summary>
	/// Mark the business object plug-in (or sub-page)
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ObjectPlugInFormAttribute : Attribute {
		/// <summary>
		/// Given at each use; AllowMultiple lets one class carry several styles.
		/// </summary>
		private readonly ObjectPlugInFormStyle _objectPlugInFormStyle;

		public ObjectPlugInFormAttribute(ObjectPlugInFormStyle objectPlugInFormStyle) {
			_objectPlugInFormStyle = objectPlugInFormStyle;
		}
		public ObjectPlugInFormStyle ObjectPlugInFormStyle => _objectPlugInFormStyle;
	} // ObjectPlugInFormAttribute

	internal sealed class OptionsBizObjectList : Data.BizObjectList<OptionsBizObject> {
		private readonly System.Collections.ObjectModel.Collection<PlugInSettings.PropSaver> _ncp;

		private OptionsBizObject _bizObject;

		internal OptionsBizObjectList(Data.Application app, System.Collections.ObjectModel.Collection<PlugInSettings
				.PropSaver> ncp) {
			SetCreateParams(app, null);
			_ncp = ncp;
			// The property definitions are added between Close and Open. Reopening then runs the
			// OpenInternal override below, which allocates the single row.
			Close();
			for (int i = 0; i < ncp.Count; i++) {
				// Each saver becomes one dynamic property of its class and name. Its caption is
				// used as both the caption and the description. Like every option, it can be edited.
				var pd = base.PropertyDefs.CreateDynamicProperty(ncp[i].PropertyClass, ncp[i].Name);
				pd.PropAccess = Data.PropertyAccess.InsertEdit;
				pd.Caption = ncp[i].Caption;
				pd.Description = ncp[i].Caption;
				pd.DefaultValue = ncp[i].DefaultValue;
			}
			Open();
		}

		protected override void OpenInternal() {
			// Exactly one slot, so the list always holds a single options object.
			AllocateList(1);
		}

		protected override void CloseInternal() {
			ClearItems();
		}

		protected override Data.BizObject CreateBizObject(int index) {
			// Created on the first call and returned for every index afterwards. CloseInternal
			// does not reset this field, so the same object survives a Close and Open.
			return _bizObject ?? (_bizObject = new OptionsBizObject(this, _ncp));
		}
	} // OptionsBizObjectList

	/// <summary>
	/// Single business object plug-in event parameters
	/// </summary>
	public class PlugInFormEventArgsCode : Base.PlugInFormEventArgs {
		/// <summary>
		/// The event type is fixed at construction. The other two constructors add either a
		/// selected item or a plug-in form, and leave the other one null.
		/// </summary>
		private readonly Base.PlugInFormEventType _event;
		private readonly Data.BizObject _selected;
		/// <summary>
		/// Created on the first read of FormParams; later reads return the same instance.
		/// </summary>
		private PlugInFormParams _formParams;
		private Base.IPlugInForm _plugInForm;
		#region plug-in subpage 
		/// <summary>
		/// These subpage button flags stay false until a handler sets them.
		/// </summary>
		private bool _processed;
		private bool _canOk;
		private bool _canApply;
		private bool _canCancel;
		private bool _canHelp;
		#endregion

		#region Public Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dataFormEvent">event</param>
		public PlugInFormEventArgsCode(Base.PlugInFormEventType dataFormEvent) {
			_event = dataFormEvent;
		}
		public PlugInFormEventArgsCode(Base.PlugInFormEventType dataFormEvent, Data.BizObject selectedItem) : 
				this(dataFormEvent) {
			_selected = selectedItem;
		}
		public PlugInFormEventArgsCode(Base.PlugInFormEventType dataFormEvent, Base.IPlugInForm plugInForm) : 
				this(dataFormEvent) {
			_plugInForm = plugInForm;
		}

		#endregion Public Constructors

		#region Public Property
		/// <summary>
		/// Event
		/// </summary>
		public override Base.PlugInFormEventType Event => _event;
	    public override Data.BizObject SelectedItem => _selected;
	    /// <summary>
	    /// Settable after construction, so a handler can attach the form that the event refers to.
	    /// </summary>
	    public override Base.IPlugInForm PlugInForm {
			get => _plugInForm;
	        set => _plugInForm = value;
	    }

	    /// <summary>
	    /// Lazy creation means no parameter set is allocated unless someone reads it.
	    /// </summary>
	    public override Base.IPlugInFormParams FormParams => _formParams ?? (_formParams = new PlugInFormParams());

	    public override bool Processed {
			get => _processed;
	        set => _processed = value;
	    }

	    #endregion Public Property
		#region plug-in subpage

		public override bool CanOk {
			get => _canOk;
	        set => _canOk = value;
	    }

	    public override bool CanApply {
			get => _canApply;
	        set => _canApply = value;
	    }

	    public override bool CanCancel {
			get => _canCancel;
	        set => _canCancel = value;
	    }

	    public override bool CanHelp {
			get => _canHelp;
	        set => _canHelp = value;
	    }

	    #endregion
	} // PlugInFormEventArgsCode 

	/// <summary>
	/// Marker as application main window
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class MainFormAttribute : Attribute {
		/// <summary>
		/// Defaults to true through the parameterless constructor.
		/// </summary>
		private readonly bool _value;

		/// <summary>
		/// Construct a new object using the default parameter base value
		/// </summary>
		public MainFormAttribute() :
				this(true) {
		}

		/// <summary>
		/// Construct a new object using the given parameter value
		/// </summary>
		public MainFormAttribute(bool value) {
			_value = value;
		}

		/// <summary>
		/// Return the reference value
		/// </summary>
		public bool Value => _value;
    } // MainFormAttribute
} // Zenvidex.Fenvolin.Forms
