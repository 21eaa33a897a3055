/*
 * Defines a category that belongs to an object type, with a generated key, a required name and a
 * UID string, each mapped by attributes to a column, caption, description and access level.
 */
namespace Zenvidex.Fenvolin.Data
{
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.QB.Schema;
    using System.Runtime.InteropServices;
    
    
    [ComVisible(false)]
    [Caption("Fenvolin_ObjectTypeCategories_Category")]
    public sealed class Category : DataObject, ICategory
    {
        private readonly IdFieldProperty m_ObjectTypeID;
        private readonly IdentityFieldProperty m_ID;
        private readonly StringFieldProperty m_Name;
        private readonly StringFieldProperty m_UID;

        /// <summary>
        /// Initializes a new instance of class <see cref="Category"/>.
        /// </summary>
        public Category()
        {
            this.m_ObjectTypeID = new IdFieldProperty(this);
            this.m_ID = new IdentityFieldProperty(this);
            this.m_Name = new StringFieldProperty(this);
            this.m_UID = new StringFieldProperty(this);
        }

        [ObjectType(SystemObjectTypes.ObjectTypes)]
        [FieldName("ObjectTypeID")]
        [Description("Fenvolin_ObjectTypeCategories_ObjectTypeIdentifierDescription")]
        [IsRequired]
        [Caption("Fenvolin_ObjectTypeCategories_ObjectTypeID")]
        [BindParam("@ObjectTypeID")]
        public IdFieldProperty ObjectTypeID
        {
            get
            {
                return this.m_ObjectTypeID;
            }
        }

        /// <summary>
        /// Key of the category: its value is drawn from the object_gen generator, and the property
        /// carries the ID role.
        /// </summary>
        [FieldName("ID")]
        [Generator("object_gen")]
        [IsKeyProperty]
        [IsRequired]
        [ObjectType(SystemObjectTypes.Categories)]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_ObjectTypeCategories_CategoryDescription")]
        [PropertyRole(PropertyRole.ID)]
        public IdentityFieldProperty ID
        {
            get
            {
                return this.m_ID;
            }
        }

        /// <summary>
        /// Required caption of the category; PropertyAccess.InsertEdit lets it be set both on
        /// insert and on edit.
        /// </summary>
        [IsRequired]
        [FieldName("Name")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_ObjectCategoryBase_CategoryName")]
        [Description("Fenvolin_ObjectTypeCategories_NameDescription")]
        [PropertyRole(PropertyRole.Caption)]
        public StringFieldProperty Name
        {
            get
            {
                return this.m_Name;
            }
        }

        /// <summary>
        /// UID text with the same insert-and-edit access as Name, but not marked required; nothing
        /// here checks its format.
        /// </summary>
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_GUID")]
        [FieldName("UID")]
        [Description("Fenvolin_GUID")]
        public StringFieldProperty UID
        {
            get
            {
                return this.m_UID;
            }
        }
    }
}
