/*
 * Holds parameters edited in a wizard as business objects kept in memory. WizardParameters creates
 * each WizardParameter through CreateBizObject, which attaches it to the list and gives it an
 * empty values list. The list's open, close and refresh overrides are empty, so its contents are
 * exactly what was inserted. Each parameter can snapshot its values with SaveParameterValues. It
 * gets them back the next time ParameterValues is read while its own values are missing or empty.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_ObjectParametersPivotForm_TableParameters")]
    internal sealed class WizardParameter : BizObject
    {
        /// <summary>
        /// Property holders are created once in the constructor; only Name and Notation can be
        /// swapped for another holder afterwards.
        /// </summary>
        readonly LongProperty _id;
        StringProperty _name;
        StringProperty _notation;
        readonly LongProperty _parameterTypeID;
        readonly StringProperty _paramType;
        readonly StringProperty _parameterTypeName;
        readonly StringProperty _guid;
        readonly BoolProperty _isUnique;

        WizardParameterValues _parameterValues;
        /// <summary>
        /// Snapshot written by SaveParameterValues and consumed once by the ParameterValues getter.
        /// </summary>
        WizardParameterValues _tempParameterValues;
        string[] _listParameterValues;

        /// <summary>
        /// Each holder is constructed with this object as its owner, so all eight exist before any
        /// property is read.
        /// </summary>
        public WizardParameter()
        {
            _id = new LongProperty(this);
            _name = new StringProperty(this);
            _notation = new StringProperty(this);
            _parameterTypeID = new LongProperty(this);
            _paramType = new StringProperty(this);
            _parameterTypeName = new StringProperty(this);
            _guid = new StringProperty(this);
            _isUnique = new BoolProperty(this);
        }

        [PropertyRole(PropertyRole.ID)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsKeyProperty]
        [IsRequired]
        [Caption("Fenvolin_Main_LangId_UniqueIdentifier")]
        [Description("Fenvolin_Main_LangId_UniqueIdentifier")]
        public LongProperty ID
        {
            get { return _id; }
        }

        [Caption("Fenvolin_Name")]
        [Description("Fenvolin_Name")]
        [PropertyRole(PropertyRole.Caption)]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("Name")]
        public StringProperty Name
        {
            get { return _name; }
            set
            {
                // Assigning the same holder instance does nothing; any other instance, including
                // null, replaces it.
                if (ReferenceEquals(_name, value))
                    return;
                _name = value;
            }
        }

        [Caption("Fenvolin_Notation")]
        [Description("Fenvolin_Notation")]
        [IsRequired]
        [FieldName("Notation")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringProperty Notation
        {
            get { return _notation; }
            set
            {
                if (ReferenceEquals(_notation, value))
                    return;
                _notation = value;
            }
        }

        [Description("Fenvolin_Parameters_TypeIdentifier")]
        [Caption("Fenvolin_Parameters_TypeIdentifier")]
        [FieldName("ParameterTypeID")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public LongProperty ParameterTypeID
        {
            get { return _parameterTypeID; }
        }

        [Caption("Fenvolin_Parameters_DataType")]
        [Description("Fenvolin_Parameters_DataType")]
        [FieldName("ParamType")]
        [IsRequired]
        [PropertyRole(PropertyRole.Default)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringProperty ParamType
        {
            get { return _paramType; }
        }

        [Caption("Fenvolin_Parameters_ParameterType")]
        [Description("Fenvolin_Parameters_ParameterType")]
        [FieldName("ParameterTypeName")]
        [IsRequired]
        [PropertyRole(PropertyRole.Default)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringProperty ParameterTypeName
        {
            get { return _parameterTypeName; }
        }

        [Caption("Fenvolin_GUID")]
        [Description("Fenvolin_GUID")]
        [FieldName("GUID")]
        [IsRequired]
        [PropertyRole(PropertyRole.Default)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringProperty GUID
        {
            get { return _guid; }
        }

        [Caption("Fenvolin_Parameters_IsUnique")]
        [Description("Fenvolin_Parameters_IsUnique")]
        [FieldName("IsUnique")]
        [IsRequired]
        [PropertyRole(PropertyRole.Default)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [DefaultValue(false)]
        public BoolProperty IsUnique
        {
            get { return _isUnique; }
        }

        /// <summary>
        /// When the current values are null or empty and a non-empty snapshot exists, a clone of
        /// the snapshot becomes the current values, and the snapshot is closed and dropped. For
        /// example, save with 3 values, clear them to 0, then read: the getter returns the 3
        /// restored values, and a second clear can no longer be undone. A non-empty current list is
        /// returned unchanged and the snapshot is kept.
        /// </summary>
        public WizardParameterValues ParameterValues
        {
            get
            {
                if (_parameterValues == null || _parameterValues.Count == 0)
                {
                    if (_tempParameterValues != null && _tempParameterValues.Count > 0)
                    {
                        _parameterValues = (WizardParameterValues) _tempParameterValues.Clone();
                        _tempParameterValues.Close();
                        _tempParameterValues = null;
                    }
                }
                return _parameterValues;
            }
        }

        /// <summary>
        /// Called from WizardParameters.CreateBizObject. It assigns the owner before Application is
        /// read to build a fresh, empty values list, replacing any previous one.
        /// </summary>
        internal void SetCreateParams(BizObjectList owner)
        {
            SetOwner(owner);
            _parameterValues = new WizardParameterValues(this, Application);
        }

        internal void SaveParameterValues()
        {
            // A null or empty values list is not saved, so an earlier snapshot survives. A
            // non-empty one replaces the snapshot reference with a new clone.
            if (_parameterValues != null && _parameterValues.Count > 0)
            {
                _tempParameterValues = (WizardParameterValues) _parameterValues.Clone();
            }
        }

        public string[] ListParameterValues
        {
            get { return _listParameterValues; }
            // Copies element by element into a new array, so later edits to the caller's array do
            // not show here. Null or an empty array leaves the stored array as it was, so this
            // setter cannot clear it.
            set
            {
                if (value != null && value.Length > 0)
                {
                    _listParameterValues = new string[value.Length];
                    for (int i = 0; i < value.Length; i++)
                    {
                        _listParameterValues[i] = value[i];
                    }
                }
            }
        }
    }

    internal sealed class WizardParameters : BizObjectList<WizardParameter>
    {
        public WizardParameters()
        {}

        /// <summary>
        /// Only this constructor passes the application to the base; the parameterless one has an
        /// empty body.
        /// </summary>
        public WizardParameters(Application app)
        {
            base.SetCreateParams(app, null);
        }

        protected override void CloseInternal()
        {}

        protected override void OpenInternal()
        {}

        public override void Refresh()
        {}

        /// <summary>
        /// Definitions are looked up by string key, so each key must match a WizardParameter
        /// property name, which the compiler does not check.
        /// </summary>
        public PropertyDef ID
        {
            get { return PropertyDefs["ID"]; }
        }

        public PropertyDef Name
        {
            get { return PropertyDefs["Name"]; }
        }

        public PropertyDef Notation
        {
            get { return PropertyDefs["Notation"]; }
        }

        public PropertyDef ParameterTypeID
        {
            get { return PropertyDefs["ParameterTypeID"]; }
        }

        public PropertyDef ParamType
        {
            get { return PropertyDefs["ParamType"]; }
        }

        public PropertyDef ParameterTypeName
        {
            get { return PropertyDefs["ParameterTypeName"]; }
        }

        public PropertyDef GUID
        {
            get { return PropertyDefs["GUID"]; }
        }

        public PropertyDef IsUnique
        {
            get { return PropertyDefs["IsUnique"]; }
        }

        public override bool CanInsert
        {
            get { return true; }
        }

        public override bool CanDelete
        {
            get { return true; }
        }

        /// <summary>
        /// The index is ignored; every call yields a new parameter already attached to this list
        /// with an empty values list.
        /// </summary>
        protected override BizObject CreateBizObject(int index)
        {
            WizardParameter obj = new WizardParameter();
            obj.SetCreateParams(this);
            return obj;
        }
    }
}
