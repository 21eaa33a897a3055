/*
 * Provides the common behaviour of a data control that wraps a visual control. The constructor
 * asks the subclass for its column set and its underlying control, docks that control into the
 * given parent, links the shared events object back to this instance and finds the enclosing
 * BaseForm. After a subclass hooks a BizObjectList through SetDataSourceEventHandler, each list
 * event is routed to a virtual handler that shows a translated status message on the parent form.
 * Navigation, selection, editing and the saving or restoring of control state are left abstract or
 * virtual for subclasses. Besides the control and the columns, the only state kept here is a lock
 * counter and a public event that holds each handler at most once.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 数据控件的基类，负责存储数据控件的公共功能实现代码
    /// </summary>
    internal abstract class BaseDataControl : IDataControl
    {
        /// <summary>
        /// Created by CreateDataColumns before the control exists, and returned by Columns.
        /// </summary>
        private readonly BaseDataColumns _columns;  // 数据列集合
        private Control _ctrl;  // 控件
        /// <summary>
        /// Backing delegate for the EventHandler event; its add accessor keeps each handler in the
        /// list at most once.
        /// </summary>
        private EventHandler<DataControlEventArgs> _eventHandler; // 以公共事件的形式对外暴露
        /// <summary>
        /// Lock and Unlock change it by one; Unlock never takes it below zero, so an unmatched
        /// unlock is ignored.
        /// </summary>
        private int _lockCount; // LockCount大于0表示已经被锁上，LockCount等于0表示没有被锁上
        /// <summary>
        /// 父窗体
        /// </summary>
        private readonly BaseForm _parentForm;
        /// <summary>
        /// 内部数据控件事件
        /// </summary>
        private readonly DataControlEvents _events;
        /// <summary>
        /// 数据控件的构造函数，传入数据控件事件以及显示数据控件的父控件
        /// </summary>
        /// <param name="parent">具体的数据控件需要显示于的父控件</param>
        protected BaseDataControl(Control parent) : this(parent, new DataControlEvents())
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseDataControl(Control parent, DataControlEvents events)
        {
            // Both objects come from subclass factory methods, which therefore run before the
            // subclass constructor body does.
            this._columns = this.CreateDataColumns();
            this._ctrl = this.CreateControl();
            // Docking to fill makes the control take the whole client area of the parent.
            this._ctrl.Parent = parent;
            this._ctrl.Dock = DockStyle.Fill;
            _events = events;
            // Linking the events object back to this control lets GridDataControlEvents add and
            // remove handlers on the underlying control as subscribers arrive, so this link must
            // exist before any grid event is subscribed.
            InternalDataControlEvents.DataControl = this;
            // The parent form is looked up once here, so moving the control to another parent
            // later does not change ParentForm.
            _parentForm = BaseDataControl.GetParentForm(parent);
        }

        /// <summary>
        /// 获得数据访问控件的父窗体
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BaseForm GetParentForm(Control ctrl)
        {
            // Walks up the parent chain recursively and returns the first BaseForm it finds; a
            // chain with no BaseForm gives null, and SetStatusText then shows no message.
            if (ctrl is BaseForm)
                return ctrl as BaseForm;
            if (ctrl.Parent != null)
                return BaseDataControl.GetParentForm(ctrl.Parent);
            return null;
        }

        public abstract IDataOptions Options { get; }      // 数据选项

        public abstract BizObjectList DataSource { get; set; }  // 数据源

        internal BaseForm ParentForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _parentForm; }
        }

        internal DataControlEvents InternalDataControlEvents
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _events; }
        }

        internal Control Control
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ctrl; }
        }

        protected bool Locked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._lockCount > 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Each assignment adjusts the counter instead of replacing it, so true, true,
                // false leaves the count at 1 and Locked still reads true.
                if (value)
                    this.Lock();
                else
                    this.Unlock();
            }
        }

        public abstract void Refresh();    // 刷新

        public abstract bool Bof { get; } // 是否在记录集的开头

        public abstract bool Eof { get; } // 是否在记录集的结尾 

        public abstract bool MoveNext();  // 向下移动到下一个数据项

        public abstract bool MovePrior();   // 向上移动到上一个数据项

        public abstract bool MoveLast();    // 移动到数据集中的最后一个数据项

        public abstract bool MoveFirst();   // 移动到数据集中的第一个数据项

        public abstract ImageList ImageList { get; set; }  // 关联的图像列表

        public abstract BizObject CurrentItem { get; set; }    // 当前选中的数据项

        /// <summary>
        /// 列集合
        /// </summary>
        public virtual IDataColumns Columns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _columns; }
        }

        public event EventHandler<DataControlEventArgs> EventHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Removing before adding means that subscribing the same handler twice still calls
                // it only once; removing a handler that is not present does nothing.
                _eventHandler -= value;
                _eventHandler += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                _eventHandler -= value;
            }
        }

        public IDataControlEvents Events
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return InternalDataControlEvents; }
        }

        public abstract bool Locate(string name, object value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void DeleteControl()
        {
        }

        public abstract void SetColumnError(IDataColumn column, string errMsg);

        public abstract void ClearColumnErrors();

        public abstract IDataColumn FocusedColumn { get; set; }

        public abstract bool Focused { get; }

        public abstract void PostEditor();

        public abstract int SelectedItemsCount { get; }

        public abstract bool CurrentItemSelected { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void RefreshColumnsInternal(BizObjectList value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ExecEventHandler(DataControlEventType eventType, BizObject currentItem,
            EventArgs e)
        {
            // Copying to a local first keeps the null check and the call on the same delegate,
            // even if a handler is removed in between.
            var onDataControlEvent = _eventHandler;
            if (onDataControlEvent != null)
                onDataControlEvent(this, new DataControlEventArgs(eventType, currentItem, e));
        }

        private void Lock()
        {
            ++this._lockCount;
        }

        private void Unlock()
        {
            if (this._lockCount <= 0)
                return;
            --this._lockCount;
        }

        public abstract void Focus();

        public abstract void BeginUpdate();

        public abstract void EndUpdate();

        public abstract BizObject ItemAt(int screenX, int screenY);

        public abstract void SelectAll();

        public abstract BizObject[] SelectedItems { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetSelectedItems(BizObject[] items)
        {
        }

        public abstract void ShowAndFocusFindPanel();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetDataSourceEventHandler(bool set)
        {
            // Works on whatever DataSource returns at call time, so detaching must happen while
            // the old list is still the current one.
            SetDataSourceEventHandler(set, this.DataSource);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetDataSourceEventHandler(bool set, BizObjectList dataSource)
        {
            // A null list is ignored, so callers need not check before attaching or detaching.
            if (dataSource == null)
                return;
            // Both branches build a delegate for the same method on this instance; such delegates
            // compare equal, so -= removes the one added by +=.
            if (set)
                dataSource.EventHandler += (EventHandler<BizObjectListEventArgs>)this.DataSourceEventHandler;
            else
                dataSource.EventHandler -= (EventHandler<BizObjectListEventArgs>)this.DataSourceEventHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceEventHandler(object sender, BizObjectListEventArgs e)
        {
            // List-level events pass the sending list, while item-level events pass e.CurrentItem,
            // whose Owner supplies the caption; event types not listed here are ignored.
            switch (e.EventType)
            {
                case BizObjectListEventType.Preparing:
                    this.DataSourcePreparing((BizObjectList)sender);
                    break;
                case BizObjectListEventType.Prepared:
                    this.DataSourcePrepared((BizObjectList)sender);
                    break;
                case BizObjectListEventType.Opening:
                    this.DataSourceOpening((BizObjectList)sender);
                    break;
                case BizObjectListEventType.Open:
                    this.DataSourceOpen((BizObjectList)sender);
                    break;
                case BizObjectListEventType.Closing:
                    this.DataSourceClosing((BizObjectList)sender);
                    break;
                case BizObjectListEventType.Closed:
                    this.DataSourceClosed((BizObjectList)sender);
                    break;
                case BizObjectListEventType.Saving:
                    this.DataSourceSaving(e.CurrentItem);
                    break;
                case BizObjectListEventType.Saved:
                    this.DataSourceSaved(e.CurrentItem);
                    break;
                case BizObjectListEventType.Deleting:
                    this.DataSourceDeleting(e.CurrentItem);
                    break;
                case BizObjectListEventType.Deleted:
                    this.DataSourceDeleted(e.CurrentItem);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourcePreparing(BizObjectList sender)
        {
            // Each handler looks up a translated format string and fills {0} with the list
            // caption.
            var text = TranslateHelper.GetValue(Language.Strings.S_10556);
            SetStatusText(string.Format(text, sender.Caption));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourcePrepared(BizObjectList sender)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10557);
            SetStatusText(string.Format(text, sender.Caption));

            ApplyFilter(sender);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceOpening(BizObjectList sender)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10558);
            SetStatusText(string.Format(text, sender.Caption));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceOpen(BizObjectList sender)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10559);
            // Here {1} also receives the number of records in the list once it is open.
            SetStatusText(string.Format(text, sender.Caption, sender.Count));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceClosing(BizObjectList sender)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10560);
            SetStatusText(string.Format(text, sender.Caption));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceClosed(BizObjectList sender)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10561);
            SetStatusText(string.Format(text, sender.Caption));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceSaving(BizObject item)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10562);
            // The caption is taken from the item's owning list, so the item must have an Owner.
            SetStatusText(string.Format(text, item.Owner.Caption));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceSaved(BizObject item)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10563);
            SetStatusText(string.Format(text, item.Owner.Caption));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceDeleting(BizObject item)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10564);
            // {1} receives the item's UniqueCaption, which identifies the record being deleted.
            SetStatusText(string.Format(text, item.Owner.Caption, item.UniqueCaption));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DataSourceDeleted(BizObject item)
        {
            var text = TranslateHelper.GetValue(Language.Strings.S_10565);
            SetStatusText(string.Format(text, item.Owner.Caption));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFilter(BizObjectList sender)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetStatusText(string text)
        {
            // Nothing is shown when the control has no BaseForm ancestor or the form reports that
            // it cannot show status text.
            if (this.ParentForm == null || !this.ParentForm.CanShowStatusText())
                return;
            this.ParentForm.StatusText = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveDataControl()
        {
            // Detaching from the parent removes the control from the screen; afterwards the
            // Control property returns null.
            this._ctrl.Parent = (Control)null;
            this._ctrl = (Control)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void RestoreControl(IExtensibleSettingsNode node)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void SaveControl(IExtensibleSettingsNode node)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void ResetControl()
        {
        }

        /// <summary>
        /// 显示过滤对话框
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void ShowFilterDialog()
        {
            // The base control has no filter dialog, so only subclasses that override this method
            // support it.
            throw new NotSupportedException((string)(Translate)Language.Strings.S_10567);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SaveItem(BizObject bizObject, bool saveToDatabase)
        {
            try
            {
                // Editor input is written only when the item being saved is the current one:
                // saving a different row skips WriteValue, and a null bizObject skips both steps.
                if (CurrentItem != null && CurrentItem == bizObject)
                    WriteValue();

                // With saveToDatabase false the call only pushes editor values into the item.
                if (saveToDatabase)
                    bizObject?.Save();
            }
            catch (Exception ex)
            {
                // Failures from WriteValue or Save are not rethrown; they are reported through the
                // error event with operation Save and the item that failed.
                this.InternalDataControlEvents.RaiseErrorOccuredEvent(this, new DataControlErrorEventArgs(DataControlOperation.SavingItem, bizObject, ex, null, null));
            }
        }

        public abstract void WriteValue();

        internal abstract bool SupportsFiltering { get; }
        /// <summary>
        /// 焦点列是否是显示出来的最后一列
        /// </summary>
        internal abstract void CheckLastColumnFocused();

        /// <summary>
        /// 添加一个用于数据控件编辑的输入控件的事件处理器
        /// </summary>
        internal abstract void AddControlEventHandler(DataControlEventType eventType);

        /// <summary>
        /// 移除一个用于数据控件编辑的输入控件的事件处理器
        /// </summary>
        internal abstract void RemoveControlEventHandler(DataControlEventType eventType);

        /// <summary>
        /// 创建下层控件
        /// </summary>
        protected abstract Control CreateControl();

        /// <summary>
        /// 创建数据列
        /// </summary>
        protected abstract BaseDataColumns CreateDataColumns();

        /// <summary>
        /// 与列关联的编辑框
        /// </summary>
        internal abstract BaseEdit ActiveEditor { get; }
    }
}
