/*
 * Hosts the editors for one business record and drives them from the record assigned to
 * DataSource: assigning it binds the editors, reads their values, hides or shows the no-data panel
 * and picks the edit mode. Editors are found both by walking the control tree and through the
 * layout items, and the same set is used for reading values, pushing the edit mode and fixing
 * heights. Apply checks required fields, saves, and on a duplicate-code error for a new item in a
 * folder view offers to reuse the existing record. Layout and child editor settings are saved to
 * and restored from a settings node, with a default layout captured once for resets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.Utils;
using DevExpress.XtraLayout;
namespace Zenvidex.Fenvolin.Forms
{
	public class BaseEditForm : BaseForm, IPlugInEditForm, IPlugInFormTranslateSupport, IPlugInEditFormInternals
	{
		/// <summary>
		/// Static, so one translator set through any instance serves every edit form; when it is
		/// unset the F8 save-layout action does nothing.
		/// </summary>
		private static IPlugInFormTranslateSupportCallback _translator;
		private readonly InfoPanel _infoPanel;
		private BizObject _bizObject;
		private bool _defaultLayoutSaved;
		private EditDialog _dlg;
		/// <summary>
		/// Kept as a field so EditButtonClick can run the same action that Ctrl+Shift+E runs.
		/// </summary>
		private readonly Action _startEditAction;
		private EditMode _editMode;
		private IPlugInDataForm _dataForm;
		/// <summary>
		/// Re-entry guard for FixLayout.
		/// </summary>
		private bool _fixingLayout;
		private IContainer components;
		protected LayoutControl layoutControl;
		protected LayoutControlGroup Root;
		protected DesignSaveLayout designSaveLayout;
		public BaseEditForm()
		{
			InitializeComponent();
		}
		public BaseEditForm(IExtensibleApplication app) : base(app)
		{
			InitializeComponent();
			((IPlugInForm)this).Buttons = PlugInFormButtons.Application | PlugInFormButtons.CustomizationButton | PlugInFormButtons.Print | PlugInFormButtons.PrintPreview | PlugInFormButtons.Previous | PlugInFormButtons.Next | PlugInFormButtons.NewItem | PlugInFormButtons.Edit;
			Action saveLayoutAction = new Action(actionList);
			saveLayoutAction.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnLayoutSaveToResources_ItemClick);
			saveLayoutAction.Shortcut = Shortcut.F8;
			_startEditAction = new Action(actionList);
			_startEditAction.ActionExecute += new EventHandler<ActionExecuteEventArgs>(StartEditAction_ActionExecute);
			_startEditAction.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(StartEditAction_ActionUpdate);
			_startEditAction.Shortcut = Shortcut.CtrlShiftE;
			Action resetLayoutAction = new Action(actionList);
			resetLayoutAction.ActionExecute += new EventHandler<ActionExecuteEventArgs>(ResetLayoutAction_ActionExecute);
			resetLayoutAction.Shortcut = Shortcut.CtrlShiftF8;
			// The info panel fills the form and sits on top of the layout until a record is
			// assigned; the DataSource setter hides it when the record is non-null.
			_infoPanel = new InfoPanel();
			base.Controls.Add(_infoPanel);
			_infoPanel.BringToFront();
			_infoPanel.Dock = DockStyle.Fill;
			_infoPanel.InfoText = NoDataText;
			_infoPanel.InfoClick += new EventHandler(InfoPanel_InfoClick);
			layoutControl.Changed += new EventHandler(layoutControl_Changed);
			layoutControl.Dock = DockStyle.Fill;
			FixLayout();
		}
		private void StartEditAction_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Disabled in Empty mode or with no record, so the toggle only runs between NewItem
			// and Edit.
			e.Action.Enabled = (EditMode != EditMode.UnLocked && DataSource != null);
		}
		private void StartEditAction_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			EditMode editMode = EditMode;
			if (editMode != EditMode.Locked)
			{
				// Empty mode falls out here, so the toggle has no effect when GetEditMode chose
				// Empty.
				if (editMode != EditMode.UnLocked)
				{
					return;
				}
				// Pending changes are saved before switching to Edit; if Apply fails or declines,
				// the mode stays NewItem.
				if (DataSource != null && DataSource.Modified && !Apply())
				{
					return;
				}
				UpdateEditMode(EditMode.Locked);
			}
			else
			{
				UpdateEditMode(EditMode.UnLocked);
			}
		}
		protected virtual string NoDataText
		{
			get
			{
				return (string)(Translate)Translate.FormTextEdit;
			}
		}
		public virtual bool Modified
		{
			get
			{
				// False when no record is assigned.
				return this._bizObject != null && this._bizObject.Modified;
			}
		}
		[Obsolete("Use GetEditorControls() instead of Editors property")]
		protected ArrayList Editors
		{
			get
			{
				// Returns a new list on each call, so changes to it do not affect the form.
				return new ArrayList(GetEditorControls());
			}
		}
		private Collection<BaseEditCtrl> GetEditorControls()
		{
			Collection<BaseEditCtrl> editors = new Collection<BaseEditCtrl>();
			// Editors inside the control tree come first, then those reached only through layout
			// items; Distinct drops an editor found both ways, so each editor appears once.
			BaseEditForm.GetEditors(editors, this);
			IEnumerable<BaseEditCtrl> second = layoutControl.Items.Where(delegate(BaseLayoutItem i)
				{
					return i is LayoutControlItem;
				}).Cast<LayoutControlItem>().Where(delegate(LayoutControlItem i)
				{
					return i.Control != null && i.Control is BaseEditCtrl;
				}).Select(delegate(LayoutControlItem i)
				{
					return i.Control;
				}).Cast<BaseEditCtrl>();
			return new Collection<BaseEditCtrl>(editors.Concat(second).Distinct().ToList<BaseEditCtrl>());
		}
		protected virtual bool AlwaysAllowEdit
		{
			get
			{
				return false;
			}
		}
		private EditMode GetEditMode(bool newItem)
		{
			// Empty is chosen whenever editing is always allowed or the main form does not lock
			// edit dialogs; only otherwise does the record's new-item state choose NewItem or
			// Edit.
			if (AlwaysAllowEdit || !Application.MainForm.OpenEditDialogLocked)
			{
				return EditMode.UnLocked;
			}
			if (!newItem)
			{
				return EditMode.Locked;
			}
			return EditMode.UnLocked;
		}
		private void UpdateEditMode(EditMode editMode)
		{
			this.EditMode = editMode;
			foreach (BaseEditCtrl current in this.GetEditorControls())
			{
				current.EditMode = this.EditMode;
			}
		}
		public BizObject DataSource
		{
			get
			{
				return this._bizObject;
			}
			set
			{
				if (this._bizObject != value)
				{
					// A record must belong to the data form's data source; a record owned
					// elsewhere raises NotSupportedException before any state changes.
					if (value != null && this.DataForm != null && this.DataForm.DataSource != value.Owner)
					{
						throw new NotSupportedException();
					}
					this._bizObject = value;
					// Order matters: controls are bound first, then the panel is toggled, editors
					// read their values, and the edit mode is set last for the new record.
					this.DataSourceChanged();
					if (this._infoPanel != null)
					{
						this._infoPanel.Visible = (this._bizObject == null);
					}
					this.UpdateEditors();
					this.UpdateEditMode(this.GetEditMode(this._bizObject != null && this._bizObject.IsNewItem));
				}
			}
		}
		private static BaseEditCtrl CheckSearchResult(BaseEditCtrl control1, BaseEditCtrl control2)
		{
			// Picks the top-most control, and on the same row the left-most; for (10,50) and
			// (30,20) the second wins because 20 < 50, and for (40,30) and (15,30) the X values
			// decide and (15,30) wins. With a null argument the other one is returned.
			if (control1 != null && control2 != null)
			{
				if (control1.Location.Y == control2.Location.Y)
				{
					if (control1.Location.X >= control2.Location.X)
					{
						return control2;
					}
					return control1;
				}
				else
				{
					if (control1.Location.Y >= control2.Location.Y)
					{
						return control2;
					}
					return control1;
				}
			}
			else
			{
				if (control1 != null)
				{
					return control1;
				}
				return control2;
			}
		}
		private static BaseEditCtrl SearchNotNullProperties(Control parentControl)
		{
			BaseEditCtrl baseEditCtrl = null;
			IEnumerator enumerator = parentControl.Controls.GetEnumerator();
			try
			{
				// Every empty required field in the tree gets the error text, not just the one
				// returned; the return value is only the field to focus.
				while (enumerator.MoveNext())
				{
					Control control = (Control)enumerator.Current;
					BaseEditCtrl baseEditCtrl2 = control as BaseEditCtrl;
					if (baseEditCtrl2 == null)
					{
						// Non-editor controls are searched recursively; children of an editor
						// control are not searched.
						baseEditCtrl = BaseEditForm.CheckSearchResult(baseEditCtrl, BaseEditForm.SearchNotNullProperties(control));
					}
					else
					{
						// Required and not read-only, and either null or, for strings, an empty
						// value text.
						if (baseEditCtrl2.Property != null && baseEditCtrl2.Property.IsRequired && baseEditCtrl2.Property.PropAccess != PropertyAccess.None && (baseEditCtrl2.Property.IsNull || (baseEditCtrl2.Property.PropType == PropertyType.Text && string.IsNullOrEmpty(baseEditCtrl2.Value.ToString()))))
						{
							baseEditCtrl2.ErrorText = (string)(Translate)Translate.LabelRequired;
							baseEditCtrl = BaseEditForm.CheckSearchResult(baseEditCtrl, baseEditCtrl2);
						}
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return baseEditCtrl;
		}
		private static void CheckTab(BaseEditCtrl baseEditCtrl)
		{
		}
		private bool CheckNotNullProperties()
		{
			// When a required field is empty the first one by position takes focus and saving
			// stops with false.
			BaseEditCtrl baseEditCtrl = BaseEditForm.SearchNotNullProperties(this.layoutControl);
			if (baseEditCtrl != null)
			{
				BaseEditForm.CheckTab(baseEditCtrl);
				baseEditCtrl.Focus();
				return false;
			}
			return true;
		}
		public virtual bool Apply()
		{
			// No record and an unmodified record both count as success without saving.
			if (this._bizObject == null)
			{
				return true;
			}
			if (this._bizObject.Modified)
			{
				if (!this.CheckNotNullProperties())
				{
					return false;
				}
				bool result;
				try
				{
					// The wait cursor is turned off in the finally block, on success, on false and
					// on every rethrow.
					ExtensibleApplication.SetWaitCursor(true);
					try
					{
						this._bizObject.Save();
					}
					catch (SqlServerException ex)
					{
						// The recovery path reads _dlg, so it relies on CreateBaseFormDialog or
						// SetEditDlg having set the dialog.
						ObjectDataViewForm objectDataViewForm = this._dlg.DataForm as ObjectDataViewForm;
						if (objectDataViewForm != null)
						{
							IArrangedObjects arrangedObjects = objectDataViewForm.DataSource as IArrangedObjects;
							// Recovery is tried only for a new item, saved from an object view
							// that has a current folder (id above zero), failing with the
							// common-field constraint code; every other failure is rethrown below.
							if (arrangedObjects != null && arrangedObjects.CurrentFolderId > 0L && ex.Code == ErrorCode.ThisObjectAlreadyExistsInThisFolder && this._bizObject.IsNewItem)
							{
								long folderRootId = arrangedObjects.FolderRootId;
								Property property = this._bizObject[PropertyRole.Notation];
								if (property == null)
								{
									throw;
								}
								// Looks up the record that already holds the same notation; when
								// none is found the original exception is rethrown.
								BizObject objectByNotation = base.DataApplication.General.GetObjectByNotation(property.AsString, (long)objectDataViewForm.ObjectType);
								if (objectByNotation != null)
								{
									// When the existing record is outside the folder root, the
									// user is asked to add it to the current folder; otherwise
									// they are asked to open it.
									if (!base.DataApplication.General.CheckObjectInCategory(objectByNotation[Translate.ObjectIdProperty].AsLongInt, folderRootId))
									{
										if (objectDataViewForm != null)
										{
											if (MessageBox.Show(ex.Message + Environment.NewLine + (string)(Translate)Translate.AskAddCommonFieldToCurrentFolder, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
											{
												ObjectDataViewForm viewForm = objectDataViewForm;
												// The dialog is closed as cancelled and detached
												// before the view acts on the existing record, and
												// DuplicateNotationException then tells callers the
												// save was replaced.
												this._dlg.Close();
												this._dlg.DialogResult = DialogResult.Cancel;
												this._dlg = null;
												viewForm.AddInCurrentFolder(objectByNotation[Translate.ObjectIdProperty].AsLongInt);
												throw new DuplicateNotationException(this, ex.Message);
											}
											// Declining leaves the dialog open and reports the
											// save as failed.
											result = false;
											return result;
										}
									}
									else
									{
										if (MessageBox.Show(ex.Message + Environment.NewLine + (string)(Translate)Translate.AskOpenAddCommonField, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
										{
											ObjectDataViewForm dataViewForm = (ObjectDataViewForm)this._dlg.DataForm;
											this._dlg.Close();
											this._dlg.DialogResult = DialogResult.Cancel;
											this._dlg = null;
											dataViewForm.SetCurrentObjectId(objectByNotation[Translate.ObjectIdProperty].AsLongInt);
											throw new DuplicateNotationException(this, ex.Message);
										}
										result = false;
										return result;
									}
								}
							}
						}
						throw;
					}
					// Controls are re-bound after a successful save.
					this.BindControls();
					result = true;
				}
				finally
				{
					ExtensibleApplication.SetWaitCursor(false);
				}
				return result;
			}
			return true;
		}
		public virtual void Cancel()
		{
			if (this._bizObject == null)
			{
				return;
			}
			// Read before Cancel so the choice below uses the state the record had before
			// cancelling.
			bool isNewItem = this._bizObject.IsNewItem;
			this._bizObject.Cancel();
			if (isNewItem)
			{
				// A cancelled new item has nothing to show, so the record is dropped, which
				// unbinds editors and shows the info panel.
				this.DataSource = null;
				return;
			}
			// An existing record keeps its place and the editors re-read the restored values.
			this.UpdateEditors();
		}
		public EditMode EditMode
		{
			get
			{
				return this._editMode;
			}
			private set
			{
				this._editMode = value;
			}
		}
		protected override BaseFormDialog CreateBaseFormDialog()
		{
			// The dialog keeps a reference in _dlg, which Apply needs on its duplicate-notation
			// path.
			this._dlg = new EditDialog(this.DataForm as IPlugInForm);
			IPlugInForm form = this;
			// Dialog buttons mirror the flags set on this form.
			this._dlg.ShowPriorButton = form.Buttons.HasAnyFlag(PlugInFormButtons.Previous);
			this._dlg.ShowNextButton = form.Buttons.HasAnyFlag(PlugInFormButtons.Next);
			this._dlg.ShowNewItemButton = form.Buttons.HasAnyFlag(PlugInFormButtons.NewItem);
			this._dlg.ShowEditButton = form.Buttons.HasAnyFlag(PlugInFormButtons.Edit);
			this._dlg.SetEditForm(this);
			return this._dlg;
		}
		public IPlugInDataForm DataForm
		{
			get
			{
				return this._dataForm;
			}
			set
			{
				this._dataForm = value;
			}
		}
		void IPlugInFormTranslateSupport.SetTranslator(IPlugInFormTranslateSupportCallback translator)
		{
			BaseEditForm.SetTranslator(translator);
		}
		private void InfoPanel_InfoClick(object sender, EventArgs e)
		{
			this.NoDataTextClick();
		}
		protected virtual void NoDataTextClick()
		{
			MessageBox.Show((string)(Translate)Translate.CannotReadValue);
		}
		internal void SetEditDlg(EditDialog dlg)
		{
			this._dlg = dlg;
		}
		private void layoutControl_Changed(object sender, EventArgs e)
		{
			// Runs on every layout change so the form's minimum size tracks the root group and
			// fixed-height items are reapplied.
			this.CheckMinimumSize();
			this.FixLayout();
		}
		protected virtual void barBtnLayoutSaveToResources_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			this.SaveEditFormLayoutToResources();
		}
		private void SaveEditFormLayoutToResources()
		{
			if (BaseEditForm._translator != null)
			{
				BaseEditForm._translator.SaveEditFormLayout(this);
			}
		}
		protected override void CheckMinimumSize()
		{
			if (this.layoutControl.Root != null)
			{
				try
				{
					// Only a changed minimum size is written, and the parent edit dialog is told
					// so it can update its own minimum.
					if (this.MinimumSize != this.layoutControl.Root.MinSize)
					{
						this.MinimumSize = this.layoutControl.Root.MinSize;
						EditDialog editDialog;
						if ((editDialog = (base.ParentForm as EditDialog)) != null)
						{
							editDialog.UpdateMinSize();
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}
		public override void HideForm()
		{
			// Closes the layout customization window before the form is hidden.
			this.layoutControl.HideCustomizationForm();
			base.HideForm();
		}
		protected override void DisposeResources()
		{
			// Clearing the record unbinds all editors before base resources are released.
			this.DataSource = null;
			base.DisposeResources();
		}
		protected virtual void DataSourceChanged()
		{
			// Bound when a record is present, unbound when it was cleared; overrides replace this
			// choice.
			if (this._bizObject != null)
			{
				this.BindControls();
				return;
			}
			this.UnBindControls();
		}
		public override void CloseForm()
		{
			// Detached first so layout changes during closing no longer trigger size and layout
			// fixes.
			this.layoutControl.Changed -= new EventHandler(this.layoutControl_Changed);
			this.DataSource = null;
			base.CloseForm();
		}
		protected virtual void BindControls()
		{
		}
		private static void UnBindControls(Control parent)
		{
			IEnumerator enumerator = parent.Controls.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Control control = (Control)enumerator.Current;
					BaseEditCtrl baseEditCtrl = control as BaseEditCtrl;
					if (baseEditCtrl != null)
					{
						baseEditCtrl.UnBind();
					}
					// Recurses into every child, editors included, so nested editors are also
					// unbound.
					BaseEditForm.UnBindControls(control);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		private void UnBindControls()
		{
			BaseEditForm.UnBindControls(this.layoutControl);
		}
		protected void UpdateEditors()
		{
			foreach (BaseEditCtrl current in this.GetEditorControls())
			{
				current.ReadValue();
			}
		}
		private static void GetEditors(ICollection<BaseEditCtrl> editors, Control ctrl)
		{
			BaseEditCtrl baseEditCtrl = ctrl as BaseEditCtrl;
			if (baseEditCtrl != null)
			{
				editors.Add(baseEditCtrl);
			}
			IEnumerator enumerator = ctrl.Controls.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Control ctrl2 = (Control)enumerator.Current;
					BaseEditForm.GetEditors(editors, ctrl2);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
		{
			// While the form is locked, scrolling in the data view does not change the displayed
			// record.
			if (!this.Locked)
			{
				((IPlugInEditForm)this).DataSource = e.SelectedItem;
			}
		}
		protected override void ProcessNotifyApply(BizObject bizObject)
		{
			this.UpdateEditors();
		}
		protected override void ProcessNotifyCancel(BizObject bizObject)
		{
			this.UpdateEditors();
		}
		public override void RestoreFormSettings(IExtensibleSettingsNode formNode)
		{
			// Child editors restore their own settings before the layout is applied.
			BaseEditForm.SaveRestoreChildEditors(this, formNode, false);
			this.designSaveLayout.ApplyLayout();
			// The default layout is captured once, after the design layout and before any saved
			// user layout, so a reset returns to the design layout.
			if (!this._defaultLayoutSaved)
			{
				this.layoutControl.SetDefaultLayout();
				this._defaultLayoutSaved = true;
			}
			object storedLayout = formNode.RestoreValue(Translate.DesignEditFormLayoutKey);
			object storedVersion = formNode.RestoreValue(Translate.DesignEditFormLayoutVersionKey);
			if (storedLayout != null)
			{
				int storedStreamVersion = this.designSaveLayout.StreamVersion;
				// A stored layout without a version is treated as the current version.
				if (storedVersion != null)
				{
					storedStreamVersion = (int)storedVersion;
				}
				// A layout saved under another stream version is ignored and the design layout
				// stays.
				if (storedStreamVersion == this.designSaveLayout.StreamVersion)
				{
					Stream stream = (Stream)storedLayout;
					stream.Position = 0L;
					this.layoutControl.RestoreLayoutFromStream(stream);
				}
			}
			base.RestoreFormSettings(formNode);
			// Restoring a layout can change item sizes, so fixed heights are applied again.
			this.FixLayout();
		}
		public override void ResetFormSettings()
		{
			base.ResetFormSettings();
			// Returns to the default captured in RestoreFormSettings, then fixes heights and
			// refreshes editor views.
			this.layoutControl.RestoreDefaultLayout();
			this.FixLayout();
			this.UpdateView();
		}
		private static void SaveRestoreChildEditors(Control control, IExtensibleSettingsNode formNode, bool settingsMode)
		{
			IEnumerator enumerator = control.Controls.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Control control2 = (Control)enumerator.Current;
					IExtensibleFormSettings extensibleFormSettings = control2 as IExtensibleFormSettings;
					if (extensibleFormSettings != null)
					{
						if (settingsMode)
						{
							// Settings are keyed by the control's full type name, so controls of
							// the same type share one node.
							extensibleFormSettings.Save(formNode.GetRootNode(control2.GetType().FullName));
						}
						else
						{
							extensibleFormSettings.Restore(formNode.GetRootNode(control2.GetType().FullName));
						}
					}
					if (control2.Controls.Count > 0)
					{
						BaseEditForm.SaveRestoreChildEditors(control2, formNode, settingsMode);
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		public override void SaveFormSettings(IExtensibleSettingsNode formNode)
		{
			// A disposed form skips its own layout and editor settings but still lets the base
			// class save.
			if (!base.IsDisposed)
			{
				BaseEditForm.SaveRestoreChildEditors(this, formNode, true);
				MemoryStream memoryStream = new MemoryStream();
				this.layoutControl.SaveLayoutToStream(memoryStream);
				// The version is stored next to the stream so RestoreFormSettings can reject an
				// incompatible layout.
				formNode.StoreValue(Translate.DesignEditFormLayoutVersionKey, this.designSaveLayout.StreamVersion);
				formNode.StoreValue(Translate.DesignEditFormLayoutKey, memoryStream);
			}
			base.SaveFormSettings(formNode);
		}
		private static void SetTranslator(IPlugInFormTranslateSupportCallback translator)
		{
			BaseEditForm._translator = translator;
		}
		public void EditButtonClick()
		{
			this._startEditAction.Execute();
		}
		protected void FixLayout()
		{
			if (this._fixingLayout)
			{
				return;
			}
			try
			{
				this._fixingLayout = true;
				// Painting is held off while item sizes change.
				using (ControlPaintingLock.Lock(this))
				{
					this.DoFixLayout();
				}
			}
			finally
			{
				this._fixingLayout = false;
			}
		}
		private void DoFixLayout()
		{
			Collection<LayoutControlItem> collection = new Collection<LayoutControlItem>();
			foreach (BaseEditCtrl editor in 
				from c in this.GetEditorControls()
				where c.FixedHeight > 0 && c.LayoutControlItem != null
				select c)
			{
				collection.Add(editor.LayoutControlItem);
				editor.LayoutControlItem.SizeConstraintsType = SizeConstraintsType.Default;
			}
			foreach (LayoutControlItem item in collection)
			{
				int fixedHeight = ((BaseEditCtrl)item.Control).FixedHeight;
				// The item keeps its extra space around the control: with control height 40,
				// FixedHeight 20 and item height 64, the control becomes 20 high and the item's
				// min, max and size heights all become 44.
				int shrink = item.Control.Height - fixedHeight;
				item.Control.Height = fixedHeight;
				int itemHeight = item.Height - shrink;
				item.MinSize = new Size(item.MinSize.Width, itemHeight);
				item.MaxSize = new Size(item.MaxSize.Width, itemHeight);
				item.Size = new Size(item.Size.Width, itemHeight);
				// Custom constraints with equal min and max heights pin the item so the layout
				// cannot stretch it.
				item.SizeConstraintsType = SizeConstraintsType.Custom;
			}
			foreach (LayoutControlItem item in collection)
			{
				item.SizeConstraintsType = SizeConstraintsType.Custom;
			}
		}
		protected override void UpdateFormView()
		{
			base.UpdateFormView();
			// Editors refresh their view after the base form updates its own.
			this.UpdateView();
		}
		private void UpdateView()
		{
			foreach (BaseEditCtrl current in this.GetEditorControls())
			{
				current.UpdateView();
			}
		}
		private void BaseEditForm_Resize(object sender, EventArgs e)
		{
			this.FixLayout();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BaseEditForm));
			this.layoutControl = new LayoutControl();
			this.Root = new LayoutControlGroup();
			this.designSaveLayout = new DesignSaveLayout(this.components);
			this.layoutControl.BeginInit();
			this.Root.BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.layoutControl, Translate.controlidLayoutControl);
			this.layoutControl.Name = Translate.controlidLayoutControl;
			this.layoutControl.Root = this.Root;
			this.Root.GroupBordersVisible = false;
			this.Root.Name = Translate.controlidRoot;
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new Size(885, 495);
			this.Root.TextVisible = false;
			this.designSaveLayout.LayoutControl = this.layoutControl;
			componentResourceManager.ApplyResources(this.designSaveLayout, Translate.controloptionsLayout);
			base.Appearance.BackColor = Color.Transparent;
			base.Appearance.Options.UseBackColor = true;
			base.Controls.Add(this.layoutControl);
			base.Name = Translate.NameObjectEditForm;
			componentResourceManager.ApplyResources(this, Translate.NameEditForm);
			this.Resize += new EventHandler(this.BaseEditForm_Resize);
			this.layoutControl.EndInit();
			this.Root.EndInit();
			base.ResumeLayout(false);
		}
		private void ResetLayoutAction_ActionExecute(object sender, ActionExecuteEventArgs args)
		{
			this.ResetFormSettings();
		}
	}
}
