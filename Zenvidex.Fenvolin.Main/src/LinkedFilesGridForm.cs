/*
 * A grid form that lists the files linked to an owner record, or the object named by a
 * WhatsInside_Id parameter, and adds toolbar and context-menu commands to work with them. Files
 * can be linked through a chain of picker dialogs: product, then component set, then component,
 * then files. Each step returns -1 on cancel, which stops every later step. Context-menu commands
 * are built from the current file's extension verbs just before the menu opens and removed when it
 * closes. The working folder is held in `_workingFolder` and pushed onto the data source's
 * `IFileStore` on every action update and scroll.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraPivotGrid;

using DevExpress.Data.Filtering;

using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// The caption is a resource key, and the data control is limited to the WinExplorer style.
	/// </summary>
	[CaptionAttribute("Fenvolin_Main_FilesForm_Files")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class LinkedFilesGridForm : DataViewForm
	{
		/// <summary>
		/// This container also owns `actionList1`, which the constructors add to it, so `Dispose`
		/// releases the action list with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraEditors.LabelControl lbWorkingFolder;
		private DevExpress.XtraEditors.ButtonEdit workingFolderEdit;
		private ActionList actionList1;
		private Zenvidex.Fenvolin.Forms.Action actionUpdate;
		private FolderBrowserDialog folderDlg;
		/// <summary>
		/// This is set by `ShowFileCommands` and read by `HideFileCommands`; null means no verb
		/// commands were added for the open menu.
		/// </summary>
		private FileExtension _fileExtension;
		/// <summary>
		/// This holds the form's chosen folder; `actionUpdate_ActionUpdate` and
		/// `ProcessNotifyScroll` copy it onto the store, so the store never keeps a different
		/// folder for long.
		/// </summary>
		private string _workingFolder;

		/// <summary>
		/// These fixed IDs are set where declared, because the base constructor runs
		/// InitializeToolBar before either constructor's body. They tie registered commands and the
		/// file category to later lookups by ID.
		/// </summary>
		private readonly Guid ActivateCommandID = new Guid("185BCC25-7B35-4080-81D8-FF282C779C9E");
		private readonly Guid FileCommandCategoryID = new Guid("BA04FD72-0CC5-4262-9F8E-2A390B5D2CCC");
		private readonly Guid AddFromComponentID = new Guid("8BEA4FA1-492F-4C65-873C-C9C964F37CA3");

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinkedFilesGridForm()
		{
			InitializeComponent();

			// `actionList1` must join a container so it is disposed with the form; a missing
			// container stops construction.
			if (components == null)
				throw new NotSupportedException();
			components.Add(actionList1);

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinkedFilesGridForm(IExtensibleApplication app) : base(app)
		{
			InitializeComponent();

			if (components == null)
				throw new NotSupportedException();
			components.Add(actionList1);

			// The top panel holding the working-folder editor starts hidden, and
			// `actionUpdate_ActionUpdate` hides it again on each update.
			panelTop.Visible = false;
			_workingFolder = DataApplication.FilePath;
		}

		/// <summary>
		/// Инициализирует столбцы, расширяющие набор из DataControlModel, данными из бизнес-объекта.
		/// </summary>
		/// <param name="bizObjectList">Коллекция бизнес-объектов.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns (bizObjectList);
			// Cамостоятelbно указываем диалог редактирования
			EditFormType = typeof(LinkedFileForm);

			// Columns appear in the order they are added here.
			DataControl.Columns.Add(bizObjectList.PropertyDefs["ID"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["FileName"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["DisplayName"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Extension"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["FileSize"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Hardness"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Strain"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["FilePath"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["ExternalState"]).EditorStyle = ColumnEditorStyle.Integer;
			DataControl.Columns.Add(bizObjectList.PropertyDefs["IsActive"]);

			// The handler gives custom text for two columns and custom colour for the IsActive
			// column.
			DataControl.Events.GetCellParams += new EventHandler<DataControlGetCellParamsEventArgs>(FilesGridForm_GetCellParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void FilesGridForm_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
		{
			switch(e.Column.Name)
			{
				case "Extension":
					// Both Extension and ExternalState show the property's string form instead of
					// the grid's default display for that value.
					e.DisplayText = e.Property.AsString;
					e.Handled = true;
					break;
				case "ExternalState":
					e.DisplayText = e.Property.AsString;
					e.Handled = true;
					break;
				case "IsActive":
					// The colour depends on another property of the same row, so the owning file
					// is read from the cell's property.
					IFile file = (IFile) e.Property.Owner;
					switch(file.ExternalState)
					{
						case ExternalFileState.NotFound:
							e.ForeColor = SystemColors.InactiveCaptionText;
							e.Handled = true;
							break;
						default:
							// Any other state leaves `Handled` false, so the cell keeps its
							// default colour.
							e.Handled = false;
							break;
					}
					break;
				default:
					e.Handled = false;
					break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

			IButtonBarCommand btnCreate = (IButtonBarCommand)BarCommands[Fenvolin.Forms.ButtonConst.CreateNew];
			// The Create button becomes a drop-down so the add-from-component command can be
			// placed inside it.
			btnCreate.ButtonStyle = ButtonCommandStyle.DropDown;

			// This category collects the per-verb commands that the popup handlers create and
			// remove by this ID.
			BarCategories.Add(FileCommandCategoryID, "Files");

			IBarCategory catData = BarCategories[CategoryConst.Data];

			IBarCommand btnActivate = BarCommands.AddButtonCommand(ActivateCommandID, catData, "Инструкция", false);
			btnActivate.IconGlyph = CommonResources.Resources["repo_222_16x16"] as Image;
			btnActivate.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnActivate_ItemClick);
			btnActivate.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnActivate_ItemUpdate);
			btnActivate.ToolTip = "Перенести файл в папку 'Активные файлы'";
			MainToolBar.AddCommand(btnActivate.ItemId, Guid.Empty, true);

			BarPopupMenu.EventHandler += new EventHandler<PopupMenuEventArgs>(BarPopupMenu_EventHandler);

			// This command is added to the Create drop-down, not to the main toolbar.
			IBarCommand btnAddFromComponent = BarCommands.AddButtonCommand(AddFromComponentID, catData, "Добавить файл", false);
			btnAddFromComponent.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnAddFromComponent_ActionExecute);
			btnAddFromComponent.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnAddFromComponent_ActionUpdate);
			btnAddFromComponent.ToolTip = "Добавить файл";
			btnCreate.AddCommand(btnAddFromComponent.ItemId, Guid.Empty, false);
		}

		private long GetNomenclatureId()
		{
			// The picker returns the selected item's Id, or -1 when the dialog is cancelled or
			// nothing is selected; the `finally` block closes the form even if showing it throws.
			IPlugInForm form = ExtensibleForms.GetNewForm(typeof(NomenclatureGridForm).ToString());
			try
			{
				form.OpenForm(null);
				if (form.ShowDialog() == PlugInFormShowResult.Ok)
				{
					BizObject bo = ((IPlugInDataForm)form).CurrentItem;
					if (bo != null)
						return bo[PropertyRole.ID].AsLongInt;
				}
			}
			finally
			{
				if (form != null)
					form.CloseForm();
			}
			return -1;
		}

		private long GetComponentCollectionId(long priteriaId)
		{
			// A -1 from the previous picker skips this dialog. For example, cancelling the product
			// picker makes this return -1 without opening anything, then `GetComponentId` does the
			// same, and `LinkFiles` returns at once.
			if (priteriaId == -1)
				return -1;
			IPlugInForm form = ExtensibleForms.GetNewForm(typeof(OwnedComponentCollectionsGridForm).ToString());
			try
			{
				IPlugInFormParams formParams = new PlugInFormParams();
				// The chosen product Id is passed as the owner of the collections listed.
				formParams[OwnerParameter.OwnerID].AsLongInt = priteriaId;
				form.OpenForm(formParams);
				if (form.ShowDialog() == PlugInFormShowResult.Ok)
				{
					BizObject bo = ((IPlugInDataForm)form).CurrentItem;
					if (bo != null)
						return bo[PropertyRole.ID].AsLongInt;
				}
			}
			finally
			{
				form.CloseForm();
			}
			return -1L;
		}

		private long GetComponentId(long collectionId)
		{
			if (collectionId == -1)
				return -1L;
			IPlugInForm form = ExtensibleForms.GetNewForm(typeof(ComponentsTreeForm).ToString());
			try
			{
				IPlugInFormParams formParams = new PlugInFormParams();
				// The collection Id is passed as MaterialID, a different parameter key than the one
				// used by the collection picker.
				formParams["MaterialID"].AsLongInt = collectionId;
				form.OpenForm(formParams);
				if (form.ShowDialog() == PlugInFormShowResult.Ok)
				{
					BizObject bo = ((IPlugInDataForm)form).CurrentItem;
					if (bo != null)
						return bo[PropertyRole.ID].AsLongInt;
				}
			}
			finally
			{
				if (form != null)
					form.CloseForm();
			}
			return -1L;
		}

		/// <summary>
		/// This is used only when several files are linked at once, so one link type applies to all
		/// of them.
		/// </summary>
		private long GetLinkTypeId()
		{
			IPlugInForm form = ExtensibleForms.GetNewForm(typeof(LinkTypesGridForm).ToString());
			try
			{
				form.OpenForm(null);
				if (form.ShowDialog() == PlugInFormShowResult.Ok)
				{
					BizObject bo = ((IPlugInDataForm)form).CurrentItem;
					if (bo != null)
						return bo[PropertyRole.ID].AsLongInt;
				}
			}
			finally
			{
				form.CloseForm();
			}
			return -1L;
		}

		private void LinkFiles(long ownerId)
		{
			if (ownerId == -1)
				return;
			IPlugInForm form = ExtensibleForms.GetNewForm(typeof(FilesGridForm).ToString());
			try
			{
				IPlugInFormParams formParams = new PlugInFormParams();
				formParams[TextConst.Id].AsLongInt = ownerId;
				form.OpenForm(formParams);
				if (form.ShowDialog() == PlugInFormShowResult.Ok)
				{
					BizObject[] files = ((IPlugInDataForm)form).SelectedItems;
					try
					{
						ILinkedFile file;
						// A single file opens the edit dialog so the user can fill in the link's
						// other fields. Any other count, including an empty selection, goes
						// through the link-type prompt and saves each new link directly.
						if (files.Length == 1)
						{
							file = (ILinkedFile) DataSource.AddNew();
							file.FileID.AsLongInt = files[0][PropertyRole.ID].AsLongInt;
							ShowItemEditDlg((BizObject) file);
						}
						else
						{
							long linkTypeId = GetLinkTypeId();
							// Returning here still runs the inner `finally`, so `CancelAll`
							// discards nothing saved.
							if (linkTypeId == -1)
								return;
							foreach(BizObject bo in files)
							{
								file = (ILinkedFile) DataSource.AddNew();
								file.FileID.AsLongInt = bo[PropertyRole.ID].AsLongInt;
								file.LinkTypeID.AsLongInt = linkTypeId;
								// сохраняем
								((BizObject) file).Save();
							}
						}
					}
					finally
					{
						// Отменяем незаконченные изменения
						DataSource.CancelAll();
					}
				}
			}
			finally
			{
				if (form != null)
					form.CloseForm();
			}
		}


		/// <summary>
		/// Linking files adds rows, so this command is enabled only when a data source exists and
		/// it allows inserts.
		/// </summary>
		private void btnAddFromComponent_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = (DataSource != null && DataSource.CanInsert);
		}



		private void btnAddFromComponent_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			LinkFiles(GetComponentId(GetComponentCollectionId(GetNomenclatureId())));
		}

		/// <summary>
		/// Create follows the same rule as add-from-component.
		/// </summary>
		protected override void CreateNewCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = (DataSource != null && DataSource.CanInsert);
		}

		private void barBtnActivate_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Activation is allowed only for a saved item that is not already active.
			e.Action.Enabled = (DataSource != null && CurrentItem != null && CurrentItem.IsNewItem == false &&
				((IFile) CurrentItem).IsActive.AsBoolean == false);

			// Running on each update lets the image list pick up file extensions registered since
			// the last call.
			UpdateImageList();
		}

		private void barBtnActivate_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			((IFile) CurrentItem).SetActive();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource()
		{
			// A positive WhatsInside_Id takes priority; zero or a negative value falls through to
			// the owner Id. Without either, there is no data source, and handlers check for null.
			if (FormParams.NotAssigned("WhatsInside_Id") == false &&
				FormParams["WhatsInside_Id"].AsLongInt > 0)
				return DataApplication.General.GetObjectByID(FormParams["WhatsInside_Id"].AsLongInt);

			if (FormParams.NotAssigned(TextConst.Id))
				return null;

			return DataApplication.General.LinkedFiles(FormParams[TextConst.Id].AsLongInt);
		}

		private void BarPopupMenu_EventHandler(object sender, PopupMenuEventArgs e)
		{
			switch(e.EventType)
			{
				case PopupMenuEvent.BeforePopup:
					// Verb commands exist only while the menu is open: added before it pops up and
					// removed when it closes.
					ShowFileCommands((IBarPopupMenu) sender);
					break;
				case PopupMenuEvent.CloseUp:
					HideFileCommands((IBarPopupMenu) sender);
					break;
			}
		}

		private void ShowFileCommands(IBarPopupMenu popupMenu)
		{
			if (CurrentItem == null)
			{
				// Clearing the field makes `HideFileCommands` skip removal when no commands were
				// added.
				_fileExtension = null;
				return;
			}

			// `FileInfo.Extension` includes the leading dot, so "report.pdf" gives ".pdf", and a
			// name without a dot gives an empty string.
			FileInfo fileInfo = new FileInfo(((IFile) CurrentItem).Name.AsString);

			_fileExtension = FileExtensions.GetFileExtension(fileInfo.Extension);
			// Добавляем команды работы с файлом в контекстное меню
			IBarCategory catFilesCommands = BarCategories[FileCommandCategoryID];
			for (int i = _fileExtension.Verbs.Count - 1; i >= 0; i--)
			{
				FileExtensionVerb verb = _fileExtension.Verbs[i];
				// Each verb gets a fresh command ID, and the verb is stored in `Tag` so
				// `FileCommand_ActionExecute` can recover it.
				IButtonBarCommand filesBarCommand = BarCommands.AddButtonCommand(Guid.NewGuid(), catFilesCommands, verb.Caption, false);
				filesBarCommand.Tag = verb;
				filesBarCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(FileCommand_ActionExecute);
				// Добавляем команды в попап
				popupMenu.AddCommand(filesBarCommand.ItemId, popupMenu[0].ItemId, false);
			}
		}

		private void HideFileCommands(IBarPopupMenu popupMenu)
		{
			if (_fileExtension == null)
				return;
			// Удаляем команды работы с файлом из контекстного меню
			IBarCategory catFilesCommands = BarCategories[FileCommandCategoryID];
			// Обход в обратном направлении для удаления элементов коллекции
			for (int i = catFilesCommands.Count - 1; i >= 0; i--)
			{
				IBarCommand filesBarCommand = catFilesCommands[i];
				// Only commands tagged with a verb are removed, so other commands in the category
				// stay.
				if (filesBarCommand.Tag != null && filesBarCommand.Tag is FileExtensionVerb)
				{
					// The handler is detached before removal, so a removed command keeps no
					// reference to the form.
					filesBarCommand.ActionExecute -= new EventHandler<ActionExecuteEventArgs>(FileCommand_ActionExecute);			
					BarCommands.RemoveCommand(filesBarCommand.ItemId);
				}
			}
		}

		private void FileCommand_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			if (CurrentItem == null)
				return;

			// The same handler serves every verb command, so the verb is taken from the `Tag` of
			// the command that fired.
			IBarCommand cmd = BarCommands[e.Action.Id];
			((IFileStore) DataSource).OpenFile((IFile) CurrentItem,
				((FileExtensionVerb) cmd.Tag).Verb);
		}

		protected override void RefreshExtImageList()
		{
			// Clearing first makes `UpdateImageList` rebuild every image from index 0.
			imageList.Images.Clear();
			UpdateImageList();
		}

		private void UpdateImageList()
		{
			Image defaultImage = null;
			// The loop starts at the current image count, so only images for new extensions are
			// added, and image index i matches extension index i. For example, with 5 images and 7
			// extensions, it adds the images for indices 5 and 6.
			for (int i = imageList.Images.Count; i < FileExtensions.Count; i++)
			{
				System.Drawing.Icon icon = FileExtensions.GetFileExtension(i).Icon;
				if (icon == null)
				{
					if (defaultImage == null)
						defaultImage = CommonResources.Resources["emptyImage_16x16.ico"] as Image;
					imageList.Images.Add(defaultImage);
				}
				else
					imageList.Images.Add(icon);
			}
		}


		/// <summary>
		/// This runs on every action update and keeps the store's folder and the editor text in
		/// step with `_workingFolder`, in that order.
		/// </summary>
		private void actionUpdate_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			panelTop.Visible = false;
			if (DataSource == null)
				return;
			// Синхронизируем свойства
			IFileStore fileStore = (IFileStore) DataSource;
			// These comparisons avoid assigning when nothing has changed.
			if (fileStore.WorkingFolder != _workingFolder)
				fileStore.WorkingFolder = _workingFolder;
			if (workingFolderEdit.Text != fileStore.WorkingFolder)
				workingFolderEdit.Text = fileStore.WorkingFolder;
		}

		private void workingFolderEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Only the ellipsis button opens the folder dialog, and it starts at the store's
			// current folder.
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
			{
				if (DataSource == null)
					return;
				IFileStore fileStore = (IFileStore) DataSource;
				folderDlg.SelectedPath = fileStore.WorkingFolder;
				if (folderDlg.ShowDialog() == DialogResult.OK)
				{
					// Привязываем к локальной переменной необходимую папку
					_workingFolder = folderDlg.SelectedPath;
					// Изменяем параметры работы с папкой
					fileStore.WorkingFolder = folderDlg.SelectedPath;
				}
			}
		}

		protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
		{
			// After the base scroll handling, the chosen folder is set on the store again.
			base.ProcessNotifyScroll(e);
			if (DataSource == null)
				return;
			((IFileStore) DataSource).WorkingFolder = _workingFolder;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// This also disposes `actionList1`, which the constructors added to the
					// container.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenvidex.Fenvolin.Main.LinkedFilesGridForm));
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.lbWorkingFolder = new DevExpress.XtraEditors.LabelControl();
			this.workingFolderEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.actionList1 = new Zenvidex.Fenvolin.Forms.ActionList();
			this.actionUpdate = new Zenvidex.Fenvolin.Forms.Action();
			this.folderDlg = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.workingFolderEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.workingFolderEdit);
			this.panelTop.Controls.Add(this.lbWorkingFolder);
			resources.ApplyResources(this.panelTop, "panelTop");
			// 
			// designSaveBars
			// 
			resources.ApplyResources(this.designSaveBars, "designSaveBars");
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// lbWorkingFolder
			// 
			resources.ApplyResources(this.lbWorkingFolder, "lbWorkingFolder");
			this.lbWorkingFolder.Name = "lbWorkingFolder";
			// 
			// workingFolderEdit
			// 
			resources.ApplyResources(this.workingFolderEdit, "workingFolderEdit");
			this.workingFolderEdit.Name = "workingFolderEdit";
			this.workingFolderEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.workingFolderEdit.Properties.ReadOnly = true;
			this.workingFolderEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.workingFolderEdit_ButtonClick);
			// 
			// actionList1
			// 
			this.actionList1.ImageList = null;
			this.actionList1.Items.AddRange(new object[] {
															 this.actionUpdate});
			this.actionList1.Parent = this;
			// 
			// actionUpdate
			// 
			this.actionUpdate.ActionUpdate += new EventHandler<Fenvolin.Base.ActionUpdateEventArgs>(this.actionUpdate_ActionUpdate);
			// 
			// FolderDlg
			// 
			resources.ApplyResources(this.folderDlg, "folderDlg");
			// 
			// LinkedFilesGridForm
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "FilesGridForm";
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workingFolderEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
