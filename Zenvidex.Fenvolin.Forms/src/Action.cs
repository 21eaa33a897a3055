/*
 * Holds one command's caption, tooltip, image, shortcut, group and enabled/checked/visible state,
 * and copies that state onto every component bound to it through a link object that sets each
 * property for that component type. Each state setter ignores an unchanged value and otherwise
 * pushes all state to every bound component again. Update first lets ActionUpdate handlers adjust
 * the state, then pushes it. When the action belongs to an ActionList, the list supplies the link
 * for each component and the action hooks each bound component's click to Execute, which refreshes
 * state and runs the ActionExecute handlers only while the action is enabled. The nested
 * collection stores the bound components and sends Add and Remove back through the owning action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms.Design;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Hidden from the toolbox and from the designer's component tray.
    /// </summary>
    [DefaultEvent("ActionExecute")]
    [DefaultProperty("Text")]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class Action : Component, IAction
    {
        #region Fields

        /// <summary>
        ///     动作注释文字
        /// </summary>
        private string _text;

        /// <summary>
        ///     动作tooltip文字
        /// </summary>
        private string _toolTipText;

        /// <summary>
        ///     动作tooltip文字，没有按键
        /// </summary>
        private string _toolTipTextWithoutKeys;

        /// <summary>
        ///     动作图片索引
        /// </summary>
        private int _imageIndex;
        /// <summary>
        /// Changing it tells the owning list about the new shortcut and, outside design mode,
        /// refreshes the controls.
        /// </summary>
        private Shortcut _shortcut;
        private bool _enabled;
        private bool _checked;
        private bool _visible;

        /// <summary>
        ///     动作所属动作管理器
        /// </summary>
        private ActionList _list;

        /// <summary>
        /// Created once in Init and never replaced, so the reference returned by LinkedControls
        /// stays valid for the action's lifetime.
        /// </summary>
        private ActionBindedControlsCollection _controlsCollection;

        /// <summary>
        /// Changed only by the private constructor that takes an id.
        /// </summary>
        private Guid _id;

        private bool _isGlobal;

        /// <summary>
        /// Used only while the action has no ActionList; it is created on first use and then shared
        /// by every bound component.
        /// </summary>
        private IActionComponentLink _controlLink;

        /// <summary>
        /// Explicit image, which is pushed to controls only when neither ImageIndex nor ImageKey is
        /// set.
        /// </summary>
        private Image _image;

        /// <summary>
        ///     动作图标键名
        /// </summary>
        private string _imageKey;

        /// <summary>
        ///     动作分组
        /// </summary>
        private string _actionGroup;

        private object _tag;

        /// <summary>
        /// Handler chains behind the ActionUpdate and ActionExecute events; CopyFrom replaces them
        /// with clones of another action's chains.
        /// </summary>
        private EventHandler<ActionUpdateEventArgs> _actionUpdate;
        private EventHandler<ActionExecuteEventArgs> _actionExecute;

        #endregion

        #region Private methods

        /// <summary>
        /// Sets each field to the value its designer DefaultValue attribute declares, so an
        /// untouched action has nothing to serialize; _imageKey is set by the constructor instead.
        /// </summary>
        private void Init()
        {
            _controlsCollection = new ActionBindedControlsCollection(this);
            _text = string.Empty;
            _toolTipText = string.Empty;
            _toolTipTextWithoutKeys = string.Empty;
            _imageIndex = -1;
            _visible = true;
            _enabled = true;
            _checked = false;
            _actionGroup = "Default";
            _shortcut = Shortcut.None;
            Id = Guid.Empty;
            IsGlobal = false;
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Builds an unbound action: with no ActionList, bound components are refreshed but no
        /// click handlers are hooked.
        /// </summary>
        public Action()
        {
            _imageKey = string.Empty;
            Init();
        }

        /// <summary>
        /// Chains to the default constructor first, so Init runs before the Id is assigned.
        /// </summary>
        private Action(Guid id) : this()
        {
            Id = id;
        }

        /// <summary>
        /// Registers with the list right away; the bound collection is still empty here, so Bind
        /// hooks no components.
        /// </summary>
        internal Action(ActionList actionList) : this()
        {
            Bind(actionList);
        }

        /// <summary>
        /// The id and the global flag are already in place when Bind calls RegisterAction.
        /// </summary>
        internal Action(ActionList actionList, Guid id, bool global) : this(id)
        {
            IsGlobal = global;
            Bind(actionList);
        }

        #endregion

        #region Public properties

        /// <summary>
        ///     获取或设置 Action 唯一标识
        /// </summary>
        public Guid Id
        {
            get => _id;
            private set => _id = value;
        }

        /// <summary>
        ///     获取Action是不是全局唯一的
        /// </summary>
        public bool IsGlobal
        {
            get => _isGlobal;

            private set => _isGlobal = value;
        }

        #endregion

        #region ActionList interaction

        /// <summary>
        ///     绑定当前Action到actionList上
        /// </summary>
        private void Bind(ActionList actionList)
        {
            // _list must be set before the loop, because AddControl resolves links through
            // ActionList and hooks clicks only when a list is present.
            _list = actionList;

            _list.RegisterAction(this);

            // Already bound components are not added twice (AddControl checks IndexOf), but each
            // is refreshed and its click is hooked through the new list's link.
            foreach (Component control in _controlsCollection)
            {
                AddControl(control);
            }
        }

        /// <summary>
        ///     更新绑定的控件
        /// </summary>
        private void UpdateControl(Component obj)
        {
            // Returns without touching the component when no link is available for it.
            var link = GetControlLink(obj);

            if (link == null)
            {
                return;
            }

            link.SetVisible(obj, Visible);

            link.SetText(obj, Text);

            link.SetEnabled(obj, Enabled);

            // The pushed tooltip has '&' removed: ToolTipText "&Save file" shows as "Save file",
            // while ToolTipText itself keeps the '&'.
            link.SetToolTipText(obj, _toolTipTextWithoutKeys);

            link.SetShortCut(obj, Shortcut);

            link.SetChecked(obj, Checked);

            // Image sources rank index, then key, then explicit image. Index and key are both
            // pushed when both are set, and Image is pushed only when both are unset.
            if (ImageIndex != -1)
            {
                link.SetImageIndex(obj, ImageIndex);
            }

            if (!string.IsNullOrEmpty(ImageKey))
            {
                link.SetImageKey(obj, ImageKey);
            }

            if (Image != null && ImageIndex == -1 && string.IsNullOrEmpty(ImageKey))
            {
                link.SetImage(obj, Image);
            }
        }

        #endregion

        #region ActionControl interaction

        /// <summary>
        /// Without a list, one shared default link serves every component; with a list, the list
        /// chooses the link for each component.
        /// </summary>
        private IActionComponentLink GetControlLink(Component obj)
        {
            if (ActionList == null)
            {
                return _controlLink ?? (_controlLink = new ActionComponentLink());
            }

            return ActionList.GetControlLink(obj);
        }

        /// <summary>
        /// Hooked onto bound components; the clicked sender becomes ClickComponent in the execute
        /// arguments, or null when it is not a Component.
        /// </summary>
        private void ClickHandler(object sender, EventArgs e)
        {
            Execute(sender as Component);
        }

        #endregion

        #region Manage binded controls

        /// <summary>
        ///     更新所有绑定控件
        /// </summary>
        private void UpdateControls()
        {
            // Called after each change to a displayed property; changes to Group and Tag do not
            // call it.
            foreach (var control in _controlsCollection)
            {
                UpdateControl((Component) control);
            }
        }

        /// <summary>
        ///     执行Action
        /// </summary>
        public void Execute()
        {
            // Runs with no source component, so ClickComponent and ClickControl are null in the
            // handlers.
            Execute(null);
        }

        /// <summary>
        ///     执行Action
        /// </summary>
        /// <param name="component">执行Action的控件</param>
        public void Execute(Component component)
        {
            // State is refreshed first so that ActionUpdate handlers can disable the action before
            // it runs. A disabled action, or one with no execute handlers, returns without raising
            // anything.
            Update();

            if (!Enabled || _actionExecute == null)
            {
                return;
            }

            // System.Windows.Forms.Application.DoEvents processes the queued window messages, so controls repaint with
            // the refreshed state before the handlers run.
            System.Windows.Forms.Application.DoEvents();

            // The argument object is disposed once the handlers return, which clears its
            // references, so handlers should read it during the call only.
            using (var eventArg = new ActionExecuteEventArgsObject(this, component))
            {
                _actionExecute(this, eventArg);
            }
        }

        /// <summary>
        ///     更新所有绑定Action
        /// </summary>
        public void Update()
        {
            // An exception from any update handler is caught and leaves the action disabled, and
            // the later handlers in the chain do not run.
            if (_actionUpdate != null)
            {
                try
                {
                    using (var eventArg = new ActionUpdateEventArgsObject(this))
                    {
                        _actionUpdate(this, eventArg);
                    }
                }
                catch (Exception)
                {
                    Enabled = false;
                }
            }

            // Runs even when there is no update handler, so Update always pushes the current state
            // to every component; exceptions raised while pushing are discarded.
            try
            {
                UpdateControls();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs AddControl again for every bound component, so each one is refreshed and its click
        /// is hooked through whatever link the list now returns.
        /// </summary>
        internal void LinksChanged()
        {
            foreach (Component control in _controlsCollection)
            {
                AddControl(control);
            }
        }

        #endregion

        #region Control manage

        /// <summary>
        ///     添加绑定控件
        /// </summary>
        /// <param name="control">需要添加的控件</param>
        public bool AddControl(Component control)
        {
            // Returns true only when the component was not already bound; a duplicate is still
            // refreshed and its click is hooked through the link again.
            var controlAdded = false;

            if (_controlsCollection.IndexOf(control) == -1)
            {
                _controlsCollection.AddInternal(control);
                controlAdded = true;
            }

            UpdateControl(control);

            var link = GetControlLink(control);

            // Clicks are wired only when the action belongs to a list. Components bound to a
            // standalone action show its state but do not run it.
            if (link != null && ActionList != null)
            {
                link.AddClickEventHandler(control, ClickHandler);
            }

            return controlAdded;
        }

        /// <summary>
        ///     移除绑定的控件
        /// </summary>
        /// <param name="control">需要移除的控件</param>
        public bool RemoveControl(Component control)
        {
            // Unbinding leaves the component's displayed text, image and state as they were; it
            // only removes the component from the collection and, when a list is present, unhooks
            // the click handler.
            if (_controlsCollection.IndexOf(control) == -1)
            {
                return false;
            }

            _controlsCollection.RemoveInternal(control);

            var link = GetControlLink(control);

            if (link != null && ActionList != null)
            {
                link.RemoveClickEventHandler(control, ClickHandler);
            }

            return true;
        }

        #endregion

        #region Copy param interaction

        /// <summary>
        ///     拷贝Action发相关参数
        /// </summary>
        internal void CopyFrom(Action action)
        {
            // Copies the source's owning list as well.
            CopyFrom(action, true);
        }

        /// <summary>
        ///     拷贝Action发相关参数
        /// </summary>
        internal void CopyFrom(Action action, bool copyParent)
        {
            // Assigning through the ActionList setter unregisters this action from its old list
            // and binds it to the source's list, which also rebinds its components.
            if (copyParent)
                ActionList = action.ActionList;

            // Each assignment goes through its setter, so bound components are refreshed once for
            // every property that differs. Image, ImageKey, Group, Id, IsGlobal and Tag are not
            // copied.
            Text = action.Text;

            Shortcut = action.Shortcut;

            ToolTipText = action.ToolTipText;

            Visible = action.Visible;

            Enabled = action.Enabled;

            Checked = action.Checked;

            ImageIndex = action.ImageIndex;

            // Cloning gives this action the same handler chain. Because delegates are immutable, a
            // later subscribe or unsubscribe on either action leaves the other unchanged.
            if (action._actionUpdate != null)
                _actionUpdate = (EventHandler<ActionUpdateEventArgs>)action._actionUpdate.Clone();
            else
                _actionUpdate = null;

            if (action._actionExecute != null)
                _actionExecute = (EventHandler<ActionExecuteEventArgs>)action._actionExecute.Clone();
            else
                _actionExecute = null;
        }

        #endregion

        #region Public properties

        /// <summary>
        ///     动作图片
        /// </summary>
        [Localizable(true)]
        [DefaultValue(null)]
        [Category("Appearance")]
        public Image Image
        {
            // Without a list, only the explicit image is returned. With a list, an unset image
            // falls back to the list's ImageList, first by index and then by key; for example,
            // ImageIndex 2 returns Images[2].
            get
            {
                if (ActionList == null)
                {
                    return _image;
                }

                if (_image == null && ImageIndex != -1 &&
                    ActionList.ImageList != null)
                {
                    return ActionList.ImageList.Images[ImageIndex];
                }

                if (_image == null && !string.IsNullOrEmpty(ImageKey) &&
                    ActionList.ImageList != null)
                {
                    return ActionList.ImageList.Images[ImageKey];
                }

                return _image;
            }

            set
            {
                if (_image == value)
                {
                    return;
                }

                // The index and key are cleared so that UpdateControl picks the explicit image.
                // Each of these setters may already refresh the controls before _image is stored,
                // and the final UpdateControls pushes the new image.
                ImageIndex = -1;
                ImageKey = string.Empty;
                _image = value;

                UpdateControls();
            }
        }

        /// <summary>
        ///     获取或设置Action所归属的ActionList
        /// </summary>
        /// <remarks>
        ///     这个属性是有副作用的，它会将相关联的动作添加到ActionList中去
        ///     设置为null，会置空当前绑定的ActionList
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Localizable(false)]
        public ActionList ActionList
        {
            get => _list;

            set
            {
                // Null unregisters the action from its current list and detaches it. Assigning the
                // same list again does nothing, and a different list unregisters the action from
                // the old one and binds it to the new one.
                if (value == null)
                {
                    _list?.UnRegisterAction(this);

                    _list = null;

                    return;
                }

                if (!ReferenceEquals(_list, value))
                {
                    _list?.UnRegisterAction(this);

                    Bind(value);
                }
            }
        }

        /// <summary>
        ///     获取关联的控件集
        /// </summary>
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ActionBindedControlsCollection LinkedControls => _controlsCollection;

        /// <summary>
        ///     获取或设置与Action关联的Text属性
        /// </summary>
        [Description("Action text")]
        [Localizable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string Text
        {
            get => _text;

            set
            {
                if (_text == value)
                {
                    return;
                }

                _text = value;

                UpdateControls();
            }
        }

        /// <summary>
        ///     获取或设置Action关联的ToolTipText属性
        /// </summary>
        [Description("ToolTip text")]
        [Localizable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string ToolTipText
        {
            get
            {
                return _toolTipText;
            }

            set
            {
                if (_toolTipText == value)
                {
                    return;
                }

                _toolTipText = value;

                // Keeps a copy with every '&' removed for the controls' tooltips; a null value
                // stores null in both fields.
                _toolTipTextWithoutKeys = _toolTipText?.Replace("&", string.Empty);

                UpdateControls();
            }
        }

        /// <summary>
        ///     获取或设置与Action关联的Enabled属性
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                if (_enabled == value)
                {
                    return;
                }

                _enabled = value;

                UpdateControls();
            }
        }

        /// <summary>
        ///     获取或设置与Action关联的Checked属性
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool Checked
        {
            get
            {
                return _checked;
            }

            set
            {
                if (_checked == value)
                {
                    return;
                }

                _checked = value;

                UpdateControls();
            }
        }

        /// <summary>
        ///     获取或设置与Action关联的Visible属性
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool Visible
        {
            get
            {
                return _visible;
            }

            set
            {
                if (_visible == value)
                {
                    return;
                }

                _visible = value;

                UpdateControls();
            }
        }

        /// <summary>
        ///     获取或设置动作图标索引(与关联的控件无关）
        /// </summary>
        [Category("Appearance")]
        [Localizable(true)]
        [DefaultValue(-1)]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, " +
                        "Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ImageIndexConverter))]
        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }

            set
            {
                if (_imageIndex == value)
                {
                    return;
                }

                _imageIndex = value;

                UpdateControls();
            }
        }

        /// <summary>
        ///     获取或设置动作图标名称(与关联的控件无关）
        /// </summary>
        [Category("Appearance")]
        [Localizable(true)]
        [DefaultValue("")]
        [TypeConverter(typeof(ImageKeyConverter))]
        [Editor("System.Windows.Forms.Design.ImageKeyEditor, System.Design, Version=2.0.0.0, " +
                        "Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public string ImageKey
        {
            get
            {
                return _imageKey;
            }

            set
            {
                if (_imageKey == value)
                {
                    return;
                }

                _imageKey = value;

                UpdateControls();
            }
        }

        /// <summary>
        ///     动作的分组信息
        /// </summary>
        [DefaultValue("Default")]
        public string Group
        {
            get
            {
                return _actionGroup;
            }

            set
            {
                if (value == _actionGroup)
                {
                    return;
                }

                _actionGroup = value;

                // A group change is reported to the list rather than pushed to controls, because
                // UpdateControl never sends the group.
                if (ActionList != null)
                {
                    ActionList.ItemChanged(this);
                }
            }
        }

        /// <summary>
        ///     获取和设置动作的快捷键
        /// </summary>
        [Category("Behavior")]
        [Localizable(true)]
        [DefaultValue(Shortcut.None)]
        public Shortcut Shortcut
        {
            get
            {
                return _shortcut;
            }

            set
            {
                if (_shortcut == value)
                {
                    return;
                }

                _shortcut = value;

                // The list is informed even in design mode.
                _list?.RegisterActionWithShortcut(this);

                // In design mode, or when no ActionManager instance exists, the new key is stored
                // and registered, but cached shortcuts are not rebuilt and controls are not
                // refreshed.
                if (!DesignMode && ActionManager.Instance != null)
                {
                    ActionManager.Instance.UpdateCachedShortcuts();

                    UpdateControls();
                }
            }
        }

        /// <summary>
        ///     Action的Tag对象
        /// </summary>
        /// <remarks>
        ///     外部可以这个Tag来使动作，以关联一些其他数据
        /// </remarks>
        [TypeConverter(typeof(StringConverter))]
        [Localizable(false)]
        [Bindable(true)]
        [Category("Data")]
        [DefaultValue(null)]
        public object Tag
        {
            // Free data for callers; the action itself never reads it.
            get
            {
                return _tag;
            }

            set
            {
                _tag = value;
            }
        }

        #endregion

        #region Public events

        /// <summary>
        /// Removing before adding keeps each handler subscribed at most once: subscribing the same
        /// handler twice leaves one copy, so it runs once per Update.
        /// </summary>
        public event EventHandler<ActionUpdateEventArgs> ActionUpdate
        {
            add
            {
                _actionUpdate -= value;

                _actionUpdate += value;
            }

            remove
            {
                _actionUpdate -= value;
            }
        }

        /// <summary>
        /// Same single-subscription rule as ActionUpdate, so a handler runs once per Execute.
        /// </summary>
        public event EventHandler<ActionExecuteEventArgs> ActionExecute
        {
            add
            {
                _actionExecute -= value;

                _actionExecute += value;
            }

            remove
            {
                _actionExecute -= value;
            }
        }

        #endregion

        /// <summary>
        ///     Action 绑定控件集类
        /// </summary>
        [ListBindable(false)]
        [Editor(typeof(ActionCollectionDesigner), typeof(System.Drawing.Design.UITypeEditor))]
        public class ActionBindedControlsCollection : IList
        {
            /// <summary>
            /// Action that performs the binding work behind Add and Remove.
            /// </summary>
            private readonly Action _owner;
            private ArrayList _innerList;

            public ActionBindedControlsCollection(Action owner)
            {
                _owner = owner;
            }

            public Action Action => _owner;

            /// <summary>
            /// The list is created on first access.
            /// </summary>
            private ArrayList InnerList => _innerList ?? (_innerList = new ArrayList());

            /// <summary>
            /// Adds through the owner, so the component is refreshed and its click is hooked. The
            /// returned index is the last slot, which is the new item's position when it was not
            /// already bound.
            /// </summary>
            public int Add(object value)
            {
                _owner.AddControl((Component) value);
                return InnerList.Count - 1;
            }

            /// <summary>
            /// Clear, Insert, RemoveAt and the indexer setter change the list directly without
            /// calling the owner, so they neither refresh nor unhook components.
            /// </summary>
            public void Clear()
            {
                InnerList.Clear();
            }

            public bool Contains(object value)
            {
                return InnerList.Contains(value);
            }

            public int IndexOf(object value)
            {
                return InnerList.IndexOf(value);
            }

            public void Insert(int index, object value)
            {
                InnerList.Insert(index, value);
            }

            public bool IsFixedSize => false;

            public bool IsReadOnly => false;

            /// <summary>
            /// Removes through the owner, which also unhooks the click handler when a list is
            /// present.
            /// </summary>
            public void Remove(object value)
            {
                _owner.RemoveControl((Component) value);
            }

            public void RemoveAt(int index)
            {
                InnerList.RemoveAt(index);
            }

            public object this[int index]
            {
                get
                {
                    return InnerList[index];
                }

                set
                {
                    InnerList[index] = value;
                }
            }

            public void CopyTo(Array array, int index)
            {
                InnerList.CopyTo(array, index);
            }

            public int Count => InnerList.Count;

            public bool IsSynchronized => false;

            public object SyncRoot => this;

            public IEnumerator GetEnumerator()
            {
                return InnerList.GetEnumerator();
            }

            /// <summary>
            /// Plain add and remove, used by the owner after it has checked membership itself.
            /// </summary>
            internal int AddInternal(Component control)
            {
                return InnerList.Add(control);
            }

            internal void RemoveInternal(Component control)
            {
                InnerList.Remove(control);
            }
        }
    }
}
