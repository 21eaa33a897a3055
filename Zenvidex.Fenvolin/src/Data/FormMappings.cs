/*
 * Loads and saves the parameter mappings of one detail form, chosen by the DetailFormID parameter,
 * and offers the master form's fields as choices for each mapping. BuildQuery selects the mapping
 * rows filtered by DetailFormID and derives a refresh query that finds one row by ID. Created
 * supplies the insert and update statements. OpenInternal works out whether the detail form is a
 * system configuration and caches the answer, which CanInsert, CanEdit and CanDelete then read. A
 * caller must pass the master field list to SetMasterFields before ValueList can offer choices or
 * CanEdit can return true.
 */
using System;

using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Access class for FormMappings
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [Caption("Fenvolin_FormMapings_FormFiledsMapings")]
    [Param("DetailFormID", Data.ParamType.LongInt, -1)]
    public sealed class FormMappings : DataObjectList<FormMapping>, IFormMappings
    {
        /// <summary>
        /// Null until SetMasterFields is called; while it is null, ValueList returns null and
        /// CanEdit returns false.
        /// </summary>
        private FieldList _masterFields;
        /// <summary>
        /// Set only in OpenInternal, so it stays false until the list is opened and is worked out
        /// again on each open.
        /// </summary>
        private bool _isSysConfig;

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        protected override void Created()
        {
            base.Created();
            // The trailing SELECT @@Identity returns the new row's identity from the insert; the
            // update statement below matches its row by ID alone.
            InsertSQL = @"INSERT INTO Fenvolin_FormMappings (DetailFormID, MasterParamName, DetailParamName, ParamType, Property, PropertyRole)
VALUES (@DetailFormID, @MasterParamName, @DetailParamName, @ParamType, @Property, @PropertyRole)
SELECT @@Identity";
            UpdateSQL = @"UPDATE Fenvolin_FormMappings SET DetailFormID = @DetailFormID, MasterParamName = @MasterParamName, DetailParamName = @DetailParamName, ParamType = @ParamType, Property = @Property, PropertyRole = @PropertyRole WHERE ID = @ID";
        } // Created

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectSqlQuery = null;

            SelectQuery qSelect = SelectSqlQuery.CreateQuery();
            SelectSqlQuery.Add(qSelect);

            QB.Schema.Views.FormMappings oFormMappings = qSelect.From.AddView<QB.Schema.Views.FormMappings>("FormMappings");
            qSelect.Columns.AddAllColumns(oFormMappings);

            // Cloned before the DetailFormID filter is added further down, so the refresh query
            // finds a row by ID only and does not use the master parameter.
            SqlQuery qRefresh = SelectSqlQuery.Clone();
            QueryParameter qpID = qRefresh.Parameters.Add("ID", PropertyType.Identifier);
            qRefresh.FirstQuery.Where.EqualTo(qRefresh.FirstQuery.From["FormMappings"].Columns["ID"], qpID);

            // From here on, changes to qSelect no longer affect the refresh query, because it is a
            // separate clone.
            RefreshSqlQuery = qRefresh;

            // to get only those records that belong to a specific master record
            qSelect.Where.EqualTo(oFormMappings.DetailFormID, SelectSqlQuery.Parameters.Add("DetailFormID", PropertyType.LongInt));
        } // BuildQuery

        /// <summary>
        /// Sets the field list of the master object.
        /// </summary>
        /// <param name="masterFields"><see cref="FieldList"/> of master object.</param>
        public void SetMasterFields(FieldList masterFields)
        {
            // Only keeps a reference to the list; filtering happens later, each time ValueList is
            // called.
            _masterFields = masterFields;
        } // SetMasterFields

        /// <summary>
        /// Returns the filtered list of the master object for a value list editor.
        /// </summary>
        /// <param name="paramType">The parameter type.</param>
        /// <returns><see cref="Tools.KeyValueList"/> of filtered field list.</returns>
		internal Tools.KeyValueList ValueList(int paramType)
        {
            if (_masterFields != null)
            {
                Tools.KeyValueList kvl = new Tools.KeyValueList();
                for (int i = 0; i < _masterFields.Count; i++)
                {
                    // Depends only on paramType, although it is checked for every field: an
                    // undefined paramType gives an empty list, not null.
                    if (Enum.IsDefined(typeof(PropertyType), paramType))
                    {
                        // A field is offered when its type's integer value equals paramType, or
                        // when it is LongInt or Identifier and paramType is either of those. For
                        // example, a LongInt field matches an Identifier paramType even though the
                        // two numbers differ.
                        if ((int)_masterFields[i].FieldType == paramType || (_masterFields[i].FieldType == PropertyType.LongInt || _masterFields[i].FieldType == PropertyType.Identifier) && (paramType == (int)PropertyType.Identifier || paramType == (int)PropertyType.LongInt))
                        {
                            kvl.Add(_masterFields[i].FieldName, _masterFields[i].FieldCaption);
                        } // if
                    } // if
                } // for
                return kvl;
            } // if
            // Null here means no master fields were set, while an empty list from above means none
            // of them matched.
            return null;
        } // ValueList

        /// <summary>
        /// See <see cref="IDataObjectList.CanInsert" />.
        /// </summary>
        public override Boolean CanInsert
        {
            get
            {
                // can not insert records when current configuration is system
                if (IsSystemConfiguration())
                {
                    return false;
                }
                else
                {
                    return base.CanInsert;
                }
            } // get
        } // CanInsert

        /// <summary>
        /// See <see cref="IDataObjectList.CanEdit" />.
        /// </summary>

        public override Boolean CanEdit
        {
            get
            {
                // can not edit records when current configuration is system
                if (IsSystemConfiguration())
                {
                    return false;
                }

                // Editing also needs the master field list, because without it ValueList has no
                // choices to offer.
                if (_masterFields == null)
                {
                    return false;
                }

                return base.CanEdit;
            } // get
        } // CanEdit

        /// <summary>
        /// See <see cref="IDataObjectList.CanDelete" />.
        /// </summary>

        public override Boolean CanDelete
        {
            get
            {
                // can not delete records when current configuration is system
                if (IsSystemConfiguration())
                {
                    return false;
                }
                return base.CanDelete;
            } // get
        } // CanDelete

        /// <summary>
        /// Reads the flag cached by OpenInternal instead of querying, so each check shows the state
        /// as of the last open.
        /// </summary>
        private bool IsSystemConfiguration()
        {
            return _isSysConfig;
        }

        /// <summary>
        /// Checking if current configuration is system.
        /// </summary>
        protected override void OpenInternal()
        {
            base.OpenInternal();
            // Runs after the base open and passes the current DetailFormID parameter; if any row
            // of the given Type comes back, the form counts as a system configuration.
            var functions = this.Application.SqlQuery("SELECT Type FROM Fenvolin_Objects WHERE ID = @DetailFormID AND Type = " + Tools.Converter.ToString(1200d), false, "DetailFormID", Params["DetailFormID"].AsLongInt);
            _isSysConfig = functions.Count > 0;
        }

        /// <summary>
        /// Identifier of detail entry.
        /// </summary>
        public FieldPropertyDef ID
        {
            get
            {
                // The cast throws InvalidCastException if the definition under this name is not a
                // FieldPropertyDef; the accessors below follow the same pattern.
                return (FieldPropertyDef)this.PropertyDefs["ID"];
            } //get
        } // ID

        /// <summary>
        /// Identifier of detail object.
        /// </summary>
        public FieldPropertyDef DetailFormID
        {
            get
            {
                return (FieldPropertyDef)this.PropertyDefs["DetailFormID"];
            } //get
        } // DetailFormID

        /// <summary>
        /// Parameter name in the main object.
        /// </summary>
        public FieldPropertyDef MasterParamName
        {
            get
            {
                return (FieldPropertyDef)this.PropertyDefs["MasterParamName"];
            } //get
        } // MasterParamName

        /// <summary>
        /// Parameter name in the detail object.
        /// </summary>
        public FieldPropertyDef DetailParamName
        {
            get
            {
                return (FieldPropertyDef)this.PropertyDefs["DetailParamName"];
            } //get
        } // DetailParamName

        /// <summary>
        /// Data type of the parameter.
        /// </summary>
        public FieldPropertyDef ParamType
        {
            get
            {
                return (FieldPropertyDef)this.PropertyDefs["ParamType"];
            } //get
        } // ParamType

        /// <summary>
        /// Category of the field within the main object.
        /// </summary>
        public FieldPropertyDef PropertyRole
        {
            get
            {
                return (FieldPropertyDef)this.PropertyDefs["PropertyRole"];
            } //get
        } // PropertyRole



        /// <summary>
        /// Constructor of access class for FormMappings
        /// </summary>
        public FormMappings()
        {
        } // FormMappings
    } // FormMappings
} // Zenvidex.Fenvolin.Data
