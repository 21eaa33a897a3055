/*
 * Icon catalog record and its list. Each Icon has a generated identity, a number used for
 * ordering, required image data and a system flag; system icons refuse both editing and deletion.
 * Icons holds fixed SQL text for insert, update, delete and refresh. It builds a select query over
 * the Icons view that returns one icon when the ID parameter is positive, and all icons ordered by
 * number otherwise. Deleting an icon that was not the last item refreshes the owning list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [Caption("Fenvolin_Icons_Icon")]
    public sealed class Icon : DataObject
    {
        private readonly IdentityFieldProperty _id = null;
        private readonly IntFieldProperty _number = null;
        private readonly ImageFieldProperty _image = null;
        private readonly BoolFieldProperty _isSystem = null;
        public Icon()
        {
            this._id = new IdentityFieldProperty(this);
            this._number = new IntFieldProperty(this);
            this._image = new ImageFieldProperty(this);
            this._isSystem = new BoolFieldProperty(this);
        }

        /// <summary>
        /// Identity key drawn from the object_gen generator and tagged with the system icons object
        /// type.
        /// </summary>
        [IsRequired]
        [IsKeyProperty]
        [ObjectTypeAttribute(SystemObjectTypes.Icons)]
        [Description("Fenvolin_Icons_IconIdentifierDescription")]
        [FieldName("ID")]
        [Generator("object_gen")]
        [Caption("Fenvolin_IDSTRING")]
        public IdentityFieldProperty ID
        {
            get
            {
                return this._id;
            }
        }

        [Description("Fenvolin_Icons_NumberDescription")]
        [Caption("Fenvolin_Number")]
        [FieldName("Number")]
        public IntFieldProperty Number
        {
            get
            {
                return this._number;
            }
        }

        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [PropertyDataType(PropertyType.Image)]
        [IsRequired]
        [Caption("Fenvolin_Icons_Image")]
        [FieldName("Data")]
        [Description("Fenvolin_Icons_ImageDataDescription")]
        public ImageFieldProperty Image
        {
            get
            {
                return this._image;
            }
        }

        /// <summary>
        /// Stored as 1 for true and 0 for false, and false by default.
        /// </summary>
        [Caption("Fenvolin_Icons_System")]
        [BooleanFalseValue(0)]
        [Description("Fenvolin_Icons_SystemIconDescription")]
        [DefaultValue(false)]
        [BooleanTrueValue(1)]
        [IsRequired]
        [FieldName("IsSystem")]
        public BoolFieldProperty IsSystem
        {
            get
            {
                return this._isSystem;
            }
        }

        /// <summary>
        /// Reads the flag through its bool conversion, so every system icon is read-only.
        /// AllowDelete below uses the same rule.
        /// </summary>
        public override bool AllowEdit
        {
          get
            {
                return !(bool) this.IsSystem;
            }
        }

        public override bool AllowDelete
        {
          get
            {
                return !(bool) this.IsSystem;
            }
        }

        protected override void DeleteInternal()
        {
            // The owner and the last-item test are read before the base delete runs. The list is
            // refreshed afterwards only when this icon was not the last item.
            BizObjectList owner = this.Owner;
            bool refreshOwner = !this.IsLastItem;
            base.DeleteInternal();
            if (!refreshOwner)
                return;
            owner.Refresh();
        }
    }
    [Caption("Fenvolin_Icons_Icons")]
    [ComVisible(false)]
    [Param("ID", ParamType.LongInt, -1)]
    public sealed partial class Icons : DataObjectList<Icon>, ICreateSingleObject
    {
        /// <summary>
        /// Each accessor returns the property definition registered under the matching Icon
        /// property name.
        /// </summary>
        public PropertyDef ID
        {
            get
            {
                return this.PropertyDefs["ID"];
            }
        }

        public PropertyDef Number
        {
            get
            {
                return this.PropertyDefs["Number"];
            }
        }

        public PropertyDef Image
        {
            get
            {
                return this.PropertyDefs["Image"];
            }
        }

        public PropertyDef IsSystem
        {
            get
            {
                return this.PropertyDefs["IsSystem"];
            }
        }

        protected override void Created()
        {
            base.Created();
            // The statement text is built from fixed pieces, with @-prefixed parameters named
            // after the ID, Number, Data and IsSystem fields.
            this.InsertSQL = "\r\n            INSERT INTO Icons" + "(\r\n" + "ID, " + "Number, " + "Data, " + "IsSystem)" + "\r\n" + "            VALUES (" + "@ID, " + "@Number, " + "@Data, " + "@IsSystem)" + "\r\n" + "            ";
            this.UpdateSQL = "\r\n            UPDATE Icons SET     " + "\r\n" + "Number = @Number, " + "\r\n" + "Data = @Data, " + "\r\n" + "IsSystem = @IsSystem" + "\r\n" + "            WHERE ID = @ID" + "\r\n" + "            ";
            // Delete and refresh both address a single row through the ID parameter.
            this.DeleteSQL = "DELETE FROM Icons WHERE  ID = @ID";
            this.RefreshSQL = "\r\n            SELECT * FROM Icons WHERE ID = @ID\r\n" + "            ";
        }
        /// <summary> 该方法被内部调用，以生成数据库SQL查询。
        /// 指定“ID”参数时只查询该图标，否则按编号排序。
        /// </summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectQuery selectQuery = SqlQuery.CreateSelectQuery();
            // The view is added without an alias.
            Zenvidex.Fenvolin.QB.Schema.Views.Icons icons = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Icons>(null);
            selectQuery.Columns.AddAllColumns(icons);
            // With an ID parameter of 12 the query returns only icon 12. With the default -1 it
            // returns every icon, sorted by Number.
            if (this.Params["ID"].AsLongInt > 0L)
                selectQuery.Where.EqualTo(icons.ID, selectQuery.Parameters.Add("ID", PropertyType.LongInt));
            else
                selectQuery.OrderBy.Add(icons.Number);
            this.SelectSqlQuery = (SqlQuery)selectQuery;
        }
    }
}
