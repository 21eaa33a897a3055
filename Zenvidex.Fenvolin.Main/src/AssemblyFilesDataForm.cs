/*
 * Lists program files chosen by the current user in a one-column grid and uploads them into the
 * database's program file store. The list comes from AssemblyFileInfos, which keeps the paths per
 * user. CreateNewItem adds a path picked in a file dialog and refuses one already listed.
 * InitializeToolBar adds a save-to-database button that is enabled only while the list has rows.
 * Its handler copies each existing file's contents into a matching or newly added ProgramFile
 * record.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_AssemblyFilesDataForm_CustomAssemblies")]
    [DisableCustomizeMacro]
    public class AssemblyFilesDataForm : DataViewForm
    {
        /// <summary>
        /// Fixed identifier of the save-to-database toolbar command, so the command is always
        /// registered under one ID. Set where declared: the base constructor runs InitializeToolBar.
        /// </summary>
        private readonly Guid SaveToDatabaseCommandID = new Guid("{1E5F75CE-8AF5-4f71-A455-4B6DD8E23C89}");

        public AssemblyFilesDataForm()
        {
        }

        public AssemblyFilesDataForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // FileName is the only column shown.
            DataControl.Columns.Add(bizObjectList.PropertyDefs["FileName"]);
        }

        protected override BizObjectList GetDataSource()
        {
            return new AssemblyFileInfos(this.DataApplication);
        }

        /// <summary>
        /// Opens a file dialog in the running program's folder and returns the chosen path, or an
        /// empty string when the user cancels. The dialog is disposed either way.
        /// </summary>
        private static string ShowSaveFileDialog()
        {
            var info = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
            var openFileDialog = new OpenFileDialog()
            {
                Title = (string)(Translate)"Fenvolin_Main_AssemblyFilesDataForm_ShowSaveFileDialog_Caption",
                InitialDirectory = info.DirectoryName,
                FileName = "",
                Filter = (string)(Translate)"Fenvolin_Main_AssemblyFilesDataForm_ShowSaveFileDialog_Filter"
            };
            try
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return openFileDialog.FileName;
                }
            }
            finally
            {
                ((IDisposable)openFileDialog).Dispose();
            }
            return "";
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            // The button goes into the Data category and onto the main toolbar, with its icon read
            // from this form's resources.
            IBarCategory item = this.BarCategories[CategoryConst.Data];
            ResourceManager resourceManager = new ResourceManager(typeof(AssemblyFilesDataForm));
            IButtonBarCommand command = this.BarCommands.AddButtonCommand(SaveToDatabaseCommandID, item, "Fenvolin_Administration_ProgramFile_Save", false);
            command.ToolTip = "Fenvolin_Administration_ProgramFile_Save";
            command.IconGlyph = (System.Drawing.Image)resourceManager.GetObject("SaveToDatabase.Glyph");
            command.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.barBtnSaveToDB_ActionExecute);
            command.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.barBtnSaveToDB_ActionUpdate);
            this.MainToolBar.AddCommand(command.ItemId, Guid.Empty, true);
        }

        private void barBtnSaveToDB_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Keeps the button disabled while there is nothing to upload.
            e.Action.Enabled = this.DataSource != null && this.DataSource.Count > 0;
        }

        private void barBtnSaveToDB_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            // Loads the program file records once, then searches them for each listed path.
            ProgramFiles files = this.DataApplication.Administration.ProgramFiles();
            foreach (AssemblyFileInfo info in this.DataSource)
            {
                string path = info.FileName.AsString;
                FileInfo fileInfo = new FileInfo(path);
                // Paths that no longer exist on disk are skipped without a message.
                if (fileInfo.Exists)
                {                    
                    ProgramFile file = null;
                    // A record matches when its folder is APP and its name equals the file's name,
                    // both compared ignoring case. For example, C:\Tools\Report.DLL matches an APP
                    // record named report.dll. With no match, a new record is added.
                    foreach (ProgramFile candidate in files)
                    {
                        if ((string.Compare(candidate.Folder.AsString, "APP", true) == 0)
                            && (string.Compare(candidate.Name.AsString, fileInfo.Name, true) == 0))
                        {
                            file = candidate;
                            break;
                        }
                    }
                    if (file == null)
                    {
                        file = files.AddNew();
                        file.Folder.AsString = "APP";
                        file.Name.AsString = fileInfo.Name;
                    }
                    // The record's data is replaced by the file's current contents and saved, so
                    // uploading again overwrites the stored copy.
                    file.Data.LoadFromFile(path);
                    file.Save();
                }
            }
            // The success message is shown after the loop even when every path was skipped.
            MessageBox.Show((string)(Translate)"Fenvolin_Main_AssemblyFilesDataForm_SaveToDBSucceeded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override bool CanInsert
        {
            get
            {
                // Adding is always allowed on this form.
                return true;
            }
        }

        protected override void CreateNewItem()
        {
            if (this.DataSource != null)
            {
                string fileName = ShowSaveFileDialog();
                if (!string.IsNullOrEmpty(fileName))
                {
                    // Paths are compared ignoring case, so the same file picked with different
                    // casing is refused by an exception before any row is added.
                    for (int i = 0; i < this.DataSource.Count; i++)
                    {
                        if (string.Compare(((AssemblyFileInfo)this.DataSource[i]).FileName.AsString, fileName, true) == 0)
                        {
                            throw new ApplicationException((string)(Translate)"Fenvolin_Main_AssemblyFilesDataForm_ShowExisted");
                        }
                    }
                    // If setting the name or saving fails, the new row is cancelled so the grid
                    // and the stored path list stay in step, and the error passes on to the
                    // caller.
                    AssemblyFileInfo item = (AssemblyFileInfo)this.DataSource.AddNew();
                    try
                    {
                        item.FileName.AsString = fileName;
                        item.Save();
                        this.DataSource.SaveAll();
                    }
                    catch
                    {
                        item.Cancel();
                        throw;
                    }
                }
            }
        }
    }
}
