/*
 * Hosts a plug-in screen as a MultiForm that holds an optional browser form on a tree panel, an
 * optional master form in the client panel and detail forms attached to them, with each part
 * chosen by attributes on the concrete subclass. Data-form calls such as navigation, selection and
 * locating go to the master or browser form, whichever implements the needed interface. Events
 * travel both ways: NotifyPlugInForm forwards incoming events into the MultiForm,
 * Form_PlugInFormNotify handles events the MultiForm raises, and _notify carries events out to
 * subscribers. Configured detail forms and their field mappings are read from the application
 * configuration and rebuilt whenever the attached-forms dialog closes. Layout and start parameters
 * are written to and read back from settings nodes, with the stored type name checked on load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Settings;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;
using System.Drawing.Imaging;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using AConvert = Zenvidex.Fenvolin.Tools.Converter;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain use this form by
    /// reference. The interfaces are met almost entirely by delegating to the MultiForm or to its
    /// master and browser forms.
    /// </summary>
    public class PlugInForm : MarshalByRefObject, IPlugInForm, IPlugInMultiForm, IPlugInFormEvents,
                              IPlugInDataForm, IExtensibleFormSettings, IPlugInDataFormViewers, IStoreableSettings
    {
        /// <summary>
        /// Host application; it is also cast to IExtensibleForms and IExtensibleResources where
        /// forms are removed or icons are looked up, so it must implement those interfaces for
        /// those paths.
        /// </summary>
        private readonly IExtensibleApplication _app;
        /// <summary>
        /// Parameters the form was built with; LoadStartParams replaces them with saved ones before
        /// LoadSettings opens the form.
        /// </summary>
        private IPlugInFormParams _startParams;

        /// <summary>
        /// Container for the browser, master and detail forms; assigned once by InitializeMultiForm
        /// and used by nearly every member afterwards.
        /// </summary>
        private MultiForm _form;
        /// <summary>
        /// Empty until Id is first read, then fixed for the life of this instance.
        /// </summary>
        private Guid _guid;
        /// <summary>
        /// Cached icon; stays null until an icon resource is found or one is assigned.
        /// </summary>
        private PlugInFormIcon _icon;
        /// <summary>
        /// Outgoing event subscribers; the EventHandler accessor keeps each handler in it at most
        /// once.
        /// </summary>
        private EventHandler<PlugInFormEventArgs> _notify;
        /// <summary>
        /// Node received by Restore and written back by CloseForm; it stays null until Restore
        /// runs.
        /// </summary>
        private IExtensibleSettingsNode _settingsNode;
        /// <summary>
        /// Caption from CaptionAttribute or set before the MultiForm exists; it is also pushed onto
        /// the master form when that form is created.
        /// </summary>
        private string _caption;
        /// <summary>
        /// Tab text kept only while no MultiForm exists; once it does, TabText reads and writes the
        /// MultiForm.
        /// </summary>
        private string _tabText;
        /// <summary>
        /// Set by CloseForm so that a second close during the first is ignored; every Show method
        /// clears it so the form can be closed again later.
        /// </summary>
        private bool _closing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlugInForm(IExtensibleApplication app)
            : this(app, null)
        {
        }

        /// <summary>
        /// Build order matters: the MultiForm must exist before the browser and master forms are
        /// placed in its panels, and the detail-form menu needs the master form to find its bar
        /// manager. All four steps call virtual members, so overrides run before a derived
        /// constructor body and must not rely on fields that body sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlugInForm(IExtensibleApplication app, IPlugInFormParams startParams)
        {
            _app = app;
            _startParams = startParams;

            InitializeMultiForm();
            CreateBrowserForm(startParams);
            CreateMasterForm(startParams);
            FillDetailForms();
        }

        /// <summary>
        /// The four Can flags are read when the MultiForm raises CanClicked; override one to report
        /// that the matching dialog button is not available.
        /// </summary>
        protected virtual bool CanOk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        protected virtual bool CanApply
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        protected virtual bool CanHelp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        protected virtual bool CanCancel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// After LoadSettings this holds the loaded parameters, not necessarily the constructor
        /// argument.
        /// </summary>
        protected internal IPlugInFormParams StartParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _startParams; }
        }

        protected string DefaultCaption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _caption; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _caption = value; }
        }

        protected string DefaultTabText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tabText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tabText = value; }
        }

        /// <summary>
        /// Reads the MultiForm directly, so it needs the constructor to have completed.
        /// </summary>
        public bool IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _form.IsDisposed; }
        }

        protected internal IPlugInForm BrowserForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _form.BrowserForm; }
        }

        public IPlugInForm MasterForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _form.MasterForm; }
        }

        /// <summary>
        /// Overridable accessor used by the settings, data and multi-form members; other members
        /// still use _form directly.
        /// </summary>
        protected virtual MultiForm MultiForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _form; }
        }

        public Zenvidex.Fenvolin.Data.Application FenvolinApplication
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _app.Application; }
        }

        /// <summary>
        /// Null when the host application is not an IExtensibleForms.
        /// </summary>
        public IExtensibleForms ExtensibleForms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _app as IExtensibleForms; }
        }

        #region IPlugInDataFormSettings members

        /// <summary>
        /// Writes the MultiForm layout under a child node named MultiForm, the same name Restore
        /// reads; CloseForm calls this with the node Restore received.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Save(IExtensibleSettingsNode formNode)
        {
            IExtensibleSettingsNode node = formNode.AddNode("MultiForm");

            MultiForm.SaveFormSettings(node);
        }

        /// <summary>
        /// Remembers the node even when it has no MultiForm child, so a later CloseForm saves into
        /// it; a missing child leaves the current layout untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Restore(IExtensibleSettingsNode formNode)
        {
            _settingsNode = formNode;

            IExtensibleSettingsNode node = formNode["MultiForm"];
            if (node != null)
                MultiForm.RestoreFormSettings(node);
        }

        /// <summary>
        /// Resets the container, then the master and browser forms; a null form is skipped by the
        /// null-conditional call, while a present form that is not an IExtensibleFormSettings makes
        /// the cast throw InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Reset()
        {
            MultiForm?.ResetFormSettings();
            ((IExtensibleFormSettings)MasterForm)?.Reset();
            ((IExtensibleFormSettings)BrowserForm)?.Reset();
        }

        public virtual IExtensibleSettingsNode CurrentSettingsNode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _settingsNode; }
        }

        /// <summary>
        /// Full type name, so each subclass gets its own settings key.
        /// </summary>
        public virtual string SettingsId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetType().FullName; }
        }

        /// <summary>
        /// Reading prefers the browser form, whose list is the data set; the master form is used
        /// only when no data-capable browser exists, and null is returned when neither qualifies.
        /// </summary>
        public virtual BizObjectList DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (BrowserForm is IPlugInDataForm)
                    return ((IPlugInDataForm)BrowserForm).DataSource;
                if (MasterForm is IPlugInDataForm)
                    return ((IPlugInDataForm)MasterForm).DataSource;

                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Unlike the getter, which returns null, assigning with no data-capable form
                // throws NotSupportedException.
                if (BrowserForm is IPlugInDataForm)
                    ((IPlugInDataForm)BrowserForm).DataSource = value;
                else
                if (MasterForm is IPlugInDataForm)
                    ((IPlugInDataForm)MasterForm).DataSource = value;
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Unlike DataSource, the master form is asked first here; the setter does nothing when
        /// neither form is a data form.
        /// </summary>
        public virtual BizObject CurrentItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (MasterForm is IPlugInDataForm)
                    return ((IPlugInDataForm)MasterForm).CurrentItem;
                if (BrowserForm is IPlugInDataForm)
                    return ((IPlugInDataForm)BrowserForm).CurrentItem;

                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (MasterForm is IPlugInDataForm)
                    ((IPlugInDataForm)MasterForm).CurrentItem = value;
                else
                if (BrowserForm is IPlugInDataForm)
                    ((IPlugInDataForm)BrowserForm).CurrentItem = value;
            }
        }

        BizObject[] IPlugInDataForm.SelectedItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetSelectedItems(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetSelectedItems(value); }
        }

        /// <summary>
        /// With no data form at either position both Bof and Eof report true, the same as an empty
        /// list.
        /// </summary>
        public virtual bool Bof
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (MasterForm is IPlugInDataForm)
                    return ((IPlugInDataForm)MasterForm).Bof;
                if (BrowserForm is IPlugInDataForm)
                    return ((IPlugInDataForm)BrowserForm).Bof;
                return true;
            }
        }

        public virtual bool Eof
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (MasterForm is IPlugInDataForm)
                    return ((IPlugInDataForm)MasterForm).Eof;
                if (BrowserForm is IPlugInDataForm)
                    return ((IPlugInDataForm)BrowserForm).Eof;
                return true;
            }
        }

        /// <summary>
        /// Navigation goes to the master form when it is a data form, otherwise to the browser
        /// form; false is returned when neither can move.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool MoveNext()
        {
            if (MasterForm is IPlugInDataForm)
                return ((IPlugInDataForm)MasterForm).MoveNext();
            return (BrowserForm is IPlugInDataForm) && ((IPlugInDataForm)BrowserForm).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool MovePrior()
        {
            if (MasterForm is IPlugInDataForm)
                return ((IPlugInDataForm)MasterForm).MovePrior();
            return (BrowserForm is IPlugInDataForm) && ((IPlugInDataForm)BrowserForm).MovePrior();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool MoveLast()
        {
            if (MasterForm is IPlugInDataForm)
                return ((IPlugInDataForm)MasterForm).MoveLast();
            return (BrowserForm is IPlugInDataForm) && ((IPlugInDataForm)BrowserForm).MoveLast();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool MoveFirst()
        {
            if (MasterForm is IPlugInDataForm)
                return ((IPlugInDataForm)MasterForm).MoveFirst();
            return (BrowserForm is IPlugInDataForm) && ((IPlugInDataForm)BrowserForm).MoveFirst();
        }

        /// <summary>
        /// Looks for a record whose field name holds the given value in the master form first, then
        /// the browser form; false without either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Locate(string name, object value)
        {
            if (MultiForm.MasterForm is IPlugInDataForm)
                return ((IPlugInDataForm)MultiForm.MasterForm).Locate(name, value);
            return (MultiForm.BrowserForm is IPlugInDataForm) && ((IPlugInDataForm)MultiForm.BrowserForm).Locate(name, value);
        }

        #endregion

        #region IPlugInDataFormViewers members

        /// <summary>
        /// Viewer members use a single target: the master form when it supports viewers, otherwise
        /// the browser form; the source is dropped when neither does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IPlugInDataFormViewers.AddViewerSource(IViewerSource viewerSource, String captionLangId, Boolean translate)
        {
            if (MasterForm is IPlugInDataFormViewers)
                ((IPlugInDataFormViewers)MasterForm).AddViewerSource(viewerSource, captionLangId, translate);
            else
            if (BrowserForm is IPlugInDataFormViewers)
                ((IPlugInDataFormViewers)BrowserForm).AddViewerSource(viewerSource, captionLangId, translate);
        }

        /// <summary>
        /// Returns null, and Count returns 0, when no form supports viewers, so loops bounded by
        /// Count run zero times.
        /// </summary>
        IViewerSourceInfo IPlugInDataFormViewers.this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (MasterForm is IPlugInDataFormViewers)
                    return ((IPlugInDataFormViewers)MasterForm)[index];
                if (BrowserForm is IPlugInDataFormViewers)
                    return ((IPlugInDataFormViewers)BrowserForm)[index];

                return null;
            }
        }

        int IPlugInDataFormViewers.Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (MasterForm is IPlugInDataFormViewers)
                    return ((IPlugInDataFormViewers)MasterForm).Count;
                if (BrowserForm is IPlugInDataFormViewers)
                    return ((IPlugInDataFormViewers)BrowserForm).Count;

                return 0;
            }
        }

        /// <summary>
        /// Clears only the first viewer-capable form found, the same one AddViewerSource writes to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IPlugInDataFormViewers.Clear()
        {
            if (MasterForm is IPlugInDataFormViewers)
            {
                ((IPlugInDataFormViewers)MasterForm).Clear();
                return;
            }
            if (BrowserForm is IPlugInDataFormViewers)
            {
                ((IPlugInDataFormViewers)BrowserForm).Clear();
            }
        }

        #endregion

        #region IPlugInForm members

        /// <summary>
        /// Falls back to _app while _form is null, which is the case inside CreateMultiForm because
        /// _form is assigned only after that call returns.
        /// </summary>
        public IExtensibleApplication ExtensibleApplication
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_form != null)
                    return ((IPlugInForm)_form).ExtensibleApplication;
                return _app;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((IPlugInForm)_form).ExtensibleApplication = value;
            }
        }

        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _form.Visible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _form.Visible = value; }
        }

        /// <summary>
        /// With a MultiForm the caption lives there; before it exists the value comes from
        /// DefaultCaption and then from the type name, so a subclass with no CaptionAttribute and
        /// no set caption shows its full type name.
        /// </summary>
        public String Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_form != null)
                    return ((IPlugInForm)_form).Caption;
                if (!string.IsNullOrEmpty(DefaultCaption))
                    return DefaultCaption;

                return GetType().ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_form != null)
                    ((IPlugInForm)_form).Caption = value;
                else
                    DefaultCaption = value;
            }
        }

        /// <summary>
        /// Resolved lazily from the first IconResourceAttribute, looked up in the host resources by
        /// plug-in id and resource name; the result is cached only when a resource was found, so a
        /// missing one is looked up again on the next read.
        /// </summary>
        public virtual IPlugInFormIcon Icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_icon == null)
                {
                    object iconObject = null;

                    Object[] attrs = GetType().GetCustomAttributes(typeof(IconResourceAttribute), true);
                    if (attrs.Length != 0)
                    {
                        IconResourceAttribute attr = (IconResourceAttribute)attrs[0];
                        iconObject = ((IExtensibleResources)_app)[attr.PlugInId, attr.ResourceName];
                    }

                    if (iconObject != null)
                        _icon = new PlugInFormIcon(iconObject);
                }

                return _icon;
            }
            // A first assignment wraps the given icon in a new PlugInFormIcon, later ones copy
            // into the existing instance through Assign; IconChanged goes to subscribers whenever
            // the stored object is not the one passed in.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_icon == null)
                    _icon = value == null ? null : new PlugInFormIcon(value.Icon);
                else
                    _icon.Assign(value);

                if (_icon != value)
                    RaiseNotifyEvent(this, new PlugInFormEventArgsCode(PlugInFormEventType.IconChanged));
            }
        }

        public Rectangle Rect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInForm)_form).Rect; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ((IPlugInForm)_form).Rect = value; }
        }

        public Size MinSize 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _form.MinimumSize; }
        }

        public DockStyle Dock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _form.Dock; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ((IPlugInForm)_form).Dock = value; }
        }

        public PlugInFormState FormState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInForm)_form).FormState; }
        }

        public Control ParentControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInForm)_form).ParentControl; }
        }

        /// <summary>
        /// Each Show method clears _closing first, so a form closed earlier can be shown and closed
        /// again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowRootForm()
        {
            _closing = false;
            ((IPlugInForm)_form).ShowRootForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowFloatingForm(DockStyle dockStyle)
        {
            _closing = false;
            ((IPlugInForm)_form).ShowFloatingForm(dockStyle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlugInFormShowResult ShowDialog()
        {
            _closing = false;
            return ((IPlugInForm)_form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowForm(Control parentControl)
        {
            _closing = false;
            ((IPlugInForm)_form).ShowForm(parentControl);
        }

        public IPlugInFormParams FormParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInForm)_form).FormParams; }
        }

        /// <summary>
        /// Asks subscribers who owns this form: a RequestForm event is raised and the handler that
        /// fills PlugInForm on the argument supplies the answer. Null when there are no subscribers
        /// or none answers; LoadSettings uses this to decide whether to open the form itself.
        /// </summary>
        public IPlugInForm OwnerForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_notify == null)
                    return null;

                PlugInFormEventArgs arg = new PlugInFormEventArgsCode(PlugInFormEventType.RequestForm);
                _notify(this, arg);

                return arg.PlugInForm;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OpenForm(IPlugInFormParams formParams)
        {
            ((IPlugInForm)_form).OpenForm(formParams);
        }

        /// <summary>
        /// Order: settings are saved, subscribers get FormClosing, detail-form buttons are removed
        /// while the master form's bars still exist, the MultiForm closes, and the form is removed
        /// from the host's form list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseForm()
        {
            // A call made while a close is already under way returns at once, so the sequence
            // below runs only once per showing.
            if (_closing)
                return;

            _closing = true;

            // Uses the node remembered by Restore.
            Save(_settingsNode);

            if (_notify != null)
            {
                PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.ClosingForm, this);
                _notify(this, args);
            }

            ClearDetailFormButtons(_form, MasterForm);

            ((IPlugInForm)_form).CloseForm();

            ((IExtensibleForms)ExtensibleApplication).RemoveForm(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideForm()
        {
            ((IPlugInForm)_form).HideForm();
        }

        /// <summary>
        /// Applies the theme to the container first, then to the browser and master forms, each
        /// skipped when absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTheme(IApplicationTheme theme)
        {
            ((IPlugInForm)_form).SetTheme(theme);
            if (BrowserForm != null)
                BrowserForm.SetTheme(theme);
            if (MasterForm != null)
                MasterForm.SetTheme(theme);
        }

        /// <summary>
        /// Created on first read rather than in the constructor; the empty Guid is never returned
        /// because that value triggers generation.
        /// </summary>
        public Guid Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_guid == Guid.Empty)
                    _guid = Guid.NewGuid();
                return _guid;
            }
        }

        /// <summary>
        /// Same fallback as Caption, except that an empty DefaultTabText also yields the type name.
        /// </summary>
        public virtual string TabText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_form != null)
                    return ((IPlugInForm)_form).TabText;
                if (string.IsNullOrEmpty(DefaultTabText))
                    return GetType().ToString();
                return DefaultTabText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_form != null)
                   ((IPlugInForm)_form).TabText = value;
                else
                    DefaultTabText = value;
            }
        }

        public PlugInFormButtons Buttons
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInForm)_form).Buttons; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ((IPlugInForm)_form).Buttons = value; }
        }

        /// <summary>
        /// Removing before adding keeps a handler subscribed at most once, so subscribing twice
        /// cannot deliver each event twice; removing a handler that is not present has no effect.
        /// </summary>
        public event EventHandler<PlugInFormEventArgs> EventHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                _notify -= value;
                _notify += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _notify -= value; }
        }

        /// <summary>
        /// Entry point for events sent to this form by other forms. Most cases go into the
        /// MultiForm through overridable Process methods; IconChanged and CommandsChanged are
        /// passed on to this form's own subscribers instead, and RequestForm goes straight to the
        /// MultiForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
        {
            switch (e.Event)
            {
                case PlugInFormEventType.Scroll:
                    ProcessNotifyScroll(e);
                    break;
                case PlugInFormEventType.DetailFormOpening:
                    ProcessDetailFormOpening();
                    break;
                case PlugInFormEventType.SetFolderID:
                    ProcessSetFolderID(e);
                    break;
                case PlugInFormEventType.Apply:
                    ProcessNotifyApply(e.SelectedItem);
                    break;
                case PlugInFormEventType.Cancel:
                    ProcessNotifyCancel(e.SelectedItem);
                    break;
                case PlugInFormEventType.DetailFormChanged:
                // Both detail-change events collapse into a single DetailItemsChanged notification
                // to the MultiForm.
                case PlugInFormEventType.DetailItemsChanged:
                    DetailFormChanged();
                    break;
                case PlugInFormEventType.ActivateForm:
                    ProcessActivateForm(e.PlugInForm);
                    break;
                case PlugInFormEventType.RequestForm:
                    ((IPlugInFormEvents)_form).NotifyPlugInForm(this, e);
                    break;
                case PlugInFormEventType.UnbindDetailForm:
                    ProcessUnBindDetailForm(e.PlugInForm);
                    break;
                case PlugInFormEventType.ClipboardNotify:
                    ProcessClipboardNotify(e);
                    break;
                case PlugInFormEventType.IconChanged:
                    if (_notify != null)
                        _notify(this, e);
                    break;
                case PlugInFormEventType.CommandsChanged:
                    if (_notify != null)
                        _notify(this, e);
                    break;
                default:
                    ProcessDefault(e);
                    break;
            }
        }

        #endregion


        #region IPlugInMultiForm members

        /// <summary>
        /// These explicit members read through the virtual MultiForm property, so overriding it
        /// changes what they return.
        /// </summary>
        IPlugInForm IPlugInMultiForm.BrowserForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInMultiForm)MultiForm).BrowserForm; }
        }

        IPlugInForm IPlugInMultiForm.MasterForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInMultiForm)MultiForm).MasterForm; }
        }

        IPlugInDetailForms IPlugInMultiForm.DetailForms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInMultiForm)MultiForm).DetailForms; }
        }

        IMasterDetailMappings IPlugInMultiForm.MasterMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IPlugInMultiForm)MultiForm).MasterMappings; }
        }

        #endregion


        /// <summary>
        /// Factory hook for a derived container. It runs before _form is assigned, so inside it
        /// ExtensibleApplication resolves to the app given to the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual MultiForm CreateMultiForm()
        {
            return new MultiForm(ExtensibleApplication, this);
        }

        /// <summary>
        /// Subscribes to disposal and to the MultiForm's events before any sub-form exists, so
        /// events raised while the browser and master forms are placed are already handled. A
        /// CaptionAttribute on the subclass seeds both DefaultCaption and the window text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeMultiForm()
        {
            _form = CreateMultiForm();
            _form.Disposed += DisposedEventHandler;
            _form.EventHandler += Form_PlugInFormNotify;

            CaptionAttribute attr = (CaptionAttribute)GetAttribute(typeof(CaptionAttribute), true);
            if (attr != null)
            {
                DefaultCaption = attr.Caption;
                _form.Text = DefaultCaption;
            }
        }

        /// <summary>
        /// Handles events coming up from the MultiForm, the opposite direction to NotifyPlugInForm.
        /// Close and dispose remove the form from the host, dialog button clicks reach the
        /// overridable Click methods, and CanClicked fills the argument from the Can properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form_PlugInFormNotify(object sender, PlugInFormEventArgs e)
        {
            switch (e.Event)
            {
                case PlugInFormEventType.FormClosed:
                case PlugInFormEventType.FormDisposed:
                    ((IExtensibleForms)_app).RemoveForm(this);
                    break;
                case PlugInFormEventType.UnbindDetailForm:
                    // Re-raised with this form as sender so subscribers learn which plug-in is
                    // unbinding.
                    NotifyUnBindDetailForm();
                    break;
                case PlugInFormEventType.RequestForm:
                    // Answers only for its own container; RequestForm events from other senders
                    // are left untouched.
                    if (sender == _form)
                        e.PlugInForm = this;
                    break;
                case PlugInFormEventType.ClickOk:
                    ClickOk();
                    break;
                case PlugInFormEventType.ClickApply:
                    ClickApply();
                    break;
                case PlugInFormEventType.ClickHelp:
                    ClickHelp();
                    break;
                case PlugInFormEventType.ClickCancel:
                    ClickCancel();
                    break;
                case PlugInFormEventType.UpdateForm:
                    e.CanApply = CanApply;
                    e.CanCancel = CanCancel;
                    e.CanHelp = CanHelp;
                    e.CanOk = CanOk;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Empty hooks for the dialog buttons, reached through the OkClicked, ApplyClicked,
        /// HelpClicked and CancelClicked events of the MultiForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ClickOk()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ClickApply()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ClickHelp()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ClickCancel()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyUnBindDetailForm()
        {
            // Nothing is sent when there are no subscribers.
            if (_notify != null)
            {
                PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.UnbindDetailForm, this);
                _notify(this, args);
            }
        }

        #region CreateForms funcs

        /// <summary>
        /// Only a subclass marked with BrowserFormAttribute gets a browser; the attribute's form
        /// type name and the start parameters go to the host's form factory and the result is
        /// placed on the tree panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateBrowserForm(IPlugInFormParams startParams)
        {
            BrowserFormAttribute attr = (BrowserFormAttribute)GetAttribute(typeof(BrowserFormAttribute), true);
            if (attr != null)
            {
                IPlugInForm browserForm = ExtensibleForms.GetNewFormEx(attr.FormType.ToString(), startParams);
                MultiForm.PutFormOnTreePanel(browserForm);
            }
        }

        /// <summary>
        /// Override to build the master form differently; the default uses the attribute's type
        /// name and the start parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IPlugInForm CreateMasterFormInstance(IPlugInFormParams startParams,
            MasterFormAttribute attr)
        {
            IPlugInForm masterForm = ExtensibleForms.GetNewFormEx(attr.FormType.ToString(), startParams);
            return masterForm;
        }

        /// <summary>
        /// Without MasterFormAttribute no master exists, and the members that fall back to the
        /// browser form then use it alone. A non-empty DefaultCaption replaces whatever caption the
        /// new master form set for itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateMasterForm(IPlugInFormParams startParams)
        {
            MasterFormAttribute attr = (MasterFormAttribute)GetAttribute(typeof(MasterFormAttribute), true);
            if (attr == null) return;

            IPlugInForm masterForm;
            masterForm = CreateMasterFormInstance(startParams, attr);

            MultiForm.PutFormInClientPanel(masterForm);

            if (!string.IsNullOrEmpty(DefaultCaption))
                masterForm.Caption = DefaultCaption;
        }

        #endregion

        /// <summary>
        /// Picks the form whose bars hold the detail-form commands: the master when it is a bar
        /// manager, else the browser; null makes FillDetailForms stop early.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IBarManager GetOwnerDetailForms()
        {
            if (MasterForm is IBarManager) return (IBarManager)MasterForm;
            if (BrowserForm is IBarManager) return (IBarManager)BrowserForm;

            return null;
        }

        /// <summary>
        /// Hook for adding fixed detail forms in code; it runs after earlier detail-form bar items
        /// are removed and before configured forms are loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void InitDetailForms()
        { }

        /// <summary>
        /// True unless the subclass carries DisableAttachDetailFormAttribute with Value set;
        /// without the attribute attaching is allowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CanAttachForm()
        {
            DisableAttachDetailFormAttribute attr = (DisableAttachDetailFormAttribute)GetAttribute(
                typeof(DisableAttachDetailFormAttribute), true);

            return (attr == null || !((DisableAttachDetailFormAttribute)attr).Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillDetailForms()
        {
            // Removes any existing detail-form category and attached-forms menu command first, so
            // repeated initialisation does not leave duplicates.
            IBarManager ownerForm = GetOwnerDetailForms();
            if (ownerForm == null) return;

            ownerForm.BarCategories.Remove(CategoryConst.DetailFormsCatID);
            ownerForm.BarCommands.RemoveCommand("MNU_ATTACHEDFORMS");

            InitDetailForms();

            // Configured forms and the add button are loaded only when attaching is allowed; forms
            // added by InitDetailForms remain either way.
            if (CanAttachForm())
            {
                _form.ResetDetailFormsButton();
                ReloadAttachForms();
                AttachDetailFormMenu();
            }
        }

        /// <summary>
        /// Writes the concrete type name checked by ValidateSettings, a copy of the current form
        /// parameters and the MultiForm state. The copy lets detail bindings be merged in without
        /// touching the live FormParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SaveSettings(SettingsNode settings)
        {
            settings["Type"] = GetType().ToString();
            
            SettingsNode startParamsNode = settings.CreateNode("StartParams");
            PlugInFormParams copyParams = new PlugInFormParams();

            copyParams.Assign(FormParams);

            // A stored binding overwrites the parameter with the same key, e.g. a binding MasterID
            // = 7 is saved as 7 even if FormParams held another MasterID.
            foreach (KeyValuePair<string, object> binding in _form.StoredDetailBindings)
            {
                copyParams[binding.Key].Value = binding.Value;
            }
            PlugInFormParams.Save(copyParams, startParamsNode);

            SettingsNode detailFormsStateNode = settings.CreateNode("MultiForm");
            _form.SaveSettings(detailFormsStateNode);
        }

        /// <summary>
        /// Runs in a fixed order: type check, saved start parameters, opening the form with them,
        /// then the MultiForm layout, which needs the opened form. onNodeLoaded is passed to the
        /// MultiForm and finally raised once for the whole node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadSettings(SettingsNode settings, EventHandler<EventArgs> onNodeLoaded)
        {
            ValidateSettings(settings);

            SettingsNode paramsNode;
            if (settings.TryGetNode("StartParams", out paramsNode))
                LoadStartParams(paramsNode);

            // Opened here only when no subscriber answers RequestForm with an owner.
            if (OwnerForm == null)
                OpenForm(StartParams);

            SettingsNode detailsNode;
            if (settings.TryGetNode("MultiForm", out detailsNode))
                _form.LoadSettings(detailsNode, onNodeLoaded);

            // Если есть обработчик - вызовем его, в противном случае для
            // отдельно взятой формы это действие является избыточным.
            if (onNodeLoaded != null)
            {
                onNodeLoaded(this, new SettingsNodeEventArgs{ Node = settings });
            }
        }

        /// <summary>
        /// Throws SettingsException when the stored type name differs from this form's, so settings
        /// of one plug-in type are not loaded into another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ValidateSettings(SettingsNode settings)
        {
            if (settings["Type"].ToString() != GetType().ToString())
                throw new SettingsException("Invalid plugin type");
        }

        /// <summary>
        /// Replaces the start parameters outright; values missing from the node are not merged from
        /// the old ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void LoadStartParams(SettingsNode paramsNode)
        {
            PlugInFormParams loadedParams = new PlugInFormParams();
            loadedParams.Load(paramsNode);

            _startParams = loadedParams;
        }

        /// <summary>
        /// Adds the attached-forms button under the master form's Data category and into the
        /// MNU_ATTACHEDFORMS menu. The master must be an IBarManager or the cast throws; the method
        /// returns quietly when the category or menu is missing or the button already exists, so
        /// repeated calls never add a second button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachDetailFormMenu()
        {
            if (MasterForm != null)
            {
                IBarManager mainForm = (IBarManager)MasterForm;

                IBarCategory menuDataCommand = mainForm.BarCategories[CategoryConst.Data];
                if (menuDataCommand == null)
                    return;

                IMenuBarCommand mnuAttachForms = (IMenuBarCommand)mainForm.BarCommands["MNU_ATTACHEDFORMS"];
                if (mnuAttachForms == null)
                    return;

                if (mainForm.BarCommands["DETAILFORM_ADD"] != null)
                    return;

                IBarCommand attachDetailFormCommand = (IBarCommand)mainForm.BarCommands.AddButtonCommand(
                    "DETAILFORM_ADD", menuDataCommand, "Привязанные формы",
                    false);

                attachDetailFormCommand.IconGlyph = (Image)CommonResources.Resources["AttachedForms-Add-12.png"];
                attachDetailFormCommand.ToolTip = "Привязанные формы";
                // Execute opens the attached-forms dialog; Update is an empty overridable hook.
                attachDetailFormCommand.ActionExecute += AttachDetailFormCommand_Execute;
                attachDetailFormCommand.ActionUpdate += AttachDetailFormCommand_Update;

                ((IBarCommand)mnuAttachForms).AddCommand("DETAILFORM_ADD", Guid.Empty, true);
            }
        }

        /// <summary>
        /// Reads the detail forms configured for this concrete type name from the application
        /// configuration; override to supply another set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Zenvidex.Fenvolin.Data.DetailForms GetDetailFormsDS()
        {
            return FenvolinApplication.Configuration.AttachedForms(GetType().ToString(), -1);
        }

        /// <summary>
        /// Undoes what ReloadAttachForms and AttachDetailFormMenu built: the add button from
        /// toolbar and commands, and for each tracked form its dock panel, menu entry, command and
        /// collection entry. Only forms in DetailFormIdList are touched, so forms added in code
        /// stay, and the list itself is left for ReloadAttachForms to replace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearDetailFormButtons(MultiForm multiForm, IPlugInForm masterForm)
        {
            if (multiForm.DetailFormIdList != null)
            {
                IBarCommand mnuAttachForms = null;
                IBarManager mainForm = null;
                // Without a master form no bar manager is found, so only the forms themselves are
                // removed.
                if (masterForm != null)
                {
                    mainForm = (IBarManager)masterForm;
                    mnuAttachForms = mainForm.BarCommands["MNU_ATTACHEDFORMS"];
                    mainForm.MainToolBar.RemoveCommand("DETAILFORM_ADD");
                    mainForm.BarCommands.RemoveCommand("DETAILFORM_ADD");
                }
                // The null-conditional calls below cover an id no longer in the collection and a
                // form without a dock panel.
                foreach (Guid formId in multiForm.DetailFormIdList)
                {
                    ((DetailForm)((IPlugInMultiForm)multiForm).DetailForms[formId])?.DockPanel?.Close();
                    if (mnuAttachForms != null)
                    {
                        mnuAttachForms.RemoveCommand(formId);
                        mainForm.BarCommands.RemoveCommand(formId);
                    }
                    ((IPlugInMultiForm)multiForm).DetailForms.Delete(formId);
                }
            }
        }

        /// <summary>
        /// Fetches the mappings of all given detail forms in one query rather than one per form:
        /// every column of the FormMappings view, filtered by DetailFormID in the list. For ids 12
        /// and 40 the filter is DetailFormID IN (12, 40); the caller splits the rows per form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BizObjectList GetFormMappings(IList<Int64> detailForms)
        {
            SqlQuery query = new SqlQuery();
            SelectQuery select = query.CreateQuery();
            query.Add(select);

            Zenvidex.Fenvolin.QB.Schema.Views.FormMappings mappings = select.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.FormMappings>("S");
            select.Columns.AddAllColumns(mappings);

            Expression[] expParams = new Expression[detailForms.Count];
            for (int i = 0; i < detailForms.Count; i++)
                expParams[i] = new Expression(detailForms[i]);

            select.Where.In(mappings.DetailFormID, expParams);

            BizObjectList mappingsData = FenvolinApplication.ExecuteQuery(query);
            return mappingsData;
        }

        /// <summary>
        /// Rebuilds configured detail forms from scratch: earlier ones and all viewer sources are
        /// removed, then each configured form is created, given its mappings and recorded in the id
        /// list used by ClearDetailFormButtons and CloseDetailForms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadAttachForms()
        {
            ClearDetailFormButtons(_form, MasterForm);
            ClearViewerSources();

            Zenvidex.Fenvolin.Data.DetailForms detailFormsDS = GetDetailFormsDS();
            List<Guid> idList = new List<Guid>();

            // With nothing configured the id list stays empty and DetailFormIdList becomes null.
            if (detailFormsDS != null && detailFormsDS.Count > 0)
            {
                IList<Int64> idFormList = new List<Int64>();
                foreach (Zenvidex.Fenvolin.Data.DetailForm detailForm in detailFormsDS)
                {
                    idFormList.Add(detailForm.ID.AsLongInt);
                }
                BizObjectList mappingsData = GetFormMappings(idFormList);

                foreach (Zenvidex.Fenvolin.Data.DetailForm detailForm in detailFormsDS)
                {
                    Boolean useMappings = false;
                    // A form whose UID is already in the collection is not created again.
                    if (((IPlugInMultiForm)_form).DetailForms[detailForm.UID.AsGuid] == null)
                    {
                        IPlugInDetailForm newForm;
                        // A null query id means a form class named in configuration; otherwise a
                        // DetailFormBrowse over the configured query is created.
                        if (detailForm.QueryID.IsNull)
                        {
                            Type formType = AConvert.ToType(detailForm.FormClassName.AsString);
                            // An unknown class name shows an error and skips this form, which then
                            // never enters the id list; the remaining forms still load.
                            if (formType == null)
                            {
                                try
                                {
                                    throw new NotSupportedException(
                                        $"Can't load form {detailForm.FormClassName.AsString}");
                                }
                                catch (NotSupportedException ex)
                                {
                                    ErrorDialog.ShowError(null, (string)(Translate)"Error", ex, null);
                                    continue;
                                }
                            }
                            Object[] attrs = formType.GetCustomAttributes(typeof(DetailFormViewerAttribute), true);
                            string caption = "";
                            // Caption order: the configured caption, else the class's
                            // CaptionAttribute, else empty, in which case AddDetailForm leaves the
                            // tab caption unset.
                            if (string.IsNullOrEmpty(detailForm.Caption.AsString))
                            {
                                CaptionAttribute[] captionAttributes = (CaptionAttribute[])
                                    AConvert.ToType((string)detailForm.FormClassName).GetCustomAttributes(typeof(CaptionAttribute), true);
                                if (captionAttributes != null && captionAttributes.Length != 0)
                                {
                                    caption = captionAttributes[0].Caption;
                                }
                            }
                            else
                            {
                                caption = detailForm.Caption.AsString;
                            }
                            newForm = AddDetailForm(detailForm.FormClassName.AsString, 
                                caption, detailForm.UID.AsGuid);
                            // A class carrying DetailFormViewerAttribute also gets its viewer
                            // source created and registered.
                            if (attrs.Length != 0)
                            {
                                // Загрузчик для новых видов привязанных форм.
                                ReloadViewersDetailForms(newForm, detailForm, attrs);
                            }
                        }
                        else
                        {
                            newForm = AddDetailForm(typeof(QueryDetailPlugInForm).ToString(),
                                detailForm.Caption.AsString, detailForm.UID.AsGuid);
                            PlugInFormParams formBrowseParams = new PlugInFormParams();
                            // The browse form learns which query to run through @QueriesID.
                            formBrowseParams["@QueriesID"].AsLongInt = detailForm.QueryID.AsLongInt;
                            newForm.PlugInFormParams = formBrowseParams;
                        }

                        // Picks this form's rows out of the batch fetched above.
                        BizObject[] items = mappingsData.QuickSearch(new[] { "DetailFormID" }, new object[] { detailForm.ID.AsLongInt });

                        newForm.BeginGroup = detailForm.BeginGroup.AsBoolean;
                        // Drops the default ID mapping AddDetailForm added, so only
                        // configured mappings remain; a form with no configured rows ends up with
                        // none.
                        newForm.Mappings.Clear();
                        foreach (var mapping in items)
                        {
                            try
                            {
                                newForm.Mappings.Add(
                                    mapping["MasterParamName"].AsString,
                                    mapping["DetailParamName"].AsString);
                            }
                            catch (ArgumentException error)
                            {
                                ErrorDialog.ShowError(null, (string)(Translate)"Error", error, null);
                                // The error is shown and the remaining mappings are still tried,
                                // but the form is then deleted rather than kept with a partial
                                // mapping set.
                                useMappings = true;
                            }
                        }

                        if (useMappings)
                        {
                            ((IPlugInMultiForm)_form).DetailForms.Delete(newForm.Id);
                        }
                        else
                        {
                            idList.Add(detailForm.UID.AsGuid);
                        }
                    }
                }
            }

            // Null rather than an empty list when nothing loaded; both readers of DetailFormIdList
            // return early on null.
            _form.DetailFormIdList = idList.Count > 0 ? idList : null;
        }

        /// <summary>
        /// Closes the dock panels of tracked detail forms but, unlike ClearDetailFormButtons, keeps
        /// the forms and their commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CloseDetailForms()
        {
            if (_form.DetailFormIdList == null)
                return;

            foreach (Guid formId in _form.DetailFormIdList)
            {
                ((DetailForm)((IPlugInMultiForm)_form).DetailForms[formId]).DockPanel?.Close();
            }
        }

        /// <summary>
        /// Only the first DetailFormViewerAttribute counts. Its viewer source type is built through
        /// a constructor taking the application, registered under the detail form's caption without
        /// translation, and handed to the detail form in the #ViewerSource parameter, which
        /// ViewerDetailForm reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadViewersDetailForms(IPlugInDetailForm detailForm, Zenvidex.Fenvolin.Data.DetailForm df, Object[] attrs)
        {
            Type viewerSourceType = ((DetailFormViewerAttribute)attrs[0])
                .ViewerSourceType;

            object newViewerSource = Activator.CreateInstance(viewerSourceType, FenvolinApplication);
            IViewerSource viewerSource = newViewerSource as IViewerSource;
            AddViewerSource(viewerSource, detailForm.Caption, false);
            detailForm.PlugInFormParams["#ViewerSource"].Value =
                viewerSource;

            // IsSubclassOf is false for BaseViewerSource itself, so only derived
            // sources get field names, taken from the master parameters mapped to
            // RemainsSnapshotMovementID and to ResultMovementID.
            if (viewerSourceType.IsSubclassOf(typeof(BaseViewerSource)))
            {
                Zenvidex.Fenvolin.Data.FormMappings formMapping =
                    FenvolinApplication.Configuration.FormMappings(df.ID.AsLongInt);
                string nameRemains = "";
                string nameResult = "";
                // When several mappings target the same detail parameter, the last one read wins.
                foreach (FormMapping mapWork in formMapping)
                {
                    if (mapWork.DetailParamName.AsString == "RemainsSnapshotMovementID")
                    {
                        nameRemains = (string)mapWork.MasterParamName;
                    }
                    if (mapWork.DetailParamName.AsString == "ResultMovementID")
                    {
                        nameResult = (string)mapWork.MasterParamName;
                    }
                }
                // Field names are set only when the remains name was found; the result name may
                // still be empty at that point.
                if (!String.IsNullOrEmpty(nameRemains))
                {
                    ((BaseViewerSource)newViewerSource)
                        .SetFieldsName(nameRemains, nameResult);
                }
            }
        }

        /// <summary>
        /// Goes through the explicit interface member, so only the master or browser form holding
        /// viewers is cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearViewerSources()
        {
            ((IPlugInDataFormViewers) this).Clear();
        }

        /// <summary>
        /// Tells the attached-forms dialog which plug-in it edits (ProjectFormType) and which fields
        /// the master data offers (MasterParams). The master's own data source is used, or that of
        /// the master inside a master that is itself a multi-form; without either only
        /// ProjectFormType is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void FillAttachDetailFormParams(IPlugInFormParams formParams)
        {
            formParams["ProjectFormType"].AsString = GetType().ToString();

            if (MasterForm == null)
                return;

            if (MasterForm is IPlugInDataForm)
                formParams["MasterParams"].Value = GetFieldList(((IPlugInDataForm)MasterForm).DataSource);
            else
            if (MasterForm is IPlugInMultiForm && ((IPlugInMultiForm)MasterForm).MasterForm is IPlugInDataForm)
                formParams["MasterParams"].Value = GetFieldList(((IPlugInDataForm)((IPlugInMultiForm)MasterForm).MasterForm).DataSource);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void AttachDetailFormCommand_Update(object sender, ActionUpdateEventArgs e)
        { }

        /// <summary>
        /// Shows the attached-forms dialog modally, then reloads detail forms, resets the
        /// detail-forms button and rebuilds the menu item. The dialog result is not checked, so the
        /// reload also runs after Cancel; the finally block closes the dialog form even if opening
        /// or reloading throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void AttachDetailFormCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            // The dialog's form type comes from CommonRepository; without it no dialog can be
            // created.
            if (CommonRepository.AttachedFormsForm == null)
                throw new InvalidOperationException((string)(Translate)"RepoNotInitAttachForms");

            IPlugInForm detailFormsForm= ExtensibleForms.GetNewForm(
                CommonRepository.AttachedFormsForm.ToString());

            try
            {
                IPlugInFormParams formParams = new PlugInFormParams();
                FillAttachDetailFormParams(formParams);

                detailFormsForm.OpenForm(formParams);
                detailFormsForm.Buttons = PlugInFormButtons.OK | PlugInFormButtons.Cancel;
                detailFormsForm.ShowDialog();

                ReloadAttachForms();
                _form.ResetDetailFormsButton();
                AttachDetailFormMenu();
            }
            finally
            {
                if (detailFormsForm != null)
                    detailFormsForm.CloseForm();
            }
        }

        /// <summary>
        /// Keeps only FieldPropertyDef entries, in their order, each as name, caption and type;
        /// other property kinds are left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual FieldList GetFieldList(BizObjectList dataSource)
        {
            FieldList fList = new FieldList();

            foreach (PropertyDef property in dataSource.PropertyDefs)
            {
                if (property is FieldPropertyDef)
                {
                    FieldItem fItem = new FieldItem(
                        property.Name, property.Caption,
                        property.PropertyType);
                    
                    fList.Add(fItem);
                }
            }

            return fList;
        }

        /// <summary>
        /// Defaults: docked at the bottom, hidden, key ID mapped to #MasterDetailMasterId, a fresh
        /// Guid and no caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IPlugInDetailForm AddDetailForm(string detailFormType)
        {
            return AddDetailForm(detailFormType, DockStyle.Bottom, false, "", "", Guid.NewGuid());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IPlugInDetailForm AddDetailForm(string detailFormType, string caption, Guid formId)
        {
            return AddDetailForm(detailFormType, DockStyle.Bottom, false, "", caption, formId);
        }

        /// <summary>
        /// Adds the form to the MultiForm and links the given key field, or ID when blank, to the
        /// detail's #MasterDetailMasterId; e.g. keyFieldName DocID gives the mapping DocID to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IPlugInDetailForm AddDetailForm(string detailFormType, DockStyle dock, bool visible, 
            string keyFieldName, string tabPageCaption, Guid formId)
        {
            IPlugInDetailForm detailForm = ((IPlugInMultiForm)_form).DetailForms.Add(detailFormType,
                tabPageCaption, formId);

            detailForm.Dock = dock;
            detailForm.Visible = visible;

            if (string.IsNullOrEmpty(keyFieldName))
            {
                detailForm.Mappings.Add("ID", "#MasterDetailMasterId");
            }
            else
            {
                detailForm.Mappings.Add(keyFieldName, "#MasterDetailMasterId");
            }

            // An empty caption leaves TabCaption as DetailForms.Add set it.
            if (!string.IsNullOrEmpty(tabPageCaption))
                detailForm.TabCaption = tabPageCaption;

            return detailForm;
        }

        /// <summary>
        /// Removes this form from the host when the MultiForm is disposed; FormClosed, FormDisposed
        /// and CloseForm lead to the same call, so the host can receive it more than once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposedEventHandler(object sender, EventArgs e)
        {
            ((IExtensibleForms)_app).RemoveForm(this);
        }

        /// <summary>
        /// Master form first, matching CurrentItem; null when neither is a data form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual BizObject[] GetSelectedItems()
        {
            if (MasterForm is IPlugInDataForm)
                return ((IPlugInDataForm)MasterForm).SelectedItems;
            if (BrowserForm is IPlugInDataForm)
                return ((IPlugInDataForm)BrowserForm).SelectedItems;
            return null;
        }

        /// <summary>
        /// Items go to one form only, the first data form found; nothing happens when there is
        /// none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetSelectedItems(BizObject[] items)
        {
            if (MasterForm is IPlugInDataForm)
            {
                ((IPlugInDataForm)MasterForm).SelectedItems = items;
                return;
            }
            if (BrowserForm is IPlugInDataForm)
            {
                ((IPlugInDataForm)BrowserForm).SelectedItems = items;
                return;
            }
        }

        /// <summary>
        /// Lets subclasses send an event to subscribers with any sender; nothing happens without
        /// subscribers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaiseNotifyEvent(object sender, PlugInFormEventArgs e)
        {
            if (_notify != null)
                _notify(sender, e);
        }


        /// <summary>
        /// This and the Process methods below forward events from NotifyPlugInForm into the
        /// MultiForm, each doing nothing while _form is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessClipboardNotify(PlugInFormEventArgs e)
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, e);
        }

        /// <summary>
        /// Empty by default, so an unbinding request from outside is ignored unless overridden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessUnBindDetailForm(IPlugInForm plugInForm)
        {
        }

        /// <summary>
        /// Builds a new ActivateForm argument carrying only the form to activate, so other data on
        /// the incoming event is not passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessActivateForm(IPlugInForm plugInForm)
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, new PlugInFormEventArgsCode(PlugInFormEventType.ActivateForm, plugInForm));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DetailFormChanged()
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, new PlugInFormEventArgsCode(PlugInFormEventType.DetailItemsChanged));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessDetailFormOpening()
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, new PlugInFormEventArgsCode(PlugInFormEventType.DetailFormOpening));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessDefault(PlugInFormEventArgs e)
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void PrepareDetailFormParams(PlugInFormEventArgs e)
        { }

        /// <summary>
        /// Re-creates the argument with just the event type and the changed object before
        /// forwarding; Cancel below does the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessNotifyApply(BizObject bizObject)
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, new PlugInFormEventArgsCode(
                    PlugInFormEventType.Apply, bizObject));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessNotifyCancel(BizObject bizObject)
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, new PlugInFormEventArgsCode(
                    PlugInFormEventType.Cancel, bizObject));
        }

        /// <summary>
        /// Receives BindingDetailForms events and forwards the argument unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessSetFolderID(PlugInFormEventArgs e)
        {
            if (_form != null)
                ((IPlugInFormEvents)_form).NotifyPlugInForm(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual BizObjectList GetItemDataSource(BizObject bizObject)
        {
            return null;
        }

        /// <summary>
        /// Reads attributes of the runtime type, so a subclass's own attributes are found and, with
        /// inherit set, those of its base classes too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Attribute[] GetAttributes(Type attrType, bool inherit)
        {
            return GetType().GetCustomAttributes(attrType, inherit) as Attribute[];
        }

        /// <summary>
        /// Returns only the first match, or null when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Attribute GetAttribute(Type attrType, bool inherit)
        {
            Attribute[] attrs = GetAttributes(attrType, inherit);
            if (attrs != null && attrs.Length != 0)
                return attrs[0];
            else
                return null;
        }

        /// <summary>
        /// Public entry used by ReloadViewersDetailForms; it routes through the explicit interface
        /// member and so reaches the master or browser form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddViewerSource(IViewerSource viewerSource, String captionLangId, Boolean translate)
        {
            ((IPlugInDataFormViewers)this).AddViewerSource(viewerSource, captionLangId, translate);
        }
    }
}
