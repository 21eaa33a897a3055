/*
 * Describes dependency relations between stored objects and loads the ones recorded for a single
 * object. ObjectDependencyTypeFieldProperty restricts a dependency type to four keyed values with
 * localized captions. ObjectDependency holds one row as field properties whose attributes map each
 * one to a column, caption, description and role. ObjectDependencies builds two queries over the
 * Dependencies view. The select query fetches every row whose ObjectID equals the list's ObjectID
 * parameter, sorted by object type name, and the refresh query is a clone of it that an extra
 * condition on the xid parameter narrows to one row.
 */
#region

using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

#endregion

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    ///     A field property that holds the dependency type of an ObjectDependency.
    /// </summary>
    [KeyValueItems(ObjectDependencyType.UsedIn, "Fenvolin_ObjectDependencies_UsedIn")]
    [KeyValueItems(ObjectDependencyType.Contains, "Fenvolin_ObjectDependencies_Contains")]
    [KeyValueItems(ObjectDependencyType.Using, "Fenvolin_ObjectDependencies_Using")]
    [KeyValueItems(ObjectDependencyType.ContainedIn, "Fenvolin_ObjectDependencies_ContainedIn")]
    [ComVisible(false)]
    public class ObjectDependencyTypeFieldProperty : StringListFieldProperty
    {
        /// <summary>
        /// Passes the owning business object to the string-list base class. The allowed values and
        /// their caption keys come only from the KeyValueItems attributes on the class, so adding a
        /// dependency type means adding another attribute there.
        /// </summary>
        public ObjectDependencyTypeFieldProperty(BizObject item) : base(item)
        {
        }
    }

    /// <summary>
    ///     An object that represents an ObjectDependency and refers to an IObjectDependency interface.
    /// </summary>
    [Caption("Fenvolin_ObjectDependencies_ObjectDependency")]
    [ComVisible(false)]
    public sealed class ObjectDependency : DataObject, IObjectDependency
    {
        /// <summary>
        /// Identity key of the dependency row, exposed through ID, which is the only property
        /// marked as both key and required.
        /// </summary>
        private readonly IdentityFieldProperty m_ID;
        private readonly IntFieldProperty m_ImageIndex;
        /// <summary>
        /// Owner of the row: the ObjectID property carries the OwnerID role and is the column the
        /// list filters on in BuildQuery.
        /// </summary>
        private readonly IdFieldProperty m_ObjectID;
        private readonly StringFieldProperty m_Notation;
        /// <summary>
        /// The other object in the relation, exposed as DependentObjectID; m_DependencyType gives
        /// the kind of relation to it.
        /// </summary>
        private readonly IdFieldProperty m_DependentObjectID;
        
        /// <summary>
        /// Exposed as Name with the Caption role. Its ImageIndexProperty attribute names the
        /// ImageIndex property, so the icon shown for a row comes from m_ImageIndex.
        /// </summary>
        private readonly StringFieldProperty m_ObjectName;
        private readonly ObjectDependencyTypeFieldProperty m_DependencyType;
        private readonly StringFieldProperty m_FieldDescription;
        /// <summary>
        /// Backs the ObjectTypeName property and its ObjectTypeName column, which is also the sort
        /// key of the list's select query.
        /// </summary>
        private readonly StringFieldProperty m_TableName;

        /// <summary>
        ///     Initializes a new instance of class <see cref="ObjectDependency" />.
        /// </summary>
        public ObjectDependency()
        {
            // Every field property is created with this object as its owner. The fields are
            // readonly, so they must be assigned in this constructor; a field left out here would
            // leave its getter returning null.
            m_ID = new IdentityFieldProperty(this);
            m_ObjectID = new IdFieldProperty(this);
            m_DependentObjectID = new IdFieldProperty(this);

            m_ObjectName = new StringFieldProperty(this);
            m_Notation = new StringFieldProperty(this);
            m_TableName = new StringFieldProperty(this);
            m_FieldDescription = new StringFieldProperty(this);
            m_ImageIndex = new IntFieldProperty(this);
            m_DependencyType = new ObjectDependencyTypeFieldProperty(this);
        }

        /// <summary>
        ///     Gets <see cref="IdentityFieldProperty" /> which represents the property value of property ID.
        /// </summary>
        [IsKeyProperty]
        [IsRequired]
        [FieldName("ID")]
        [ObjectType(SystemObjectTypes.NotObjects)]
        [PropertyRole(PropertyRole.ID)]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_IDSTRING")]
        public IdentityFieldProperty ID => m_ID;

        /// <summary>
        ///     Gets <see cref="IdFieldProperty" /> which represents the property value of property ObjectID.
        /// </summary>
        [FieldName("ObjectID")]
        [PropertyRole(PropertyRole.OwnerID)]
        [ObjectType(SystemObjectTypes.Objects)]
        [Caption("Fenvolin_ObjectID")]
        [Description("Fenvolin_ObjectDependencies_ObjectIdentifierDescription")]
        public IdFieldProperty ObjectID => m_ObjectID;

        /// <summary>
        ///     Gets <see cref="IdFieldProperty" /> which represents the property value of property DependentObjectID.
        /// </summary>
        [FieldName("DependentObjectID")]
        [Caption("Fenvolin_ObjectDependencies_DependentObjectIdentifier")]
        [ObjectType(SystemObjectTypes.Objects)]
        [Description("Fenvolin_ObjectDependencies_ObjectIdentifierDescription")]
        public IdFieldProperty DependentObjectID => m_DependentObjectID;

        /// <summary>
        ///     Gets <see cref="StringFieldProperty" /> which represents the property value of property Notation.
        /// </summary>
        [FieldName("ObjectNotation")]
        [Caption("Fenvolin_Notation")]
        [Description("Fenvolin_ObjectDependencies_ObjectNotationDescription")]
        public StringFieldProperty Notation => m_Notation;


        /// <summary>
        ///     Gets <see cref="StringFieldProperty" /> which represents the property value of property ObjectName.
        /// </summary>
        [FieldName("ObjectName")]
        [PropertyRole(PropertyRole.Caption)]
        [Caption("Fenvolin_Name")]
        [ImageIndexProperty("ImageIndex")]
        [Description("Fenvolin_ObjectDependencies_ObjectNameDescription")]
        public StringFieldProperty Name => m_ObjectName;

        /// <summary>
        ///     Gets <see cref="IntFieldProperty" /> which represents the property value of property ImageIndex.
        /// </summary>
        [FieldName("ImageIndex")]
        [PropertyRole(PropertyRole.ImageIndex)]
        [Caption("Fenvolin_ObjectTypes_ImageIndex")]
        [Description("Fenvolin_ObjectDependencies_ImageIndexDescription")]
        public IntFieldProperty ImageIndex => m_ImageIndex;

        /// <summary>
        ///     Gets <see cref="StringFieldProperty" /> which represents the property value of property ObjectTypeName.
        /// </summary>
        [FieldName("ObjectTypeName")]
        [Caption("Fenvolin_ObjectDependencies_ObjectType")]
        [Description("Fenvolin_ObjectDependencies_ObjectTypeNameDescription")]
        public StringFieldProperty ObjectTypeName => m_TableName;

        /// <summary>
        ///     Gets <see cref="StringFieldProperty" /> which represents the property value of property FieldDescription.
        /// </summary>
        [FieldName("FieldDescription")]
        [Caption("Fenvolin_ObjectDependencies_FieldDescription")]
        [Description("Fenvolin_ObjectDependencies_FieldDescriptionDescriptionDescription")]
        public StringFieldProperty FieldDescription => m_FieldDescription;

        /// <summary>
        ///     Gets <see cref="ObjectDependencyTypeFieldProperty" /> which represents the property value of property
        ///     DependencyType.
        /// </summary>
        [FieldName("DependencyType")]
        [Caption("Fenvolin_ObjectDependencies_DependencyType")]
        [Description("Fenvolin_LangId_Fenvolin_ObjectDependencies_DependencyTypeDescription")]
        public ObjectDependencyTypeFieldProperty DependencyType => m_DependencyType;
    }

    /// <summary>
    ///     An object that represents a list of ObjectDependency. All ObjectDependency objects are based on the view
    ///     <c>vObjectDependencies</c>.
    /// </summary>
    [Caption("Fenvolin_ObjectDependencies_ObjectDependencies")]
    [Param("ObjectID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    [ComVisible(false)]
    public sealed class ObjectDependencies : DataObjectList<ObjectDependency>, IObjectDependencies
    {
        /// <summary>Gets the <see cref="PropertyDef" /> virtual property ID.</summary>
        public PropertyDef ID => PropertyDefs["xid"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property ObjectID.</summary>
        public PropertyDef ObjectID => PropertyDefs["ObjectID"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property DependentObjectID.</summary>
        public PropertyDef DependentObjectID => PropertyDefs["DObjectID"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property Notation.</summary>
        public PropertyDef Notation => PropertyDefs["ONotation"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property Name.</summary>
        public PropertyDef Name => PropertyDefs["Name"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property ImageIndex.</summary>
        public PropertyDef ImageIndex => PropertyDefs["imgIndex"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property ObjectTypeName.</summary>
        public PropertyDef ObjectTypeName => PropertyDefs["otname"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property FieldDescription.</summary>
        public PropertyDef FieldDescription => PropertyDefs["FDescript"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property DependencyType.</summary>
        public PropertyDef DependencyType => PropertyDefs["DependencyType"];

        protected override void Created()
        {
            base.Created();
        }

        /// <summary>
        /// Builds the queries the list runs. base.BuildQuery runs first, and then SelectSqlQuery
        /// and RefreshSqlQuery are both assigned from the queries built here.
        /// </summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectQuery query = SqlQuery.CreateSelectQuery();

            // The view is added without an alias (null), so later lookups in From use
            // objDependencies.SourceName instead of a fixed alias string.
            Dependencies objDependencies = query.From.AddView<Dependencies>(null);
            query.Columns.AddAllColumns(objDependencies);
            // Binds the view's ObjectID to a LongInt parameter named ObjectID, matching the Param
            // attribute on the class. With ObjectID set to 42, only rows whose ObjectID is 42 are
            // returned.
            query.Where.And(objDependencies.ObjectID.EqualTo(query.Parameters.Add("ObjectID", PropertyType.LongInt)));
            // Rows come back ordered by ObjectTypeName, the value each item holds in m_TableName.
            query.OrderBy.Add(objDependencies.ObjectTypeName);

            SelectSqlQuery = (SqlQuery)query;
            // The refresh query starts as a clone of the finished select query, so it keeps the
            // same view, columns, ObjectID filter and ordering. It is taken only after all select
            // conditions are in place, so that they carry over.
            RefreshSqlQuery = SelectSqlQuery.Clone();

            query = RefreshSqlQuery.FirstQuery;
            // The view is looked up in the cloned query's own From list by source name. This makes
            // the ID condition below refer to the clone's view rather than to objDependencies.
            Dependencies table = (Dependencies) query.From[objDependencies.SourceName];
            // Adds an ID condition with an Identifier parameter named xid, the same key the ID
            // PropertyDef uses, so a refresh can reload a single dependency row.
            query.Where.EqualTo(table.ID, query.Parameters.Add("xid", PropertyType.Identifier));
        }
    }
}
