/*
 * Base for records whose key is an ID property and which own a list of parameter records, linked
 * from this record's ID to the parameters' OwnerID. Both properties are created once in the
 * constructor and bound to this record; the getters always return those same instances. When a new
 * record is initialized, its ID comes from the owning list's ID parameter or from a newly
 * generated value. Editing ID on a new record is refused while a folder-organized owner has no
 * folder selected.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public abstract class BaseObject : DataObject
    {
        /// <summary>The list parameter the object's ID is passed under.</summary>
        internal const string Name = "ObjectID";

        private readonly IdFieldProperty _id = null;
        private readonly BizObjectListProperty _parameters = null;
        protected BaseObject() 
        {
            this._id = new IdFieldProperty(this);
            this._parameters = new BizObjectListProperty(this);
        }

        /// <summary>
        /// 对象标识
        /// </summary>
        [IsKeyProperty]
        [PropertyRoleAttribute(PropertyRole.ID)]
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [IsRequired]
        public virtual IdFieldProperty ID
        {
            get
            {
                return this._id;
            }
        }

        [Description("Fenvolin_BaseObjectList_ParametersDescription")]
        [ParamMappingAttribute("ID", "OwnerID")]
        [BizObjectListType(typeof (ObjectParameters))]
        [Caption("Fenvolin_BaseObjectList_Parameters")]
        public BizObjectListProperty Parameters
        {
            get
            {
                return this._parameters;
            }
        }
        /// <summary>
        ///     添加新对象时，在对象属性设置完成后调用。
        /// </summary>
        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            if (!IsNewItem)
                return;
            // A positive ID parameter on the owner becomes the new record's identifier. Otherwise,
            // for example with the list default of -1, the application generates a new ID value.
            long asLongInt = Owner.Params["ID"].AsLongInt;
            ID.DirectValue = asLongInt > 0L ? asLongInt : (object) Owner.Application.GetNewId("ID");
        }

        /// <summary>
        /// 在基类判断的基础上增加了<see cref="P:Zenvidex.Fenvolin.Data.BaseObject.ID"/>属性的判断：
        /// 新建对象时，如果所属列表按文件夹组织且未选中可用的文件夹，ID属性不能进入编辑状态。
        /// </summary>
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            if (prop == ID && IsNewItem)
            {
                IMultiArrangedObjects multiArrangedObjects = Owner as IMultiArrangedObjects;
                // A CurrentFolderId of 0 or below means no usable folder, so editing is denied
                // without asking the base rule.
                if (multiArrangedObjects != null && multiArrangedObjects.CurrentFolderId <= 0L)
                    return false;
            }
            return base.InternalPropAllowEdit(prop, allow);
        }
    }
}
