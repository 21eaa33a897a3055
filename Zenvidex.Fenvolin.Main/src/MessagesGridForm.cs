/*
 * Shows messages in a grid and adds the message commands: send, reply, reply all, forward, mark
 * read or unread, and copy or move to a folder. GetDataSource loads either one object by message
 * ID or a folder listing, and the same list (DataSource) is where reply, forward and copy create
 * their new messages. Each new message is saved first so it has an ID. Its recipient and
 * attachment rows are then created against that ID, and for reply and forward the message opens in
 * the edit dialog. Each button has an update handler that enables it from the current item and the
 * selection; unread rows are drawn in bold, and closing an edit form that reports a changed
 * message reloads the current item.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Drawing;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// The grid view is the only style this form allows, so the grid column setup and cell
    /// formatting below always apply.
    /// </summary>
    [Caption("Fenvolin_Main_Messages")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Drafts")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class MessagesGridForm : DataViewForm
    {
        /// <summary>
        /// Fixed IDs that AddButtonCommand registers, one per message button; the drop-down menu
        /// command is added under a name from BarCommandNames instead.
        /// </summary>
        private readonly Guid SendButtonID = new Guid("2F03440E-DB27-43e0-81DB-5C6C9BA0E4C1");
        private readonly Guid ReplyButtonID = new Guid("0083A939-145F-4448-8774-85C9BE4807DE");
        private readonly Guid ReplyAllButtonID = new Guid("82F3DE35-485B-48B8-B2AE-0251367D8526");
        private readonly Guid ForwardButtonID = new Guid("152D0B1C-5D1A-4d1f-9865-36F18EDF258F");
        private readonly Guid MarkReadButtonID = new Guid("38F03400-797D-4b9b-AC2B-16153A91D5DB");
        private readonly Guid MarkUnreadButtonID = new Guid("A139BA08-6F3D-486e-BEF6-F419215A6E1F");
        private readonly Guid CopyButtonID = new Guid("7ABDC8CC-5132-47e8-BC70-60BB2B31F5FF");
        private readonly Guid MoveButtonID = new Guid("73C404D1-B70B-4ba5-A350-DB57D6535A51");

		public MessagesGridForm(IExtensibleApplication app):base(app)
		{}

        /// <summary>
        /// A MessageID parameter greater than zero wins, and the list then holds only that object.
        /// For example, MessageID = 0 or an unassigned MessageID falls through to the folder
        /// listing built from MessageFolderID and DisplayAll.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            // These defaults are passed on unchanged to Messages when their parameters are not
            // assigned.
            long folderID = -1;
            bool all = false;
            // NotAssigned is checked before the indexer is read, so an unassigned parameter is
            // never converted.
            if (!FormParams.NotAssigned(Consts.FormParams.MessageID) && FormParams[Consts.FormParams.MessageID].AsLongInt > 0)
            {
                return DataApplication.General.GetObjectByID(
                    FormParams[Consts.FormParams.MessageID].AsLongInt);
            }
            else
            {
                if (!FormParams.NotAssigned(Consts.FormParams.MessageFolderID))
                {
                    folderID = FormParams[Consts.FormParams.MessageFolderID].AsLongInt;
                }
                if (!FormParams.NotAssigned(Consts.FormParams.DisplayAll))
                {
                    all = FormParams[Consts.FormParams.DisplayAll].AsBoolean;
                }
                return DataApplication.Messaging.Messages(folderID, all);
            }
        }

        /// <summary>
        /// The base columns come first, then subject, sender name, sent date and priority are
        /// appended in that order, read by name from the list's property definitions.
        /// </summary>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[Consts.PropertyNames.Subject]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[Consts.PropertyNames.MessageSenderName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[Consts.PropertyNames.MessageSentDate]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[Consts.PropertyNames.MessagePriority]);

            // Sets the form type that this data view uses for editing items.
            base.EditFormType = typeof(MessageEditForm);
        }

        /// <summary>
        /// Builds a "Message" bar category and a drop-down menu command on the main toolbar, then
        /// eight buttons. Each button gets an execute handler and an update handler, is appended to
        /// the drop-down menu, and is appended to the grid's popup menu, in the order registered
        /// here.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            #region Messages menu and toolbar buttons

            // The form implements IBarManager itself; the local only gives access to that
            // interface's members.
            IBarManager BarManager = this;
            IBarCategory categoryMessage = BarManager.BarCategories.Add(CategoryConst.Message, LanguageItem.Messages);
            IMenuBarCommand menuCommand = BarManager.BarCommands.
                AddMenuCommand(BarCommandNames.MessageMenu, categoryMessage, LanguageItem.Messages, false);
            menuCommand.ToolTip = LanguageItem.Messages;
            BarManager.MainToolBar.AddCommand(menuCommand.ItemId,
                Consts.Glyphes.ComposeMail, true);
            IButtonBarCommand btnSend = BarManager.BarCommands.
                AddButtonCommand(SendButtonID, categoryMessage, LanguageItem.Send, false);
            btnSend.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnSend_ItemClick);
            btnSend.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnSend_ItemUpdate);
            btnSend.ToolTip = LanguageItem.Send;
            menuCommand.AddCommand(btnSend.ItemId, Guid.Empty, true);
            BarManager.BarPopupMenu.AddCommand(btnSend.ItemId,
                Consts.Glyphes.Post, true);

            IButtonBarCommand btnReply = BarManager.BarCommands.
                AddButtonCommand(ReplyButtonID, categoryMessage, LanguageItem.Reply, false);
            btnReply.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnReply_ItemClick);
            btnReply.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnReply_ItemUpdate);
            btnReply.ToolTip = LanguageItem.Reply;
            menuCommand.AddCommand(btnReply.ItemId, Guid.Empty, true);
            BarManager.BarPopupMenu.AddCommand(btnReply.ItemId,
                Consts.Glyphes.Post, true);

            IButtonBarCommand btnReplyAll = BarManager.BarCommands.
                AddButtonCommand(ReplyAllButtonID, categoryMessage, LanguageItem.ReplyAll, false);
            btnReplyAll.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnReplyAll_ItemClick);
            btnReplyAll.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnReplyAll_ItemUpdate);
            btnReplyAll.ToolTip = LanguageItem.ReplyAll;
            menuCommand.AddCommand(btnReplyAll.ItemId, Guid.Empty, false);
            BarManager.BarPopupMenu.AddCommand(btnReplyAll.ItemId,
                Consts.Glyphes.Post, false);

            IButtonBarCommand btnForward = BarManager.BarCommands.
                AddButtonCommand(ForwardButtonID, categoryMessage, LanguageItem.Forward, false);
            btnForward.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnForward_ItemClick);
            btnForward.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnForward_ItemUpdate);
            btnForward.ToolTip = LanguageItem.Forward;
            menuCommand.AddCommand(btnForward.ItemId, Guid.Empty, false);
            BarManager.BarPopupMenu.AddCommand(btnForward.ItemId,
                Consts.Glyphes.Post, false);

            IButtonBarCommand btnMarkRead = BarManager.BarCommands.
                AddButtonCommand(MarkReadButtonID, categoryMessage, LanguageItem.MarkRead, false);
            btnMarkRead.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnMarkRead_ItemClick);
            btnMarkRead.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnMarkRead_ItemUpdate);
            btnMarkRead.ToolTip = LanguageItem.MarkRead;
            menuCommand.AddCommand(btnMarkRead.ItemId, Guid.Empty, true);
            BarManager.BarPopupMenu.AddCommand(btnMarkRead.ItemId,
                Consts.Glyphes.Post, true);

            IButtonBarCommand btnMarkUnread = BarManager.BarCommands.
                AddButtonCommand(MarkUnreadButtonID, categoryMessage, LanguageItem.MarkUnread, false);
            btnMarkUnread.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnMarkUnread_ItemClick);
            btnMarkUnread.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnMarkUnread_ItemUpdate);
            btnMarkUnread.ToolTip = LanguageItem.MarkUnread;
            menuCommand.AddCommand(btnMarkUnread.ItemId, Guid.Empty, false);
            BarManager.BarPopupMenu.AddCommand(btnMarkUnread.ItemId,
                Consts.Glyphes.Post, false);

            IButtonBarCommand btnCopyToFolder = BarManager.BarCommands.
                AddButtonCommand(CopyButtonID, categoryMessage, LanguageItem.CopyToFolder, false);
            btnCopyToFolder.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnCopyToFolder_ItemClick);
            btnCopyToFolder.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnCopyToFolder_ItemUpdate);
            btnCopyToFolder.ToolTip = LanguageItem.CopyToFolder;
            menuCommand.AddCommand(btnCopyToFolder.ItemId, Guid.Empty, true);
            BarManager.BarPopupMenu.AddCommand(btnCopyToFolder.ItemId,
                Consts.Glyphes.Post, true);
            IButtonBarCommand btnMoveToFolder = BarManager.BarCommands.
                AddButtonCommand(MoveButtonID, categoryMessage, LanguageItem.MoveToFolder, false);
            btnMoveToFolder.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barBtnMoveToFolder_ItemClick);
            btnMoveToFolder.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barBtnMoveToFolder_ItemUpdate);
            btnMoveToFolder.ToolTip = LanguageItem.MoveToFolder;
            menuCommand.AddCommand(btnMoveToFolder.ItemId, Guid.Empty, false);
            BarManager.BarPopupMenu.AddCommand(btnMoveToFolder.ItemId,
                Consts.Glyphes.Post, false);

            #endregion
        }

        /// <summary>
        /// Bold marks unread rows. Every cell that has a property is restyled from its owning
        /// Message's Read flag, so the whole row of an unread message turns bold. Cells with no
        /// property keep what the base set.
        /// </summary>
        protected override void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
        {
            base.DataControl_GetCellParams(sender, e);

            if (e.Property != null)
            {
                // The property's owner is cast straight to Message, so every row in this grid is
                // expected to be a Message.
                FontStyle fontStyle = (((Message)e.Property.Owner).Read.AsBoolean) ? FontStyle.Regular : FontStyle.Bold;
                e.Font = new Font(e.Font, fontStyle);
                // Handled is set only after the new font is in place; cells without a property are
                // left unmarked.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sends each selected message in turn. The refresh sits in finally so the grid reloads
        /// even if one Send throws partway, showing the messages already sent.
        /// </summary>
        void barBtnSend_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            try
            {
                foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
                {
                    message.Send();
                }
            }
            finally
            {
                DataSource.Refresh();
            }
        }

        /// <summary>
        /// Enabled only when there is a current item and no selected message has a sent date. For
        /// example, with three messages selected where the second was sent, the loop stops at the
        /// second and disables the button.
        /// </summary>
        void barBtnSend_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem != null)
            {
                foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
                {
                    if (!message.SentDate.IsNull)
                    {
                        e.Action.Enabled = false;
                        return;
                    }
                }
                e.Action.Enabled = true;
            }
            else
            {
				e.Action.Enabled = false;
			}
        }

        /// <summary>
        /// Builds a reply to the current item; all = true also copies the other recipients. The
        /// subject and body get translated prefixes and the priority is copied. The message is
        /// saved so it has an ID, then the recipient rows are added under that ID and the reply
        /// opens in the item edit dialog.
        /// </summary>
        void CreateMessageReply(bool all)
        {
            Message current = (Message)CurrentItem;
            Message message = (Message)DataSource.AddNew();

            // Example: a current subject "Budget" becomes the translated reply prefix, then ": ",
            // then "Budget".
            message.Subject.AsString = (string)(Translate)"Fenvolin_MessageReply" + ": " + current.Subject.AsString;
            message.Priority.AsString = current.Priority.AsString;
            message.MessageBody.AsString = (string)(Translate)"Fenvolin_OrigMsg" + "\n" + current.MessageBody.AsString;

            // This save must come before the recipient rows, because Recipients is loaded by the
            // new message's ID.
            message.Save();

            MessageRecipients currentRecipients = DataApplication.Messaging.Recipients(current.ID.AsLongInt);
            MessageRecipients messageRecipients = DataApplication.Messaging.Recipients(message.ID.AsLongInt);
            // The original sender is always the first recipient, as a normal (non-BCC) address.
            MessageRecipient recipient = messageRecipients.AddNew();
            recipient.RecipientID.AsLongInt = current.SenderID.AsLongInt;
            recipient.BCC.AsBoolean = false;

            if (all)
            {
                for (int i = 0; i < currentRecipients.Count; i++)
                {
                    MessageRecipient messageRecipient = currentRecipients[i];
                    // Skips the original sender, who is already added above, and the current user,
                    // so reply-all does not address the person replying. Each other recipient
                    // keeps its original BCC flag.
                    if (messageRecipient.RecipientID.AsLongInt != current.SenderID.AsLongInt &&
                        messageRecipient.RecipientID.AsLongInt != DataApplication.CurrentUserId)
                    {
                        MessageRecipient newRecipient = messageRecipients.AddNew();
                        newRecipient.RecipientID.AsLongInt = messageRecipient.RecipientID.AsLongInt;
                        newRecipient.BCC.AsBoolean = messageRecipient.BCC.AsBoolean;
                    }
                }
            }
            // All new recipient rows are written in one call after the loop.
            messageRecipients.SaveAll();

            // Reloads the saved message. The three self-assignments then write each reloaded value
            // back through its setter before the dialog opens.
            message.Refresh();
            message.Subject.AsString = message.Subject.AsString;
            message.Priority.AsString = message.Priority.AsString;
            message.MessageBody.AsString = message.MessageBody.AsString;

            ShowItemEditDlg(message);
        }

        /// <summary>
        /// Reply to the sender only.
        /// </summary>
        void barBtnReply_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            CreateMessageReply(false);
        }

        /// <summary>
        /// Reply needs exactly one selected message that has been sent and whose sender is not the
        /// current user. CurrentItem, not the selection, is what gets checked for the sent date and
        /// sender.
        /// </summary>
        void barBtnReply_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem != null)
            {
                BizObject[] Selected = ((IPlugInDataForm)this).SelectedItems;
                e.Action.Enabled = Selected.Length == 1 &&
                    !((Message)CurrentItem).SentDate.IsNull &&
                    ((Message)CurrentItem).SenderID.AsLongInt != DataApplication.CurrentUserId;
            }
            else
            {
                e.Action.Enabled = false;
            }
        }

        /// <summary>
        /// Reply to the sender and to the other recipients.
        /// </summary>
        void barBtnReplyAll_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            CreateMessageReply(true);
        }

        /// <summary>
        /// Unlike Reply, this enables for a message the current user sent, as long as exactly one
        /// sent message is selected.
        /// </summary>
        void barBtnReplyAll_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem != null)
            {
                BizObject[] Selected = ((IPlugInDataForm)this).SelectedItems;
                e.Action.Enabled = Selected.Length == 1 &&
                    !((Message)CurrentItem).SentDate.IsNull;
            }
            else
            {
                e.Action.Enabled = false;
            }
        }

        /// <summary>
        /// Forwards the current item. The subject and body get translated prefixes and the priority
        /// is copied. No recipients are added. The attachment rows are copied after the save so
        /// they can be keyed by the new message's ID, and the message then opens in the edit
        /// dialog.
        /// </summary>
        void barBtnForward_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            Message current = (Message)CurrentItem;
            Message message = (Message)DataSource.AddNew();

            message.Subject.AsString = (string)(Translate)"Fenvolin_ForwardMsg" + ": " + current.Subject.AsString;
            message.Priority.AsString = current.Priority.AsString;
            message.MessageBody.AsString = (string)(Translate)"Fenvolin_OrigMsg" + "\n" + current.MessageBody.AsString;

            message.Save();

            MessageAttachments currentAttachments = DataApplication.Messaging.Attachments(current.ID.AsLongInt);
            MessageAttachments messageAttachments = DataApplication.Messaging.Attachments(message.ID.AsLongInt);
            for (int i = 0; i < currentAttachments.Count; i++)
            {
                // Each new attachment row points at the same ObjectID as the source row; only the
                // link row is new.
                messageAttachments.AddNew().ObjectID.AsLongInt = currentAttachments[i].ObjectID.AsLongInt;
            }
            messageAttachments.SaveAll();

            // Same reload and write-back of the three fields as in CreateMessageReply before the
            // dialog opens.
            message.Refresh();
            message.Subject.AsString = message.Subject.AsString;
            message.Priority.AsString = message.Priority.AsString;
            message.MessageBody.AsString = message.MessageBody.AsString;

            ShowItemEditDlg(message);
        }

        /// <summary>
        /// Same rule as Reply: exactly one selected message, already sent, and not from the current
        /// user.
        /// </summary>
        void barBtnForward_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem != null)
            {
                BizObject[] Selected = ((IPlugInDataForm)this).SelectedItems;
                e.Action.Enabled = Selected.Length == 1 &&
                    !((Message)CurrentItem).SentDate.IsNull &&
                    ((Message)CurrentItem).SenderID.AsLongInt != DataApplication.CurrentUserId;
            }
            else
            {
                e.Action.Enabled = false;
            }
        }

        /// <summary>
        /// Marks every selected message read. The grid is not refreshed here; the next cell paint
        /// picks up the Read flag for the bold style.
        /// </summary>
        void barBtnMarkRead_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
            {
                message.MarkRead(true);
            }
        }

        /// <summary>
        /// Enabled as soon as any selected message is unread. With no current item, or with every
        /// selected message already read, control falls through to the disable below.
        /// </summary>
        void barBtnMarkRead_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem != null)
            {
                foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
                {
                    if (!message.Read.AsBoolean)
                    {
                        e.Action.Enabled = true;
                        return;
                    }
                }
            }
            e.Action.Enabled = false;
        }

        /// <summary>
        /// Marks every selected message unread; the mirror of MarkRead.
        /// </summary>
        void barBtnMarkUnread_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
            {
                message.MarkRead(false);
            }
        }

        /// <summary>
        /// Enabled as soon as any selected message is read; otherwise it falls through to disabled.
        /// </summary>
        void barBtnMarkUnread_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem != null)
            {
                foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
                {
                    if (message.Read.AsBoolean)
                    {
                        e.Action.Enabled = true;
                        return;
                    }
                }
            }
            e.Action.Enabled = false;
        }

        /// <summary>
        /// Copies the selected messages into a folder that the user picks from
        /// MessageFoldersTreeForm. The picker is opened with the current user's ID. Nothing is
        /// copied unless it returns Ok and has a current folder.
        /// </summary>
        void barBtnCopyToFolder_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            IPlugInForm messageFolderForm = ExtensibleForms.GetForm(typeof(MessageFoldersTreeForm).ToString(), true);
            try
            {
                IPlugInFormParams formParams = new PlugInFormParams();
                formParams[Consts.FormParams.UserID].AsLongInt = DataApplication.CurrentUserId;
                messageFolderForm.OpenForm(formParams);
                if (messageFolderForm.ShowDialog() == PlugInFormShowResult.Ok)
                {
                    BizObject mf = ((IPlugInDataForm)messageFolderForm).CurrentItem;
                    // Returning here still runs the outer finally, so the picker is hidden.
                    if (mf == null)
                        return;
                    long currentFolderID = mf[PropertyRole.ID].AsLongInt;
                    try
                    {
                        foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
                        {
                            // Each copy is a new message carrying the subject, body and priority.
                            // It is saved at once so its attachment and recipient rows can use its
                            // ID.
                            Message cm = (Message)DataSource.AddNew();
                            cm.Subject.AsString = message.Subject.AsString;
                            cm.MessageBody.AsString = message.MessageBody.AsString;
                            cm.Priority.AsString = message.Priority.AsString;
                            cm.Save();

                            MessageAttachments sourceAttachments = DataApplication.Messaging.Attachments(message.ID.AsLongInt);
                            MessageAttachments destAttachments = DataApplication.Messaging.Attachments(cm.ID.AsLongInt);
                            for (int i = 0; i < sourceAttachments.Count; i++)
                            {
                                destAttachments.AddNew().ObjectID.AsLongInt = sourceAttachments[i].ObjectID.AsLongInt;
                            }
                            destAttachments.SaveAll();

                            MessageRecipients sourceRecipients = DataApplication.Messaging.Recipients(message.ID.AsLongInt);
                            MessageRecipients destRecipients = DataApplication.Messaging.Recipients(cm.ID.AsLongInt);
                            // Recipients are copied one row per source recipient, each keeping its
                            // BCC flag.
                            for (int i = 0; i < sourceRecipients.Count; i++)
                            {
                                MessageRecipient destRecipient = destRecipients.AddNew();
                                destRecipient.RecipientID.AsLongInt = sourceRecipients[i].RecipientID.AsLongInt;
                                destRecipient.BCC.AsBoolean = sourceRecipients[i].BCC.AsBoolean;
                            }
                            destRecipients.SaveAll();

                            // The copy is saved a second time only when the folder it was created
                            // in differs from the chosen one.
                            if (cm.FolderID.AsLongInt != currentFolderID)
                            {
                                cm.FolderID.AsLongInt = currentFolderID;
                                cm.Save();
                            }
                        }
                        // The refresh runs only when every copy succeeded.
                        DataSource.Refresh();
                    }
                    finally
                    {
                        // CancelAll runs whether the loop finishes or throws, to discard any
                        // pending edits left in the list.
                        DataSource.CancelAll();
                    }
                }
            }
            finally
            {
                messageFolderForm.HideForm();
            }
        }
        
        /// <summary>
        /// Same rule as Send: enabled only when there is a current item and none of the selected
        /// messages has a sent date.
        /// </summary>
        void barBtnCopyToFolder_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem != null)
            {
                foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
                {
                    if (!message.SentDate.IsNull)
                    {
                        e.Action.Enabled = false;
                        return;
                    }
                }
                e.Action.Enabled = true;
            }
            else
            {
                e.Action.Enabled = false;
            }
        }

        /// <summary>
        /// Moves the selected messages to a folder picked from the tree form opened for the current
        /// user. Only messages whose folder differs are changed. The list is then saved in one
        /// SaveAll and reloaded.
        /// </summary>
        void barBtnMoveToFolder_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            IPlugInForm messageFolderForm = ExtensibleForms.GetForm(typeof(MessageFoldersTreeForm).ToString(), true);
            try
            {
                IPlugInFormParams formParams = new PlugInFormParams();
                formParams[Consts.FormParams.UserID].AsLongInt = DataApplication.CurrentUserId;
                messageFolderForm.OpenForm(formParams);
                if (messageFolderForm.ShowDialog() == PlugInFormShowResult.Ok)
                {
                    BizObject mf = ((IPlugInDataForm)messageFolderForm).CurrentItem;
                    // A picker that returns Ok with no current folder moves nothing.
                    if (mf == null)
                        return;
                    long currentFolderID = mf[PropertyRole.ID].AsLongInt;
                    try
                    {
                        foreach (Message message in ((IPlugInDataForm)this).SelectedItems)
                        {
                            // Messages already in the chosen folder are not touched.
                            if (message.FolderID.AsLongInt != currentFolderID)
                            {
                                message.FolderID.AsLongInt = currentFolderID;
                            }
                        }
                        DataSource.SaveAll();
                        DataSource.Refresh();
                    }
                    finally
                    {
                        // As in copy, CancelAll runs even when SaveAll throws, to discard the
                        // unsaved folder changes in the list.
                        DataSource.CancelAll();
                    }
                }
            }
            finally
            {
                messageFolderForm.HideForm();
            }
        }

        /// <summary>
        /// Move needs only a current item, whatever the sent state of the selection.
        /// </summary>
        void barBtnMoveToFolder_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = (CurrentItem != null);
        }

        /// <summary>
        /// When another plug-in form closes with a ChangedMessageID parameter, the current item is
        /// reloaded so the grid shows its latest values. New, unsaved items are skipped. The base
        /// handler is called in every case, after the refresh.
        /// </summary>
        public override void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
        {
            if (e.Event == PlugInFormEventType.FormClosed &&
                CurrentItem != null &&
                !e.FormParams.NotAssigned(Consts.FormParams.ChangedMessageID) &&
                !CurrentItem.IsNewItem)
            {
                CurrentItem.Refresh();
            }
            base.NotifyPlugInForm(sender, e);
        }
    }
}
