/*
 * Ties an editor to one data Property. Bind subscribes to the property's events, and each
 * AfterRead event makes the control reload its value, raise a Changed event and clear its error.
 * UpdateCaption is reached through Bind, UpdateView, the EditMode setter and the caption action's
 * update. It takes the caption (which subscribers may rewrite), sets read-only state, toggles the
 * lock and edited icons, places them beside MainControl and bolds required captions in the hosting
 * layout item. Subclasses supply the real editor through MainControl, ReadOnly, ReadValue and
 * WriteValue, and error text goes to the child DevExpress editor bound to the same property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraLayout;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Forms.Editors;

namespace Zenvidex.Fenvolin.Forms
{
    public class BaseEditCtrl : UserControl, IPlugInEditControl
    {
        protected System.Windows.Forms.PictureBox picLock;
        private ActionList actnList;
        private Action actnCaption;
        private System.ComponentModel.IContainer components;
        protected PictureBox picEdited;
        private ToolTip toolTip1;
        private EventHandler<EditCtrlEventArgs> _handler;
        private Property _prop;
        /// <summary>
        /// Width last taken from MainControl for the icons; UpdateCaption adds it back before
        /// shrinking the editor again, so repeated layout passes don't keep narrowing it.
        /// </summary>
        private int _span;
        private EditMode _editMode;

        public BaseEditCtrl()
        {
            InitializeComponent();
            if (components == null)
            {
                throw new NotSupportedException();
            }
            // The action list joins components so that Dispose releases it along with the tooltip.
            components.Add(actnList);
            // Both icons sit on the top edge, and their images are replaced once here by the
            // ScaleImage results.
            picLock.Top = 0;
            picEdited.Top = 0;
            picLock.Image = picLock.Image.ScaleImage();
            picEdited.Image = picEdited.Image.ScaleImage();
        }


        [Browsable(false)]
        protected IPlugInForm OwnerForm
        {
            get
            {
                // Walks up the parent chain and returns the nearest ancestor implementing
                // IPlugInForm, or null when no ancestor implements it.
                for (Control control = this.Parent;control != null;control = control.Parent)
                { 
                    IPlugInForm result = control as IPlugInForm;
                    if (result != null)
                    {
                        return result;
                    }
                }
                return null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected IExtensibleApplication ExtApplication
        {
            get
            {
                // Throws rather than returning null, so the application can't be reached before
                // the control is placed on a plug-in form.
                if (OwnerForm == null)
                {
                    throw new NotSupportedException();
                }
                return OwnerForm.ExtensibleApplication;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected IExtensibleForms ExtForms
        {
            get
            {
                // The application must also implement IExtensibleForms; any other application type
                // throws.
                IExtensibleForms result = ExtApplication as IExtensibleForms;
                if (result == null)
                {
                    throw new NotSupportedException();
                }
                return result;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Property Property
        {
            get { return _prop; }
        }

        /// <summary>
        /// The base keeps no state: it always reports false and ignores writes, so subclasses must
        /// override both accessors for read-only handling to take effect.
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return false; }
            set {  }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected virtual string DynamicCaption
        {
            get
            {
                // Null when unbound, which makes UpdateCaption return early without touching icons
                // or layout.
                if (Property == null)
                {
                    return null;
                }
                return Property.Caption;
            }
        }

        protected virtual System.Windows.Forms.AnchorStyles IconAnchorStyles
        {
            get { return System.Windows.Forms.AnchorStyles.Right; }
        }

        public LayoutControlItem LayoutControlItem
        {
            get
            {
                // Only a direct LayoutControl parent has an item for this control; any other
                // parent yields null, which skips the caption text and bold styling.
                if(Parent as LayoutControl == null)
                {
                    return null;
                }
                return (Parent as LayoutControl).GetItemByControl(this);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected string Caption { get; private set; }

        protected virtual Control MainControl
        {
            get { return null; }
        }

        public virtual object Value
        {
            get
            {
                // In the designer, reads yield null and writes are dropped; the same happens when
                // no Property is bound.
                if (this.DesignMode)
                {
                    return null;
                }
                if (Property == null)
                {
                    return null;
                }
                return Property.Value;
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }
                if (Property == null)
                {
                    return;
                }
                Property.Value = value;
            }
        }

        public EditMode EditMode
        {
            get { return _editMode; }
            set
            {
                // Every assignment refreshes the view, even when the mode is unchanged.
                _editMode = value;
                UpdateView();
            }
        }

        public virtual void Bind(Property prop)
        {
            // prop must be non-null, since its event is subscribed at once; rebinding first
            // detaches the old property's handler and clears its error, so one control never
            // listens to two properties.
            if(_prop != null)
            {
                UnBind();
            }
            _prop = prop;
            _prop.EventHandler += PropertyEventHandler;
            ReadOnly = (!Property.AllowEdit |(_editMode!= EditMode.UnLocked));
            UpdateCaption();
        }

        public virtual void UnBind()
        {
            // Error text is cleared while _prop is still set, because GetBindControl needs the
            // Property to find the editor.
            ErrorText = string.Empty;
            if(_prop != null)
            {
                _prop.EventHandler -= PropertyEventHandler;
            }
            _prop = null;
        }

        public virtual void ReadValue()
        {
        }

        public virtual void WriteValue()
        {
        }

        public event EventHandler<EditCtrlEventArgs> EventHandler
        {
            add
            {
                // Removing before adding makes subscription idempotent: a handler added twice
                // still runs once per event.
                _handler -= value;
                _handler += value;
            }
            remove
            {
                _handler -= value;
            }
        }

        private void RaiseChangedEvent()
        {
            if(_handler != null)
            {
                _handler.Invoke(this, new EditCtrlEventArgs(EditCtrlEventType.Changed));
            }
        }

        protected virtual void PropertyEventHandler(object sender, PropertyEventArgs e)
        {
            // Only Changed is handled: the control reloads from the property, notifies
            // listeners, then drops any stale error.
            if (e.EventType == PropertyEventType.Changed)
            {
                ReadValue();
                RaiseChangedEvent();
                ErrorText = string.Empty;
            }
        }

        protected void UpdateCaption()
        {
            string caption = DynamicCaption;
            if(string.IsNullOrEmpty(caption))
            {
                return;
            }
            // Subscribers may replace the caption through the event args; since all handlers share
            // one args object, the last to write wins.
            RaiseGetCaption(ref caption);
            ReadOnly = ((Property == null) || !Property.AllowEdit || EditMode != EditMode.UnLocked);
            picEdited.Visible = Property != null && Property.Modified && !ReadOnly;
            if(LayoutControlItem != null)
            {
                // The colon suffix is appended here, and the text is assigned only when it
                // differs, so unchanged captions cause no update.
                if (LayoutControlItem.Text != (caption + "："))
                {
                    LayoutControlItem.Text = (caption + "：");
                }
            }
            Caption = caption;
            if (picLock.Visible != ReadOnly)
            {
                picLock.Visible = ReadOnly;
            }
            if (MainControl != null)
            {
                // Example: MainControl at Left 10 and Width 100, icons 16 wide and _span 0 give
                // wid 100, icons at Left 94 and the editor shrunk to 84; the next call restores
                // wid to 84 + 16 = 100, so the result stays the same.
                int wid = MainControl.Width + _span;
                picLock.UpdateLeft(MainControl.Left + wid - picLock.Width);
                picEdited.UpdateLeft(MainControl.Left + wid - picEdited.Width);
                MainControl.UpdateWidth(wid - picLock.Width);
                _span = picLock.Width;
            }
            else
            {
                // Without a main editor, both icons are placed at the control's right edge.
                picLock.UpdateLeft(this.Width - picLock.Width);
                picEdited.UpdateLeft(this.Width - picEdited.Width);
            }
            System.Windows.Forms.AnchorStyles anchor = IconAnchorStyles;
            // Only the lock icon's anchor is checked, but both icons are re-anchored together.
            if (picLock.Anchor != anchor)
            {
                picLock.Anchor = anchor;
                picEdited.Anchor = anchor;
            }
            if(Property != null && Property.IsRequired && LayoutControlItem != null)
            {
                if (!LayoutControlItem.AppearanceItemCaption.Options.UseFont)
                {
                    LayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
                }
                // A bold copy of the current caption font is created only when it isn't bold yet,
                // so repeated updates don't allocate new fonts.
                if (!LayoutControlItem.AppearanceItemCaption.Font.Bold)
                {
                    LayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font(LayoutControlItem.AppearanceItemCaption.Font, System.Drawing.FontStyle.Bold);
                }
            }
        }
        
        public virtual void UpdateView()
        {
            UpdateCaption();
            // Self-assignment pushes the current read-only state through the setter again, so
            // subclasses can reapply it to their editor after the caption pass.
            ReadOnly = ReadOnly;
        }

        protected virtual void actnCaption_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            UpdateView();
        }

        private void RaiseGetCaption(ref string caption)
        {
            if (_handler != null)
            {
                EditCtrlEventArgs e = new EditCtrlEventArgs(EditCtrlEventType.Caption);
                e.Caption = caption;
                _handler.Invoke(this, e);
                caption = e.Caption;
            }
        }

        /// <summary>
        /// Protected, unlike the other raisers, so subclasses decide when Preparing is announced.
        /// </summary>
        protected void RaisePreparing()
        {
            if(_handler != null)
            {
                EditCtrlEventArgs e = new EditCtrlEventArgs(EditCtrlEventType.Preparing);
                _handler.Invoke(this, e);
            }
        }

        private void picLock_Click(object sender, EventArgs e)
        {
        }

        private DevExpress.XtraEditors.BaseEdit GetBindControl()
        {
            if(Property == null)
            {
                return null;
            }
            // Only direct children are scanned; the first BaseEdit with a binding whose source is
            // this Property, or a LookupEditCtrl bound to it, is returned.
            foreach(Control ctrl in this.Controls)
            {
                if(ctrl is DevExpress.XtraEditors.BaseEdit)
                {
                    foreach(Binding bind in ctrl.DataBindings)
                    {
                        LookupEditCtrl editCtrl = bind.DataSource as LookupEditCtrl;
                        if(editCtrl != null && editCtrl.Property == Property)
                        {
                            return bind.Control as DevExpress.XtraEditors.BaseEdit;
                        }
                        if(bind.DataSource == Property)
                        {
                            return bind.Control as DevExpress.XtraEditors.BaseEdit;
                        }
                    }
                }
            }
            return null;
        }

        protected virtual string InternalErrorText
        {
            get
            {
                DevExpress.XtraEditors.BaseEdit bindCtrl = GetBindControl();
                // With no matching editor, reads give an empty string and writes are ignored.
                if(bindCtrl == null)
                {
                    return string.Empty;
                }
                return bindCtrl.ErrorText;
            }
            set
            {
                DevExpress.XtraEditors.BaseEdit bindCtrl = GetBindControl();
                if (bindCtrl != null)
                {
                    bindCtrl.ErrorText = value;
                }
            }
        }

        public string ErrorText
        {
            get { return InternalErrorText; }
            set { InternalErrorText = value; }
        }

        private void BaseEditCtrl_MouseMove(object sender, MouseEventArgs e)
        {
        }

        public virtual int FixedHeight
        {
            get { return 0; }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also releases the tooltip and action list registered with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The bound property may outlive the control, so it must stop calling back into it.
            if (disposing && _prop != null)
            {
                _prop.EventHandler -= PropertyEventHandler;
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseEditCtrl));
            this.picEdited = new System.Windows.Forms.PictureBox();
            this.picLock = new System.Windows.Forms.PictureBox();
            this.actnList = new ActionList();
            this.actnCaption = new Action();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            this.SuspendLayout();
            // 
            // picEdited
            // 
            this.picEdited.Image = global::Zenvidex.Fenvolin.Forms.Properties.Resources.Edited;
            resources.ApplyResources(this.picEdited, "picEdited");
            this.picEdited.Name = "picEdited";
            this.picEdited.TabStop = false;
            // 
            // picLock
            // 
            this.picLock.Image = global::Zenvidex.Fenvolin.Forms.Properties.Resources.ReadOnlyLock;
            resources.ApplyResources(this.picLock, "picLock");
            this.picLock.Name = "picLock";
            this.picLock.TabStop = false;
            this.picLock.Click += new System.EventHandler(this.picLock_Click);
            // 
            // actnList
            // 
            this.actnList.Items.AddRange(new object[] {
            this.actnCaption});
            this.actnList.Parent = this;
            this.actnCaption.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.actnCaption_ActionUpdate);
            // 
            // BaseEditCtrl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picEdited);
            this.Controls.Add(this.picLock);
            resources.ApplyResources(this, "$this");
            this.Name = "BaseEditCtrl";
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BaseEditCtrl_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            this.ResumeLayout(false);

        }

        string IPlugInEditControl.Name
        {
            get { return Name; }
        }
    }
}
