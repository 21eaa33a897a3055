/*
 * Represents the links between an object and the categories it is filed in, and loads those links
 * for one object. ObjectCategory keeps one link as attribute-mapped field properties, with
 * ParentID and TreeLevel giving the category's place in its hierarchy. ObjectCategories selects
 * from FolderObjects inner-joined to Folders on the folder ID, filtered by the ObjectID parameter.
 * It then derives a refresh query from a clone of that select, with an extra filter on the xfolder
 * column.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.QB.Schema;
    using Zenvidex.Fenvolin.QB.Schema.Views;

    
    /// <summary>
    /// An object that represents an individual ObjectCategory in an Fenvolin system.
    /// </summary>
    [Caption("Fenvolin_ObjectCategories_ObjectCategory")]
    [ComVisible(false)]
    public sealed class ObjectCategory : DataObject, IObjectCategory
    {
        
        /// <summary>
        /// Tree depth of the category, mapped to TreeLevel with the HierarchyLevel role.
        /// </summary>
        private readonly IntFieldProperty m_Level;
        
        private readonly IdFieldProperty m_ObjectID;
        
        /// <summary>
        /// Parent category; together with m_Level it places the row in the category tree.
        /// </summary>
        private readonly IdFieldProperty m_ParentID;

        private readonly StringFieldProperty m_Name;

        /// <summary>
        /// Backs FolderID, the property with the ID role, so rows are told apart by folder.
        /// </summary>
        private readonly IdFieldProperty m_FolderID;
        
        /// <summary>
        /// Backs CategoryID, which has no role, unlike m_FolderID.
        /// </summary>
        private readonly IdFieldProperty m_CategoryID;

        /// <summary>
        /// Initializes a new instance of class <see cref="ObjectCategory"/>.
        /// </summary>
        public ObjectCategory()
        {
            // The readonly fields must all be created here, each with this object as its owner;
            // one left out would make its getter return null.
            this.m_FolderID = new IdFieldProperty(this);
            this.m_ObjectID = new IdFieldProperty(this);
            this.m_Name = new StringFieldProperty(this);
            this.m_ParentID = new IdFieldProperty(this);
            this.m_Level = new IntFieldProperty(this);
            this.m_CategoryID = new IdFieldProperty(this);
        }

        /// <summary>
        /// Gets <see cref="IdFieldProperty"/> which represents the property value of property FolderID.
        /// </summary>
        [FieldName("FolderID")]
        [PropertyRole(PropertyRole.ID)]
        [Caption("Fenvolin_ObjectCategories_CategoryIdentifier")]
        [ObjectType(SystemObjectTypes.Categories)]
        [Description("Fenvolin_ObjectCategories_CategoryIdentifierDescription")]
        public IdFieldProperty FolderID => this.m_FolderID;

        /// <summary>
        /// Gets <see cref="IdFieldProperty"/> which represents the property value of property ObjectID.
        /// </summary>
        [FieldName("ObjectID")]
        [PropertyRole(PropertyRole.OwnerID)]
        [Caption("Fenvolin_ObjectID")]
        [ObjectType(SystemObjectTypes.Objects)]
        [Description("Fenvolin_ObjectCategories_ObjectIdentifierDescription")]
        public IdFieldProperty ObjectID => this.m_ObjectID;

        /// <summary>
        /// Gets <see cref="StringFieldProperty"/> which represents the property value of property Name.
        /// </summary>
        [FieldName("Name")]
        [Caption("Fenvolin_ObjectCategories_CategoryName")]
        [Description("Fenvolin_ObjectCategories_CategoryNameDescription")]
        public StringFieldProperty Name => this.m_Name;

        /// <summary>
        /// Gets <see cref="IdFieldProperty"/> which represents the property value of property ParentID.
        /// </summary>
        [FieldName("ParentID")]
        [PropertyRole(PropertyRole.ParentID)]
        [Caption("Fenvolin_ParentID")]
        [ObjectType(SystemObjectTypes.Categories)]
        [Description("Fenvolin_ObjectCategories_ParentIdentifierDescription")]
        public IdFieldProperty ParentID => this.m_ParentID;

        /// <summary>
        /// Gets <see cref="IntFieldProperty"/> which represents the property value of property Level.
        /// </summary>
        [FieldName("TreeLevel")]
        [PropertyRole(PropertyRole.HierarchyLevel)]
        [Caption("Fenvolin_Level")]
        [Description("Fenvolin_ObjectCategories_FolderLevelDescription")]
        public IntFieldProperty Level => this.m_Level;

        /// <summary>
        /// Shares its caption key with FolderID; only FolderID's ID role separates the two for code
        /// that reads roles.
        /// </summary>
        [FieldName("CategoryID")]
        [ObjectType(SystemObjectTypes.Categories)]
        [Caption("Fenvolin_ObjectCategories_CategoryIdentifier")]
        [Description("Fenvolin_ObjectCategories_CategoryIdentifier")]
        public IdFieldProperty CategoryID => this.m_CategoryID;
    }

    /// <summary>
    /// An object that represents a list of ObjectCategory. All ObjectCategory objects are based on the view
    /// <c>vFolderObjects</c>.
    /// </summary>
    [Caption("Fenvolin_ObjectCategories_ObjectCategories")]
    [Param("ObjectID", ParamType.LongInt, -1)]
    [ComVisible(false)]
    public sealed class ObjectCategories : DataObjectList<ObjectCategory>, IObjectCategories
    {
        /// <summary>Gets the <see cref="PropertyDef" /> virtual property FolderID.</summary>
        public PropertyDef FolderID => this.PropertyDefs["xfolder"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property ObjectID.</summary>
        public PropertyDef ObjectID => this.PropertyDefs["ObjectID"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property Name.</summary>
        public PropertyDef Name => this.PropertyDefs["Name"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property ParentID.</summary>
        public PropertyDef ParentID => this.PropertyDefs["pid"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property Level.</summary>
        public PropertyDef Level => this.PropertyDefs["level"];

        /// <summary>Gets the <see cref="PropertyDef" /> virtual property CategoryID.</summary>
        public PropertyDef CategoryID => this.PropertyDefs["partition"];

        /// <summary>
        /// Sets up the list's queries: after base.BuildQuery, it assigns both SelectSqlQuery and
        /// RefreshSqlQuery from the query built below.
        /// </summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectQuery query = SqlQuery.CreateSelectQuery();
            // The alias strings given here are how the refresh query finds these views again after
            // cloning, so they must stay in step with the lookup at the end of this method.
            FolderObjects objFolderObjects = query.From.AddView<FolderObjects>("_FolderObjects");
            QB.Schema.Views.Folders objFolders = query.From.AddView<QB.Schema.Views.Folders>("_Folders");
            // Inner join on FolderID equal to Folders.ID, so a link without a folder row is left
            // out.
            query.Joins.Add(objFolderObjects.InnerJoin(objFolders).On(objFolderObjects.FolderID.EqualTo(objFolders.ID)));
            query.Columns.AddAllColumns(objFolderObjects);
            query.Columns.AddAllColumns(objFolders);
            // With ObjectID set to 42, the select returns one joined row for every category link
            // of object 42 that has a folder.
            query.Where.EqualTo(objFolderObjects.ObjectID, query.Parameters.Add("ObjectID", PropertyType.LongInt));

            this.SelectSqlQuery = query;
            this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
            // Added after the clone, so only the refresh query takes the xfolder parameter.
            QueryParameter parameter = this.RefreshSqlQuery.Parameters.Add("xfolder", PropertyType.LongInt);
            // Looks up _FolderObjects and its xfolder column in the clone by name and compares
            // that column to the parameter, narrowing a refresh to one folder link.
            this.RefreshSqlQuery.FirstQuery.Where.EqualTo(this.RefreshSqlQuery.FirstQuery.From["_FolderObjects"].Columns["xfolder"], parameter);
        }
    }
}
