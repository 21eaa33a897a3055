/*
 * Implements a lookup edit field that holds the ID of a related record and lets the user pick
 * another record through a plug-in selection form. Bind attaches an ID property and resolves the
 * display property used for caption and text. The choose button prepares parameters, resolves the
 * mapping name, opens the form as a dialog and copies the chosen item's value into the bound
 * property. The form and its parameter set are cached, and both are dropped when the form type
 * changes. Virtual mode binds to the ID of an internal lookup object instead of an outside
 * property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    public class BaseLookupEditCtrl : BaseEditCtrl
    {
        private Property _displayProp;
        private IPlugInForm _form;
        private PlugInFormParams _formParams;

        private string _lookUpFormType;

        private FieldMapping _mapping;
        private string _mappingName;

        private long _storedValue;
        private bool _virtualMode;
        private LookupVirtualObject _virtualObject;
        private LookupVirtualObjectList _virtualObjectList;

        private IContainer components;
        protected SimpleButton btnChoose;

        public BaseLookupEditCtrl()
        {
            // Defaults are set before InitializeComponent, so VirtualMappingName already holds a
            // mapping name if virtual mode is switched on with no bound property. InitializeLookup
            // runs only outside design mode.
            this.VirtualMappingName = "IDB_INVTYPE";
            this.VirtualModeCaption = "";

            InitializeComponent();
            if (!this.DesignMode)
            {
                InitializeLookup();
            }
        }

        // 虚拟模式，开启时按照Value属性的初始值自动选择
        public bool VirtualMode
        {
            get { return _virtualMode; }
            set
            {
                _virtualMode = value;
                SetVirtualMode();
            }
        }

        protected virtual string LookupFormType
        {
            get { return _lookUpFormType; }
            set
            {
                // Changing the form type hides and forgets the cached form and its parameters, so
                // the next PlugInForm read opens a form of the new type. Assigning the same type
                // keeps both.
                if (_lookUpFormType != value)
                {
                    if (_form != null) // 关闭之前的选择窗口
                    {
                        _form.HideForm();
                        _form = null;
                        _formParams = null;
                    }
                    _lookUpFormType = value;
                }
            }
        }

        // 引用的IDProperty
        protected IdFieldProperty IdProperty
        {
            get { return Property as IdFieldProperty; }
        }

        // 引用的IdFieldProperty的DisplayProperty属性值。
        // 由于IdFieldProperty的DisplayProperty为string类型
        // 所以额外添加此属性，用来描述实际的Value对象
        protected virtual Property DisplayProperty
        {
            get { return _displayProp; }
        }

        // 启动选择对话框时所用到的选项集
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPlugInFormParams FormParams
        {
            get
            {
                if (_formParams == null)
                    _formParams = new PlugInFormParams();
                return _formParams;
            }
        }

        // 自动管理并获得选择对话框实例
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPlugInForm PlugInForm
        {
            get
            {
                // Each read replaces the cached form with the result of GetChooseForm, so
                // ChooseForm then returns that same instance, including one supplied by a subclass
                // override.
                _form = GetChooseForm();
                return _form;
            }
        }

        // 当前的选择对话框实例
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPlugInForm ChooseForm
        {
            get { return _form; }
        }

        // ExtForms中取得使用的MappingName
        // 用于给ChooseForm窗口赋参数
        protected string MappingName
        {
            get { return _mappingName; }
        }

        protected override Control MainControl
        {
            get { return null; }
        }

        // 重载基类的动态标题属性
        protected override string DynamicCaption
        {
            get
            {
                // 如果为虚拟模式，返回虚拟模式标题
                if (VirtualMode && !String.IsNullOrEmpty(VirtualModeCaption))
                    return VirtualModeCaption;

                // 否则返回显示属性的标题
                // 确保编辑框保持与显示属性一致的标题。
                if (DisplayProperty != null)
                    return DisplayProperty.Caption;

                return base.DynamicCaption;
            }
        }

        // 获取显示属性的值，如果不存在则返回字符串的ID值
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DisplayText
        {
            get { return DisplayProperty != null ? DisplayProperty.AsString : IdProperty.AsString; }
        }

        // 被关联对象的ID字段的值
        public override object Value
        {
            // In virtual mode the virtual object's ID is returned. Switching virtual mode off
            // drops that object, and the getter falls back to _storedValue, which the setter did
            // not update while virtual mode was on.
            get
            {
                // 如果为虚拟模式，从属性中获取值
                if (_virtualMode && _virtualObject != null)
                    return _virtualObject.ID.Value;
                return _storedValue;
            }
            // Outside virtual mode the value is kept as a long produced by Converter.ToLongInt. A
            // nonzero stored value is copied into the virtual object when virtual mode is switched
            // on later.
            set
            {
                // 如果为虚拟模式，则写入属性
                if (_virtualMode && _virtualObject != null)
                    _virtualObject.ID.Value = value;
                else
                    _storedValue = Converter.ToLongInt(value);
            }
        }

        // 绑定虚拟MappingName
        // 用于没有绑定属性到对话框的情况
        public string VirtualMappingName { get; set; }

        // 虚拟模式的标题，如果为空则显示为名字段的字段标题
        public string VirtualModeCaption { get; set; }

        // 如果在初始化时需要读取其他的字典数据，可以重载本方法
        // 此方法被构造函数调用
        protected virtual void InitializeLookup()
        {
        }

        // 返回选择窗口，可以重载本方法自行管理选择窗口
        protected virtual IPlugInForm GetChooseForm()
        {
            // 如果对话框标识存在，并且已经初始化。
            // 则返回该对话框
            if (_form != null && _form.FormState == PlugInFormState.Hidden)
                return _form;

            // Parameters are prepared only when a new form is requested. A form already in the
            // Initialized state is returned as is, without touching them.
            PrepareFormParams(FormParams);

            // 以默认方式打开窗口
            return ExtForms.GetForm(_lookUpFormType, true);
        }

        // 准备选择窗口的打开参数
        protected virtual void PrepareFormParams(IPlugInFormParams formParams)
        {
            // The base version only clears the set, so each opening starts from an empty parameter
            // set unless an override adds entries.
            formParams.Clear();
        }

        // 重载Bind方法，确定显示属性
        public override void Bind(Property prop)
        {
            IdFieldProperty idFieldProp = prop as IdFieldProperty;
            IdProperty idProp = prop as IdProperty;

            if (idFieldProp == null && idProp == null)
                throw new NotSupportedException();

            base.Bind(prop);

            if (idFieldProp != null)
            {
                // For an IdFieldProperty, the display property is looked up on the owning object
                // by the name stored in its DisplayProperty. A plain IdProperty uses the owner's
                // ZB_AIDC_LABEL field instead. A missing property in either case raises
                // NotSupportedException.
                _displayProp = idFieldProp.Owner[idFieldProp.DisplayProperty];

                if (_displayProp == null)
                    throw new NotSupportedException();
            }
            else
            {
                _displayProp = idProp.Owner[FieldID.ZB_AIDC_LABEL];

                if (_displayProp == null)
                    throw new NotSupportedException();
            }

            btnChoose.Enabled = !ReadOnly;
        }

        // 解除绑定
        // 将字段设置为只读，并禁用选择按钮
        public override void UnBind()
        {
            base.UnBind();
            ReadOnly = true;
            btnChoose.Enabled = false;
        }

        // 显示选择窗口
        //      成功 True,没有选择返回False
        protected bool ShowChooseForm(Control parent)
        {
            // 引发Preparing事件，让用户准备资料
            RaisePreparing();

            // Reading PlugInForm may already call PrepareFormParams for a newly created form. The
            // call below prepares the parameters again, so a reused form also gets fresh ones.
            IPlugInForm form = PlugInForm;
            bool retValue;

            // 准备窗口参数
            PrepareFormParams(FormParams);

            // 参数准备完毕，设置FormParam参数
            IPlugInDataForm dataForm = form as IPlugInDataForm;

            // 更新Mapping，确保没有对象时，也能取得Mapping
            RefreshMappings();

            // 如果是数据框架，刷新打开参数
            if (dataForm != null)
            {
                // The mapping name and current ID are passed only to a data form, only when a
                // mapping exists or virtual mode is on, and only when the bound property holds a
                // value. An empty field therefore opens the form with no preselected record.
                if (_virtualMode || _mapping != null)
                {
                    if (!Property.IsNull)
                    {
                        FormParams[PlugInFormParamNames.MappingName].AsString = _mappingName;
                        FormParams[PlugInFormParamNames.ID].AsLongInt = Property.AsLongInt;
                    }
                }
            }

            // 打开选择窗口
            form.OpenForm(FormParams);

            // 如果parent为null，是以对话框方式打开的
            if (parent == null)
            {
                // A modal dialog counts as a choice for any result other than DialogResult.None. A
                // form shown inside a parent always reports true, because no choice has been made
                // yet at that point.
                retValue = form.ShowDialog() != PlugInFormShowResult.Cancel;
            }
            else
            {
                form.ShowForm(parent);
                retValue = true;
            }

            return retValue;
        }

        // 刷新Mapping
        // 无论对象存在还是虚拟模式，都能取得MappingName
        private void RefreshMappings()
        {
            // The mapping is resolved once and then cached. In virtual mode _mapping stays null,
            // so the mapping name is re-read from VirtualMappingName on every call.
            if (_mapping != null)
                return;

            if (IdProperty != null)
            {
                _mapping = IdProperty.Mapping.ByPropName(Property.Name);
                if (_mapping != null)
                    _mappingName = _mapping.MappingName;
                else
                    throw new NotSupportedException();

                return;
            }

            _mappingName = VirtualMappingName;
        }

        // 取得返回值选择结果
        protected void ReadNewValue(IPlugInDataForm formData, string lookupPropName)
        {
            if (formData != null &&
                formData.CurrentItem != null &&
                !String.IsNullOrEmpty(lookupPropName))
            {
                // Nothing changes when there is no data form, no current item, or an empty
                // property name.
                Property.Value = formData.CurrentItem[lookupPropName].Value;
            }
        }

        // 自定义选择对象
        protected virtual void ChooseNewBizObject()
        {
            if (ShowChooseForm(null))
            {
                // The mapping name doubles as the name of the property read from the chosen item,
                // so it must name a property of the items the form lists.
                ReadNewValue(PlugInForm as IPlugInDataForm, _mappingName);
            }
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            ChooseNewBizObject();
        }

        // 初始化虚拟模式
        private void SetVirtualMode()
        {
            if (!DesignMode)
            {
                if (_virtualMode)
                {
                    // 创建虚拟对象列表
                    _virtualObjectList = new LookupVirtualObjectList(Application.CurrentInstance);
                    // A fresh list is built on every switch, and its first item becomes the
                    // virtual object whose ID the control binds to.
                    _virtualObject = _virtualObjectList[0];
                    Bind(_virtualObject.ID);

                    // A stored value of zero counts as no value and is not copied, so the new
                    // virtual ID keeps whatever the list gave it.
                    if (_storedValue != 0)
                        _virtualObject.ID.AsLongInt = _storedValue;
                }
                else
                {
                    UnBind();
                    _virtualObjectList = null;
                    _virtualObject = null;
                }
            }
        }

        // 把当前Value值设置为空
        protected void ResetVirtualValue()
        {
            // Requires virtual mode to be on, because _virtualObject is only set there.
            _virtualObject.ID.SetNull();
            WriteValue();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseLookupEditCtrl));
            this.btnChoose = new SimpleButton();
            ((ISupportInitialize)(this.picLock)).BeginInit();
            this.SuspendLayout();
            // 
            // btnChoose
            // 
            resources.ApplyResources(this.btnChoose, "btnChoose");
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Click += new EventHandler(this.btnChoose_Click);
            // 
            // BaseLookupEditCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnChoose);
            this.Name = "BaseLookupEditCtrl";
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.btnChoose, 0);
            ((ISupportInitialize)(this.picLock)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
