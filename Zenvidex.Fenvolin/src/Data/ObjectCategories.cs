/*
 * Describes the categories an object is filed in and loads them as a list for one object.
 * ObjectCategory holds one row as field properties mapped by attributes to columns and roles,
 * including a parent ID and a tree level so the rows can form a hierarchy. ObjectCategories joins
 * the FolderObjects view to the Folders view on the folder ID and selects the rows for the
 * ObjectID parameter. Its refresh query is a clone of that select, further limited to one folder
 * link through the xfolder parameter.
 */
#region

using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

#endregion

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    ///     An object that represents an individual ObjectCategory in an Fenvolin system.
    /// </summary>
    [Caption("Fenvolin_ObjectCategories_ObjectCategory")]
    [ComVisible(false)]
    public sealed class ObjectCategory : DataObject, IObjectCategory
    {
        /// <summary>
        /// Depth of the category in its tree, read from TreeLevel and exposed with the
        /// HierarchyLevel role.
        /// </summary>
        private readonly IntFieldProperty m_Level;
        private readonly IdFieldProperty m_ObjectID;
        /// <summary>
        /// Parent category of the row; together with m_Level it gives the row's position in the
        /// tree.
        /// </summary>
        private readonly IdFieldProperty m_ParentID;
        private readonly StringFieldProperty m_Name;
        /// <summary>
        /// Exposed as FolderID with the ID role, so each row is identified by its category folder
        /// rather than by the object.
        /// </summary>
        private readonly IdFieldProperty m_FolderID;
        /// <summary>
        /// Read from the CategoryID column; unlike m_FolderID, it carries no property role.
        /// </summary>
        private readonly IdFieldProperty m_CategoryID;

        /// <summary>
        ///     Initializes a new instance of class <see cref="ObjectCategory" />.
        /// </summary>
        public ObjectCategory()
        {
            // All six field properties are created here with this object as their owner, since
            // readonly fields can only be assigned in the constructor.
            m_FolderID = new IdFieldProperty(this);
            m_ObjectID = new IdFieldProperty(this);
            m_Name = new StringFieldProperty(this);
            m_ParentID = new IdFieldProperty(this);
            m_Level = new IntFieldProperty(this);
            m_CategoryID = new IdFieldProperty(this);
        }

        /// <summary>
        ///     Gets <see cref="IdFieldProperty" /> which represents the property value of property FolderID.
        /// </summary>
        [FieldName("FolderID")]
        [PropertyRole(PropertyRole.ID)]
        [Caption("Fenvolin_ObjectCategories_CategoryIdentifier")]
        [ObjectType(SystemObjectTypes.Categories)]
        [Description("Fenvolin_ObjectCategories_CategoryIdentifierDescription")]
        public IdFieldProperty FolderID => m_FolderID;

        /// <summary>
        ///     Gets <see cref="IdFieldProperty" /> which represents the property value of property ObjectID.
        /// </summary>
        [FieldName("ObjectID")]
        [PropertyRole(PropertyRole.OwnerID)]
        [Caption("Fenvolin_ObjectID")]
        [ObjectType(SystemObjectTypes.Objects)]
        [Description("Fenvolin_ObjectCategories_ObjectIdentifierDescription")]
        public IdFieldProperty ObjectID => m_ObjectID;

        /// <summary>
        ///     Gets <see cref="StringFieldProperty" /> which represents the property value of property Name.
        /// </summary>
        [FieldName("Name")]
        [Caption("Fenvolin_ObjectCategories_CategoryName")]
        [Description("Fenvolin_ObjectCategories_CategoryNameDescription")]
        public StringFieldProperty Name => m_Name;

        /// <summary>
        ///     Gets <see cref="IdFieldProperty" /> which represents the property value of property ParentID.
        /// </summary>
        [FieldName("ParentID")]
        [PropertyRole(PropertyRole.ParentID)]
        [Caption("Fenvolin_ParentID")]
        [ObjectType(SystemObjectTypes.Categories)]
        [Description("Fenvolin_ObjectCategories_ParentIdentifierDescription")]
        public IdFieldProperty ParentID => m_ParentID;

        /// <summary>
        ///     Gets <see cref="IntFieldProperty" /> which represents the property value of property Level.
        /// </summary>
        [FieldName("TreeLevel")]
        [PropertyRole(PropertyRole.HierarchyLevel)]
        [Caption("Fenvolin_Level")]
        [Description("Fenvolin_ObjectCategories_FolderLevelDescription")]
        public IntFieldProperty Level => m_Level;

        /// <summary>
        /// CategoryID uses the same caption key as FolderID, so both show the same caption. Only
        /// the ID role on FolderID tells the two apart for code that reads roles.
        /// </summary>
        [FieldName("CategoryID")]
        [ObjectType(SystemObjectTypes.Categories)]
        [Caption("Fenvolin_ObjectCategories_CategoryIdentifier")]
        [Description("Fenvolin_ObjectCategories_CategoryIdentifier")]
        public IdFieldProperty CategoryID => m_CategoryID;
    }

    /// <summary>
    ///     An object that represents a list of ObjectCategory. All ObjectCategory objects are based on the view
    ///     <c>vFolderObjects</c>.
    /// </summary>
    [Caption("Fenvolin_ObjectCategories_ObjectCategories")]
    [Param("ObjectID", ParamType.LongInt, -1)]
    [ComVisible(false)]
    public sealed class ObjectCategories : DataObjectList<ObjectCategory>, IObjectCategories
    {
        /// <summary>Gets the <see cref="PropertyDef" /> virtual property FolderID.</summary>
        public PropertyDef FolderID => PropertyDefs["xfolder"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property ObjectID.</summary>
        public PropertyDef ObjectID => PropertyDefs["ObjectID"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property Name.</summary>
        public PropertyDef Name => PropertyDefs["Name"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property ParentID.</summary>
        public PropertyDef ParentID => PropertyDefs["pid"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property Level.</summary>
        public PropertyDef Level => PropertyDefs["level"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property CategoryID.</summary>
        public PropertyDef CategoryID => PropertyDefs["partition"];

        /// <summary>
        /// Runs base.BuildQuery first, then replaces SelectSqlQuery and RefreshSqlQuery with the
        /// join built here.
        /// </summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectQuery query = SqlQuery.CreateSelectQuery();
            // The aliases _FolderObjects and _Folders are the keys used to find these views again
            // in the cloned refresh query, so renaming one means changing that lookup too.
            FolderObjects objFolderObjects = query.From.AddView<FolderObjects>("_FolderObjects");
            QB.Schema.Views.Folders objFolders = query.From.AddView<QB.Schema.Views.Folders>("_Folders");
            // An inner join keeps only the object-folder links whose FolderID has a matching row
            // in Folders.
            query.Joins.Add(objFolderObjects.InnerJoin(objFolders).On(objFolderObjects.FolderID.EqualTo(objFolders.ID)));
            query.Columns.AddAllColumns(objFolderObjects);
            query.Columns.AddAllColumns(objFolders);
            // Filters on the object through the LongInt parameter ObjectID named in the class's
            // Param attribute. For example, ObjectID 42 yields one row for each FolderObjects link
            // of object 42 that has a matching folder.
            query.Where.EqualTo(objFolderObjects.ObjectID, query.Parameters.Add("ObjectID", PropertyType.LongInt));

            SelectSqlQuery = (SqlQuery)query;
            RefreshSqlQuery = SelectSqlQuery.Clone();
            // The xfolder parameter is added to the refresh query only, after cloning, so the
            // select query keeps just the ObjectID filter.
            QueryParameter parameter = RefreshSqlQuery.Parameters.Add("xfolder",
                PropertyType.LongInt);
            // The condition targets the FolderID column of the _FolderObjects view in the clone,
            // found by alias and column name. The xfolder parameter matches the key of the FolderID PropertyDef.
            RefreshSqlQuery.FirstQuery.Where.EqualTo(
                RefreshSqlQuery.FirstQuery.From["_FolderObjects"]
                    .Columns["FolderID"], parameter);
        }
    }
}
