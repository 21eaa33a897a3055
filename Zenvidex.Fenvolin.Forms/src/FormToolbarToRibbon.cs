/*
 * Mirrors the active plug-in form's main toolbar into two page groups on the view-details ribbon
 * page. Each toolbar command gets its own ribbon command, built recursively for submenus, and a
 * link joins each pair: clicking the ribbon command runs the toolbar command, and ribbon updates
 * copy its enabled, visible and checked state. SyncToolbar is the entry point and runs under a
 * lock. It clears the links for null, leaves them in place for multi-forms, keeps them for the
 * same form, and otherwise clears and rebuilds them. The link list and the current form are the
 * shared state. Clearing must come before copying so that old ribbon commands are removed and
 * unsubscribed before new ones are added.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Properties;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class FormToolbarToRibbon
    {
        /// <summary>
        /// Pairs a toolbar command with the ribbon command made from it. The constructor subscribes
        /// to the ribbon command's events and Dispose unsubscribes, so once a link is cleared the
        /// ribbon no longer calls into the form's command.
        /// </summary>
        private sealed class CommandLink : IDisposable
        {
            public IBarCommand BarCommand
            {
                get;
                private set;
            }

            public IPlugInRibbonCommand RibbonCommand
            {
                get;
                private set;
            }

            public CommandLink(IBarCommand barCommand, IPlugInRibbonCommand ribbonCommand)
            {
                BarCommand = barCommand;
                RibbonCommand = ribbonCommand;
                // These subscriptions mean every link must be disposed, or the ribbon command
                // keeps this link and its bar command reachable.
                RibbonCommand.ActionExecute += RibbonCommand_Execute;
                RibbonCommand.ActionUpdate += RibbonCommand_Update;
            }

            public void Dispose()
            {
                // A second Dispose finds RibbonCommand null and does not unsubscribe again.
                if (RibbonCommand != null)
                {
                    RibbonCommand.ActionExecute -= RibbonCommand_Execute;
                    RibbonCommand.ActionUpdate -= RibbonCommand_Update;
                    RibbonCommand = null;
                }
                BarCommand = null;
            }

            private void RibbonCommand_Execute(object sender, ActionExecuteEventArgs e)
            {
                BarCommand.Execute();
            }

            private void RibbonCommand_Update(object sender, ActionUpdateEventArgs e)
            {
                // Only BaseBarCommand exposes Action, so any other IBarCommand leaves the ribbon
                // command disabled, hidden and unchecked.
                BaseBarCommand barCommand = BarCommand as BaseBarCommand;
                e.Action.Enabled = barCommand != null && barCommand.Action.Enabled;
                e.Action.Visible = barCommand != null && barCommand.Action.Visible;
                e.Action.Checked = barCommand != null && barCommand.Action.Checked;
            }
        }

        /// <summary>
        /// Holds one link for every ribbon command created by AddRibbonCommand, including nested
        /// submenu commands. Only ClearCommandLinks empties it.
        /// </summary>
        private readonly IList<CommandLink> _commandLinks;
        private readonly object _lockObject;
        private readonly RibbonControlManager _ribbonControlManager;

        /// <summary>
        /// The form whose toolbar is currently mirrored. Null forces a full rebuild for the next
        /// non-multi form.
        /// </summary>
        private IPlugInForm _currentForm;

        public FormToolbarToRibbon(RibbonControlManager ribbonControlManager)
        {
            _commandLinks = new List<CommandLink>();
            _lockObject = new object();
            _ribbonControlManager = ribbonControlManager;
        }

        public void SyncToolbar(Zenvidex.Fenvolin.Base.IPlugInForm form)
        {
            lock (_lockObject)
            {
                // The multi-form check comes before the null check, so a multi-form never clears
                // the previous form's links. They stay on the ribbon until the next child form
                // triggers a clear and rebuild.
                if (form is IPlugInMultiForm)
                {
                    _currentForm = null; // Require to reload links for a child form.
                    return; // Ignore for MDI mode.
                }

                if (form == null)
                {
                    ClearCommandLinks();
                    return;
                }

                // For the same form the existing links are kept rather than rebuilt, and the
                // ribbon state keeps refreshing through the ActionUpdate handlers.
                if (_currentForm == form)
                {
                    UpdateCommandLinks(form);
                    return;
                }

                ClearCommandLinks();
                CopyCommandLinks(form);
            }
        }

        /// <summary>
        /// Removes every linked ribbon command and disposes its link, then empties both page
        /// groups, drops them when empty, and resets the edit group caption if that group still
        /// exists.
        /// </summary>
        private void ClearCommandLinks()
        {
            // This reset happens even when there are no links, so the next form always goes
            // through CopyCommandLinks.
            _currentForm = null;
            if (_commandLinks.Count == 0)
            {
                return;
            }

            for (int i = 0; i < _commandLinks.Count; i++)
            {
                var link = _commandLinks[i];
                if (link.RibbonCommand != null)
                {
                    _ribbonControlManager.RibbonCommands.RemoveCommand(link.RibbonCommand.ItemId);
                }
                link.Dispose();
            }
            _commandLinks.Clear();
            // ClearPageGroup creates a missing group through GetPageGroup, so RemoveGroupIfEmpty
            // must follow to drop any group created here.
            ClearPageGroup(Names.pgEditCommandsId);
            ClearPageGroup(Names.pgActionsCommandsId);
            RemoveGroupIfEmpty(Names.pgActionsCommandsId);
            RemoveGroupIfEmpty(Names.pgEditCommandsId);
            var viewDetailsRibbonPage = _ribbonControlManager.RibbonPages[Names.rbnViewDetailsTab];
            if (viewDetailsRibbonPage == null)
            {
                return;
            }

            var viewDetailsRibbonPageGroup = viewDetailsRibbonPage.Groups[Names.pgEditCommandsId];
            if (viewDetailsRibbonPageGroup == null)
            {
                return;
            }

            viewDetailsRibbonPageGroup.Caption = Resources.Sales;
        }

        private void UpdateCommandLinks(Zenvidex.Fenvolin.Base.IPlugInForm form)
        {
        }

        /// <summary>
        /// The form is recorded as current before the IBarManager check, so a form without a
        /// toolbar is not examined again on later syncs with that same form.
        /// </summary>
        private void CopyCommandLinks(IPlugInForm form)
        {
            _currentForm = form;

            IBarManager barManager = form as Zenvidex.Fenvolin.Base.IBarManager;
            if (barManager == null)
            {
                return;
            }

            var editCommandsPageGroup = GetPageGroup(Names.pgEditCommandsId);
            string editCommandsPageGroupCaption = GetEditGroupCaption(_currentForm);
            // Only the first line of the caption is kept: "Orders" + NewLine + "Archive" becomes
            // "Orders". A caption that starts with a newline gives index 0 and is kept whole.
            int line = editCommandsPageGroupCaption.IndexOf(Environment.NewLine, StringComparison.CurrentCulture);
            if (line > 0)
            {
                editCommandsPageGroupCaption = editCommandsPageGroupCaption.Remove(line);
            }
            editCommandsPageGroup.Caption = editCommandsPageGroupCaption;

            var actionsPageGroup = GetPageGroup(Names.pgActionsCommandsId);
            var actionsBarCommandId = new Guid(Names.mnActionsItemId);
            for (int i = 0; i < barManager.MainToolBar.Count; i++)
            {
                var barCommand = barManager.MainToolBar[i];
                // The Actions entry itself gets no ribbon command. Only its direct children go
                // into the actions group, and AddRibbonCommand recurses into their own submenus.
                if (barCommand.ItemId == actionsBarCommandId)
                {
                    // Explode "Actions" menu.
                    if (barCommand.Count > 0)
                    {
                        for (int j = 0; j < barCommand.Count; j++)
                        {
                            var subCommand = barCommand[j];
                            var ribbonCommand = AddRibbonCommand(_ribbonControlManager.RibbonCommands, subCommand);
                            actionsPageGroup.AddCommand(ribbonCommand.ItemId, Guid.Empty, false);
                        }
                    }
                }
                else
                {
                    var ribbonCommand = AddRibbonCommand(_ribbonControlManager.RibbonCommands, barCommand);
                    editCommandsPageGroup.AddCommand(ribbonCommand.ItemId, Guid.Empty, false);
                }
            }

            // GetPageGroup created both groups up front. For example, a toolbar without an Actions
            // entry leaves the actions group empty, and it is removed here.
            RemoveGroupIfEmpty(Names.pgActionsCommandsId);
            RemoveGroupIfEmpty(Names.pgEditCommandsId);
        }

        /// <summary>
        /// There are three cases. If the form is the browser form of a multi-form owner, it returns
        /// its caption plus the owner's tab text, e.g. "Items - Sales Orders". If the form is the
        /// master form of its owner's owner, it returns that multi-form's tab text. Otherwise it
        /// returns the form's own caption.
        /// </summary>
        private static string GetEditGroupCaption(IPlugInForm form)
        {
            var ownerForm = form.OwnerForm;
            if (ownerForm != null)
            {
                var multiForm = ownerForm as IPlugInMultiForm;
                if (multiForm != null && multiForm.BrowserForm == form)
                {
                    return form.Caption + " - " + ownerForm.TabText;
                }
                multiForm = ownerForm.OwnerForm as IPlugInMultiForm;
                if (multiForm != null && multiForm.MasterForm == form)
                {
                    return ((IPlugInForm)multiForm).TabText;
                }
            }
            return form.Caption;
        }

        /// <summary>
        /// Creates a button command for IButtonBarCommand, copying its ButtonStyle, and a menu
        /// command otherwise. Each gets a fresh Guid, so its id never clashes with earlier ones. It
        /// copies the glyph, paint style and tooltip, then recurses into the children, adding each
        /// with the parent's begin-group flag. Any command with children must be a BaseBarCommand
        /// for that cast.
        /// </summary>
        private IPlugInRibbonCommand AddRibbonCommand(IPlugInRibbonCommands ribbonCommands, IBarCommand barCommand)
        {
            IPlugInRibbonCommand ribbonCommand;
            if (barCommand is IButtonBarCommand)
            {
                ribbonCommand = ribbonCommands.AddButtonCommand(Guid.NewGuid(), barCommand.Caption, false);
                ((IPlugInRibbonButtonCommand)ribbonCommand).ButtonStyle = (barCommand as IButtonBarCommand).ButtonStyle;
            }
            else
            {
                ribbonCommand = ribbonCommands.AddMenuCommand(Guid.NewGuid(), barCommand.Caption, false);
            }

            ribbonCommand.IconGlyph = barCommand.IconGlyph;
            ribbonCommand.PaintStyle = barCommand.PaintStyle;
            ribbonCommand.ToolTip = barCommand.ToolTip;

            if (barCommand.Count > 0)
            {
                for (int i = 0; i < barCommand.Count; i++)
                {
                    var subCommand = barCommand[i];
                    var subRibbonCommand = AddRibbonCommand(ribbonCommands, subCommand);
                    ribbonCommand.AddCommand(subRibbonCommand.ItemId, Guid.Empty, ((BaseBarCommand)barCommand).BeginGroup(subCommand.ItemId));
                }
            }
            // The link is added after the children, so nested commands precede their parent in
            // _commandLinks and are removed with it on clear.
            _commandLinks.Add(new CommandLink(barCommand, ribbonCommand));
            return ribbonCommand;
        }

        /// <summary>
        /// Fetches or creates the group, always with the edit-commands caption. The view-details
        /// page must exist here because its result is used without a null check.
        /// </summary>
        private IPlugInRibbonPageGroup GetPageGroup(string pageGroupId)
        {
            var editRibbonPage = _ribbonControlManager.RibbonPages[Names.rbnViewDetailsTab];
            return editRibbonPage.Groups[pageGroupId] ?? editRibbonPage.Groups.AddPageGroup(pageGroupId, Guid.Empty, Naming.Caption_EditCommands);
        }
        private void ClearPageGroup(string pageGroupId)
        {
            IPlugInRibbonPageGroup pageGroup = GetPageGroup(pageGroupId);
            // This loop ends only because RemoveCommand also takes the command out of the group,
            // so index 0 always holds the next remaining command.
            while (pageGroup.Count > 0)
            {
                _ribbonControlManager.RibbonCommands.RemoveCommand(pageGroup[0].ItemId);
            }
        }

        /// <summary>
        /// A group that does not exist is ignored.
        /// </summary>
        private void RemoveGroupIfEmpty(string pageGroupId)
        {
            var editRibbonPage = _ribbonControlManager.RibbonPages[Names.rbnViewDetailsTab];
            var pageGroup = editRibbonPage.Groups[pageGroupId];
            if (pageGroup != null && pageGroup.Count == 0)
            {
                // NOTE: If the page is empty (i.e. pageGroup.Visible == false),
                // it can contain a default page group (pgEditCommands) and
                // DevExpress would show this unwanted page group.
                editRibbonPage.Groups.RemovePageGroup(pageGroup.ItemId);
            }
        }
    }
}
