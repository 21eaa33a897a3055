/*
 * Shows the stored program files in a grid and adds new entries from disk. GetDataSource supplies
 * the list. InitializeColumns sets the edit form and column order. CreateNewItem asks for a path,
 * loads that file into a new ProgramFile and saves it.
 */
namespace Zenvidex.Fenvolin.Admin
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView), Caption("Fenvolin_ProgramFiles")]
    public class ProgramFilesGridForm : DataViewForm
    {
        private System.ComponentModel.IContainer components;

        public ProgramFilesGridForm()
        {
            this.InitializeComponent();
        }

        public ProgramFilesGridForm(IExtensibleApplication app) : base(app)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing when no list is bound or the dialog returns an empty name. A duplicate key
        /// shows a message and cancels the item without rethrowing. Any other failure cancels the
        /// item and then propagates.
        /// </summary>
        protected override void CreateNewItem()
        {
            if (base.DataSource != null)
            {
                string fileName = ShowSaveFileDialog();
                if (!string.IsNullOrEmpty(fileName))
                {
                    // The item is added to the list before loading, so every failure path below
                    // must call Cancel on it.
                    ProgramFile file = (ProgramFile) base.DataSource.AddNew();
                    try
                    {
                        file.Data.LoadFromFile(fileName);
                        file.Save();
                    }
                    catch (DuplicateKeyException exception)
                    {
                        ShowDuplicateError(fileName, exception);
                        file.Cancel();
                    }
                    catch
                    {
                        file.Cancel();
                        throw;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, not when called
            // with false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override BizObjectList GetDataSource() => 
            base.DataApplication.Administration.ProgramFiles();

        /// <summary>
        /// The base runs first, then columns are added in display order. The cast throws if the
        /// list is not a ProgramFiles.
        /// </summary>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            base.EditFormType = typeof(ProgramFileForm);
            ProgramFiles files = (ProgramFiles) bizObjectList;
            base.DataControl.Columns.Add(files.Folder);
            base.DataControl.Columns.Add(files.Name);
            base.DataControl.Columns.Add(files.FileSize);
            base.DataControl.Columns.Add(files.DateModified);
            base.DataControl.Columns.Add(files.Version);
            base.DataControl.Columns.Add(files.Description);
            base.DataControl.Columns.Add(files.IsSystem);
        }

        /// <summary>
        /// Reacts only when the key name equals FileName, ignoring case; other duplicate keys show
        /// nothing. The message uses only the file name, so C:\bin\App.dll is shown as App.dll.
        /// </summary>
        internal static void ShowDuplicateError(string fileName, DuplicateKeyException ex)
        {
            if (string.Compare(ex.KeyName, "FileName", true) == 0)
            {
                FileInfo info = new FileInfo(fileName);
                string text = string.Format((string)(Translate)"Fenvolin_Admin_FilesGridForm_FileAlreadyExists", info.Name);
                Zenvidex.Fenvolin.Forms.MessageBox.Show(text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Returns the chosen path, or an empty string unless the dialog ends with OK. The dialog
        /// starts in the ProgramExecutableSubDirName subfolder of the running executable's folder.
        /// The filter lists .exe and .dll files first, then all files.
        /// </summary>
        private static string ShowSaveFileDialog()
        {
            OpenFileDialog dialog = new OpenFileDialog {
                Title = (string)(Translate)"Fenvolin_Admin_GridForm_LoadFile",
                InitialDirectory = new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName + Path.DirectorySeparatorChar + FormsUtils.Strings.ProgramExecutableSubDirName,
                FileName = "",
                Filter = (string)(Translate)"Fenvolin_Admin_FilesGridForm_ExecutableModules" + " (*.exe;*.dll)|*.exe;*.dll|" + (string)(Translate)"Fenvolin_Admin_LangId_FileProperties" + " (*.*)|*.*"
            };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return "";
            }
            return dialog.FileName;
        }
    }
}
