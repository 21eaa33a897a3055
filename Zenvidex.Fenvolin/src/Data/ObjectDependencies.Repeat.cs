/*
 * Models dependency relations between stored objects and fetches the ones recorded for a single
 * object. ObjectDependencyTypeFieldProperty is a string-list property limited to the four
 * ObjectDependencyType values, each with a caption key. ObjectDependency exposes one row through
 * field properties whose attributes give its column, caption, description and role.
 * ObjectDependencies reads the Dependencies view: its select query returns every row for the
 * ObjectID parameter, ordered by object type name. Its refresh query, cloned from the select, adds
 * an ID match on the xid parameter to reload a single row.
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
        /// Only hands the owning object to the base class. The permitted values are declared by the
        /// KeyValueItems attributes on the class, one per dependency type.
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
        /// Row key behind ID, the one property marked with both IsKeyProperty and IsRequired.
        /// </summary>
        private readonly IdentityFieldProperty m_ID;
        private readonly IntFieldProperty m_ImageIndex;
        /// <summary>
        /// Behind ObjectID, which has the OwnerID role and is matched against the ObjectID
        /// parameter when the list loads.
        /// </summary>
        private readonly IdFieldProperty m_ObjectID;
        private readonly StringFieldProperty m_Notation;
        /// <summary>
        /// The related object behind DependentObjectID; m_DependencyType states the kind of
        /// relation to it.
        /// </summary>
        private readonly IdFieldProperty m_DependentObjectID;
        
        /// <summary>
        /// Behind Name, the Caption-role property whose icon is taken from the ImageIndex property.
        /// </summary>
        private readonly StringFieldProperty m_ObjectName;
        private readonly ObjectDependencyTypeFieldProperty m_DependencyType;
        private readonly StringFieldProperty m_FieldDescription;
        /// <summary>
        /// Behind ObjectTypeName, the column the list sorts by.
        /// </summary>
        private readonly StringFieldProperty m_TableName;

        /// <summary>
        ///     Initializes a new instance of class <see cref="ObjectDependency" />.
        /// </summary>
        public ObjectDependency()
        {
            // Each field property gets this object as its owner. Because the fields are readonly,
            // they must be assigned in this constructor; one skipped here leaves its getter
            // returning null.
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
        /// Called by the list base class. base.BuildQuery runs first, and then both the select and
        /// refresh queries are assigned below.
        /// </summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectQuery query = SqlQuery.CreateSelectQuery();

            // No alias is given for the view, so it is found again through
            // objDependencies.SourceName.
            Dependencies objDependencies = query.From.AddView<Dependencies>(null);
            query.Columns.AddAllColumns(objDependencies);
            // Matches ObjectID against a LongInt parameter named ObjectID, the parameter the class
            // attribute declares. Setting it to 42 selects the dependency rows of object 42.
            query.Where.And(objDependencies.ObjectID.EqualTo(query.Parameters.Add("ObjectID", PropertyType.LongInt)));
            // Sorting by ObjectTypeName keeps rows of the same object type together.
            query.OrderBy.Add(objDependencies.ObjectTypeName);

            SelectSqlQuery = query;
            // Cloned only after the filter and ordering are set, so the refresh query inherits
            // both.
            RefreshSqlQuery = SelectSqlQuery.Clone();

            query = RefreshSqlQuery.FirstQuery;
            // Fetches the clone's own view by source name, so the next condition is attached to
            // the clone's source rather than to the select's objDependencies.
            Dependencies table = (Dependencies) query.From[objDependencies.SourceName];
            // An Identifier parameter named xid, the same key the ID PropertyDef reads, limits a
            // refresh to a single row by ID.
            query.Where.EqualTo(table.ID, query.Parameters.Add("xid", PropertyType.Identifier));
        }
    }
}
