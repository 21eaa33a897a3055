/*
 * Lists a message's attachments in a grid and attaches files chosen in a file dialog or dropped
 * onto the grid. Both paths end in AttachFiles, which finds the message's InternalID from the
 * MessageID form parameter, saves each file under it, and adds an attachment row pointing at that
 * file.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_Attachments")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Attachment")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class MessageAttachmentsGridForm : DataViewForm
	{
		private readonly Guid _AddObjectButtonID;
		// Set where declared: the base constructor runs InitializeToolBar before this constructor's body.
		private readonly Guid AddFilesButtonID = new Guid("CC48427C-7984-4f77-A0B1-4380C9E2C4AD");
		private OpenFileDialog _dlg;
		public MessageAttachmentsGridForm(IExtensibleApplication app) : 
				base(app)
		{
			 _AddObjectButtonID = new Guid("25749240-B497-433b-95F1-1B953CBE60EA");
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[Consts.Name]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[Consts.CreationDateTime]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[Consts.MessageID], 
					// fenvolin-no-translate-next
					(string)(Translate)"Message Id");
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			// Add Files is enabled as New is, whenever a data source is loaded.
			AddDataCommand(AddFilesButtonID, LangId.Messages.AddFiles, barBtnAddFiles_ItemClick, CreateNewCommand_Update, null);
		}

		protected override BizObjectList GetDataSource()
		{
			// A positive ObjectID takes priority and loads that single object. Otherwise the
			// message's attachments are listed, or nothing is shown when the message's ID is also
			// unassigned.
			if ((FormParams.NotAssigned(Consts.ObjectID) == false) && FormParams[Consts.ObjectID].AsLongInt > 0)
			{
				return DataApplication.General.GetObjectByID(FormParams[Consts.ObjectID].AsLongInt);
			}
			if ((FormParams.NotAssigned(Consts.ID) == true))
			{
				return null;
			}
			return DataApplication.Messaging.Attachments(FormParams[Consts.ID].AsLongInt);
		}

		protected override void CreateNewCommand_Execute(Object sender, ActionExecuteEventArgs e)
		{
			Forms.MessageBox.Show((string) 
					(Translate)"Fenvolin_Main_ThisCommandIsNoLongerSupportedUseXInstead", MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
		}

		protected override void CreateNewCommand_Update(Object sender, ActionUpdateEventArgs e)
		{
			// New is enabled whenever a data source is loaded, even though running it only shows
			// the notice.
			e.Action.Enabled = DataSource != null;
		}

		private void barBtnAddFiles_ItemClick(Object sender, ActionExecuteEventArgs e)
		{
			// The dialog is created once with multi-select on and is reused on later clicks.
			// Clearing FileName keeps a previous selection from being offered again.
			if (_dlg == null)
			{
				_dlg = new OpenFileDialog();
				_dlg.Multiselect = true;
			}
			_dlg.FileName = null;
			if (_dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				AttachFiles(_dlg.FileNames);
			}
		}

		protected override void DataControl_DragEnter(Object sender, DragEventArgs e)
		{
			// File drops over a loaded grid show a copy cursor. Every other drag is left to the
			// base handling.
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && (DataSource != null))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				base.DataControl_DragEnter(sender, e);
			}
		}

		protected override void DataControl_DragOver(Object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && (DataSource != null))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				base.DataControl_DragOver(sender, e);
			}
		}

		protected override void DataControl_DragDrop(Object sender, DragEventArgs e)
		{
			// A drop also needs an insertable data source. Otherwise the base handler receives the
			// drop.
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && (DataSource != null) && 
					DataSource.CanInsert)
			{
				if (DataSource == null)
				{
					return;
				}
				Object files = e.Data.GetData(DataFormats.FileDrop);
				// Only a string array payload is attached. Any other payload type is ignored
				// without notice.
				if (files.GetType() == typeof(string[]))
				{
					AttachFiles((string[]) files);
				}
			}
			else
			{
				base.DataControl_DragDrop(sender, e);
			}
		}

		private void AttachFiles(string[] files)
		{
			var q = SqlQuery.CreateSelectQuery();
			var messageView = q.From.AddView<QB.Schema.Views.Messages>();
			q.Columns.Add(messageView.InternalID);
			q.Where.EqualTo(messageView.ID, FormParams[Consts.MessageID].AsLongInt);
			var messages = DataApplication.ExecuteQuery(q);
			// If zero or several messages match the ID, NotSupportedException is thrown before any
			// file is touched.
			if (messages.Count != 1)
			{
				throw new NotSupportedException();
			}
			var internalID = messages[0][Consts.InternalID].AsLongInt;
			Files attachedFiles = DataApplication.General.Files(internalID);
			foreach (var fileName in files)
			{
				File file = attachedFiles.AddNew();
				// Each file is handled on its own, so a failure goes to
				// Application.OnThreadException and the loop moves on to the next file. The file
				// is saved before its ID is copied into the attachment's ObjectID.
				try
				{
					file.FileData.LoadFromFile(fileName);
					file.Save();
					MessageAttachment attachment = (MessageAttachment)DataSource.AddNew();
					attachment.ObjectID.AsLongInt = file.ID.AsLongInt;
					attachment.Save();
				}
				catch (Exception e)
				{
					System.Windows.Forms.Application.OnThreadException(e);
				}
				finally
				{
					// Cancel runs after every attempt, whether the saves succeeded or threw.
					if ((object)file != null)
					{
						file.Cancel();
					}
				}
			}
		}
	}
}
