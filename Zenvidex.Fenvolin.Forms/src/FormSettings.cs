/*
 * Keeps the settings of a plug-in window. Each setting is registered with a fluent
 * Bind(...).ToProperty(...) call, which adds a named property (caption, type, default) to the
 * settings and records a binding between that property and an option on a live object. Subclasses
 * register their bindings in BindProperties, which runs during BeforeInitialize after the base
 * initialization. Three loops then go over every binding in registration order, either reading,
 * writing or resetting to defaults. SerializableObject captures property names and values in a
 * serializable snapshot, and on assignment pushes them back by name while Restoring is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraBars;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 窗口参数基类
    /// </summary>
    public abstract partial class FormSettings : PlugInSettings
    {
        // 内部对象
        private readonly IExtensibleApplication _app;

        // 属性绑定集
        private readonly ICollection<IPropertySettingsBinding> _bindings = new List<IPropertySettingsBinding>();

        ///<summary>
        /// 正处于反序列化属性内容到窗体
        /// </summary>
        private Boolean _restoring;

        /// <summary>
        /// The properties are registered and bound by the base constructor; AfterSave runs after each save.
        /// </summary>
        protected FormSettings(IExtensibleApplication app)
            : base(app.Application)
        {
            _app = app;
            Saved += FormSettings_Saved;
        }


        /// <summary>
        /// 给所有子类进行属性绑定必须实现的方法.
        /// </summary>
        protected abstract void BindProperties();

        /// <summary>
        /// 窗体参数保存后进行的操作
        /// </summary>
        protected abstract void AfterSave();

        /// <summary>
        /// 成功初始化加载之前处理的工作
        /// </summary>
        protected override void BeforeInitialize()
        {
            // The base initialization runs first, then subclasses register their bindings. A
            // second call of BindProperties would append another binding for every property to
            // _bindings.
            base.BeforeInitialize();
            // 属性参数和页面控件绑定
            BindProperties();
        }

        /// <summary>
        /// 属性被保存之后调用的操作.
        /// </summary>
        private void FormSettings_Saved(object sender, EventArgs e)
        {
            // Forwards to the subclass hook and ignores the sender and event arguments.
            AfterSave();
        }

        /// <summary>
        /// 易扩展的应用程序接口
        /// </summary>
        public IExtensibleApplication ExtensibleApplication
        {
            get
            {
                return _app;
            }
        }

        /// <summary>
        /// 编辑该属性的类型
        /// </summary>
        public abstract string EditFormTypeName { get; }

        public override IPlugInEditForm CreateNewSettingsForm
        {
            get
            {
                // Every read of this property creates and opens a new form, named by
                // EditFormTypeName. Subclasses may do work inside that getter, so it runs before
                // the form exists.
                IPlugInForm form = ((IExtensibleForms)ExtensibleApplication).GetNewForm(EditFormTypeName);
                form.OpenForm(null);
                // If the created form does not implement IPlugInEditForm, the cast throws
                // InvalidCastException after the form has already been opened.
                return (IPlugInEditForm)form;
            }
        }

        /// <summary>
        /// 添加属性绑定.
        /// </summary>
        /// <typeparam name="TOwner">属性所在的拥有者对象.</typeparam>
        /// <param name="owner">属性所在的拥有者类.</param>
        /// <param name="ownerPropertyName">拥有者对象的属性名.</param>
        /// <returns>属性设置绑定工厂。</returns>
        protected PropertySettingsBindingBuilder<TOwner> Bind<TOwner>(Func<TOwner> owner, String ownerPropertyName)
        {
            // The builder only holds the owner delegate and property name; nothing is registered
            // until ToProperty is called on it.
            return new PropertySettingsBindingBuilder<TOwner>(this, owner, ownerPropertyName);
        }

        /// <summary>
        /// 从绑定对象属性读取属性数据到属性集合中
        /// </summary>
        protected void ReadBindingsFromProperties()
        {
            // Bindings run in the order BindProperties added them; with no bindings the loop does
            // nothing.
            foreach (IPropertySettingsBinding binding in _bindings)
            {
                binding.ReadFromProperty();
            }
        }

        /// <summary>
        /// 将属性集合中的数据写入绑定对象的属性中
        /// </summary>
        protected void WriteBindingsToProperties()
        {
            foreach (IPropertySettingsBinding binding in _bindings)
            {
                binding.WriteToProperty();
            }
        }

        /// <summary>
        /// 将属性集合中的数据设置为默认值
        /// </summary>
        protected void ResetPropertiesToDefaults()
        {
            foreach (IPropertySettingsBinding binding in _bindings)
            {
                // Resets every bound property, not only those that were changed.
                binding.ResetDefault();
            }
        }

        /// <summary>
        /// 获取或设置对象, 序列化或反序列化属性值到窗口上
        /// </summary>
        public object SerializableObject
        {
            get
            {
                // Each read builds a new snapshot of the values at that moment; later changes to
                // the properties do not reach an earlier snapshot.
                return new SaveFormSettings(this);
            }
            set
            {
                // The flag stays true for the whole restore, and the finally block clears it even
                // when the cast or Restore throws, for example when the value is null or of
                // another type.
                this.Restoring = true;
                try
                {
                    ((SaveFormSettings)value).Restore(this);
                }
                finally
                {
                    this.Restoring = false;
                }
            }
        }

        /// <summary>
        /// 正处于反序列化属性内容到窗体
        /// </summary>
        public Boolean Restoring
        {
            get { return _restoring; }
            // Private setter: only the SerializableObject setter changes this flag.
            private set { _restoring = value; }
        }

        


        #region 辅助类

        /// <summary>
        /// 属性绑定工厂.
        /// </summary>
        /// <typeparam name="TOwner">属性所在的拥有者类.</typeparam>
        public sealed class PropertySettingsBindingBuilder<TOwner>
        {
            private readonly FormSettings _parentFormSettings;
            /// <summary>
            /// Passed on unevaluated to each binding this builder creates.
            /// </summary>
            private readonly Func<TOwner> _owner;
            private readonly String _ownerPropertyName;

            /// <summary>
            /// 属性绑定工厂
            /// </summary>
            /// <param name="parentFormSettings">父级, 表单的属性设置集合</param>
            /// <param name="owner">属性所在的拥有者类.</param>
            /// <param name="ownerPropertyName">拥有者对象的属性名.</param>
            internal PropertySettingsBindingBuilder(FormSettings parentFormSettings, Func<TOwner> owner,
                                                          String ownerPropertyName)
            {
                _parentFormSettings = parentFormSettings;
                _owner = owner;
                _ownerPropertyName = ownerPropertyName;
            }

            /// <summary>
            /// Adds the property first and the binding second. The binding's value getter looks up
            /// the property by name on every call, so it always sees whatever property is stored
            /// under that name at that moment. Example: Bind(() =&gt; view.OptionsView,
            /// "ColumnAutoWidth").ToProperty("ColumnAutoWidth", ..., false) adds a Boolean property
            /// defaulting to false and links it to OptionsView.ColumnAutoWidth.
            /// </summary>
            public void ToProperty(String name, String caption, PropertyType pType, Object defaultValue,Type propertyClass)
            {
                // 添加到属性集合中
                this._parentFormSettings.AddProperty(name, caption, pType, defaultValue,propertyClass);

                // 添加到绑定集合中
                this._parentFormSettings._bindings.Add(new PropertySettingsBinding<TOwner>(this._owner,
                                        this._ownerPropertyName, () => this._parentFormSettings[name]));
            }

            /// <summary>
            /// 为绑定的属性设置相关信息
            /// </summary>
            /// <param name="name">属性名称</param>
            /// <param name="caption">属性的中文说明.</param>
            /// <param name="pType">属性类型.</param>
            /// <param name="defaultValue">属性信息.</param>
            public void ToProperty(String name, String caption, PropertyType pType, Object defaultValue)
            {
                // Passes a null property class; the enum setting in GridDataControlSettings uses
                // the five-argument overload to supply typeof(DataFindBehavior).
                ToProperty(name, caption, pType, defaultValue, null);
            }
        }

        /// <summary>
        /// 保存窗口参数的临时类.
        /// </summary>
        [Serializable]
        private sealed class SaveFormSettings
        {
            /// <summary>
            /// Holds SaveFormSettingsItem entries, one for each property in index order.
            /// </summary>
            private readonly ArrayList _items;

            public SaveFormSettings()
            {
                this._items = new ArrayList();
            }

            public SaveFormSettings(IPlugInSettings settings)
            {
                this._items = new ArrayList();
                // Captures every property by index, casting each one to IProperty; an empty
                // settings collection gives an empty snapshot.
                for (int i = 0; i < settings.Count; i++)
                {
                    _items.Add(new SaveFormSettingsItem((IProperty)settings[i]));
                }
            }

            /// <summary>
            /// 重新设置属性的值
            /// </summary>
            /// <param name="settings">属性的集合.</param>
            public void Restore(FormSettings settings)
            {
                // A null list returns at once, without touching any property and without saving.
                if (_items == null)
                {
                    return;
                }
                for (int i = 0; i < _items.Count; i++)
                {
                    SaveFormSettingsItem item = (SaveFormSettingsItem)_items[i];
                    // Matching is by name only. Example: a snapshot with AllowSort and OldOption,
                    // restored into settings holding AllowSort and ColumnAutoWidth, sets
                    // AllowSort, skips OldOption and leaves ColumnAutoWidth at its current value.
                    Property prop = settings[item.Name];
                    if (prop != null)
                    {
                        item.Restore(prop);
                    }
                }
                ((IPlugInSettingsDataSource)settings)?.BizObject.Save();
            }

            // 内嵌类
            [Serializable]
            private sealed class SaveFormSettingsItem
            {
                private readonly Object _value;
                private readonly String _name;

                public SaveFormSettingsItem(IProperty prop)
                {
                    _name = prop.Name;
                    _value = prop.Value;
                }

                public SaveFormSettingsItem()
                {
                }

                /// <summary>
                /// 还原该属性的值.
                /// </summary>
                /// <param name="prop">属性值.</param>
                internal void Restore(Property prop)
                {
                    // Assigns the stored object as it is, without converting it to the property's
                    // type.
                    prop.Value = _value;
                }

                /// <summary>
                /// 当前属性的名称
                /// </summary>
                internal String Name
                {
                    get
                    {
                        return _name;
                    }
                }
            }
        }

        #endregion
    }
}
