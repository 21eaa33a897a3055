/*
 * Builds the main ribbon from the current user's stored tab, group and command configurations, and
 * opens the matching screen when one of those commands is clicked. LoadRibbonConfigurationPages
 * must run first: it queries the user's tabs, adds the missing pages, and for each new group reads
 * its command rows into a tree of PageItem, GroupItem and CommandItem objects, plus a flat command
 * list keyed by UID. LoadRibbonConfigurationCommands then walks that tree to create or reuse
 * ribbon buttons, raises the surrounding application events and fills the favorites page. A click
 * looks up its CommandItem in the flat list and shows a query, custom object or plain form, either
 * docked or as a modal dialog. UnloadRibbonConfiguration empties the favorites page and removes
 * every page, group and command recorded in the tree, so loading can start again.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using DevExpress.XtraBars;
using System;
using System.Drawing;
using System.Reflection;
using Schema = Zenvidex.Fenvolin.QB.Schema;
using Logger = Zenvidex.Fenvolin.Tools.Logger;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed partial class MainRibbonConfiguration
    {
        /// <summary>
        /// Source of the current user id, query execution, application events and the plug-in host
        /// held in ExtApp.
        /// </summary>
        private readonly Application _app;
        /// <summary>
        /// The ribbon manager is fetched through this provider on each use rather than stored.
        /// </summary>
        private readonly IRibbonControlManagerProvider _ribbonControlManagerProvider;
        /// <summary>
        /// Pages added by this class, keyed by their UID string. Only these pages are torn down on
        /// unload.
        /// </summary>
        private readonly ObjectList<PageItem> _pageList;
        /// <summary>
        /// Every distinct command across all groups, keyed by UID string. The click handler depends
        /// on it, because a button carries only its UID.
        /// </summary>
        private readonly ObjectList<CommandItem> _commandList;

        internal MainRibbonConfiguration(Application app, IRibbonControlManagerProvider ribbonControlManagerProvider)
        {
            _pageList = new ObjectList<PageItem>();
            _commandList = new ObjectList<CommandItem>();
            _app = app;
            _ribbonControlManagerProvider = ribbonControlManagerProvider;
        }

        /// <summary>
        /// Returns the id of the third ribbon page, or Guid.Empty when there are two pages or
        /// fewer or the third is not a registered page. For example, with pages at indexes 0, 1, 2
        /// and 3, the id at index 2 is returned.
        /// LoadRibbonConfigurationPages passes this id to AddPage as the position for configured
        /// pages.
        /// </summary>
        private Guid GetBeforePageId()
        {
            var ribbonControlManager = _ribbonControlManagerProvider.GetManager();
            return ribbonControlManager.RibbonPages.Count > 2 ? ribbonControlManager.RibbonPages[2]?.ItemId ?? Guid.Empty : Guid.Empty;
        }

        /// <summary>
        /// Adds one ribbon page for each configured tab that is not already on the ribbon, then
        /// loads that tab's groups. When a UID is already on the ribbon, the existing PageItem is
        /// found in _pageList and the tab's groups are merged into it. This happens when two of the
        /// user's configurations share a tab UID, and on a repeated load without an unload in
        /// between.
        /// </summary>
        internal void LoadRibbonConfigurationPages()
        {
            var pages = GetMainRibbonPages();
            // Taken once, before any page is added, so every new page uses the same anchor even as
            // the page collection grows.
            var beforePageId = GetBeforePageId();
            var ribbonControlManager = _ribbonControlManagerProvider.GetManager();
            var ribbonPages = ribbonControlManager.RibbonPages;
            foreach (BizObject pageData in pages)
            {
                IPlugInRibbonPage page;
                PageItem pageItem;
                if (!ribbonPages.Contains(pageData["UID"].AsGuid))
                {
                    page = ribbonPages.AddPage(pageData["UID"].AsGuid, beforePageId, pageData["Name"].AsString);
                    pageItem = new PageItem(page.ItemId, ribbonControlManager);
                    _pageList.Add(pageItem);
                }
                else
                {
                    page = ribbonPages[pageData["UID"].AsGuid];
                    pageItem = _pageList[page.ItemId.ToString()];
                }
                // The numeric configuration ID, not the UID, links a tab row to its group rows.
                LoadPageGroups(pageItem, page, pageData["ID"].AsLongInt);
            }
        }
        
        /// <summary>
        /// Returns the ID, Name, UID and SortOrder of every tab in any configuration assigned to
        /// the current user. The inner join on ConfigurationID keeps only tabs whose configuration
        /// has a row for this employee. Rows are ordered by ConfigurationID and then SortOrder, so
        /// all tabs of the lower-numbered configuration come first, in their stored order.
        /// </summary>
        private BizObjectList GetMainRibbonPages()
        {
            var currentUserId = _app.CurrentUserId;
            var sqlQuery = new SqlQuery();
            var query = sqlQuery.CreateQuery();
            sqlQuery.Add(query);
            var configurations = query.From.AddView<Schema.Views.RibbonTabConfigurations>("RibbonTabConfiguration");
            var employeeConfigurations = query.From.AddView<Schema.Views.EmployeeConfigurations>("EmployeeConfiguration");
            var join = configurations.InnerJoin(employeeConfigurations, configurations.ConfigurationID.EqualTo(employeeConfigurations.ConfigurationID));
            query.Joins.Add(join);
            query.Columns.Add(configurations.ID);
            query.Columns.Add(configurations.Name);
            query.Columns.Add(configurations.UID);
            query.Columns.Add(configurations.SortOrder);
            query.Where.EqualTo(employeeConfigurations.EmployeeID, currentUserId);
            query.OrderBy.Add(configurations.ConfigurationID, SortOrder.Ascending);
            query.OrderBy.Add(configurations.SortOrder, SortOrder.Ascending);
            return _app.ExecuteQuery(sqlQuery);
        }

        /// <summary>
        /// Resolves the form type from its class name and reads its CaptionAttribute, returning the
        /// caption and handing out the DescriptionAttribute text as the tooltip. Null is returned,
        /// with a null tooltip, when the type cannot be resolved, when it has no caption, or when
        /// anything throws. Exceptions are logged and not rethrown. A null result makes
        /// LoadRibbonConfigurationCommands skip the command entirely.
        /// </summary>
        private static string GetFormCaptionAndTooltip(string formClassName, out string commandTooltip)
        {
            Logger.WriteMessage("Получение заголовка для формы типа " + formClassName);
            try
            {
                var formType = Converter.ToType(formClassName);
                if (formType == null)
                {
                    commandTooltip = null;
                    return null;
                }
                var customAttribute = formType.GetCustomAttribute<CaptionAttribute>();
                var result = customAttribute?.Caption;
                if (result == null)
                {
                    commandTooltip = null;
                    return null;
                }
                commandTooltip = formType.GetCustomAttribute<DescriptionAttribute>()?.Description;
                return result;
            }

            catch (Exception e)
            {
                Logger.WriteError(e);
                commandTooltip = null;
                return null;
            }
        }

        /// <summary>
        /// Small image for a custom-object command. An index of zero or less means no image. Null
        /// is also returned when ExtApp does not implement IExtensibleImageList.
        /// </summary>
        private Image GetCustomObjectImage(int imageIndex)
        {
            if (imageIndex > 0)
            {
                if (_app.ExtApp is IExtensibleImageList list)
                {
                    // The list is filled lazily: a refresh happens only while it is still empty.
                    if (list.Count == 0)
                        list.Refresh();
                    return list[imageIndex];
                }
            }
            return null;
        }

        /// <summary>
        /// Large-image counterpart of GetCustomObjectImage. It uses the same index, but reads from
        /// the Images32x32 list of an IExtensibleImageLists host.
        /// </summary>
        private Image GetCustomObjectLargeImage(int imageIndex)
        {
            if (imageIndex > 0)
            {
                if (_app.ExtApp is IExtensibleImageLists resources)
                {
                    var list = resources.Images32x32;
                    if (list.Count == 0)
                        list.Refresh();
                    return list[imageIndex];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the bitmap named by the form type's first IconResourceAttribute, looking in
        /// inherited attributes too, or null when the type does not resolve, has no such attribute,
        /// or the plug-in has no resource under that name.
        /// </summary>
        private Image GetFormImage(string formClassName)
        {
            if (Converter.ToType(formClassName) != null)
            {
                if (Converter.ToType(formClassName).
                    GetCustomAttributes(typeof(IconResourceAttribute), true) is IconResourceAttribute[] attributes && attributes.Length > 0)
                {
                    var iconResource = attributes[0];
                    // The resource is looked up by the pair of plug-in id and resource name taken
                    // from the attribute.
                    var resultItem = ((IExtensibleResources)_app.ExtApp)[iconResource.PlugInId, iconResource.ResourceName];
                    if (resultItem != null)
                        return new PlugInFormIcon(resultItem).Bitmap;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetFormImage but driven by LargeIconResourceAttribute, with the bitmap
        /// converted through ToImage(32) before it is returned.
        /// </summary>
        private Image GetLargeFormImage(string formClassName)
        {
            if (Converter.ToType(formClassName) != null)
            {
                if (Converter.ToType(formClassName).
                    GetCustomAttributes(typeof(LargeIconResourceAttribute), true) is LargeIconResourceAttribute[] attributes && attributes.Length > 0)
                {
                    var iconResource = attributes[0];
                    var resultItem = ((IExtensibleResources)_app.ExtApp)[iconResource.PlugInId, iconResource.ResourceName];
                    if (resultItem != null)
                        return new PlugInFormIcon(resultItem).Bitmap.ToImage(32);
                }
            }
            return null;
        }

        /// <summary>
        /// Turns the item tree built by LoadRibbonConfigurationPages into ribbon buttons, so that
        /// method has to have run first. A button already in its group is skipped. A command id
        /// already registered with the manager reuses that button, so one command shared by several
        /// groups is created and wired once. The application events are raised in a fixed order
        /// around this work, with favorites loaded between LoadingFavoriteCommands and
        /// LoadedFavoriteCommands.
        /// </summary>
        internal void LoadRibbonConfigurationCommands()
        {
            _app.RaiseAppEvent(this, new ExtensibleApplicationEventArgsCode(ExtensibleApplicationEventType.LoadingRibbonCommands));
            var ribbonControlManager = _ribbonControlManagerProvider.GetManager();
            foreach (var pageItem in _pageList)
            {
                var page = (MainRibbonPage)ribbonControlManager.RibbonPages[pageItem.ItemId];
                foreach (var groupItem in pageItem.GroupList)
                {
                    var group = (MainRibbonPageGroup)page.Groups[groupItem.ItemId];
                    foreach (var commandItem in groupItem.CommandList)
                    {
                        // Makes a repeated call add only the commands that are new since the last
                        // call.
                        if (group.ContainsCommand(commandItem.ItemId))
                            continue;
                        BaseRibbonCommand ribbonCommand;
                        if (ribbonControlManager.RibbonCommands[commandItem.ItemId] != null)
                            ribbonCommand = (BaseRibbonCommand)ribbonControlManager.RibbonCommands[commandItem.ItemId];
                        else
                        {
                            string caption;
                            var tooltip = string.Empty;
                            Image icon = null;
                            Image largeIcon = null;
                            // A custom object id wins over a query id here, so a row with both set
                            // gets the custom object's name and images.
                            if (commandItem.CustomObjectId > 0)
                            {
                                caption = commandItem.CustomObjectName;
                                icon = GetCustomObjectImage(commandItem.ImageIndex);
                                largeIcon = GetCustomObjectLargeImage(commandItem.ImageIndex);
                            }
                            else if (commandItem.QueryId > 0)
                            {
                                // Query commands get their caption from the stored notation and no
                                // icon.
                                caption = commandItem.QueryNotation;
                            }
                            else
                            {
                                caption = GetFormCaptionAndTooltip(commandItem.FormClassName, out tooltip);
                                // A form without a caption gets no button at all. The command
                                // still stays in the group's list and in _commandList.
                                if (string.IsNullOrEmpty(caption))
                                    continue;
                                // Only one of the two icons is set for a form command, chosen by
                                // the row's LargeIcon flag.
                                if (commandItem.LargeIcon)
                                {
                                    largeIcon = GetLargeFormImage(commandItem.FormClassName);
                                }
                                else
                                {
                                    icon = GetFormImage(commandItem.FormClassName);
                                }
                            }
                            ribbonCommand = (BaseRibbonCommand)ribbonControlManager.RibbonCommands.AddButtonCommand(commandItem.ItemId, caption, false);
                            ribbonCommand.IconGlyph = icon;
                            ribbonCommand.LargeIconGlyph = largeIcon;
                            ribbonCommand.ToolTip = tooltip;
                            // The handler is attached only when the button is created, so a reused
                            // button is never subscribed twice.
                            ribbonCommand.ActionExecute += RibbonCommand_Execute;
                        }
                        // BeginGroup from the configuration row decides whether a separator starts
                        // before this button.
                        group.AddCommand(ribbonCommand.ItemId, Guid.Empty, commandItem.BeginGroup);
                    }
                }
            }
            _app.RaiseAppEvent(this, new ExtensibleApplicationEventArgsCode(ExtensibleApplicationEventType.LoadedRibbonCommands));
            _app.RaiseAppEvent(this, new ExtensibleApplicationEventArgsCode(ExtensibleApplicationEventType.LoadingFavoriteCommands));
            LoadFavorites(ribbonControlManager.RibbonPages[PlugInConstants.FavoritesRibbonPageId]);
            _app.RaiseAppEvent(this, new ExtensibleApplicationEventArgsCode(ExtensibleApplicationEventType.LoadedFavoriteCommands));
        }

        /// <summary>
        /// Fills the favorites page through FavoritesPageService. The dialog manager passed in
        /// throws on any caption prompt, so only the non-interactive loading path can be used here.
        /// </summary>
        private void LoadFavorites(IPlugInRibbonPage favoritesPage)
        {
            var manager = _ribbonControlManagerProvider.GetManager();
            var dataService = new FavoritesPageDataService(_app);
            var emptyPageMessageService = new FavoritesEmptyPageMessageService(manager, favoritesPage);
            var favoritesPageService = new FavoritesPageService(manager, favoritesPage, dataService, new NullFavoritesDialogManager(), emptyPageMessageService);
            favoritesPageService.InitializePage();
        }

        /// <summary>
        /// Reverses both load steps. The favorites page is uninitialized and shows its empty-page
        /// message. Each recorded page then removes its groups' commands, its groups and finally
        /// itself from the ribbon, and both lists are emptied, so LoadRibbonConfigurationPages can
        /// rebuild from scratch.
        /// </summary>
        internal void UnloadRibbonConfiguration()
        {
            if (_pageList != null)
            {
                var ribbonControlManager = _ribbonControlManagerProvider.GetManager();
                var page = ribbonControlManager.RibbonPages[PlugInConstants.FavoritesRibbonPageId];
                var dataService = new FavoritesPageDataService(_app);
                var emptyPageMessageService = new FavoritesEmptyPageMessageService(ribbonControlManager, page);
                var favoritesPageService = new FavoritesPageService(ribbonControlManager, page, dataService, new NullFavoritesDialogManager(), emptyPageMessageService);
                favoritesPageService.UnInitializePage();
                emptyPageMessageService.ShowEmptyPageMessage();
                foreach (var pageItem in _pageList)
                    pageItem.Clear();
                _pageList.Clear();
                _commandList.Clear();
            }
        }

        /// <summary>
        /// Reads the user's groups for one tab configuration, ordered by ConfigurationID and then
        /// SortOrder. A group whose UID is new to the page is added, recorded under pageItem, and
        /// its commands are loaded. A group UID already on the page is skipped along with all of
        /// its command rows, so the first configuration that supplies a group decides its contents.
        /// </summary>
        private void LoadPageGroups(PageItem pageItem, IPlugInRibbonPage page, long mainTabConfigurationId)
        {
            var sqlQuery = new SqlQuery();
            var query = sqlQuery.CreateQuery();
            sqlQuery.Add(query);
            var tabGroupConfigurations = query.From.AddView<Schema.Views.RibbonTabGroupConfigurations>("RibbonTabGroupConfiguration");
            var employeeConfigurations = query.From.AddView<Schema.Views.EmployeeConfigurations>("EmployeeConfiguration");
            var join = tabGroupConfigurations.InnerJoin(employeeConfigurations, employeeConfigurations.ConfigurationID.EqualTo(tabGroupConfigurations.ConfigurationID));
            query.Joins.Add(join);
            query.Columns.Add(tabGroupConfigurations.ID);
            query.Columns.Add(tabGroupConfigurations.Name);
            query.Columns.Add(tabGroupConfigurations.UID);
            query.Where.EqualTo(employeeConfigurations.EmployeeID, _app.CurrentUserId);
            query.Where.EqualTo(tabGroupConfigurations.RibbonTabConfigurationID, mainTabConfigurationId);
            query.OrderBy.Add(tabGroupConfigurations.ConfigurationID, SortOrder.Ascending);
            query.OrderBy.Add(tabGroupConfigurations.SortOrder, SortOrder.Ascending);
            var groups = _app.ExecuteQuery(sqlQuery);
            var mainRibbonPage = (MainRibbonPageGroups)page.Groups;
            var ribbonControlManager = _ribbonControlManagerProvider.GetManager();
            foreach (BizObject group in groups)
            {
                if (!mainRibbonPage.Contains(group["UID"].AsGuid))
                {
                    // Guid.Empty is passed as the position argument, in place of another group's
                    // id.
                    mainRibbonPage.AddPageGroup(group["UID"].AsGuid, Guid.Empty, group["Name"].AsString);
                    var groupItem = new GroupItem(pageItem, group["UID"].AsGuid, ribbonControlManager);
                    pageItem.GroupList.Add(groupItem);
                    LoadCommands(groupItem, group["ID"].AsLongInt);
                }
            }
        }

        /// <summary>
        /// Reads the user's command rows for one group configuration, in ConfigurationID and then
        /// SortOrder order, and records each UID once per group. Each command is also added once to
        /// _commandList, so when the same UID appears in several groups, the first row read fixes
        /// ShowAsDialog, the form class and the ids used on click.
        /// </summary>
        private void LoadCommands(GroupItem groupItem, long mainPageGroupConfigurationId)
        {
            var sqlQuery = new SqlQuery();
            var query = sqlQuery.CreateQuery();
            sqlQuery.Add(query);
            var commandConfigurations = query.From.AddView<Schema.Views.RibbonCommandConfigurations>("RibbonCommandConfiguration");
            var employeeConfigurations = query.From.AddView<Schema.Views.EmployeeConfigurations>("EmployeeConfiguration");
            var join = commandConfigurations.InnerJoin(employeeConfigurations, employeeConfigurations.ConfigurationID.EqualTo(commandConfigurations.ConfigurationID));
            query.Joins.Add(join);
            query.Columns.Add(commandConfigurations.ID);
            query.Columns.Add(commandConfigurations.UID);
            query.Columns.Add(commandConfigurations.FormClassName);
            query.Columns.Add(commandConfigurations.QueryID);
            query.Columns.Add(commandConfigurations.QueryNotation);
            query.Columns.Add(commandConfigurations.CustomObjectID);
            query.Columns.Add(commandConfigurations.CustomObjectTypeName);


            query.Columns.Add(commandConfigurations.ShowAsDialog);
            query.Columns.Add(commandConfigurations.BeginGroup);
            query.Columns.Add(commandConfigurations.LargeIcon);
            query.Columns.Add(commandConfigurations.ImageIndex);
            query.Where.EqualTo(employeeConfigurations.EmployeeID, _app.CurrentUserId);
            query.Where.EqualTo(commandConfigurations.RibbonTabGroupConfigurationID, mainPageGroupConfigurationId);
            query.OrderBy.Add(commandConfigurations.ConfigurationID, SortOrder.Ascending);
            query.OrderBy.Add(commandConfigurations.SortOrder, SortOrder.Ascending);
            var commands = _app.ExecuteQuery(sqlQuery);
            foreach (BizObject command in commands)
            {
                // The lookup key is the UID column as a string, compared with the HashCode, which
                // is the Guid's ToString of items already in the list.
                if (!groupItem.CommandList.Contains(command["UID"].AsString))
                {
                    // The CustomObjectTypeName column becomes the command's CustomObjectName,
                    // which later serves as the caption of custom-object buttons.
                    var commandItem = new CommandItem(command["UID"].AsGuid, command["FormClassName"].AsString, command["QueryID"].AsLongInt, command["QueryNotation"].AsString, command["CustomObjectID"].AsLongInt, command["CustomObjectTypeName"].AsString, command["ShowAsDialog"].AsBoolean, command["BeginGroup"].AsBoolean, command["LargeIcon"].AsBoolean, command["ImageIndex"].AsInteger);
                    groupItem.CommandList.Add(commandItem);
                    if (!_commandList.Contains(commandItem.ItemId.ToString()))
                        _commandList.Add(commandItem);
                }
            }
        }

        /// <summary>
        /// Finds an open top-level form whose runtime type name equals formType and which is an
        /// ObjectPlugInForm showing the given object type. Otherwise it returns null. Forms of the
        /// right type but a different object type are passed over, so each object type gets its own
        /// docked form.
        /// </summary>
        private IPlugInForm GetCustomObjectRootForm(string formType, long objectTypeId) 
        {
            var extensibleForms = (IExtensibleForms)_app.ExtApp;
            if (extensibleForms.TopForms.Length > 0)
                foreach (var topForm in extensibleForms.TopForms)
                {
                    if (topForm.GetType().ToString() == formType)
                    {
                        if (topForm is ObjectPlugInForm objectPlugInForm && objectPlugInForm.ObjectType == objectTypeId)
                            return objectPlugInForm;
                    }
                }
            return null;
        }

        /// <summary>
        /// Returns the first open top-level form whose runtime type name equals formType, or null.
        /// Type.ToString gives the namespace-qualified name, so formType has to be stored in that
        /// form.
        /// </summary>
        private IPlugInForm GetRootForm(string formType)
        {
            var extensibleForms = (IExtensibleForms)_app.ExtApp;
            if (extensibleForms.TopForms.Length > 0)
                foreach (var topForm in extensibleForms.TopForms)
                {
                    if (topForm.GetType().ToString() == formType)
                        return topForm;
                }
            return null;
        }

        /// <summary>
        /// Opens a form for a custom object type, passing the type id as the ObjectTypeID
        /// parameter. As a dialog, a fresh form is always created and shown modally. Docked, an open form for
        /// the same object type is reused before a new one is created. OpenForm runs after
        /// ShowForm, so a reused form is reopened with the parameters each time. The wait cursor is
        /// reset in finally even if creating or opening throws.
        /// </summary>
        private void ShowCustomObjectForm(string formType, long objectTypeId, bool dialog)
        {
            var extensibleForms = (IExtensibleForms)_app.ExtApp;
            var pParams = new PlugInFormParams
            {
                ["ObjectTypeID"] = { AsLongInt = objectTypeId }
            };
            if (dialog)
            {
                var newForm = extensibleForms.GetNewForm(formType);
                newForm.OpenForm(pParams);
                newForm.ShowDialog();
            }
            else
            {
                try
                {
                    _app.ExtApp.SetWaitCursor(true);
                    var existsForm = GetCustomObjectRootForm(formType, objectTypeId) ?? extensibleForms.GetNewForm(formType);
                    extensibleForms.ShowForm(existsForm);
                    existsForm.OpenForm(pParams);
                }
                finally
                {
                    _app.ExtApp.SetWaitCursor(false);
                }
            }
        }

        /// <summary>
        /// Opens a parameterless form. Creating and opening happen inside a PlugInErrorContext. In
        /// the dialog branch, the modal ShowDialog call runs after that context has been left.
        /// Dialogs get only the Close and Settings buttons. Docked, the first open form of the type
        /// is reused.
        /// </summary>
        private void ShowForm(string formType, bool dialog)
        {
            var extensibleForms = (IExtensibleForms)_app.ExtApp;
            if (dialog)
            {
                IPlugInForm newForm;
                using (PlugInErrorContext.Enter())
                {
                    newForm = extensibleForms.GetNewForm(formType);
                    newForm.OpenForm(null);
                    newForm.Buttons = PlugInFormButtons.Close | PlugInFormButtons.Settings;
                }
                newForm.ShowDialog();
            }
            else
            {
                try
                {
                    _app.ExtApp.SetWaitCursor(true);
                    // A using declaration, so the context is disposed at the end of the try block,
                    // before finally resets the cursor.
                    using var _ = PlugInErrorContext.Enter();
                    var existsForm = GetRootForm(formType) ?? extensibleForms.GetNewForm(formType);
                    extensibleForms.ShowForm(existsForm);
                    existsForm.OpenForm(null);
                }
                finally
                {
                    _app.ExtApp.SetWaitCursor(false);
                }
            }
        }

        /// <summary>
        /// Finds an open top-level form of the given type whose own ID parameter equals queryId, so
        /// each saved query keeps a separate docked form.
        /// </summary>
        private IPlugInForm GetQueryRootForm(string formType, long queryId)
        {
            var extensibleForms = (IExtensibleForms)_app.ExtApp;
            if (extensibleForms.TopForms.Length > 0)
                foreach (var topForm in extensibleForms.TopForms)
                {
                    if (topForm.GetType().ToString() == formType && topForm.FormParams["ID"].AsLongInt == queryId)
                        return topForm;
                }
            return null;
        }

        /// <summary>
        /// Opens the form that shows a saved query, with the query's ID as its only parameter.
        /// GetNewFormEx receives the parameters when the form is created, and OpenForm receives
        /// them again afterwards. Docked, an open form for the same query is reused, and the wait
        /// cursor is always reset in finally.
        /// </summary>
        private void ShowQuery(string formType, long queryId, bool dialog)
        {
            var extensibleForms = (IExtensibleForms)_app.ExtApp;
            var pParams = new PlugInFormParams
            {
                ["ID"] = { AsLongInt = queryId }
            };
            if (dialog)
            {
                var newForm = extensibleForms.GetNewFormEx(formType, pParams);
                newForm.OpenForm(pParams);
                newForm.ShowDialog();
            }
            else
            {
                try
                {
                    _app.ExtApp.SetWaitCursor(true);
                    var existsForm = GetQueryRootForm(formType, queryId) ?? extensibleForms.GetNewFormEx(formType, pParams);
                    extensibleForms.ShowForm(existsForm);
                    existsForm.OpenForm(pParams);
                }
                finally
                {
                    _app.ExtApp.SetWaitCursor(false);
                }
            }
        }

        /// <summary>
        /// Click handler shared by every configured button. The action's Tag has to be a Guid that
        /// is a key in _commandList. Anything else is ignored. The query id is checked first, then
        /// the custom object id, and otherwise the form class is opened on its own. All of this
        /// runs inside the ribbon-button focus context.
        /// </summary>
        private void RibbonCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            if (!(e.Action.Tag is Guid commandUid))
                return;
            var command = _commandList?[commandUid.ToString()];
            if (command == null)
                return;
            using (FocusContext.EnterRibbonButtonContext())
            {
                if (command.QueryId > 0)
                    ShowQuery(command.FormClassName, command.QueryId, command.ShowAsDialog);
                else if (command.CustomObjectId > 0)
                    ShowCustomObjectForm(command.FormClassName, command.CustomObjectId, command.ShowAsDialog);
                else
                    ShowForm(command.FormClassName, command.ShowAsDialog);
            }
        }

        /// <summary>
        /// Dialog manager for the favorites page when it is loaded or unloaded here. Both prompts
        /// throw NotSupportedException, so any path that needs a caption from the user fails
        /// instead of showing a dialog.
        /// </summary>
        private sealed class NullFavoritesDialogManager : IFavoritesDialogManager
        {
            public bool TryGetNewPageGroupCaption(out string caption)
            {
                throw new NotSupportedException();
            }

            public bool TryGetPageGroupCaption(string sourceCaption, out string caption)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Records one ribbon page added by this class and the groups loaded into it. The HashCode
        /// is the page UID, which is the key ObjectList uses for lookups such as _pageList[id].
        /// </summary>
        private sealed class PageItem : IObjectListItem
        {
            private Guid _itemId;
            private readonly IPlugInRibbonControlManager _ribbonControlManager;
            private readonly ObjectList<GroupItem> _groupList;

            internal PageItem(Guid itemId, IPlugInRibbonControlManager ribbonControlManager)
            {
                _itemId = itemId;
                _ribbonControlManager = ribbonControlManager;
                _groupList = new ObjectList<GroupItem>();
            }

            internal Guid ItemId
            {
                get { return _itemId; }
            }

            internal ObjectList<GroupItem> GroupList
            {
                get { return _groupList; }
            }

            /// <summary>
            /// Removes the page from the ribbon along with everything recorded under it. The loop
            /// always takes the first group, clears its commands, removes it from the ribbon page
            /// and drops it from the list, until the list is empty. The page itself is removed
            /// last, after its groups.
            /// </summary>
            internal void Clear()
            {
                var ribbonPage = (MainRibbonPage)_ribbonControlManager.RibbonPages[_itemId];
                while (GroupList.Count > 0)
                {
                    var groupItem = GroupList[0];
                    groupItem.Clear();
                    ribbonPage.Groups.RemovePageGroup(groupItem.ItemId);
                    GroupList.Remove(groupItem);
                }
                _ribbonControlManager.RibbonPages.RemovePage(_itemId);
            }

            public string HashCode
            {
                get { return _itemId.ToString(); }
            }
        }

        /// <summary>
        /// Records one ribbon group and the commands loaded into it. The parent PageItem is kept
        /// because finding the ribbon group needs the page's id first.
        /// </summary>
        private sealed class GroupItem : IObjectListItem
        {
            private Guid _itemId;
            private readonly IPlugInRibbonControlManager _ribbonControlManager;
            private readonly PageItem _pageItem;
            private readonly ObjectList<CommandItem> _commandList;

            internal GroupItem(PageItem pageItem, Guid itemId, IPlugInRibbonControlManager ribbonControlManager)
            {
                _commandList = new ObjectList<CommandItem>();
                _pageItem = pageItem;
                _itemId = itemId;
                _ribbonControlManager = ribbonControlManager;
            }

            internal Guid ItemId
            {
                get { return _itemId; }
            }

            internal ObjectList<CommandItem> CommandList
            {
                get { return _commandList; }
            }

            /// <summary>
            /// Removes each recorded command from this ribbon group and also unregisters it from
            /// the manager's command collection, taking the first item until the list is empty. The
            /// group itself is removed afterwards by PageItem.Clear.
            /// </summary>
            internal void Clear()
            {
                var ribbonPageGroup = (MainRibbonPageGroup)((MainRibbonPage)_ribbonControlManager.RibbonPages[_pageItem.ItemId]).Groups[_itemId];
                while (CommandList.Count > 0)
                {
                    var commandItem = CommandList[0];
                    ribbonPageGroup.RemoveCommand(commandItem.ItemId);
                    _ribbonControlManager.RibbonCommands.RemoveCommand(commandItem.ItemId);
                    CommandList.Remove(commandItem);
                }
            }

            public string HashCode
            {
                get { return _itemId.ToString(); }
            }
        }

        /// <summary>
        /// Read-only copy of one command configuration row. The QueryId and CustomObjectId decide
        /// which kind of screen a click opens, where zero means not set. The HashCode is the UID
        /// string used as the key in both the group and global command lists.
        /// </summary>
        private sealed class CommandItem : IObjectListItem
        {
            private readonly Guid _itemId;
            private readonly string _formClassName;
            private readonly string _customObjectName;
            private readonly string _queryNotation;
            private readonly long _queryId;
            private readonly long _customObjectId;
            private readonly bool _showAsDialog;
            private readonly bool _beginGroup;
            private readonly bool _largeIcon;
            /// <summary>
            /// Index into the host's image lists. Zero or less gives the button no custom-object
            /// image.
            /// </summary>
            private readonly int _imageIndex;

            public CommandItem(Guid itemId, string formClassName, long queryId, string queryNotation, long customObjectId, string customObjectName, bool showAsDialog, bool beginGroup, bool largeIcon, int imageIndex)
            {
                _itemId = itemId;
                _formClassName = formClassName;
                _queryId = queryId;
                _queryNotation = queryNotation;
                _customObjectId = customObjectId;
                _customObjectName = customObjectName;
                _showAsDialog = showAsDialog;
                _beginGroup = beginGroup;
                _largeIcon = largeIcon;
                _imageIndex = imageIndex;
            }
            
            public Guid ItemId
            {
                get { return _itemId; }
            }

            public string FormClassName
            {
                get { return _formClassName; }
            }

            public string CustomObjectName
            {
                get { return _customObjectName; }
            }

            public string QueryNotation
            {
                get { return _queryNotation; }
            }

            public long QueryId
            {
                get { return _queryId; }
            }

            public long CustomObjectId
            {
                get { return _customObjectId; }
            }

            public bool ShowAsDialog
            {
                get { return _showAsDialog; }
            }

            public bool BeginGroup
            {
                get { return _beginGroup; }
            }

            public bool LargeIcon
            {
                get { return _largeIcon; }
            }

            public int ImageIndex
            {
                get { return _imageIndex; }
            }

            public string HashCode
            {
                get { return _itemId.ToString(); }
            }
        }
    }
}
