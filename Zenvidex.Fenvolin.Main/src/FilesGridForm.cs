/*
 * Lists the files belonging to one record or file group in a grid and lets the user add them from
 * a file dialog or by dropping them from Explorer, either copying their contents in or linking to
 * them on disk. The admin setting read into _linkFilesByDefault at load and refresh decides the
 * mode for toolbar text, the dialog, the drop effect and AddFiles alike. Toolbar and archive-menu
 * commands delegate check-out, check-in, undo and get-latest to the data source when it is an
 * IFileStore. Each time the context menu opens, commands for the current file's extension verbs
 * are built, and they are removed again when it closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Tools;
using ActionUpdateEventArgs = Zenvidex.Fenvolin.Base.ActionUpdateEventArgs;
using Application = System.Windows.Forms.Application;
using File = Zenvidex.Fenvolin.Data.File;

namespace Zenvidex.Fenvolin.Main
{
	[CaptionAttribute("Fenvolin_Main_FilesForm_Files")]
	[ObjectType(SystemObjectTypes.Files)]
	[DataControlStyle(DataControlStyle.CardView, AllowedDataControlStyle.CardView)]
	public class FilesGridForm : BaseFilesGridForm
	{
		
		/// <summary>
		/// Fixed ids under which commands and categories are registered, so the same id can later
		/// look them up again in BarCategories or BarCommands.
		/// </summary>
		private readonly Guid _activateID = new Guid("311c0596-bda7-451b-907d-960c5122f3da");
		
		/// <summary>
		/// Category that holds the per-verb file commands; ShowFileCommands adds to it and
		/// HideFileCommands clears the verb commands out of it.
		/// </summary>
		private readonly Guid _cmdCatID = new Guid("7ddb091e-72ec-4c05-8920-e538dc33e631");
		
		private readonly Guid _commandsBtnID = new Guid("b2fdc9a8-a567-489b-ad98-d3a77f67fc85");
		
		private readonly Guid _getFilesBtnID = new Guid("19fcc0ef-3490-40ed-a7a8-afd2c877f038");
		
		private readonly Guid _checkOutBtnID = new Guid("a72b9a3c-f3f3-4030-b195-5ef9f17892de");
		
		private readonly Guid _checkInBtnID = new Guid("2c835e5a-d8cf-4635-96f9-ec7f3e9ea1ff");
		
		private readonly Guid _undoCheckOutBtnID = new Guid("440b3da6-f149-4aad-b435-cb3d97ec818a");
		
		private readonly Guid _acrhiveCategoryID = new Guid("7d6ff568-a15a-4ccf-8990-33d8f65dd6ca");
		
		private readonly Guid _createNewBtnID = new Guid("3fcb0ea2-75cd-4540-a604-b8c4a6690991");
        
		private readonly Guid _storeAsExternalFile = new Guid("495741ed-4e89-45c2-8260-89015eb4b81d");
		
		private readonly Guid _storeInDatabase = new Guid("11c0192e-ae6a-4aac-abc3-3bd753c0ecec");

		/// <summary>
		/// True when new files are linked rather than copied. Refreshed from the administration
		/// settings in GetDataSource and RefreshData, and read by the Create New caption and
		/// behaviour, the drag effect and AddFiles.
		/// </summary>
		private bool _linkFilesByDefault;

		/// <summary>
		/// Extension info for the file under the context menu; set when the menu shows and checked
		/// on close, where null means no verb commands were added.
		/// </summary>
		private FileExtension _fileExtension;


		/// <summary>
		/// Конструктор
		/// </summary>
		public FilesGridForm()
		{
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="app">Экземпляр расширяемого приложения</param>
		public FilesGridForm(IExtensibleApplication app)
			: base(app)
		{
		}
		
		protected override void CreateNewCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			base.CreateNewCommand_Update(sender, e);
			
			// Both modes use the same two translated strings but join them in opposite order, and
			// each mode has its own tooltip.
			if (_linkFilesByDefault)
			{
				e.Action.Text = (string)(Translate)(Translate.Fenvolin_Main_FilesForm_CreateNew + Translate.Fenvolin_Main_FilesForm_Browse);
				e.Action.ToolTipText = (string)(Translate)Translate.Fenvolin_Main_FilesForm_CreateNewFile;
			}
			else
			{
				e.Action.Text = (string)(Translate)(Translate.Fenvolin_Main_FilesForm_Browse + Translate.Fenvolin_Main_FilesForm_CreateNew);
				e.Action.ToolTipText = (string)(Translate)Translate.Fenvolin_Main_FilesForm_BrowseNewFile;
			}
		}

		protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			// In copy mode the inherited create-new behaviour is kept unchanged.
			if (!_linkFilesByDefault)
			{
				base.CreateNewCommand_Execute(sender, e);
				return;
			}
			
			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Multiselect = true;
				openFileDialog.Filter = (string)(Translate)Translate.Fenvolin_Main_FilesForm_AllFiles + Translate.Fenvolin_Main_FilesForm_Dot;
				
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					// AddFiles reads _linkFilesByDefault again, so the files picked here are
					// linked, not copied.
					AddFiles(openFileDialog.FileNames);
				}
			}
		}

		protected override BizObjectList GetDataSource()
		{
			// Read before the list is built, so captions and drop behaviour match the current
			// setting from the first update.
			_linkFilesByDefault = DataApplication.Administration.LinkFilesByDefault;

			// A positive ID takes precedence over FilesGroupID and loads that single object.
			// For example, ID 42 and FilesGroupID 7 loads object 42.
			if (!FormParams.NotAssigned("ID") && FormParams["ID"].AsLongInt > 0)
			{
				return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
			}

			if (FormParams.NotAssigned("FilesGroupID"))
			{
				// Neither parameter was given, so the form has no data source, and the commands
				// that test DataSource stay disabled.
				return null;
			}

			return ExplosionSystem.GetFiles(DataApplication, FormParams["FilesGroupID"].AsLongInt, false);
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
            
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.FileSize]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.FileName]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.ModificationDate]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.IsExternal]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.IsImage]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[ExtFilesFields.IsActivePreview]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.FileCheckOutBy]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.FileLogin]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.OwnerLogin]);
			// The security descriptor is binary, so it gets the Blob editor instead of a text
			// cell.
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.SecurityDescriptor]).EditorStyle = ColumnEditorStyle.Memo;
			DataControl.Columns.Add(bizObjectList.PropertyDefs[FilesFields.FilePath]);
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

            
			BarCategories.Add(_cmdCatID, Translate.Fenvolin_Main_FilesForm_FileCommands);

			var dataCat = BarCategories[CategoryConst.Data];
            
			// The archive button becomes a drop-down so that the create-new button below can be
			// hung under it.
			var archiveButton = (IButtonBarCommand)BarCommands[ButtonConst.CreateNew];
			archiveButton.ButtonStyle = ButtonCommandStyle.DropDown;

			var createNewBtn = BarCommands.AddButtonCommand(_createNewBtnID, dataCat, Translate.Fenvolin_Main_FilesForm_CreateNewFile, false);
			createNewBtn.IconGlyph = (System.Drawing.Image)CommonResources.Resources["Add16"];
			createNewBtn.ActionExecute += delegate {};
			createNewBtn.ActionUpdate += delegate {};
				
			createNewBtn.ToolTip = Translate.Fenvolin_Main_FilesForm_CreateNewFileTitle;
			
			
			((IBarCommand)archiveButton).AddCommand(((IBarCommand)createNewBtn).ItemId, Guid.Empty, false);

			
			// Set Active sits on the main toolbar. Its update handler disables it for the file
			// that is already the active preview.
			var activateCommand = BarCommands.AddButtonCommand(_activateID, dataCat, Translate.Fenvolin_Main_FilesForm_SetActive, false);
            activateCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources["Apply16"];
			activateCommand.ActionExecute += ActivateCommand_Execute;
			activateCommand.ActionUpdate += ActivateCommand_Update;
			activateCommand.ToolTip = Translate.Fenvolin_Main_FilesForm_SetActiveTitle;

			MainToolBar.AddCommand(activateCommand.ItemId, Guid.Empty, true);
			
			// Hooks menu show and close so the shell-verb commands can be built and torn down per
			// file.
			BarPopupMenu.EventHandler += PopupMenu_EventHandler;

			var acrhiveCategory = BarCategories.Add(_acrhiveCategoryID, Translate.Fenvolin_Main_FilesForm_FileArchive);

			var commandsCmd = BarCommands.AddMenuCommand(_commandsBtnID, acrhiveCategory, Translate.Fenvolin_Main_FilesForm_FileArchive, false);
			commandsCmd.ToolTip = Translate.Fenvolin_Main_FilesForm_FileArchive;
			commandsCmd.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
            
			// The file-archive menu holds get-latest, check-out, undo and check-in, each enabled
			// by what the IFileStore reports.
			MainToolBar.AddCommand(commandsCmd.ItemId, ButtonConst.CopyButton, true);

			var getLatest = BarCommands.AddButtonCommand(_getFilesBtnID, acrhiveCategory, Translate.Fenvolin_Main_FilesForm_GetLatest, false);
			getLatest.ActionExecute += GetLatestVersionsCommand_Execute;
			getLatest.ActionUpdate += GetLatestVersionsCommand_Update;
			getLatest.ToolTip = Translate.Fenvolin_Main_FilesForm_GetLatest;

			commandsCmd.AddCommand(getLatest.ItemId, Guid.Empty, true);


			var checkOutCommand = BarCommands.AddButtonCommand(_checkOutBtnID, acrhiveCategory, Translate.Fenvolin_Main_FilesForm_CheckOut, false);
			checkOutCommand.ActionExecute += CheckOutCommand_Execute;
			checkOutCommand.ActionUpdate += CheckOutCommand_Update;
			checkOutCommand.ToolTip = Translate.Fenvolin_Main_FilesForm_CheckOut;

			commandsCmd.AddCommand(checkOutCommand.ItemId, Guid.Empty, false);


			var undoCheckoutCommand = BarCommands.AddButtonCommand(_undoCheckOutBtnID, acrhiveCategory, Translate.Fenvolin_Main_FilesForm_UndoCheckout, false);
			undoCheckoutCommand.ActionExecute += UndoCheckOutCommand_Execute;
			undoCheckoutCommand.ActionUpdate += UndoCheckOutCommand_Update;
			undoCheckoutCommand.ToolTip = Translate.Fenvolin_Main_FilesForm_UndoCheckout;

			commandsCmd.AddCommand(undoCheckoutCommand.ItemId, Guid.Empty, true);


			var checkInCommand = BarCommands.AddButtonCommand(_checkInBtnID, acrhiveCategory, Translate.Fenvolin_Main_FilesForm_CheckIn, false);
			checkInCommand.ActionExecute += CheckInCommand_Execute;
			checkInCommand.ActionUpdate += CheckInCommand_Update;
			checkInCommand.ToolTip = Translate.Fenvolin_Main_FilesForm_CheckIn;

			commandsCmd.AddCommand(checkInCommand.ItemId, Guid.Empty, false);

			var storeAsExternalFileAction = BarCommands.AddButtonCommand(_storeAsExternalFile, acrhiveCategory, Translate.Fenvolin_Main_FilesForm_StoreAsExternalFile, false);
			storeAsExternalFileAction.ActionExecute += btnStoreAsExternalFileOnActionExecute;
			storeAsExternalFileAction.ActionUpdate += btnStoreAsExternalFileOnActionUpdate;

			// The two storage-move commands appear only in the context menu.
			BarPopupMenu.AddCommand(storeAsExternalFileAction.ItemId, Guid.Empty, true);

			var storeInDatabase = BarCommands.AddButtonCommand(_storeInDatabase, acrhiveCategory, Translate.Fenvolin_Main_FilesForm_SaveInDatabase, false);
			storeInDatabase.ActionExecute += btnStoreInDatabaseFileOnActionExecute;
			storeInDatabase.ActionUpdate += btnStoreInDatabaseOnActionUpdate;

			BarPopupMenu.AddCommand(storeInDatabase.ItemId, Guid.Empty, false);
		}

		private void btnStoreInDatabaseFileOnActionExecute(object sender, ActionExecuteEventArgs e)
		{
			if (CurrentItem == null)
				return;
			// The cast assumes the current row is an IFile; the update handler allows this only
			// for a single saved row.
			var file = (IFile)CurrentItem;
			file.StoreInDatabase();
		}

		private void btnStoreInDatabaseOnActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled only for one saved, unmodified file whose FileData is empty but whose
			// FilePath is set.
			e.Action.Enabled = CurrentItem != null && SelectedItemsCount == 1 && !CurrentItem.IsNewItem && !CurrentItem.Modified
			                   && CurrentItem[FilesFields.FileData].IsNull && !CurrentItem[FilesFields.FilePath].IsNull;
		}

		private void btnStoreAsExternalFileOnActionExecute(object sender, ActionExecuteEventArgs e)
		{
			// Acts only when exactly one row is selected, matching the update condition.
			if (CurrentItem == null || SelectedItemsCount > 1)
				return;
			var file = (IFile)CurrentItem;
			using (var saveDialog = new SaveFileDialog())
			{
				saveDialog.OverwritePrompt = true;
				// The dialog is seeded with the file's stored name. With OverwritePrompt set, an
				// existing target is confirmed before StoreAsExternalFile receives the chosen path.
				saveDialog.FileName = file.Name.AsString;

				if (saveDialog.ShowDialog() == DialogResult.OK)
					file.StoreAsExternalFile(saveDialog.FileName);
			}
		}


		private void btnStoreAsExternalFileOnActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled only for one saved, unmodified file whose FileData is set and whose FilePath
			// is empty.
			e.Action.Enabled = CurrentItem != null && SelectedItemsCount == 1 && !CurrentItem.IsNewItem && !CurrentItem.Modified
			                   && !CurrentItem[FilesFields.FileData].IsNull && CurrentItem[FilesFields.FilePath].IsNull;
		}

		private void ActivateCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = DataSource != null && CurrentItem != null && !CurrentItem.IsNewItem && CurrentItem is IFile &&
			                   !CurrentItem[ExtFilesFields.IsActivePreview].AsBoolean;

			// Runs on every update pass of this command, so the image list is rebuilt each time as
			// well.
			UpdateImageList();
		}

		private void ActivateCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			// Acts only when the list is IFiles; the current row is then treated as an IFile.
			if (DataSource is IFiles)
				((IFile)CurrentItem).SetActive();
		}

		private void CheckOutCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			var action = e.Action;
			var fileStore = DataSource as IFileStore;
			action.Enabled = fileStore != null && fileStore.AllowCheckout();
		}

		private void CheckOutCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			var fileStore = DataSource as IFileStore;
			fileStore?.Checkout();
		}

		private void UndoCheckOutCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			var action = e.Action;
			var fileStore = DataSource as IFileStore;
			action.Enabled = fileStore != null && fileStore.AllowUnlock();
		}

		private void UndoCheckOutCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			var fileStore = DataSource as IFileStore;

			if (fileStore == null)
				return;

			// The lock is released first, and then SaveToDisk writes the stored versions back to
			// disk.
			fileStore.Unlock();
			fileStore.SaveToDisk();
		}

		private void GetLatestVersionsCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			var action = e.Action;
			var fileStore = DataSource as IFileStore;
			// Needs a non-empty file store and is off whenever AllowUnlock is true. That is
			// exactly when check-in and undo are on, so get-latest and those two never show
			// enabled together.
			action.Enabled = DataSource != null && DataSource.Count > 0 && fileStore != null && !fileStore.AllowUnlock();
		}

		private void GetLatestVersionsCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			var fileStore = DataSource as IFileStore;
			fileStore?.SaveToDisk();
		}

		private void CheckInCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			var action = e.Action;
			var fileStore = DataSource as IFileStore;
			action.Enabled = fileStore != null && fileStore.AllowUnlock();
		}

		private void CheckInCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			var fileStore = DataSource as IFileStore;
			fileStore?.CheckIn();
		}

		protected override void RefreshData(BizObjectList bizObjectList)
		{
			base.RefreshData(bizObjectList);
				
			// Re-reads the setting through ExtensibleApplication rather than DataApplication, so a
			// changed setting takes effect on refresh.
			_linkFilesByDefault = ExtensibleApplication.Application.Administration.LinkFilesByDefault;
		}

		private DragDropEffects GetDefaultDragDropEffect()
		{
			// Copy unless linking is the default; the drop cursor then matches what AddFiles will
			// actually do.
			if (!_linkFilesByDefault)
				return DragDropEffects.Copy;

			return DragDropEffects.Link;
		}

		private DragDropEffects GetCtrlDragDropEffect()
		{
			return DragDropEffects.None;
		}

		protected override void DataControl_DragEnter(object sender, DragEventArgs e)
		{
			// File drops onto a loaded list are handled here, and anything else goes to the base
			// handler.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)
			    && DataSource != null)
			{
				// Exact equality, so the effect is set only for the plain left-button state. Any
				// extra modifier or button bit leaves the effect None, and in both cases the base
				// handler is skipped.
				if (e.KeyState == KeyStateConst.MK_LBUTTON)
				{
					e.Effect = GetDefaultDragDropEffect();
					return;
				}

				e.Effect = DragDropEffects.None;
			}

			base.DataControl_DragEnter(sender, e);
		}

		protected override void DataControl_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)
			    && DataSource != null)
			{
				// Mirrors DragEnter so the cursor stays consistent while moving over the grid.
				if (e.KeyState == KeyStateConst.MK_LBUTTON)
				{
					e.Effect = GetDefaultDragDropEffect();
					return;
				}

				e.Effect = DragDropEffects.None;
			}

			base.DataControl_DragOver(sender, e);
		}

		protected override void DataControl_DragDrop(object sender, DragEventArgs e)
		{
			string[] files;

			if (e.Data.TryGetFileDrop(out files))
			{
				// A drop whose key state equals exactly MK_CONTROL is ignored. Otherwise the mode
				// comes from the setting, not from e.Effect.
				if (e.KeyState == KeyStateConst.MK_CONTROL)
				{
					return;
				}

				AddFiles(files);
			}
			else
			{
				base.DataControl_DragDrop(sender, e);
			}
		}
		
		private void AddFiles(string[] files)
		{
			// Nothing is added when there is no list or it refuses inserts; this also covers the
			// dialog path.
			if (DataSource == null || !DataSource.CanInsert)
			{
				return;
			}

			// Decided once for the whole batch from the current setting.
			bool isLink = GetDefaultDragDropEffect() == DragDropEffects.Link;
			foreach (var fileName in files)
			{
				try
				{
					if (isLink)
					{
						((BizObject)((IFiles)DataSource).AddExternal(fileName)).Save();
					}
					else
					{
						var file = (File)DataSource.AddNew();
						// Copy mode loads the file's bytes into FileData before saving the new
						// row.
						file.FileData.LoadFromFile(fileName);
						file.Save();
					}

					continue;
				}
				catch (Exception exc)
				{
					// A failing file is reported through the application's thread-exception
					// handler, and the loop goes on, so one bad file does not stop the rest.
					Application.OnThreadException(exc);
					continue;
				}
				finally
				{
					// In finally, so it runs after every file whether its save succeeded or threw.
					DataSource.CancelAll();
				}
			}
		}

		private void PopupMenu_EventHandler(object sender, PopupMenuEventArgs e)
		{
			switch (e.EventType)
			{
				case PopupMenuEvent.Popup:
					ShowFileCommands((IBarPopupMenu)sender);
					break;
				case PopupMenuEvent.CloseUp:
					HideFileCommands((IBarPopupMenu)sender);
					break;
			}
		}

		private void ShowFileCommands(IBarPopupMenu popupMenu)
		{
			// With no current row, _fileExtension is cleared so the matching close does nothing.
			if (CurrentItem == null)
			{
				_fileExtension = null;
				return;
			}

			// FileInfo.Extension gives the last dot part, including the dot; for example
			// "plan.v2.dwg" gives ".dwg", and a name without a dot gives an empty string.
			var fileInfo = new FileInfo(CurrentItem[FilesFields.FileName].AsString);
			_fileExtension = FileExtensions.GetFileExtension(fileInfo.Extension);

			var filesCategory = BarCategories[_cmdCatID];

			// Walks the verbs backwards while reading popupMenu[0] anew on each pass. Each verb is
			// therefore placed against whatever item is first at that moment: with verbs A, B, C,
			// C is placed first, then B against C, then A against B.
			for (var i = _fileExtension.Verbs.Count - 1; i >= 0; i--)
			{
				var verb = _fileExtension.Verbs[i];
				// A fresh Guid per verb per showing, so repeated openings never collide with
				// commands left from earlier ones.
				var fileCommand = BarCommands.AddButtonCommand(Guid.NewGuid(), filesCategory, verb.Caption, false);
				// The verb is kept in Tag; the execute handler reads it back and HideFileCommands
				// uses it to recognise these commands.
				fileCommand.Tag = verb;
				fileCommand.ActionExecute += FileCommand_ActionExecute;
				fileCommand.ActionUpdate += FileCommand_ActionUpdate;

				popupMenu.AddCommand(fileCommand.ItemId, popupMenu[0].ItemId, false);
			}
		}

		private void HideFileCommands(IBarPopupMenu popupMenu)
		{
			if (_fileExtension == null)
				return;

			var filesCategory = BarCategories[_cmdCatID];

			// Goes backwards because commands are removed from the category during the loop.
			for (var i = filesCategory.Count - 1; i >= 0; i--)
			{
				var fileCommand = filesCategory[i];

				// Only verb-tagged commands are removed, so any other command in the category
				// survives.
				if (fileCommand.Tag != null && fileCommand.Tag is FileExtensionVerb)
				{
					fileCommand.ActionExecute -= FileCommand_ActionExecute;
					BarCommands.RemoveCommand(fileCommand.ItemId);
				}
			}
		}

		private void FileCommand_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			var fileStore = DataSource as IFileStore;

			if (fileStore == null)
				return;

			// The sender's action id leads back to the command, and its Tag supplies the shell
			// verb to run on the current file.
			var fileCommand = BarCommands[e.Action.Id];

			fileStore.OpenFile((IFile)CurrentItem, ((FileExtensionVerb)fileCommand.Tag).Verb);
		}

		private void FileCommand_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled for any IFiles source, while execute needs an IFileStore and otherwise does
			// nothing.
			e.Action.Enabled = DataSource is IFiles;
		}
	}
}
