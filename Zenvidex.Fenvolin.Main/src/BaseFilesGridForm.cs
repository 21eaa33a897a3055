/*
 * Shows file records as an icon grid with a top panel where the user picks a working folder for
 * the file store. The form keeps its own copy of the folder and pushes it into the store on every
 * action update and after scroll notifications, so the user's choice wins over the store's value.
 * Cell handling shows names and extensions as plain text and colours rows by external state. The
 * image list is filled by extension index. Creating new items either loads one file and opens the
 * edit dialog, or saves several files in quick mode under one link type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyle(DataControlStyle.CardView, AllowedDataControlStyle.CardView)]
	[ObjectTypeAttribute(SystemObjectTypes.Files)]
	[CaptionAttribute("Fenvolin_Main_FilesForm_Files")]
	public class BaseFilesGridForm : ObjectDataViewForm
	{
		/// <summary>
		/// The form's own working folder; it is seeded from the application's file path and is
		/// copied into the store rather than read back from it.
		/// </summary>
		private string _workingFolder;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraEditors.LabelControl lbWorkingFolder;
		private DevExpress.XtraEditors.ButtonEdit workingFolderEdit;
		private ActionList actionList1;
		private Zenvidex.Fenvolin.Forms.Action actionUpdate;
		private System.Windows.Forms.FolderBrowserDialog folderDlg;

		public BaseFilesGridForm() : 
			base(null)
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
			
			// InitializeComponent always creates the container; adding the action list to it means
			// the list is disposed with the form.
			if (this.components == null)
			{
				throw new NotSupportedException();
			}
			this.components.Add(this.actionList1);
		}

		public BaseFilesGridForm(IExtensibleApplication app) : 
			base(app)
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
			
			if (this.components == null)
			{
				throw new NotSupportedException();
			}
			this.components.Add(this.actionList1);
			this.panelTop.Visible = true;
			// The working folder starts as the application's file path until the user picks
			// another through the dialog.
			_workingFolder = this.DataApplication.FilePath;
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			
			EditFormType = typeof(FilesForm);
			
			DataControl.Events.GetCellParams += new EventHandler<DataControlGetCellParamsEventArgs>(FilesGridForm_GetCellParams);
		}
		
		/// <summary>
		/// Name and extension cells show the raw string value. External-state cells get grey text
		/// when the copy was changed and red text when it was deleted. Other states and all other
		/// columns leave Handled false, so default rendering applies.
		/// </summary>
		void FilesGridForm_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
		{
			if (e.Column.Name == Constants.Common.FileColumns.NAME)
			{
				e.DisplayText = e.Property.AsString;
				e.Handled = true;
			}
			else if (e.Column.Name == Constants.Common.FileColumns.EXTENSION)
			{
				e.DisplayText = e.Property.AsString;
				e.Handled = true;
			}
			else if (e.Column.Name == Constants.Common.FileColumns.EXTERNAL_STATE)
			{
				switch (((IFile)e.Property.Owner).ExternalState)
				{
					case ExternalFileState.Processing:
						e.ForeColor = SystemColors.InactiveCaptionText;
						e.Handled = true;
						break;
						
					case ExternalFileState.NotFound:
						e.ForeColor = Color.Red;
						e.Handled = true;
						break;
						
					default:
						e.Handled = false;
						break;
				}
			}
			else
			{
				e.Handled = false;
			}
		}
		protected override void RefreshExtImageList()
		{
			imageList.Images.Clear();
			UpdateImageList();
		}

		protected void UpdateImageList()
		{
			Image defImage = null;

			// The loop starts at the current image count, so only extensions without an image are
			// added and image index i stays matched to extension i. For example, with 3 images and
			// 5 extensions, only entries 3 and 4 are appended. RefreshExtImageList clears the list
			// first so that every entry is rebuilt.
			for (int i = this.imageList.Images.Count; i < FileExtensions.Count; i++)
			{
				System.Drawing.Icon icon = FileExtensions.GetFileExtension(i).Icon;

				if (icon == null)
				{
					// The fallback image is fetched at most once per call and is shared by every
					// extension that has no icon.
					if (defImage == null)
					{
						defImage = (Image)CommonResources.Resources[ ResFileTypes.File ];
					}

					imageList.Images.Add(defImage);
				}
				else
				{
					imageList.Images.Add(icon);
				}
			}
		}

		private void ActionUpdate_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// The working-folder panel is shown only while a data source is attached.
			panelTop.Visible = DataSource != null;

			IFileStore fileStore = DataSource as IFileStore;
			if (fileStore == null)
			{
				return;
			}
			// The form's folder is pushed into the store first, and the read-only text box then
			// mirrors the store. Comparing before each assignment avoids setting values that have
			// not changed.
			if (fileStore.WorkingFolder != _workingFolder)
			{
				fileStore.WorkingFolder = _workingFolder;
			}

			if (this.workingFolderEdit.Text != fileStore.WorkingFolder)
			{
				this.workingFolderEdit.Text = fileStore.WorkingFolder;
			}
		}

		private void WorkingFolderEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
			{
				IFileStore fsourceStore = DataSource as IFileStore;
				if (fsourceStore == null)
				{
					return;
				}
				
				// The dialog opens at the store's current folder. Cancelling it leaves both the
				// form's copy and the store unchanged.
				folderDlg.SelectedPath = fsourceStore.WorkingFolder;
				if (folderDlg.ShowDialog() == DialogResult.OK)
				{
					// The field is updated together with the store so that the next action update
					// does not put the old folder back.
					_workingFolder = folderDlg.SelectedPath;
					fsourceStore.WorkingFolder = folderDlg.SelectedPath;
				}
			}
		}

		protected override void UpdateFormView()
		{
			base.UpdateFormView();
			// Layout is skipped when the panel does not exist.
			if (this.panelTop == null)
			{
				return;
			}
			this.panelTop.SetHeightWithScale(24);
			this.workingFolderEdit.Left = this.lbWorkingFolder.Width + Display.ScaleToDpi(8);
			// The editor starts 8 scaled pixels right of the label and stretches to 4 pixels from
			// the panel's edge, but never narrower than 24. For a 400-pixel panel and a 100-pixel
			// label at scale 1, Left is 108 and Width is max(24, 288), which is 288.
			this.workingFolderEdit.Width = Math.Max(Display.ScaleToDpi(24), this.panelTop.ClientSize.Width - this.workingFolderEdit.Left - Display.ScaleToDpi(4));
		}

		protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
		{
			base.ProcessNotifyScroll(e);

			IFileStore fileStore = DataSource as IFileStore;
			if (fileStore == null)
			{
				return;
			}
			// After the base has handled the scroll, the form's folder is applied to the store
			// again.
			fileStore.WorkingFolder = _workingFolder;
		}

		protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			using (OpenFileDialog openFileDlg = new OpenFileDialog())
			{
				openFileDlg.Multiselect = true;
				openFileDlg.Filter = (string)(Translate)"Fenvolin_Main_FilesForm_SelectFilesDialogFilter" + CommonFileDialogs.GetAllFilesFilterCaption();
				
				if (openFileDlg.ShowDialog() == DialogResult.OK)
				{
					string[] selectedFilePaths = openFileDlg.FileNames;
					
					// A single file goes through the edit dialog so the user can complete it.
					// Several files are saved straight away without any dialog.
					if (selectedFilePaths.Length == 1)
					{
						File newFile = ((Files)DataSource).AddNew();
						
						newFile.FileData.LoadFromFile(selectedFilePaths[0]);
						
						ShowItemEditDlg(newFile);
					}
					else
					{
						long fileTypeId = Catalogs.GetLinkTypeId(ExtensibleApplication);
						
						// A link type id of -1 ends the command before any file is added.
						if (fileTypeId == -1)
						{
							return;
						}
						
						try
						{
							// Quick mode stays on for the whole batch and is switched off in the
							// finally block, even when a file fails.
							DataSource.QuickMode = true;
							
							foreach (string filePath in selectedFilePaths)
							{
								File newFile = ((Files)DataSource).AddNew();
								
								try
								{
									newFile.LinkTypeID.AsLongInt = fileTypeId;
									
									newFile.FileData.LoadFromFile(filePath);
									
									newFile.Save();
								}
								finally
								{
									// Cancel runs after every item, including when loading or
									// saving throws. An exception still leaves the loop, so the
									// remaining files are not added.
									newFile.Cancel();
								}
							}
						}
						finally
						{
							DataSource.QuickMode = false;
						}
					}
				}
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseFilesGridForm));
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.lbWorkingFolder = new DevExpress.XtraEditors.LabelControl();
			this.workingFolderEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.actionList1 = new ActionList();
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
			this.workingFolderEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.WorkingFolderEdit_ButtonClick);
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
			this.actionUpdate.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.ActionUpdate_ActionUpdate);
			//
			// folderDlg
			//
			resources.ApplyResources(this.folderDlg, "folderDlg");
			//
			// BaseFilesGridForm
			//
			resources.ApplyResources(this, "$this");
			this.Name = "BaseFilesGridForm";
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workingFolderEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
