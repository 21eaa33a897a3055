/*
 * Shows a role type's effective object permissions, optionally narrowed to one user, in a master
 * grid that is linked to an object-details browser. The outer form maps master fields onto the
 * parameters RoleType and UserID. The grid form loads the permission list from the security
 * service only when RoleType is set. It rebuilds its bands and columns whenever a non-null list is
 * assigned. It colors each flag cell from sibling properties on the same row object.
 * ObjectDetailsItem is a data object whose properties are bound to fields and given roles through
 * attributes.
 */
using System.Drawing;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;


namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 对象权限
    /// </summary>
    [Caption("Fenvolin_Main_MyObjectPermissions")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Permissions")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Permissions32")]
    [DetailForm]
    [BrowserForm(typeof(ObjectDetailsGridForm))]
    [DetailFormParameter("ObjectID", PropertyType.Identifier)]
    [MasterForm(typeof(MyObjectPermissionsGridForm))]
    public class MyObjectPermissionsForm : PlugInForm
    {
        #region | Constructor |

        public MyObjectPermissionsForm(IExtensibleApplication app) : base(app)
        {
        }

        #endregion

        #region | Protected methods |

        /// <summary>
        /// Clearing the mappings first leaves exactly these two pairs. The master's RoleType maps
        /// to RoleType, and the master's ID maps to UserID.
        /// </summary>
        protected override void InitDetailForms()
        {
            base.InitDetailForms();

            //做一个用什么字段关联主从对象的映射
            ((IPlugInMultiForm)this).MasterMappings.Clear();
            ((IPlugInMultiForm)this).MasterMappings.Add("RoleType", "RoleType");
            ((IPlugInMultiForm)this).MasterMappings.Add("ID", "UserID");
        }

        #endregion
    }

    /// <summary>
    /// 对象权限Grid窗体
    /// </summary>
    [Caption("Fenvolin_Main_MyObjectPermissions")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Permission")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class MyObjectPermissionsGridForm : DataViewForm
    {
        private Font _boldFont;

        public MyObjectPermissionsGridForm()
        {
        }

        public MyObjectPermissionsGridForm(IExtensibleApplication app) : base(app)
        {
        }

        /// <summary>
        /// 后台组织数据
        /// </summary>
        public override BizObjectList DataSource
        {
            // Columns depend on the dynamic property definitions of each list, so they are rebuilt
            // on every non-null assignment. A null assignment keeps the current columns.
            set
            {
                base.DataSource = value;
                if (value != null)
                    InitializeColumns(value);
            }
            get
            {
                return base.DataSource;
            }
        }

        /// <summary>
        /// Sibling properties are found by swapping the token in the property name. For example, a
        /// cell for XActualAuthFlag looks up XDisableAuthFlag and XHasSelfAuthFlag on the same
        /// owner, and a cell for XDisableAuthFlag looks up the other two.
        /// </summary>
        protected override void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
        {
            base.DataControl_GetCellParams(sender, e);

            Property authFlagProperty = null;    //实际授权标志
            Property disableAuthFlagProperty = null;   //授权禁用标志
            Property helpPropertyForColor = null;     //帮助着色
            if (e.Property.Name.Contains("ActualAuthFlag"))
            {
                authFlagProperty = e.Property;
                disableAuthFlagProperty = e.Property.Owner[e.Property.Name.Replace("ActualAuthFlag", "DisableAuthFlag")];
                helpPropertyForColor = e.Property.Owner[e.Property.Name.Replace("ActualAuthFlag", "HasSelfAuthFlag")];

            }
            else if (e.Property.Name.Contains("DisableAuthFlag"))
            {
                disableAuthFlagProperty = e.Property;
                authFlagProperty = e.Property.Owner[e.Property.Name.Replace("DisableAuthFlag", "ActualAuthFlag")];
                helpPropertyForColor = e.Property.Owner[e.Property.Name.Replace("DisableAuthFlag", "HasSelfAuthFlag")];
            }
            // A property whose name has neither token leaves all three variables null, so it gets
            // no back color here.
            if (authFlagProperty != null && disableAuthFlagProperty != null && helpPropertyForColor != null)
            {
                //填充权限列
                if (authFlagProperty.AsBoolean || disableAuthFlagProperty.AsBoolean)
                {
                    // Either flag being set colors the cell, so both cells of a pair share one
                    // color. It is green when HasSelfAuthFlag is true and coral otherwise.
                    e.BackColor = helpPropertyForColor.AsBoolean ? Color.LightGreen : Color.LightCoral;
                    e.Handled = true;
                }
            }

            // This check runs for every cell, including colored ones, so a row whose
            // LOW_LEVEL_CODE is 255 gets bold text on top of any back color.
            if (e.Property.Owner["LOW_LEVEL_CODE"].AsLongInt == 255)
            {
                // The bold font is built from the current cell font, so only the style changes, and
                // is reused while the cell font's family, size and unit stay the same.
                if (_boldFont == null || _boldFont.FontFamily.Name != e.Font.FontFamily.Name
                    || _boldFont.Size != e.Font.Size || _boldFont.Unit != e.Font.Unit)
                    _boldFont = new Font(e.Font, FontStyle.Bold);
                e.Font = _boldFont;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 动态添加列
        /// </summary>
        /// <param name="bizObjectList">数据源</param>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            // The base layout is built first and then its bands and columns are cleared, so the
            // layout below replaces it entirely.
            base.InitializeColumns(bizObjectList);
            var bandCtrl = (IBandedGridControl)DataControl;
            bandCtrl.Bands.Clear();
            DataControl.Columns.Clear();

            var pdl = bizObjectList.PropertyDefs;
            // The fixed bands come first: a NAME band with the icon column, then an AUTH band with
            // name, description and path.
            bandCtrl
                .AddBand("NAME", "NAME")
                .AddColumn(pdl["ICON_ID"])
                .AddBand("AUTH", "AUTH")
                .AddColumn(pdl["NAME"])
                .AddColumn(pdl["AUTH_FLAG_DESCRIPTION"])
                .AddColumn(pdl["AUTH_PATH"]);
            //动态列添加
            var bas = (BizObjectList)(ActualObjectPermissions)bizObjectList;
            // Every dynamic property except HasSelfAuthFlag gets a column under the band named by
            // its InnerBandName parameter. GetOrAddBand reuses a band already created for an
            // earlier property with the same tag, so those properties share one band.
            // HasSelfAuthFlag gets no column but is still read for coloring.
            foreach (PropertyDef pd in bas.PropertyDefs)
            {
                if (pd.IsDynamic && !pd.Name.Contains("HasSelfAuthFlag"))
                {
                    string bandTag = (string)pd.Params["InnerBandName"].Value;
                    string bandCaption = (string)pd.Params["InnerBandCaption"].Value;
                    bandCtrl.GetOrAddBand(bandTag, bandCaption)
                        .AddColumn(pd, pd.Caption);
                }
            }
        }

        /// <summary>
        /// Without a RoleType parameter no list is loaded. UserID is optional, and -1 is passed
        /// when it is absent, alongside a fixed -1 third argument.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            //角色类型
            if (FormParams.NotAssigned("RoleType"))
                return null;
            long userId = -1;
            if (!FormParams.NotAssigned("UserID"))
                userId = FormParams["UserID"].AsLongInt;
            return DataApplication.Security.ActualObjectPermissions(FormParams["RoleType"].AsLongInt, userId, -1);
        }
    }

    /// <summary>
    /// ID is the master key, ParentID the superior master, and Notation the display text, with its
    /// image index taken from the ImageIndex property.
    /// </summary>
    [Caption("Fenvolin_DetailTypes_DetailTypeCaption")]
    internal class ObjectDetailsItem : DataObject
    {
        /// <summary>
        /// Each field property is created once with this object as its owner. The read-only
        /// properties below return these same instances.
        /// </summary>
        public ObjectDetailsItem()
        {
            _id = new IdentityFieldProperty(this);
            _notation = new StringFieldProperty(this);
            _objectId = new IdFieldProperty(this);
            _parentId = new IdFieldProperty(this);
            _imageIndex = new IntFieldProperty(this);
        }

        private readonly IdentityFieldProperty _id;
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_IDSTRING")]
        [PropertyRole(PropertyRole.ID)]
        [FieldName("ID")]
        public IdentityFieldProperty ID => _id;

        private readonly StringFieldProperty _notation;
        [Caption("Fenvolin_Notation")]
        [Description("Fenvolin_Notation")]
        [FieldName("Notation")]
        [ImageIndexProperty("ImageIndex")]
        [PropertyRole(PropertyRole.Notation)]
        public StringFieldProperty Notation => _notation;
        private readonly IdFieldProperty _objectId;
        [Caption("Fenvolin_ObjectID")]
        [Description("Fenvolin_ObjectID")]
        [PropertyRole(PropertyRole.Default)]
        [FieldName("ObjectID")]
        public IdFieldProperty ObjectID => _objectId;

        private readonly IdFieldProperty _parentId;
        [Description("Fenvolin_ParentID")]
        [Caption("Fenvolin_ParentID")]
        [FieldName("ParentID")]
        [PropertyRole(PropertyRole.ParentID)]
        public IdFieldProperty ParentID => _parentId;

        private readonly IntFieldProperty _imageIndex;
        /// <summary>
        /// ImageIndex
        /// </summary>
        [Description("Fenvolin_ImageIndex")]
        [Caption("Fenvolin_ImageIndex")]
        [FieldName("ImageIndex")]
        [PropertyRole(PropertyRole.ImageIndex)]
        public IntFieldProperty ImageIndex => _imageIndex;
    }
}
