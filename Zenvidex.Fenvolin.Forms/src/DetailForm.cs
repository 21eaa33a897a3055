/*
 * Wraps one plug-in form type as a detail panel of a master form, holding its caption, dock side,
 * visibility flag, id and parameters until the form is needed. The form and its DockPanel are
 * created lazily on the first ShowForm. Creation links the owner form and the plug-in form through
 * events: owner events go to the plug-in, and plug-in events go to the MultiForm. UnbindForm drops
 * those links and references without closing anything, while CloseForm tears them down and closes
 * the form and any floating host. Changes to the icon or grouping are reported through the owning
 * DetailForms list.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraBars.Docking;
namespace Zenvidex.Fenvolin.Forms
{
	internal class DetailForm : IPlugInDetailForm
	{
		#region "Private fields"
		private readonly Type _formType;
		private string _tabText;
		private readonly DetailForms _owner;
		private DockPanel _dockPanel;
		private DockStyle _dock;
		private bool _visible;
		private Guid _id;
		private int _imageIndex;
		private readonly IMasterDetailMappings _mappings;
		private readonly string _defaultTabText;
		private IPlugInForm _plugInForm;
		private IPlugInFormParams _plugInFormParams;
		private bool _startGroup;
		#endregion

		#region "Constructors"
		public DetailForm(DetailForms owner, Type formType, DockStyle dock, bool visible, string tabText)
		{
			_id = Guid.NewGuid();
			// -1 means no image until a caller sets one.
			_imageIndex = -1;
			_owner = owner;
			_formType = formType;
			_visible = visible;
            // DefaultTabText is kept only for an explicit caption and stays null otherwise.
            if (!string.IsNullOrEmpty(tabText))
            {
                _tabText = tabText;
                _defaultTabText = tabText;
            }
            else
            {
                object[] attribs = _formType.GetCustomAttributes(typeof(CaptionAttribute), true);
                // Falls back to the first CaptionAttribute on the form type, or to the type's full
                // name if it has none.
                _tabText = attribs.Length == 0 ? _formType.ToString() : ((CaptionAttribute)attribs[0]).Caption;
            }
			_dock = dock;
			_plugInFormParams = null;
			_mappings = new MasterDetailMappings(this);
		}
		#endregion

		#region "Properties"
		public int ImageIndex
		{
			get
			{
				return _imageIndex;
			}
			set
			{
				_imageIndex = value;
				// Change events carry -1 as the new index and the current list position as the old
				// index.
				_owner.RaiseEvent(DetailFormsEventType.ItemChanged, -1, Index, _id);
			}
		}
		private int Index
		{
			get
			{
				// Found by reference in the owner's list, so it is -1 once this item has been
				// removed.
				return _owner.IndexOf(this);
			}
		}
		public string DefaultTabText
		{
			get
			{
				return _defaultTabText;
			}
		}
		public string TabText
		{
			get
			{
				return _tabText;
			}
		}
		public Type FormType
		{
			get
			{
				return _formType;
			}
		}
		public bool Visible
		{
			get
			{
				return _visible;
			}
		}
		public DockStyle Dock
		{
			get
			{
				return _dock;
			}
		}
		public DockPanel DockPanel
		{
			get
			{
				return _dockPanel;
			}
			set
			{
				_dockPanel = value;
			}
		}
		public IPlugInForm PlugInForm
		{
			get
			{
				return _plugInForm;
			}
		}
		#endregion

		#region "Private properties"
		private TabsPosition TabPosition
		{
			get
			{
				// Tabs sit on the same edge the panel docks to; Fill puts them on top and any
				// other style on the bottom.
				switch (_dock)
				{
					
                    case DockStyle.Left:
						return TabsPosition.Left;
					case DockStyle.Bottom:
						return TabsPosition.Bottom;
					case DockStyle.Right:
						return TabsPosition.Right;
					case DockStyle.Top:
						return TabsPosition.Top;
					case DockStyle.Fill:
						return TabsPosition.Top;
					default:
						return TabsPosition.Bottom;
				}
			}
		}
        #endregion

		#region "Public methods"
		public IPlugInFormIcon Icon
		{
			get
			{
				object[] attribs = _formType.GetCustomAttributes(typeof(IconResourceAttribute), true);
				if (attribs.Length > 0)
				{
					IconResourceAttribute winIconAttrib = (IconResourceAttribute)attribs[0];
					// The resource is looked up by the plug-in id and resource name taken from the
					// attribute, and the result is null when there is no attribute or no resource.
					object iconResource = _owner.ExtensibleResources[winIconAttrib.PlugInId, winIconAttrib.ResourceName];
					if (iconResource != null)
						return new PlugInFormIcon(iconResource);
				}
				return null;
			}
		}
		public void ShowForm()
		{
			IExtensibleApplication application = _owner.MultiForm.ExtensibleApplication;
			try
			{
				application.SetWaitCursor(true);
				// The first show builds the form and its panel, which also shows them, so the
				// steps below apply only to panels that already exist; the finally block still
				// marks the item visible.
				if (_dockPanel == null)
				{
					CreatePlugInForm();
					return; 
				}
				if ((_dockPanel.Dock == DockingStyle.Float) && (_dockPanel.FloatForm != null))
				{
					// A floating window at a negative position is docked back to its configured
					// side, so it is not left off screen.
					if ((_dockPanel.FloatForm.Location.X < 0) || (_dockPanel.FloatForm.Location.Y < 0))
					{
						_dockPanel.Dock = DockConverter.ToDockingStyle(Dock);
					}
				}
				_dockPanel.Show();
				_dockPanel.BringToFront();
			}
			finally
			{
				this._visible = true;
				application.SetWaitCursor(false);
			}
		}
		/// <summary>
		/// Only the event links and the references are dropped; the panel and form stay open, and
		/// the next ShowForm builds a new form and panel.
		/// </summary>
		public void UnbindForm()
		{
			if (_dockPanel == null)
				return;
			IPlugInFormEvents formEvents = _plugInForm as IPlugInFormEvents;
			if (formEvents != null)
			{
				formEvents.EventHandler -= FormNotifyHandler;
				((IPlugInFormEvents)_owner.MultiForm.MasterForm).EventHandler -= formEvents.NotifyPlugInForm;
			}
			_dockPanel = null;
			_plugInForm = null;
		}
		public void CloseForm()
		{
			// The panel reference is cleared even when no plug-in form exists, so a later show
			// starts by creating the form again.
			_dockPanel = null;
			if (_plugInForm != null)
			{
				try
				{
					DetailFormCreateParams createParams = _owner.MultiForm.GetDetailFormCreateParams(this);
					IPlugInFormEvents ownerEvents = createParams.OwnerForm as IPlugInFormEvents;
					if (ownerEvents != null)
					{
						IPlugInFormEvents plugInEvents = _plugInForm as IPlugInFormEvents;
						if (plugInEvents != null)
							ownerEvents.EventHandler -= plugInEvents.NotifyPlugInForm;
						// The owner is unsubscribed before the destroy notice, so the plug-in does
						// not receive that notice.
						PlugInFormEventArgsCode eventArgs = new PlugInFormEventArgsCode(PlugInFormEventType.On_InternalFormDestroy);
						ownerEvents.NotifyPlugInForm(createParams.MultiForm, eventArgs);
					}
				}
				finally
				{
					// The finally block closes the form even if the notification throws. It walks
					// up from the plug-in's parent control and closes every top-level FloatForm
					// among the ancestors.
					Control control = _plugInForm.ParentControl;
					while (control != null)
					{
						control = control.Parent;
						FloatForm floatForm = control as FloatForm;
						if ((floatForm != null) && (floatForm.Parent == null))
							floatForm.Close();
					}
					_plugInForm.CloseForm();
					_plugInForm = null;
					this._visible = false;
				}
			}
		}
		#endregion

		#region "IPlugInDetailForm"
		string IPlugInDetailForm.FormType
		{
			get
			{
				return _formType.ToString();
			}
		}
		IPlugInForm IPlugInDetailForm.PlugInForm
		{
			get
			{
				return _plugInForm;
			}
		}
		string IPlugInDetailForm.TabCaption
		{
			get
			{
				return _tabText;
			}
			set
			{
				_tabText = value;
			}
		}
		string IPlugInDetailForm.Caption
		{
			get
			{
				if (_plugInForm != null)
					return _plugInForm.Caption;
				return _tabText;
			}
		}
		bool IPlugInDetailForm.Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				// Nothing happens when the value is unchanged; hiding closes the dock panel, or only
				// clears the flag while no panel has been built yet.
				if (value != _visible)
				{
					if (value)
						ShowForm();
					else if (_dockPanel != null)
						_dockPanel.Close();
					else
						_visible = false;
				}
			}
		}
		bool IPlugInDetailForm.BeginGroup
		{
			get
			{
				return _startGroup;
			}
			set
			{
				if (value != _startGroup)
				{
					_startGroup = value;
					_owner.RaiseEvent(DetailFormsEventType.ItemChanged, -1, Index, _id);
				}
			}
		}
		DockStyle IPlugInDetailForm.Dock
		{
			get
			{
				return _dock;
			}
			set
			{
				_dock = value;
			}
		}
		IPlugInFormParams IPlugInDetailForm.PlugInFormParams
		{
			get
			{
				// Reading this property creates an empty parameter set, which from then on makes
				// CreatePlugInForm use GetFormEx instead of GetForm.
				if (_plugInFormParams == null)
				{
					_plugInFormParams = new PlugInFormParams();
				}
				return _plugInFormParams;
			}
			set
			{
				_plugInFormParams = value;
			}
		}
		public Guid Id
		{
			get
			{
				return _id;
			}
		}
		IMasterDetailMappings IPlugInDetailForm.Mappings
		{
			get
			{
				return _mappings;
			}
		}
		#endregion

		#region "Private methods"
		private void FormNotifyHandler(object sender, PlugInFormEventArgs e)
		{
			// Forwards every event raised by the plug-in form to the MultiForm.
			_owner.MultiForm.DetailFormNotifyHandler(sender, e);
		}
		private void CreatePlugInForm()
		{
			MultiForm multiForm = _owner.MultiForm;
			IExtensibleForms extensibleForms = (IExtensibleForms)multiForm.ExtensibleApplication;
			DetailFormCreateParams createParams = multiForm.GetDetailFormCreateParams(this);
			if (_plugInFormParams == null)
				_plugInForm = extensibleForms.GetForm(FormType.ToString(), true);
			else
				_plugInForm = extensibleForms.GetFormEx(FormType.ToString(), _plugInFormParams, true);
			// BeginUpdate and EndUpdate bracket the panel setup, and EndUpdate runs in finally
			// even if a step throws.
			createParams.DockManager.BeginUpdate();
			try
			{
				_dockPanel = multiForm.CreateDockPanel(createParams.ParentPanel, _plugInForm, _dock);
				_dockPanel.TabsPosition = TabPosition;
				_dockPanel.ImageIndex = ImageIndex;
				if (!string.IsNullOrEmpty(createParams.TabText))
				{
					_plugInForm.Caption = createParams.TabText;
					_plugInForm.TabText = createParams.TabText;
				}
				// The owner is subscribed before the opening notice, which carries the new form under
				// "Value" and the mappings under "MasterDetailMappings" for the owner to hand on with
				// its current item; only afterwards does the plug-in's own event feed the MultiForm.
				if ((createParams.OwnerForm != null) && (_plugInForm is IPlugInFormEvents))
				{
					IPlugInFormEvents ownerEvents = createParams.OwnerForm as IPlugInFormEvents;
					if (ownerEvents != null)
					{
						ownerEvents.EventHandler += ((IPlugInFormEvents)_plugInForm).NotifyPlugInForm;
						PlugInFormEventArgsCode eventArgs = new PlugInFormEventArgsCode(PlugInFormEventType.DetailFormOpening);
						eventArgs.FormParams[FormParamName.Value].Value = _plugInForm;
						eventArgs.FormParams[FormParamsConst.Mappings].Value = _mappings;
						ownerEvents.NotifyPlugInForm(createParams.MultiForm, eventArgs);
						IPlugInFormEvents formEvents = _plugInForm as IPlugInFormEvents;
						if (formEvents != null)
						{
							formEvents.EventHandler += FormNotifyHandler;
						}
					}
				}
				_plugInForm.ShowForm(_dockPanel);
				createParams.DockManager.ActivePanel = _dockPanel;
			}
			finally
			{
				createParams.DockManager.EndUpdate();
			}
		}
		#endregion

		#region "Caption"
		public void UpdateCaption()
		{
		}
		#endregion

		#region "Internal"
		internal void SetFormId(Guid formId)
		{
			// Add uses this to replace the Guid made in the constructor with the caller's id.
			_id = formId;
		}
		#endregion

	}
}
