/*
 * Describes the collection of link type records: it binds to the link types view, names the
 * statements used for inserts and updates, and exposes each field's property definition by name.
 * The definitions are looked up in PropertyDefs using the same field names that LinkType declares
 * in its FieldName attributes, so renaming a field on either side must be mirrored on the other.
 */
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// 連結類型集合。
    /// </summary>
    [DataSource(QB.Views.LinkTypes)]
    [Caption("Fenvolin_LinkTypes_LinkTypes")]
    [System.Runtime.InteropServices.ComVisible(false)]
    [ObjectType(SystemObjectTypes.LinkTypes)]
    public sealed class LinkTypes : MultiArrangedObjects<LinkType>, ILinkTypes
    {
        /// <summary>
        /// 物件建立后執行的動作。
        /// </summary>
        protected override void Created()
        {
            // The base setup runs first and the statement names are assigned afterwards, so these
            // are the values the collection ends up with.
            base.Created();
            this.InsertSQL = "InsertLinkType";
            this.UpdateSQL = "UpdateLinkType";
        }

        /// <summary>
        /// 物件屬性定義 <see cref="Notation"/> 屬性。
        /// </summary>
        public PropertyDef Notation
        {
            // Each getter does a lookup by key on every call; no definition is cached here.
            get { return this.PropertyDefs["Notation"]; }
        }

        /// <summary>
        /// 物件屬性定義 <see cref="Comment"/> 屬性。
        /// </summary>
        public PropertyDef Comment
        {
            get { return this.PropertyDefs["Comment"]; }
        }

        /// <summary>
        /// 物件屬性定義 <see cref="IsUnique"/> 屬性。
        /// </summary>
        public PropertyDef IsUnique
        {
			get { return this.PropertyDefs["IsUnique"]; }
        }

        /// <summary>
        /// 物件屬性定義 <see cref="IsSystem"/> 屬性。
        /// </summary>
        public PropertyDef IsSystem
        {
            get { return this.PropertyDefs["IsSystem"]; }
        }

        /// <summary>
        /// 連結類型的預設來源物件類型識別。
        /// </summary>
		public PropertyDef DefaultObjectTypeID
        {
            // The key matches the FieldName of LinkType.DefaultObjectTypeID, not its Prefix.
            get { return this.PropertyDefs["DefaultObjectTypeID"]; }
        }

        /// <summary>
        /// 連結類型的預設來源物件類型名稱。
        /// </summary>
        public PropertyDef DefaultObjectTypeName
        {
            get { return this.PropertyDefs["DefaultObjectTypeName"]; }
        }

        /// <summary>
        /// 連結類型的預設文件夾識別。
        /// </summary>
        public PropertyDef DefaultFolderID
        {
            get { return this.PropertyDefs["DefaultFolderID"]; }
        }

        /// <summary>
        /// 連結類型的預設文件夾名稱。
        /// </summary>
        public PropertyDef DefaultFolderName
        {
            get { return this.PropertyDefs["DefaultFolderName"]; }
        }

        /// <summary>
        /// 物件屬性定義 <see cref="UID"/> 屬性。
        /// </summary>
        public PropertyDef UID
        {
            get { return this.PropertyDefs["UID"]; }
        }
    }
}
