/*
 * Hosts a plug-in screen as a user control that can sit in the main window as a root or MDI child,
 * in a floating dock panel, or inside a modal dialog. A state field records which of these
 * applies, and the screen detaches from its previous host before each new placement. Related
 * screens talk through one notification delegate: scroll, closing, caption and button events go
 * out on it, and incoming events arrive at NotifyPlugInForm, which passes them to virtual hooks
 * that subclasses override. Window bounds, window state and per-screen settings objects are saved
 * to a settings node. That node is remembered at restore time so that closing can save back to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Settings;

namespace Zenvidex.Fenvolin.Forms
{
	#region BaseForm

	/// <summary>
	/// Subclasses supply behaviour by overriding the virtual Process*, Click*, Can* and settings
	/// hooks; the base class handles hosting, event routing and persistence.
	/// </summary>
	[ToolboxItem(false)]

	public class BaseForm : XtraUserControl, IPlugInForm, IPlugInFormEvents, IExtensibleFormSettings, IStoreableSettings
	{
		#region Fields

		private event System.EventHandler RestoreDefaultSettingsEvent;
		/// <summary>
		/// Added to components in the constructor so it is disposed with the control, and given
		/// clipboard actions there.
		/// </summary>
		internal ActionList actionList;
		/// <summary>
		/// Its update event calls UpdateFormView, giving subclasses a periodic point to refresh
		/// their enabled state.
		/// </summary>
		Action actionUpdate;
		/// <summary>
		/// True only while ShowRootForm or ShowFloatingForm runs; ShowForm reads it to choose
		/// main-window handling over plain MDI-child handling, and both callers reset it in finally
		/// even if showing throws.
		/// </summary>
		bool _showingOnMainForm;

		readonly PlugInFormParams _plugInFormParams;
		PlugInFormButtons _buttons;
		private IContainer components;
		int _childRecordCount;
		IExtensibleApplication _extensibleApplication;
		IApplicationTheme _currentTheme;
		string _defaultCaption;
		string _defaultTabText;
		FormSettingsCollection _formSettingsCollection;
		IExtensibleSettingsNode _formSettingsNode;
		Guid _guid = Guid.Empty;
		PlugInFormIcon _icon;
		/// <summary>
		/// _isClosing makes CloseForm's teardown run at most once; _isShown makes FormShow fire
		/// only on the first time the control becomes visible.
		/// </summary>
		bool _isClosing, _isShown;
		bool _locateOldValue;
		/// <summary>
		/// Nesting counter behind Locked; while it is above zero NotifyScroll and the CloseRootForm
		/// notice are suppressed.
		/// </summary>
		int _lockCount;
		/// <summary>
		/// Single multicast delegate behind the EventHandler event; it is null when nobody listens
		/// and is cleared during CloseForm, so a closing screen raises nothing more.
		/// </summary>
		EventHandler<PlugInFormEventArgs> _notify;
        /// <summary>
        /// Top-level window hosting the screen, meaning the modal dialog or an MDI main-style
        /// window; null when the screen sits in an ordinary control.
        /// </summary>
        DevExpress.XtraEditors.XtraForm _parentForm;
        PlugInFormState _plugInFormState = PlugInFormState.Hidden;

        /// <summary>
        /// Normal-state bounds captured when a minimized or maximized host closes or when a dialog
        /// ends; while _saveRestoreBounds is set, SaveFormSettings stores these instead of the live
        /// Rect.
        /// </summary>
        private Rectangle _restoreBounds;
        private FormWindowState _restoredWindowState;
        private bool _saveRestoreBounds;
		/// <summary>
		/// Set by NotifyUnBindDetailForm or LoadSettings; it appends a translated marker to Caption
		/// and TabText and is written out by SaveSettings.
		/// </summary>
		private bool _unbinded;
		
		/// <summary>
		/// Incremented by each NotifyScroll that waits; a waiting call that later sees a different
		/// value knows a newer call replaced it and drops its own item.
		/// </summary>
		private int _notifyScrollCounter;
		/// <summary>
		/// Blocks NotifyScroll while SendNotifyScroll is delivering, so a listener that scrolls
		/// back cannot start a nested send.
		/// </summary>
		private bool _isSendingNotifyScroll;
		#endregion Fields

		#region Constructors

		public BaseForm()
		{
			InitializeComponent();
			_plugInFormParams = new PlugInFormParams();
			// Default button set for the designer path; the application constructor overrides it
			// and also adds Modal.
			_buttons = (PlugInFormButtons.OK | PlugInFormButtons.Cancel | PlugInFormButtons.Help);
			
			// Registering the action list in components ties its lifetime to Dispose(bool).
			components.Add(actionList);
			Zenvidex.Fenvolin.Forms.Controls.ClipboardActions.AddClipboardSupport(actionList);
		}

        public BaseForm(IExtensibleApplication app)
            : this()
        {
            DevExpressLocalizers.Initialize();
            _extensibleApplication = app;
            // Screens built through this constructor start as NotShown; the parameterless path
            // leaves the state Unknown.
            _plugInFormState = PlugInFormState.Hidden;
            ((IPlugInForm)this).Buttons = PlugInFormButtons.OK | PlugInFormButtons.Cancel | PlugInFormButtons.Help | PlugInFormButtons.Modal;

            // The Disposed handler undoes the AppEvent subscription made next and removes the
            // screen from the form registry, so the application stops calling a disposed control.
            Disposed += DisposedEventHandler;
            _extensibleApplication.Application.AppEvent += AppEventHandler;

            // Runs after the events are wired, so a CaptionAttribute on the subclass sets both
            // DefaultCaption and Text before the screen is first shown.
            LoadCustomAttributes();

            Enter += BaseForm_Enter;
            Leave += BaseForm_Leave;
        }

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Created on first access, and AddFormSettings is called once at that moment, so
		/// subclasses register their settings objects lazily and save or restore always sees the
		/// full set.
		/// </summary>
		protected internal FormSettingsCollection FormSettingsCollection
		{
			get
			{
				if (_formSettingsCollection == null)
				{
					_formSettingsCollection = new FormSettingsCollection();
					AddFormSettings();
				}
				return _formSettingsCollection;
			}
		}
		protected string DefaultCaption
		{
			get { return _defaultCaption; }
			set { _defaultCaption = value; }
		}
		protected string DefaultTabText
		{
			get { return _defaultTabText; }
			set { _defaultTabText = value; }
		}
		/// <summary>
		/// Setting false undoes only one Lock, so two sets of true followed by one false still
		/// leave the screen locked.
		/// </summary>
		protected bool Locked
		{
			get { return _lockCount > 0; }
			set
			{
				if (value) Lock();
				else Unlock();
			}
		}
		protected bool LocateOldValue
		{
			get { return _locateOldValue; }
			set { _locateOldValue = value; }
		}
		public virtual string Caption
		{
			get
			{
				// Falls back to the control's Text when no default caption is set; for example,
				// with Text "Orders" and no default, an unbound screen shows "Orders" plus a space
				// and the translated marker.
				string Result = string.IsNullOrEmpty(DefaultCaption) ? Text : DefaultCaption;
				if (IsUnbound)
					Result = Result + " " + TranslateHelper.GetValue("[para uso en reportes]");
				return Result;
			}
			set
			{
				_defaultCaption = value;
				RaiseNotifyEvent(this, new PlugInFormEventArgsCode(PlugInFormEventType.CaptionChanged));
			}
		}
		/// <summary>
		/// Unlike Caption, assigning TabText raises no change notification.
		/// </summary>
		public virtual string TabText
		{
			get
			{
				string Result = string.IsNullOrEmpty(DefaultTabText) ? Text : DefaultTabText;
				if (IsUnbound)
					Result = Result + " " + TranslateHelper.GetValue("[para uso en reportes]");
				return Result;
			}
			set { _defaultTabText = value; }
		}
		/// <summary>
		/// Loaded lazily from the first IconResourceAttribute through the resource lookup; when no
		/// attribute or resource is found the field stays null and the lookup is retried on every
		/// read.
		/// </summary>
		protected virtual IPlugInFormIcon Icon
		{
			get
			{
				if (_icon == null)
				{
					object o = null;

					object[] attributes = GetType().GetCustomAttributes(typeof(IconResourceAttribute), true);
					if (attributes.Length > 0)
					{
						IconResourceAttribute iconResourceAttribute = (IconResourceAttribute)attributes[0];
						o = ExtensibleResources[iconResourceAttribute.PlugInId, iconResourceAttribute.ResourceName];
					}

					if (o != null)
						_icon = new PlugInFormIcon(o);
				}
				return _icon;
			}
			// Copies into the existing icon object instead of replacing it, so holders of the old
			// reference see the new image, then tells listeners the icon changed.
			set
			{
				if (_icon == null)
					_icon = new PlugInFormIcon(value.Icon);
				else
					_icon.Assign(value);
				RaiseNotifyEvent(this, new PlugInFormEventArgsCode(PlugInFormEventType.IconChanged));
			}
		}
        
        /// <summary>
        /// Control whose focus NotifyScroll watches during its wait; subclasses can return an inner
        /// control to narrow the focus test.
        /// </summary>
        protected virtual Control ScrollDebounceControl => this;
		/// <summary>
		/// Walks up the parents and stops at the first enclosing plug-in screen other than a
		/// MultiForm; it returns the float window when the nearest dock panel is floating, the
		/// panel itself when docked, and otherwise null.
		/// </summary>
		protected Control ParentDockControl
		{
			get
			{
				for (Control parent = Parent; parent != null; parent = parent.Parent)
				{
					if ((parent is IPlugInForm) && !(parent is MultiForm))
						break;

					if (parent is DevExpress.XtraBars.Docking.DockPanel)
					{
						if (parent.Parent is DevExpress.XtraBars.Docking.FloatForm)
							return parent.Parent;
						else
							return parent;
					}
				}
				return null;
			}
		}
		protected virtual bool CanOk { get { return true; } }
		protected virtual bool CanApply { get { return true; } }
		protected virtual bool CanHelp { get { return true; } }
		protected virtual bool CanCancel { get { return true; } }
		protected IPlugInFormParams FormParams { get { return _plugInFormParams; } }
		public IApplicationTheme CurrentTheme { get { return _currentTheme; } }
		public IExtensibleApplication ExtensibleApplication
		{
			get { return _extensibleApplication; }
			private set { _extensibleApplication = value; }
		}
		public IExtensibleResources ExtensibleResources { get { return (IExtensibleResources)ExtensibleApplication; } }
		public IExtensibleForms ExtensibleForms { get { return (IExtensibleForms)ExtensibleApplication; } }
		public Zenvidex.Fenvolin.Data.Application DataApplication
		{
			get
			{
				if (ExtensibleApplication != null)
					return ExtensibleApplication.Application;
				else
					return null;
			}
		}
		protected bool IsUnbound
		{
			get { return _unbinded; }
		}
		protected virtual bool CanClose
		{
			get { return true; }
		}
		protected int ChildRecordCount { get { return _childRecordCount; } }
		protected bool IsShown { get { return _isShown; } }
		protected IPlugInForm PlugInForm
		{
			get { return this; }
		}
		protected IExtensibleSettingsNode ExtensibleFormSettingsNode { get { return _formSettingsNode; } }
		public virtual IExtensibleSettingsNode CurrentSettingsNode { get { return _formSettingsNode; } }
		#endregion Properties

		#region IExtensibleFormSettings Members

		void IExtensibleFormSettings.Save(IExtensibleSettingsNode formNode)
		{
			SaveFormSettings(formNode);
		}

		void IExtensibleFormSettings.Restore(IExtensibleSettingsNode formNode)
		{
			RestoreFormSettings(formNode);
		}

		void IExtensibleFormSettings.Reset()
		{
			ResetFormSettings();
		}

		string IExtensibleFormSettings.SettingsId { get { return GetFormSettingsIdentifier(); } }

		#endregion IExtensibleFormSettings Members

		#region IPlugInForm Members

		string IPlugInForm.Caption
		{
			get { return Caption; }
			set { Caption = value; }
		}

		string IPlugInForm.TabText
		{
			get { return TabText; }
			set { TabText = value; }
		}

		IPlugInFormIcon IPlugInForm.Icon
		{
			get { return Icon; }
			set { Icon = value; }
		}

		Size IPlugInForm.MinSize { get { return MinimumSize; } }

		/// <summary>
		/// Reports the host window's bounds when there is one, otherwise the control's own bounds;
		/// the setter writes to the same target.
		/// </summary>
		Rectangle IPlugInForm.Rect
		{
			get
			{
				if (_parentForm != null)
				{
					Point point = new Point(_parentForm.Left, _parentForm.Top);
					Size size = new Size(_parentForm.Width, _parentForm.Height);
					return new Rectangle(point, size);
				}
				else
				{
					Point point = new Point(Left, Top);
					Size size = new Size(Width, Height);
					return new Rectangle(point, size);
				}
			}
			set
			{
				// Equal rectangles are skipped, so restoring unchanged bounds does not move or
				// resize anything.
				if (value != ((IPlugInForm)this).Rect)
				{
					if (_parentForm != null)
					{
						_parentForm.Left = value.Left;
						_parentForm.Top = value.Top;
						_parentForm.Width = value.Width;
						_parentForm.Height = value.Height;
						// Wraps a left edge that lies past the working-area width back by one
						// width; for example, with a 1920-pixel working area a saved Left of 2000
						// becomes 80.
						if (_parentForm.Left > Screen.GetWorkingArea(_parentForm).Width)
						{
							_parentForm.Left = _parentForm.Left - Screen.GetWorkingArea(_parentForm).Width;
						}
					}
					else
					{
						Left = value.Left;
						Top = value.Top;
						Width = value.Width;
						Height = value.Height;
						if (Left > Screen.GetWorkingArea(this).Width)
						{
							Left = Left - Screen.GetWorkingArea(this).Width;
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks listeners which screen owns this one by raising AskForOwnerForm and reading their
		/// answer from the args; with no listeners the answer is null.
		/// </summary>
		IPlugInForm IPlugInForm.OwnerForm
		{
			get
			{
				if (_notify != null)
				{
					PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.GetOwnerForm);
					_notify(this, args);
					return args.PlugInForm;
				}
				return null;
			}
		}

		PlugInFormState IPlugInForm.FormState { get { return _plugInFormState; } }

		Control IPlugInForm.ParentControl { get { return Parent; } }

		DockStyle IPlugInForm.Dock
		{
			get { return Dock; }
			set { Dock = value; }
		}

		/// <summary>
		/// Detaches the screen from its current host according to the recorded state: a root window
		/// is closed only in MDI style, a modal dialog is always closed, and a floating dock panel
		/// is closed; a screen shown as an MDI child is only left parented, because the next parent
		/// assignment moves it.
		/// </summary>
		private void CloseOldParentControl()
		{
			if (Parent != null)
			{
				switch (_plugInFormState)
				{ 
					case PlugInFormState.Root:
						this.Parent = null;
						if (Application.Style == ApplicationStyle.MDI)
						{
							if (_parentForm != null)
							{
								// Subscribing before Close lets ParentForm_FormClosed capture the
								// window state and restore bounds of the window being closed.
								_parentForm.FormClosed += ParentForm_FormClosed;
								_parentForm.Tag = null;
								_parentForm.Close();
								_parentForm = null;
							}
						}
						break;
					case PlugInFormState.Dialog:
						this.Parent = null;
						if (_parentForm != null)
						{
							_parentForm.FormClosed += ParentForm_FormClosed;
							_parentForm.Tag = null;
							_parentForm.Close();
							_parentForm = null;
						}
						break;
					case PlugInFormState.Floating:
						IPlugInForm plugInForm = this;
						DevExpress.XtraBars.Docking.DockPanel dockPanel = null;
						if (plugInForm.ParentControl != null)
						{
							// The dock panel is the parent of the host control, so it has to be
							// read before Parent is cleared.
							dockPanel = (plugInForm.ParentControl.Parent) as DevExpress.XtraBars.Docking.DockPanel;
						}
						this.Parent = null;
						if (dockPanel != null)
						{
							dockPanel.Tag = null;
							dockPanel.Close();
						}
						Focus();
						break;
					default:						
						break;
				}
			}
		}

		public virtual void ShowRootForm()
		{
			try
			{
				_showingOnMainForm = true;
				((IExtensibleForms)ExtensibleApplication).ShowForm(this);
				// State is set only after the host has shown the screen, so a ShowForm callback
				// during the call still sees the old state.
				_plugInFormState = PlugInFormState.Root;
			}
			finally
			{
				_showingOnMainForm = false;
			}
		}

		public virtual void ShowFloatingForm(DockStyle dock)
		{
			try
			{
				_showingOnMainForm = true;
				// Unlike ShowRootForm, the floating state is set before the host call, so the old
				// host is detached first, while the state still names it.
				CloseOldParentControl();
				_plugInFormState = PlugInFormState.Floating;
				((IExtensibleForms)ExtensibleApplication).ShowForm(this, dock);
			}
			finally
			{
				_showingOnMainForm = false;
			}
		}

		/// <summary>
		/// Detaches from any current host, moves the screen into a new dialog sized from the
		/// current Rect, and blocks until the dialog closes; only DialogResult.OK maps to Ok, and
		/// every other result, including Abort, maps to Cancel.
		/// </summary>
		public virtual PlugInFormShowResult ShowDialog()
		{
			CloseOldParentControl();
			_plugInFormState = PlugInFormState.Dialog;
			Visible = false;
			// Read while still hidden and before re-parenting, so it yields the previous host's or
			// the control's own bounds, which then size the dialog's client area.
			Rectangle rect = ((IPlugInForm)this).Rect;
			using (BaseFormDialog pluginFormDialog = CreateBaseFormDialog())
            {
			    try
			    {
				    // Set before SetParentFormButtons and before the dialog events fire, because
				    // both route through _parentForm.
				    _parentForm = pluginFormDialog;
				    pluginFormDialog.EventHandler += ParentFormEventHandler;
				    pluginFormDialog.Text = ((IPlugInForm)this).Caption;
				    IPlugInFormIcon icon = ((IPlugInForm)this).Icon;
				    if (icon != null)
					    pluginFormDialog.Icon = icon.Icon;
				    pluginFormDialog.ClientFormSize = new Size(rect.Width, rect.Height);
				    pluginFormDialog.ClientMinSize = MinimumSize;
				    pluginFormDialog.panelContainer.Controls.Clear();
				    Parent = pluginFormDialog.panelContainer;
				    Dock = DockStyle.Fill;

				    // The owner is the first open window that shows in the taskbar; if there is
				    // none the dialog has no owner.
				    foreach (Form form in System.Windows.Forms.Application.OpenForms)
				    {
					    if (form.ShowInTaskbar)
					    {
						    pluginFormDialog.Owner = form;
						    break;
					    }
				    }

				    SetParentFormButtons();
				    Visible = true;

				    return (pluginFormDialog.ShowDialog() == DialogResult.OK) ?
					    PlugInFormShowResult.Ok : PlugInFormShowResult.Cancel;
			    }
                finally
                {
					// Captures the dialog-time bounds so the next settings save stores them, then
					// clears _parentForm so HideForm does not close the dialog; the using block
					// disposes it.
					_saveRestoreBounds = true;
					_restoreBounds = Bounds;

					_parentForm = null;
					HideForm();
			    }
            }
        }

        /// <summary>
        /// Moves the screen into parentControl and fills it; a null parent throws, but the finally
        /// block still makes the screen visible again.
        /// </summary>
        public virtual void ShowForm(Control parentControl)
		{
			try
			{
				Visible = false;
				if (parentControl == null)
				{
					throw new ParentFormNotAssignedException(this);
				}

				CloseOldParentControl();

				Rectangle rect = ((IPlugInForm)this).Rect;

				if (!_showingOnMainForm)
				{
					// Shown as a plain MDI child, so there is no top-level window to manage.
					_plugInFormState = PlugInFormState.Child;
					_parentForm = null;
				}
				else
				{
					// In MDI style a window parent becomes the managed host; its bounds are
					// reapplied unless the window uses the Windows default position.
					if (Application.Style == ApplicationStyle.MDI && parentControl is DevExpress.XtraEditors.XtraForm)
					{
						_parentForm = (DevExpress.XtraEditors.XtraForm)parentControl;

						if (_parentForm.StartPosition != FormStartPosition.WindowsDefaultLocation)
						{
							((IPlugInForm)this).Rect = rect;
						}
					}
				}

				Parent = parentControl;
				Dock = DockStyle.Fill;

				if (_showingOnMainForm)
				{
					if (Application.Style == ApplicationStyle.MDI && _parentForm != null)
					{
						_parentForm.FormClosed += ParentForm_FormClosed;
						// Reapplies a minimized or maximized state recorded when the previous host
						// window closed.
						if (_restoredWindowState != FormWindowState.Normal)
						{
							_parentForm.WindowState = _restoredWindowState;
						}

						_parentForm.Text = Caption;

						if (Icon != null)
						{
							_parentForm.Icon = Icon.Icon;
						}

					}
				}


		}
			finally
			{
				Visible = true;
				if (_parentForm != null) _parentForm.Visible = true;
			}
		}

		/// <summary>
		/// A GUID created on first read and kept for the screen's lifetime.
		/// </summary>
		Guid IPlugInForm.Id
		{
			get
			{
				if (_guid == Guid.Empty)
				{
					_guid = Guid.NewGuid();
				}
				return _guid;
			}
		}

		IPlugInFormParams IPlugInForm.FormParams
		{
			get { return _plugInFormParams; }
		}

		void IPlugInForm.OpenForm(IPlugInFormParams formParams)
		{
			OpenForm(formParams);
		}

		IExtensibleApplication IPlugInForm.ExtensibleApplication
		{
			get { return ExtensibleApplication; }
			set { _extensibleApplication = value; }
		}

		void IPlugInForm.SetTheme(IApplicationTheme theme)
		{
			CheckMinimumSize();
			SetTheme(theme);
		}

		/// <summary>
		/// Listeners and the screen's own CanClose may veto first; after that, settings are saved,
		/// the delegate is cleared, resources are released, the screen is unregistered, its host
		/// window is closed and the control is disposed, in that order.
		/// </summary>
		public virtual void CloseForm()
		{
			if (!NotifyClosingForm())
			{
				return;
			}

			if (!_isClosing)
			{
				_isClosing = true;
				// Saved while the node and control are still alive; a screen whose settings were
				// never restored has a null node and saves nothing.
				SaveFormSettings(ExtensibleFormSettingsNode);

				// Cleared before teardown so that no notifications reach listeners from a
				// half-closed screen.
				_notify = null;

				try
				{
					DisposeResources();
				}
				catch (Exception)
				{

				}

				DevExpress.XtraEditors.XtraForm parentForm = null;
				try
				{
					// Only a modal or root screen owns a parent window to close; for docked or
					// MDI-child screens parentForm stays null.
					if (((IPlugInForm)this).FormState == PlugInFormState.Dialog || ((IPlugInForm)this).FormState == PlugInFormState.Root)
					{
						parentForm = Parent as DevExpress.XtraEditors.XtraForm;
					}
					if (parentForm != null)
					{
						parentForm.Tag = null;
					}

					// Marked Closing before Parent is cleared, so handlers running during
					// un-parenting see that state.
					_plugInFormState = PlugInFormState.Disposed;
					Visible = false;
					Parent = null;
				}
				finally
				{					
					if (ExtensibleForms != null)
					{
						ExtensibleForms.RemoveForm(this);
					}
					
					if (parentForm != null)
					{
						parentForm.Close();
					}
					// Runs just before Dispose, so SetStatusText must not depend on the screen
					// still being usable.
					SetStatusText(TranslateHelper.GetValue("MSG_PLUGIN_FORM_CLOSING"));
					Dispose();
				}
			}
		}

		/// <summary>
		/// Detaches the screen without disposing it: settings are saved, the state returns to
		/// NotShown, and any root or dialog window holding it is closed.
		/// </summary>
		public virtual void HideForm()
		{
			IPlugInForm foundForm = ExtensibleForms.FindForm(GetType().ToString(), true);
			if (foundForm != null)
			{
				foundForm.CloseForm();
			}

			if (ExtensibleFormSettingsNode != null)
				SaveFormSettings(ExtensibleFormSettingsNode);

			DevExpress.XtraEditors.XtraForm parentForm = null;
			try
			{
				if (((IPlugInForm)this).FormState == PlugInFormState.Dialog ||
					 ((IPlugInForm)this).FormState == PlugInFormState.Root)
				{
					parentForm = Parent as DevExpress.XtraEditors.XtraForm;
				}
				Visible = false;
				Parent = null;
				_plugInFormState = PlugInFormState.Hidden;
			}
			finally
			{
				if (parentForm != null)
					parentForm.Close();

				if (_parentForm != null)
				{
					_parentForm.Close();
					_parentForm = null;
				}
			}
		}

		/// <summary>
		/// Setting buttons updates the current host window straight away; with no host the flags
		/// are kept and applied when a dialog is created.
		/// </summary>
		PlugInFormButtons IPlugInForm.Buttons
		{
			get { return _buttons; }
			set
			{
				_buttons = value;
				SetParentFormButtons();
			}
		}

		#endregion

		#region IPlugInFormEvents Members

		/// <summary>
		/// Removing before adding makes a repeated subscription of the same handler a no-op, so
		/// each listener is called at most once per event.
		/// </summary>
		public event EventHandler<PlugInFormEventArgs> EventHandler
		{
			add
			{
				_notify -= value;
				_notify += value;
			}
			remove
			{
				_notify -= value;
			}
		}

		/// <summary>
		/// Dispatches incoming notifications to the matching hook; event types with no case go to
		/// ProcessDefault.
		/// </summary>
		public virtual void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
		{
			switch (e.Event)
			{
				case PlugInFormEventType.Scroll:
					ProcessNotifyScroll(e);
					break;
				case PlugInFormEventType.DetailFormOpening:
					ProcessDetailFormOpening(
							e.FormParams[FormParamName.Value].Value as IPlugInForm, e);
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
				case PlugInFormEventType.ClickOk:
					ClickOk();
					break;
				case PlugInFormEventType.DetailFormChanged:
					DetailFormChanged();
					break;
				case PlugInFormEventType.ActivateForm:
					ProcessActivateForm(e);
					break;
				case PlugInFormEventType.UnbindDetailForm:
					// An UnbindDetailForm notification is handled by ProcessUnBindDetailForm, the
					// same event type that NotifyUnBindDetailForm sends.
					ProcessUnBindDetailForm(e);
					break;
				case PlugInFormEventType.ClipboardNotify:
					ProcessClipboardNotify(e);
					break;
				case PlugInFormEventType.ClosingForm:
					ProcessNotifyClosingForm(sender, e);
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
					// Answers an UpdateForm query with the screen's own capability flags and marks
					// it processed; the cancel flag comes from CanClose.
					e.CanApply = CanApply;
					e.CanCancel = CanClose;
					e.CanHelp = CanHelp;
					e.CanOk = CanOk;
					e.Processed = true;
					break;
				default:
					ProcessDefault(e);
					break;
			}
		}

		#endregion

		#region Methods

		void BaseForm_Leave(object sender, EventArgs e)
		{
			ClearRibbonCommands();
		}

		void BaseForm_Enter(object sender, EventArgs e)
		{
			FillRibbonCommands();
		}

		protected virtual void FillRibbonCommands()
		{
		}

		protected virtual void ClearRibbonCommands()
		{
		}

		protected virtual void LoadCustomAttributes()
		{
			object[] attributes = GetType().GetCustomAttributes(typeof(CaptionAttribute), true);
			if (attributes.Length > 0)
			{
				DefaultCaption = ((CaptionAttribute)attributes[0]).Caption;
				Text = DefaultCaption;
			}
		}

		protected virtual void AddFormSettings()
		{
		}

		protected virtual void AppEventHandler(object sender, AppEventArgs e)
		{
			if (e.EventType == AppEventType.ChangeSettings)
				ChangeDisplaySettings();
		}

		public virtual void ChangeDisplaySettings()
		{
		}

		protected void Lock()
		{
			_lockCount++;
		}

		protected void Unlock()
		{
			if (_lockCount > 0)
				_lockCount--;
		}

		/// <summary>
		/// Turns dialog events into plug-in notifications: listeners get each click first and the
		/// screen second, and the event is always marked processed so the dialog does not handle it
		/// again.
		/// </summary>
		void ParentFormEventHandler(object sender, DialogEventArgs e)
		{
			if (e.Processed)
			{
				return;
			}

			switch (e.EventType)
			{
				case DialogEventType.ClickOk:
					RaiseNotifyEvent(sender, new PlugInFormEventArgsCode(PlugInFormEventType.ClickOk));
					NotifyPlugInForm(sender, new PlugInFormEventArgsCode(PlugInFormEventType.ClickOk));
					break;
				case DialogEventType.ClickApply:
					RaiseNotifyEvent(sender, new PlugInFormEventArgsCode(PlugInFormEventType.ClickApply));
					NotifyPlugInForm(sender, new PlugInFormEventArgsCode(PlugInFormEventType.ClickApply));
					break;
				case DialogEventType.ClickHelp:
					RaiseNotifyEvent(sender, new PlugInFormEventArgsCode(PlugInFormEventType.ClickHelp));
					NotifyPlugInForm(sender, new PlugInFormEventArgsCode(PlugInFormEventType.ClickHelp));
					break;
				case DialogEventType.ClickCancel:
					RaiseNotifyEvent(sender, new PlugInFormEventArgsCode(PlugInFormEventType.ClickCancel));
					NotifyPlugInForm(sender, new PlugInFormEventArgsCode(PlugInFormEventType.ClickCancel));
					break;
				case DialogEventType.UpdateView:
					PlugInFormEventArgsCode formEventArgsCode = new PlugInFormEventArgsCode(PlugInFormEventType.UpdateForm);
					RaiseNotifyEvent(sender, formEventArgsCode);
					// Listeners may answer the button-state query; only when none did is a fresh
					// args object answered by the screen, and whichever answered supplies the
					// flags copied back to the dialog.
					if (!formEventArgsCode.Processed)
					{
						formEventArgsCode = new PlugInFormEventArgsCode(PlugInFormEventType.UpdateForm);
						NotifyPlugInForm(sender, formEventArgsCode);
					}

					e.CanApply = formEventArgsCode.CanApply;
					e.CanCancel = formEventArgsCode.CanCancel;
					e.CanHelp = formEventArgsCode.CanHelp;
					e.CanOk = formEventArgsCode.CanOk;
					break;
				default:
					break;
			}
			e.Processed = true;
		}

		/// <summary>
		/// ParentForm is the containing Form; the click is forwarded only when that is a
		/// BaseFormDialog, so docked or MDI-hosted screens ignore it.
		/// </summary>
		protected virtual void ClickOk()
		{
			if (ParentForm is BaseFormDialog)
			{
				((BaseFormDialog)ParentForm).ClickOk();
			}
		}

		protected virtual void ClickApply()
		{
			if (ParentForm is BaseFormDialog)
			{
				((BaseFormDialog)ParentForm).ClickApply();
			}
		}

		protected virtual void ClickHelp()
		{
			if (ParentForm is BaseFormDialog)
			{
				((BaseFormDialog)ParentForm).ClickHelp();
			}
		}

		protected virtual void ClickCancel()
		{
			if (ParentForm is BaseFormDialog)
			{
				((BaseFormDialog)ParentForm).ClickCancel();
			}
		}

		/// <summary>
		/// Factory hook that lets subclasses use a customised dialog in ShowDialog.
		/// </summary>
		protected virtual BaseFormDialog CreateBaseFormDialog()
		{
			return new BaseFormDialog(this);
		}

		/// <summary>
		/// Records how the host window ended up; for a minimized or maximized window the
		/// RestoreBounds are kept so the saved rectangle is the normal-size one, and the handler
		/// detaches itself.
		/// </summary>
		void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (_parentForm != null)
			{
				FormWindowState windowState = _parentForm.WindowState;
				_restoredWindowState = windowState;
				if (windowState == FormWindowState.Minimized || windowState == FormWindowState.Maximized)
				{
					_saveRestoreBounds = true;
					_restoreBounds = _parentForm.RestoreBounds;
				}
				_parentForm.FormClosed -= ParentForm_FormClosed;
			}

			// The CloseRootForm notice is sent only for an unlocked root screen in MDI style with
			// listeners present.
			if (_notify != null && !Locked && PlugInForm.FormState == PlugInFormState.Root && Application.Style == ApplicationStyle.MDI)
			{
				PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.CloseRootForm);
				_notify(this, args);
			}
		}

		/// <summary>
		/// Follows the owner chain upward until it finds a multi-form whose master or browser is
		/// exactly the given screen; for example, a browser inside a multi-form nested in another
		/// returns the inner one, and a chain that ends without a match returns null.
		/// </summary>
		protected internal static IPlugInMultiForm GetContainerMultiForm(IPlugInForm form)
		{
			IPlugInForm plugInForm = form.OwnerForm;
			if (plugInForm == null)
			{
				return null;
			}

			IPlugInMultiForm ret = plugInForm as IPlugInMultiForm;
			while (plugInForm != null && (ret == null ||
										 (ret.MasterForm != form && ret.BrowserForm != form)))
			{
				plugInForm = plugInForm.OwnerForm;
				ret = plugInForm as IPlugInMultiForm;
			}
			return ret;
		}

		/// <summary>
		/// Returns the nearest multi-form among the owners, whatever role the screen plays in it,
		/// or null.
		/// </summary>
		IPlugInMultiForm GetParentMultiForm(IPlugInForm form)
		{
			IPlugInForm plugInForm = form.OwnerForm;
			if (plugInForm == null)
			{
				return null;
			}

			IPlugInMultiForm ret = plugInForm as IPlugInMultiForm;
			while (plugInForm != null && ret == null)
			{
				plugInForm = plugInForm.OwnerForm;
				ret = plugInForm as IPlugInMultiForm;
			}
			return ret;
		}

		protected bool IsBrowserForm(IPlugInForm form)
		{
			IPlugInMultiForm plugInMultiForm = GetContainerMultiForm(form);
			if (plugInMultiForm != null)
			{
				if (plugInMultiForm.BrowserForm == form)
				{
					return true;
				}
			}
			return false;
		}

		protected bool IsMasterForm(IPlugInForm form)
		{
			IPlugInMultiForm plugInMultiForm = GetContainerMultiForm(this);
			if (plugInMultiForm != null)
			{
				if (plugInMultiForm.MasterForm == this)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For a master or browser the question is asked about its containing multi-form; otherwise
		/// about the screen itself, and either is a detail when it appears in the next outer
		/// multi-form's DetailForms list.
		/// </summary>
		protected bool IsDetailForm(IPlugInForm form)
		{
			IPlugInForm multiForm;
			IPlugInMultiForm parentMultiForm;
			if (IsBrowserForm(form) || IsMasterForm(form))
			{
				multiForm = (IPlugInForm)GetContainerMultiForm(this);
				parentMultiForm = GetParentMultiForm(multiForm);
			}
			else
			{
				parentMultiForm = GetParentMultiForm(form);
				multiForm = form;
			}
			if (parentMultiForm != null)
			{
				for (int i = 0; i < parentMultiForm.DetailForms.Count; i++)
				{
					IPlugInDetailForm detailForm = parentMultiForm.DetailForms[i];
					if (detailForm.PlugInForm != null)
					{
						if (detailForm.PlugInForm == multiForm)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True when the outer screen, the containing multi-form or else the screen itself, has a
		/// host control whose parent is a dock panel.
		/// </summary>
		protected bool IsFloation(IPlugInForm form)
		{
			IPlugInForm plugInForm = (IPlugInForm)GetContainerMultiForm(form);
			if (plugInForm == null)
			{
				plugInForm = form;
			}
			if (plugInForm.ParentControl != null)
			{
				if (plugInForm.ParentControl.Parent is DevExpress.XtraBars.Docking.DockPanel)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A detail screen is first unbound from its master, then re-shown as a root window.
		/// </summary>
		protected internal void MakeWindowTop()
		{
			if (IsDetailForm(this))
			{
				NotifyUnBindDetailForm();
			}
			ShowFormAsRoot(false);
		}

		/// <summary>
		/// Re-shows the outer screen through the host as a root or floating screen and only then
		/// closes its old dock panel; the panel's Tag is cleared before closing, and a screen not
		/// in a dock panel only receives focus.
		/// </summary>
		internal void ShowFormAsRoot(bool floating)
		{
			IPlugInForm plugInForm = (IPlugInForm)GetContainerMultiForm(this) ?? this;

			if (plugInForm.ParentControl != null)
			{
				if (plugInForm.ParentControl.Parent is DevExpress.XtraBars.Docking.DockPanel)
				{
					var dockPanel = (plugInForm.ParentControl.Parent) as DevExpress.XtraBars.Docking.DockPanel;
					dockPanel.Tag = null;
					if (floating)
					{
						ExtensibleForms.ShowForm(plugInForm, this.Dock);
					}
					else
					{
						ExtensibleForms.ShowForm(plugInForm);
					}
					dockPanel.Close();
				}
			}
			Focus();
		}

		protected virtual void CheckMinimumSize()
		{
		}
        protected virtual void OpenForm(IPlugInFormParams formParams)
        {
            _plugInFormParams.Assign(formParams);
        }
        protected virtual void SetTheme(IApplicationTheme theme)
        {
            _currentTheme = theme;
        }

        protected virtual void DisposedEventHandler(object sender, EventArgs e)
        {
            // Runs after disposal; the same application object is assumed to implement the form
            // registry interface.
            if (((IExtensibleApplication)_extensibleApplication).Application != null)
            {
                ((IExtensibleApplication)_extensibleApplication).Application.AppEvent -= AppEventHandler;
                ((IExtensibleForms)_extensibleApplication).RemoveForm(this);
            }
        }
        protected void RaiseNotifyEvent(object sender, PlugInFormEventArgs e)
        {
            if (_notify != null)
            {
                _notify(sender, e);
            }
        }

        protected virtual void ProcessClipboardNotify(PlugInFormEventArgs e)
        {
        }
        /// <summary>
        /// Default handling passes activation requests on to this screen's listeners.
        /// </summary>
        protected virtual void ProcessActivateForm(PlugInFormEventArgs e)
        {
            RaiseNotifyEvent(this, e);
        }

        protected virtual void DetailFormChanged()
        {
        }

        protected virtual void ProcessDetailFormOpening(IPlugInForm detailForm, PlugInFormEventArgs e)
        {
        }

        protected virtual void ProcessDefault(PlugInFormEventArgs e)
        {
        }

        protected virtual void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
        }

        protected virtual void ProcessNotifyApply(BizObject bizObject)
        {
        }

        protected virtual void ProcessNotifyCancel(BizObject bizObject)
        {
        }

        protected virtual void ProcessSetFolderID(PlugInFormEventArgs e)
        {
        }

        protected virtual void ProcessUnBindDetailForm(PlugInFormEventArgs e)
        {
        }

        /// <summary>
        /// Debounces scroll notifications while the user is in the screen: outside focus the item
        /// is sent at once; otherwise the call waits about 200 ms, pumping messages, and sends only
        /// if the screen still has focus, no newer call arrived, and the current item is still the
        /// same object.
        /// </summary>
        protected void NotifyScroll(BizObject bizObject)
        {
            if (_notify == null || Locked)
                return;

            if (_isSendingNotifyScroll)
                return;

            BizObject pendingItem = bizObject;
            if (!ContainsFocus)
            {
                SendNotifyScroll(pendingItem);
                return;
            }

            // If a second call arrives 50 ms into the first wait, the counter moves from 1 to 2,
            // the first loop sees the mismatch and returns, and only the second call sends its
            // item.
            _notifyScrollCounter++;
            int counter = _notifyScrollCounter;
            int startTick = Environment.TickCount;
            while (Environment.TickCount - startTick < 200)
            {
                // DoEvents lets input run during the wait, which is what allows newer calls and
                // focus changes to be seen; it also means the control can be disposed meanwhile,
                // hence the next check.
                System.Windows.Forms.Application.DoEvents();
                if (IsDisposed || Disposing)
                    return;
                if (!ScrollDebounceControl.ContainsFocus)
                    return;
                if (_notifyScrollCounter != counter)
                    return;
                BizObject currentItem = GetCurrentItemForScrollValidation();
                if (!IsSameBizObject(pendingItem, currentItem))
                    return;
            }

            // Checked again after the loop, since the last message pump may have started a newer
            // call.
            if (_notifyScrollCounter != counter)
                return;

            BizObject finalItem = GetCurrentItemForScrollValidation();
            if (!IsSameBizObject(pendingItem, finalItem))
                return;

            SendNotifyScroll(pendingItem);
        }

        /// <summary>
        /// Screens that do not implement IPlugInDataForm always report null, so the item comparison
        /// passes only when the pending item is also null.
        /// </summary>
        private BizObject GetCurrentItemForScrollValidation()
        {
            var dataForm = this as IPlugInDataForm;
            if (dataForm != null)
                return dataForm.CurrentItem;
            return null;
        }

        /// <summary>
        /// Identity comparison only: two distinct objects with equal data count as different, which
        /// cancels the send.
        /// </summary>
        private static bool IsSameBizObject(BizObject obj1, BizObject obj2)
        {
            if (obj1 == null && obj2 == null)
                return true;
            if (obj1 == null || obj2 == null)
                return false;
            return ReferenceEquals(obj1, obj2);
        }

        /// <summary>
        /// Builds the NotifyScroll args from the item and a copy of the screen's params, lets
        /// subclasses adjust them before and inspect them after delivery, and keeps any child
        /// record count that listeners wrote back.
        /// </summary>
        private void SendNotifyScroll(BizObject pendingItem)
        {
            _isSendingNotifyScroll = true;
            try
            {
                PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.Scroll, pendingItem);
                args.PlugInForm = (IPlugInForm)this;
                ((PlugInFormParams)args.FormParams).Assign(FormParams);
                PrepareNotifyScrollArgs(args);
                _notify(this, args);
                AfterNotifyScroll(args);
                if (args.FormParams.Contains(FormParamName.ChildRecordCount))
                {
                    _childRecordCount = args.FormParams[FormParamName.ChildRecordCount].AsInteger;
                }
            }
            finally
            {
                _isSendingNotifyScroll = false;
            }
        }

        protected virtual void PrepareNotifyScrollArgs(PlugInFormEventArgs args)
        {
        }

        protected virtual void AfterNotifyScroll(PlugInFormEventArgs args)
        {
        }

        /// <summary>
        /// Tells listeners the screen leaves its master and marks it unbound even when nobody is
        /// listening.
        /// </summary>
        protected void NotifyUnBindDetailForm()
        {
            if (_notify != null)
            {
                PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.UnbindDetailForm, this);
                _notify(this, args);
            }
            _unbinded = true;
        }

        /// <summary>
        /// Returns whether closing may go on; listeners write CanClosing first and the screen's own
        /// answer is written last, so it decides. For example, when CanClose is false the flag
        /// becomes true and this returns false.
        /// </summary>
        protected bool NotifyClosingForm()
        {
            if (_notify != null)
            {
                PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.ClosingForm, this);
                _notify(this, args);
                ProcessNotifyClosingForm(this, args);
                return args.FormParams.NotAssigned(FormParamName.CanClosing) || !args.FormParams[FormParamName.CanClosing].AsBoolean;
            }
            return true;
        }

        protected virtual void ProcessNotifyClosingForm(object sender, PlugInFormEventArgs e)
        {
            // CanClosing holds the inverse of CanClose, so true here means closing is refused.
            e.FormParams[FormParamName.CanClosing].AsBoolean = !CanClose;
        }

        protected virtual void Initialized()
        {
        }

        /// <summary>
        /// Initialized runs only at run time, not in the designer.
        /// </summary>
        void BaseForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                Initialized();
            }
            Show();
        }

        protected virtual void DisposeResources()
        {
        }

        /// <summary>
        /// The first time the control becomes visible FormShow is called; later hide and show
        /// cycles do not call it again.
        /// </summary>
        void BaseForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!_isShown && Visible)
            {
                _isShown = true;
                FormShow();
            }
        }

        protected virtual void FormShow()
        { }
        protected virtual void SetFocus()
        {
            Focus();
        }

        protected virtual void SetStatusText(string text)
        {
            _extensibleApplication.SetStatusText(text);
        }

        /// <summary>
        /// The data controls show their texts through these: only a form with an application has a status bar.
        /// </summary>
        internal bool CanShowStatusText() => _extensibleApplication != null;

        internal string StatusText { set { SetStatusText(value); } }

        protected bool FormParamsContains(string paramName)
        {
            return _plugInFormParams != null && _plugInFormParams.Contains(paramName);
        }

        /// <summary>
        /// Default key is the full type name, so all instances of one screen class share saved
        /// settings unless a subclass overrides it.
        /// </summary>
        public virtual string GetFormSettingsIdentifier()
        {
            return GetType().FullName;
        }

        /// <summary>
        /// Root and floating screens store no rectangle here; other states store the captured
        /// restore bounds when there are any, otherwise the live Rect. The window state and every
        /// settings object under a child node named by its Id are always written.
        /// </summary>
        public virtual void SaveFormSettings(IExtensibleSettingsNode formNode)
        {
            if (IsDisposed || formNode == null)
                return;

            if (PlugInForm.FormState != PlugInFormState.Root && PlugInForm.FormState != PlugInFormState.Floating)
            {
                if (_saveRestoreBounds)
                {
                    formNode.StoreValue("Rect", _restoreBounds);
                }
                else
                {
                    formNode.StoreValue("Rect", PlugInForm.Rect);
                }
                
            }
            formNode.StoreValue("WindowState", _restoredWindowState);
            for (int i = 0; i < FormSettingsCollection.Count; ++i)
            {
                IPlugInSettings plugInSettings = FormSettingsCollection[i];
                IExtensibleSettingsNode node = formNode[string.Format("{0}", plugInSettings.Id)];
                object serializableObject = ((FormSettings)plugInSettings).SerializableObject;
                node.StoreValue("Settings", serializableObject);
            }
        }

        public virtual void ResetFormSettings()
        {
            if (RestoreDefaultSettingsEvent != null)
                RestoreDefaultSettingsEvent(this, new EventArgs());
        }

        /// <summary>
        /// Settings objects are restored only when their node does not report a different version
        /// against the executing assembly, and null values leave the defaults in place; the node is
        /// kept for later saves, the rectangle is applied through Rect, and a missing window state
        /// falls back to Normal.
        /// </summary>
        public virtual void RestoreFormSettings(IExtensibleSettingsNode formNode)
        {
            for (int i = 0; i < FormSettingsCollection.Count; ++i)
            {
                IPlugInSettings plugInSettings = FormSettingsCollection[i];
                IExtensibleSettingsNode node = formNode[string.Format("{0}", plugInSettings.Id)];
                FormSettings formSettings = (FormSettings)plugInSettings;
                if (!node.IsDifferentVersion("Settings",
                    System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    object storedSettings = node.RestoreValue("Settings");
                    if (storedSettings != null)
                        formSettings.SerializableObject = storedSettings;
                }
            }

            _formSettingsNode = formNode;

            object value = formNode.RestoreValue("Rect"); ;
            if (value != null)
            {
                Rectangle rect = (Rectangle)value;
                PlugInForm.Rect = rect;
            }
            value = formNode.RestoreValue("WindowState"); ;
            _restoredWindowState = value != null ? (FormWindowState)value : FormWindowState.Normal;
        }

        /// <summary>
        /// Writes the type name so LoadSettings can reject a node belonging to a different screen
        /// class.
        /// </summary>
        public virtual void SaveSettings(SettingsNode settings)
        {
            settings[SettingsTags.Type] = GetType().ToString();
            if (IsUnbound)
            {
                settings["IsUnbound"] = true;
            }
        }

        /// <summary>
        /// Throws SettingsException on a type mismatch before anything is read; the unbound flag
        /// defaults to false, and the optional callback receives the node afterwards.
        /// </summary>
        public virtual void LoadSettings(SettingsNode settings, EventHandler<EventArgs> onNodeLoaded)
        {
            ValidateSettings(settings);
            _unbinded = settings.GetWithDefault("IsUnbound", false);
            if (onNodeLoaded != null)
            {
                SettingsNodeEventArgs eventArgs = new SettingsNodeEventArgs();
                eventArgs.Node = settings;
                onNodeLoaded(this, eventArgs);
            }
        }

        protected void ValidateSettings(SettingsNode settings)
        {
            if (settings[SettingsTags.Type].ToString() != GetType().ToString())
            {
                throw new SettingsException("Invalid settings type.");
            }
        }

        protected virtual void UpdateFormView()
        {
        }

        void actionUpdate_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            UpdateFormView();
        }

        /// <summary>
        /// Maps button flags onto the host window; dialog buttons are set only on a BaseDialog,
        /// while minimize, maximize and taskbar visibility apply to any host window, and nothing
        /// happens without a host.
        /// </summary>
        void SetParentFormButtons()
        {
            if (_parentForm == null)
            {
                return;
            }
            BaseDialog baseDialog = _parentForm as BaseDialog;
            if (baseDialog != null)
            {
                baseDialog.ShowOkButton = ((_buttons & PlugInFormButtons.OK) != 0);
                baseDialog.ShowApplyButton = ((_buttons & PlugInFormButtons.Apply) != 0);
                baseDialog.ShowCancelButton = ((_buttons & PlugInFormButtons.Cancel) != 0);
                baseDialog.ShowHelpButton = ((_buttons & PlugInFormButtons.Help) != 0);
            }
            _parentForm.MinimizeBox = ((_buttons & PlugInFormButtons.Minimize) != 0);
            _parentForm.MaximizeBox = ((_buttons & PlugInFormButtons.Maximize) != 0);
            _parentForm.ShowInTaskbar = ((_buttons & PlugInFormButtons.TaskBar) != 0);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                base.Dispose(disposing);
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Código generado por el Diseñador de Windows Forms
		private void InitializeComponent()
		{
			this.components = new Container();
			this.actionList = new ActionList();
			this.actionUpdate = new Action();
			this.SuspendLayout();
			// 
			// actionList
			// 
			this.actionList.ImageList = null;
			this.actionList.Items.AddRange(new object[] {
			this.actionUpdate});
			this.actionList.Parent = this;

			this.actionUpdate.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.actionUpdate_ActionUpdate);
			// 
			// BaseForm
			//
			this.AutoScaleDimensions = new SizeF(10F, 23F);
			this.Margin = new Padding(5);
			this.Name = "BaseForm";
			this.Size = new Size(918, 648);
			this.Load += new EventHandler(this.BaseForm_Load);
			this.VisibleChanged += new EventHandler(this.BaseForm_VisibleChanged);
			this.ResumeLayout(false);

		}
        #endregion

        /// <summary>
        /// Passes straight through to the control's own Visible property.
        /// </summary>
        bool IPlugInForm.Visible
        {
			get { return Visible; }
			set { Visible = value; }
		}
	}

	#endregion
}
