/*
 * Shows the objects of one system type, read from an ObjectTypeAttribute on the concrete subclass,
 * inside a multi-pane plug-in form. The master form lists the objects, and an optional browser
 * form shows the folder tree of one root category. The style chosen in the constructor
 * (NoArranged, Arranged or MultiArranged) decides three things: whether the tree exists, which
 * toolbar subcommands are visible, and how OpenForm fills folderId and currFolderID. Button
 * handlers and notifications mostly copy FormParams, change folderId and call OpenForm again. Save
 * records the root and current folder from the tree, and Restore reloads them so the next OpenForm
 * returns to the same place.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;

using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Each concrete subclass must carry exactly one ObjectTypeAttribute, inherited ones included,
    /// or the constructor throws. An optional ObjectPlugInFormAttribute picks the style, and
    /// MultiArranged is used when it is absent.
    /// </summary>
    [BrowserForm(typeof(FoldersDataViewForm))]
    public class ObjectPlugInForm : PlugInForm
    {
        /// <summary>
        /// Object type taken from the subclass attribute; it is also handed to an
        /// ObjectDataViewForm master so that the list and this form work on the same type.
        /// </summary>
        private SystemObjectTypes _objectType;
        /// <summary>
        /// Set only from the dontSaveSettings open parameter; once true, Save returns at once and
        /// the stored folders keep the values last restored or saved.
        /// </summary>
        private bool _dontSaveSettings;
        /// <summary>
        /// Root category id from the last Save or Restore. 0 means nothing stored, -1 means the
        /// whole catalog without a tree, and a positive id is checked against the current
        /// categories before MultiArranged reuses it.
        /// </summary>
        private long _storedRootFolderId;
        /// <summary>
        /// Id of the last current folder node in the tree; -1 after construction, and it is passed
        /// on as currFolderID only when it is non-zero and a positive root is being opened.
        /// </summary>
        private long _storedFolderID;
        /// <summary>
        /// Fixed id of the root category menu on the browser form, so GetCategoryMenuBtn finds the
        /// existing menu instead of adding a second one.
        /// </summary>
        private readonly Guid _categoriesBtn = new Guid("a1000000-0000-0000-0000-000000000001");
        /// <summary>
        /// Buttons currently placed in the root category menu, one per category, kept so
        /// ClearCategoryMenu removes exactly these before a refill; null while the menu is empty.
        /// </summary>
        private BarButtonCommand[] _arrayRootFolders;
        /// <summary>
        /// Fixed ids of the subcommands InitToolBar adds under the master form's edit, root and
        /// delete buttons; fixed values keep the command ids the same each time the form is built.
        /// </summary>
        private readonly Guid _addBtnID = new Guid("a1000000-0000-0000-0000-000000000002");
        private readonly Guid _addFolderBtnID = new Guid("a1000000-0000-0000-0000-000000000003");
        private readonly Guid _addCatalogBtnID = new Guid("a1000000-0000-0000-0000-000000000004");
        private readonly Guid _editBtnID = new Guid("a1000000-0000-0000-0000-000000000005");
        private readonly Guid _editChangeFolderBtnID = new Guid("a1000000-0000-0000-0000-000000000006");
        private readonly Guid _delFolderBtnID = new Guid("a1000000-0000-0000-0000-000000000007");
        private readonly Guid _delBtnID = new Guid("a1000000-0000-0000-0000-000000000008");
        /// <summary>
        /// Order matters: the object type is read before anything uses it, and the style is stored
        /// before InitToolBar, which builds different root commands per style, and before
        /// SetObjectPlugInFormStyle restyles the buttons InitToolBar has just filled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectPlugInForm(IExtensibleApplication app)
            : base(app)
        {
            // Starts as "no stored folder" until Restore supplies a saved value.
            _storedFolderID = -1;
            object[] attrs = this.GetType().GetCustomAttributes(typeof(ObjectTypeAttribute), true);
            // Zero attributes or more than one are both rejected with a translated message.
            if (attrs.Length != 1)
                throw new ObjectPlugInFormException(this, (string)(Translate)"101003");
            _objectType = ((ObjectTypeAttribute)attrs[0]).ObjectType;
            // The master only receives the type when it is an ObjectDataViewForm; other master
            // forms are left alone.
            if (MasterForm != null)
            {
                ObjectDataViewForm masterForm = MasterForm as ObjectDataViewForm;
                if (masterForm != null)
                    masterForm.SetObjectType(_objectType);
            }
            attrs = this.GetType().GetCustomAttributes(typeof(ObjectPlugInFormAttribute), true);
            // A missing ObjectPlugInFormAttribute gives MultiArranged, the style with the most
            // commands.
            ObjectPlugInFormStyle = (attrs.Length == 0) ? ObjectPlugInFormStyle.MultiArranged : ((ObjectPlugInFormAttribute)attrs[0]).ObjectPlugInFormStyle;
            // Commands are created first so that SetObjectPlugInFormStyle can then set the display
            // of the existing edit, delete and root buttons.
            InitToolBar();
            SetObjectPlugInFormStyle(ObjectPlugInFormStyle);
        }
        public ObjectPlugInFormStyle ObjectPlugInFormStyle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set; }
        /// <summary>
        /// NoArranged shows the master's root, edit and delete buttons as plain text buttons.
        /// Arranged turns only root into a menu. MultiArranged turns all three into menus holding
        /// the subcommands from InitToolBar. A button that is not present is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetObjectPlugInFormStyle(ObjectPlugInFormStyle objectPlugInFormStyle)
        {
            // Commands are looked up by name on the master form; a name that is not found gives
            // null, which each case below checks before use.
            IButtonBarCommand tbRoot = (IButtonBarCommand)((DataViewForm)MasterForm).BarCommands["tbBtnRoot"];
            IButtonBarCommand tbEdit = (IButtonBarCommand)((IBarManager)MasterForm).BarCommands["tbBtnEdit"];
            IButtonBarCommand tbBar = (IButtonBarCommand)((IBarManager)MasterForm).BarCommands["tbBtnDel"];
            switch (objectPlugInFormStyle)
            {
                case ObjectPlugInFormStyle.NoArranged:
                    if (tbRoot != null)
                        tbRoot.PaintStyle = BarCommandPaintStyle.Caption;
                    if (tbEdit != null)
                        tbEdit.PaintStyle = BarCommandPaintStyle.Caption;
                    if (tbBar != null)
                        tbBar.PaintStyle = BarCommandPaintStyle.Caption;
                    break;
                case ObjectPlugInFormStyle.Arranged:
                    if (tbRoot != null)
                        tbRoot.PaintStyle = BarCommandPaintStyle.CaptionInMenu;
                    if (tbEdit != null)
                        tbEdit.PaintStyle = BarCommandPaintStyle.Caption;
                    if (tbBar != null)
                        tbBar.PaintStyle = BarCommandPaintStyle.Caption;
                    break;
                case ObjectPlugInFormStyle.MultiArranged:
                    if (tbRoot != null)
                        tbRoot.PaintStyle = BarCommandPaintStyle.CaptionInMenu;
                    if (tbEdit != null)
                        tbEdit.PaintStyle = BarCommandPaintStyle.CaptionInMenu;
                    if (tbBar != null)
                        tbBar.PaintStyle = BarCommandPaintStyle.CaptionInMenu;
                    break;
            }
        }
        /// <summary>
        /// Only Arranged builds the folder tree during base setup. MultiArranged creates it later,
        /// on demand, through CreateLeftMultiArrangedForm, and NoArranged never creates one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void CreateBrowserForm(IPlugInFormParams startParams)
        {
            switch (this.ObjectPlugInFormStyle)
            {
                case ObjectPlugInFormStyle.NoArranged:
                    break;
                case ObjectPlugInFormStyle.Arranged:
                    base.CreateBrowserForm(startParams);
                    break;
                case ObjectPlugInFormStyle.MultiArranged:
                    break;
            }
        }
        /// <summary>
        /// Calls the base creation directly and so bypasses the style switch in CreateBrowserForm.
        /// OpenForm, LocateCurrentItem and the category chooser use it to add the tree panel when a
        /// folder is opened.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateLeftMultiArrangedForm()
        {
            base.CreateBrowserForm(this.StartParams);
        }
        /// <summary>
        /// True only when the stored root id is positive and still equals the id of a category of
        /// this object type, so a removed category is not reopened. Example: stored 12 with
        /// categories 5 and 12 gives true; with only 5 it gives false; a stored 0 or -1 gives false
        /// without a lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckStoredFolder()
        {
            if (_storedRootFolderId > 0)
            {
                Categories categories = FenvolinApplication.General.Categories(this.ObjectType);
                if (categories.Count > 0)
                    for (int i = 0; i < categories.Count; i++)
                        if (categories[i].ID.AsLongInt == _storedRootFolderId)
                            return true;
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            // Only notifications that carry a selected item and at least one parameter are merged;
            // the base handling runs in every case.
            if ((e.SelectedItem != null) && (e.FormParams != null) && (e.FormParams.Count > 0))
            {
                // Each incoming parameter overwrites the own parameter of the same name, so values
                // not sent keep what this form had.
                for (int i = 0; i < e.FormParams.Count; i++)
                    FormParams[e.FormParams[i].Name].Value = e.FormParams[i].Value;
                if (!FormParams.NotAssigned("objPlugInFormStyle"))
                {
                    // A value of any other type counts as the default style, which the next check
                    // ignores.
                    ObjectPlugInFormStyle pgfStyle = (FormParams["objPlugInFormStyle"].Value is ObjectPlugInFormStyle) ? (ObjectPlugInFormStyle)FormParams["objPlugInFormStyle"].Value : default(ObjectPlugInFormStyle);
                    // A default style or the style already in use causes no reopen; otherwise the
                    // style is switched and the form opened again with the merged parameters.
                    if (pgfStyle != 0 && this.ObjectPlugInFormStyle != pgfStyle)
                    {
                        this.ObjectPlugInFormStyle = pgfStyle;
                        OpenForm(FormParams);
                    }
                }
            }
            base.ProcessNotifyScroll(e);
        }
        /// <summary>
        /// Central path for showing data. It clears the master's selection, copies the parameters
        /// and adds the object type, and lets LocateCurrentItem handle a request to jump to one
        /// item. Otherwise, per style, it fills folderId and currFolderID from the stored folders,
        /// adds or removes the tree, opens the base form and refills the category menu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void OpenForm(IPlugInFormParams formParams)
        {
            IPlugInDataForm dataForm = MasterForm as IPlugInDataForm;
            // Cleared first, so the reopened list starts with no selected items.
            if (dataForm != null)
                dataForm.SelectedItems = null;
            bool dontSaveSetting;
            // The flag is only overwritten when the parameter is present; without it the earlier
            // value stays.
            if (PlugInFormParamsExtensions.TryGetValue(formParams, "dontSaveSettings", out dontSaveSetting))
                _dontSaveSettings = dontSaveSetting;
            // Work continues on a new parameter object built from the caller's, to which the
            // object type is then added for the base form.
            IPlugInFormParams newFormParams = new PlugInFormParams(formParams);
            newFormParams["objectType"].AsInteger = (int)this.ObjectType;
            // A located item means the form is already opened and positioned, so the folder
            // handling below is skipped.
            if (LocateCurrentItem(newFormParams))
                return;
            switch (this.ObjectPlugInFormStyle)
            {
                case ObjectPlugInFormStyle.Arranged:
                    // Both toolbar toggles default to off unless the caller already set them.
                    if (newFormParams.NotAssigned("tbRecursive_Show"))
                        newFormParams["tbRecursive_Show"].AsBoolean = false;
                    if (newFormParams.NotAssigned("tbCatOpt_Show"))
                        newFormParams["tbCatOpt_Show"].AsBoolean = false;
                    // Arranged takes the stored root as it is. currFolderID is only added for a
                    // positive root with a stored folder other than 0.
                    if (newFormParams.NotAssigned("folderId"))
                    {
                        newFormParams["folderId"].AsLongInt = _storedRootFolderId;
                        if (_storedRootFolderId > 0 && _storedFolderID != 0)
                            newFormParams["currFolderID"].AsLongInt = _storedFolderID;
                    }
                    // A tree that already shows a root gets its own folderId set to 0 before the
                    // base open.
                    if ((BrowserForm != null) && (!BrowserForm.FormParams.NotAssigned("folderId")))
                        BrowserForm.FormParams["folderId"].AsLongInt = 0;
                    // The tree is created on the first open in this style.
                    if (BrowserForm == null)
                        CreateLeftMultiArrangedForm();
                    break;
                case ObjectPlugInFormStyle.MultiArranged:
                    if (newFormParams.NotAssigned("tbRecursive_Show"))
                        newFormParams["tbRecursive_Show"].AsBoolean = false;
                    if (newFormParams.NotAssigned("tbCatOpt_Show"))
                        newFormParams["tbCatOpt_Show"].AsBoolean = false;
                    if (newFormParams.NotAssigned("folderId"))
                    {
                        // A stored -1 (whole catalog) is kept, and a positive stored root is kept
                        // only if CheckStoredFolder still finds it. Anything else, including 0 or
                        // a removed category, falls back to DefaultRootFolder, which gives -1 when
                        // the type has no categories.
                        if ((_storedRootFolderId == -1) || ((_storedRootFolderId > 0) && CheckStoredFolder()))
                            newFormParams["folderId"].AsLongInt = _storedRootFolderId;
                        else
                            newFormParams["folderId"].AsLongInt = DefaultRootFolder();
                        // Example: stored root 12 still present and stored folder 40 give folderId
                        // 12 and currFolderID 40. A stored folder of -1 is passed as well, since
                        // only 0 is excluded.
                        if ((newFormParams["folderId"].AsLongInt > 0) && (_storedFolderID != 0))
                            newFormParams["currFolderID"].AsLongInt = _storedFolderID;
                    }
                    // folderId -1 means the whole catalog without folders: the tree panel is
                    // removed and currFolderID is forced to -1. Any other value makes sure the
                    // tree exists before the base open.
                    if (newFormParams["folderId"].AsLongInt == -1)
                    {
                        if ((BrowserForm != null))
                            this.MultiForm.RemoveTreePanel();
                        newFormParams["currFolderID"].AsLongInt = -1;
                    }
                    else if (BrowserForm == null)
                        CreateLeftMultiArrangedForm();
                    break;
            }
            base.OpenForm(newFormParams);
            // Runs after the base open, because the menu lives on the browser form that the steps
            // above may have just created.
            FillCategoryMenu();
        }
        /// <summary>
        /// Adds or removes the folder tree panel without touching FormParams, so the shown root is
        /// not changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ShowFoldersPanel(bool show)
        {
            if (show)
                CreateLeftMultiArrangedForm();
            else
                this.MultiForm.RemoveTreePanel();
        }
        /// <summary>
        /// Handles the curFieldName and curFieldValue request to show one item. It returns false
        /// when either is missing or the value is not above 0, and OpenForm then continues
        /// normally. It returns true when the current item already matches, or after it has opened
        /// the item's folder and located the item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool LocateCurrentItem(IPlugInFormParams formParams)
        {
            if ((formParams == null) || (formParams.NotAssigned("curFieldName")) || (formParams.NotAssigned("curFieldValue")) || (formParams["curFieldValue"].AsLongInt <= 0))
                return false;
            String fName = formParams["curFieldName"].AsString;
            long fValue = formParams["curFieldValue"].AsLongInt;

            BizObject curItem = ((IPlugInDataForm)MasterForm).CurrentItem;
            // No reopen is needed when the current item already holds the requested value in that
            // field.
            if ((curItem != null) && (curItem[fName].AsLongInt == fValue))
                return true;
            switch (this.ObjectPlugInFormStyle)
            {
                case ObjectPlugInFormStyle.Arranged:
                case ObjectPlugInFormStyle.MultiArranged:
                    if (formParams.NotAssigned("tbRecursive_Show"))
                        formParams["tbRecursive_Show"].AsBoolean = false;
                    if (formParams.NotAssigned("tbCatOpt_Show"))
                        formParams["tbCatOpt_Show"].AsBoolean = false;
                    // The categories linked to the requested value decide what is shown. The first
                    // link gives root and folder; with no link, the whole catalog is shown.
                    // Example: a first link of category 5 and folder 17 gives folderId 5 and
                    // currFolderID 17.
                    ObjectCategories items = FenvolinApplication.General.ObjectCategories(Converter.ToLongInt(fValue));
                    if (items.Count > 0)
                    {
                        // Only MultiArranged adds or removes the tree here; Arranged builds it in
                        // CreateBrowserForm.
                        if ((this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged) && (BrowserForm == null))
                            CreateLeftMultiArrangedForm();
                        formParams["folderId"].AsLongInt = items[0].CategoryID.AsLongInt;
                        formParams["currFolderID"].AsLongInt = items[0].FolderID.AsLongInt;
                    }
                    else
                    {
                        if ((this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged) && (BrowserForm != null))
                            this.MultiForm.RemoveTreePanel();
                        formParams["currFolderID"].AsLongInt = -1;
                        formParams["folderId"].AsLongInt = -1;
                    }
                    break;
            }
            // The base OpenForm is called directly, so this override, and with it this method, is
            // not entered again. Locate then moves the list to the item.
            base.OpenForm(formParams);
            ((IPlugInDataForm)MasterForm).Locate(fName, fValue);
            // The value is zeroed after use, so the check at the top returns false when these
            // parameters are opened again.
            formParams["curFieldValue"].AsLongInt = 0;
            return true;
        }
        /// <summary>
        /// First category of the type, in the order Categories returns them, or -1 when there are
        /// none; OpenForm treats -1 as the whole catalog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private long DefaultRootFolder()
        {
            Categories categories = FenvolinApplication.General.Categories(this.ObjectType);
            if (categories.Count > 0)
                return categories[0].ID.AsLongInt;
            return -1;
        }
        /// <summary>
        /// Removes the category buttons added by the last fill from the browser form's command
        /// list. It casts BrowserForm, so it is reached only through FillCategoryMenu, which first
        /// checks that a browser form exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearCategoryMenu()
        {
            if (_arrayRootFolders == null)
                return;
            FoldersDataViewForm forFrm = (FoldersDataViewForm)BrowserForm;
            for (int i = 0; i < _arrayRootFolders.Length; i++)
                forFrm.BarCommands.RemoveCommand(_arrayRootFolders[i].ItemId);
            _arrayRootFolders = null;
        }
        /// <summary>
        /// Returns the root category menu on the browser form. The first time, it creates the menu
        /// in the Folders bar category, which is added if missing, and places it on the main
        /// toolbar. Later calls only put the menu back on the toolbar when it is no longer there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected IMenuBarCommand GetCategoryMenuBtn()
        {
            FoldersDataViewForm forFrm = (FoldersDataViewForm)BrowserForm;
            IMenuBarCommand menuBarCommand = (IMenuBarCommand)forFrm.BarCommands[_categoriesBtn];
            if (menuBarCommand == null)
            {
                IBarCategory barCategory = (IBarCategory)(forFrm.BarCategories[CategoryConst.Folders] ?? forFrm.BarCategories.Add(CategoryConst.Folders, "55999"));
                menuBarCommand = forFrm.BarCommands.AddMenuCommand(_categoriesBtn, barCategory, "tbBtnRoot", true);
                menuBarCommand.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
                menuBarCommand.ToolTip = "tbBtnRoot";
                menuBarCommand.IconGlyph = (Image)CommonResources.Resources["iRoot.png"];
                forFrm.MainToolBar.AddCommand(menuBarCommand.ItemId, "bar.act_object.gen_data", true);
            }
            else
                if (forFrm.MainToolBar[menuBarCommand.ItemId] == null)
                forFrm.MainToolBar.AddCommand(menuBarCommand.ItemId, Guid.Empty, true);
            return menuBarCommand;
        }
        /// <summary>
        /// Rebuilds the root category menu, only for MultiArranged with a tree present. It adds one
        /// button per category of this type, sorted by name, each tagged with its category id so
        /// that SetCurrentFolder_ItemClick can open it. With no categories the old buttons are
        /// still removed and none are added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillCategoryMenu()
        {
            if ((this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.MultiArranged) || (BrowserForm == null))
                return;
            ClearCategoryMenu();
            SelectQuery q = SqlQuery.CreateSelectQuery();
            Zenvidex.Fenvolin.QB.Schema.Views.Categories c = (Zenvidex.Fenvolin.QB.Schema.Views.Categories)q.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Categories>();
            q.Columns.AddAllColumns(c);
            q.Where.EqualTo(c.ObjectTypeID, (double)this.ObjectType);
            q.OrderBy.Add(c.Name);

            // The query reads the categories again on every fill, so categories added or renamed
            // elsewhere appear after the next OpenForm.
            BizObjectList rootFolders = FenvolinApplication.ExecuteQuery(q);
            if (rootFolders.Count <= 0)
                return;
            // Sized to the query result, so each slot is filled exactly once by the loop below.
            _arrayRootFolders = new BarButtonCommand[rootFolders.Count];
            FoldersDataViewForm forFrm = (FoldersDataViewForm)BrowserForm;
            IMenuBarCommand categoryMenuBtn = GetCategoryMenuBtn();
            IBarCategory barCategory = forFrm.BarCategories[CategoryConst.Folders];
            for (int i = 0; i < rootFolders.Count; i++)
            {
                BizObject item = rootFolders[i];

                // The command id is derived from the category id, so a category keeps the same id
                // across refills, and RemoveCommand by ItemId finds it.
                Guid itemID = XtraForm.IdToGuid((ulong)item["ID"].AsLongInt, 255);
                IButtonBarCommand folderMenu = forFrm.BarCommands.AddButtonCommand(itemID, barCategory, "", false);
                folderMenu.SetCaption(item["Name"].AsString, false);
                folderMenu.SetToolTip(folderMenu.Caption, false);
                folderMenu.ActionExecute += new EventHandler<ActionExecuteEventArgs>(SetCurrentFolder_ItemClick);
                // The button is registered on the browser form and then placed into the menu;
                // ClearCategoryMenu removes it by the same id.
                categoryMenuBtn.AddCommand(folderMenu.ItemId, Guid.Empty, false);
                ((BarButtonCommand)folderMenu).BarItem.Tag = item["ID"].AsLongInt;
                _arrayRootFolders[i] = (BarButtonCommand)folderMenu;
                folderMenu.Visible = true;
            }
            // Shown again after a fill, in case it had been hidden.
            categoryMenuBtn.Visible = true;
        }
        /// <summary>
        /// Opens the clicked category as the new root. Clicks that do not come from a bar item, and
        /// clicks on the root already shown, do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void SetCurrentFolder_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            if (!(e.ClickComponent is BarItem))
                return;

            long currFolderID = Converter.ToLongInt(((BarItem)e.ClickComponent).Tag);
            if (currFolderID == FormParams["folderId"].AsLongInt)
                return;
            PlugInFormParams newFormParams = new PlugInFormParams();
            newFormParams.Assign(FormParams);
            // A pending item jump is zeroed, so OpenForm does not go back to the previously
            // located item.
            if (PlugInFormParams.ContainsParam(newFormParams, "curFieldValue"))
                newFormParams["curFieldValue"].AsLongInt = 0;
            newFormParams["folderId"].AsLongInt = currFolderID;
            OpenForm(newFormParams);
        }
        /// <summary>
        /// Called once from the constructor. It adds subcommands under the master form's existing
        /// edit, root and delete buttons, each with an update handler that sets visibility by
        /// style. For Arranged and MultiArranged it also adds a root folder command on the main
        /// toolbar that holds the folder-related commands.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitToolBar()
        {
            // The Folders bar category is reused when present and created otherwise.
            IBarCategory barCategory = ((IBarManager)MasterForm).BarCategories[CategoryConst.Folders] ?? ((IBarManager)MasterForm).BarCategories.Add(CategoryConst.Folders, "55999");

            IButtonBarCommand tbEdit = (IButtonBarCommand)((IBarManager)MasterForm).BarCommands["tbBtnEdit"];
            IButtonBarCommand tbDelete = (IButtonBarCommand)((IBarManager)MasterForm).BarCommands["tbBtnDel"];
            IButtonBarCommand tbRoot = (IButtonBarCommand)((IBarManager)MasterForm).BarCommands["tbBtnRoot"];
            IBarCategory dataCategory = ((IBarManager)MasterForm).BarCategories[CategoryConst.Edit];

            if (tbEdit != null)
            {
                tbEdit.PaintStyle = BarCommandPaintStyle.CaptionInMenu;

                // The first subcommand copies the parent button's caption, icon and tooltip, so
                // the parent, now shown as a menu, still offers its own action as a menu entry.
                IButtonBarCommand catButtonNew = ((IBarManager)MasterForm).BarCommands.AddButtonCommand(_addBtnID, dataCategory, tbEdit.Caption, false);
                catButtonNew.SetCaption(tbEdit.Caption, false);
                catButtonNew.ActionExecute += new EventHandler<ActionExecuteEventArgs>(BarBtnNew_ItemClick);
                catButtonNew.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(BarBtnNew_ItemUpdate);
                catButtonNew.IconGlyph = tbEdit.IconGlyph;
                catButtonNew.SetToolTip(tbEdit.ToolTip, false);

                tbEdit.AddCommand(catButtonNew.ItemId, Guid.Empty, true);

                // Picks objects from another root category and adds references to them in the
                // current list.
                IButtonBarCommand catBtnAddFromCat = ((IBarManager)MasterForm).BarCommands.AddButtonCommand(_addFolderBtnID, dataCategory, "tbBtnAddFromAnotherFolder", false);
                catBtnAddFromCat.ActionExecute += new EventHandler<ActionExecuteEventArgs>(BarBtnAddFromAnotherCategory_ItemClick);
                catBtnAddFromCat.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(BarBtnAddFromAnotherCategory_ItemUpdate);
                catBtnAddFromCat.ToolTip = "tbBtnAddFromAnotherFolder";
                catBtnAddFromCat.IconGlyph = (Image)CommonResources.Resources["iCopyFolder.png"];

                tbEdit.AddCommand(catBtnAddFromCat.ItemId, Guid.Empty, false);

                // Picks objects from the whole catalog; the handler passes -1 as the root.
                IButtonBarCommand catBtnAddFromCatalog = ((IBarManager)MasterForm).BarCommands.AddButtonCommand(_addCatalogBtnID, dataCategory, "tbBtnAddFromCatalog", false);
                catBtnAddFromCatalog.ActionExecute += new EventHandler<ActionExecuteEventArgs>(BarBtnAddFromCatalog_ItemExecute);
                catBtnAddFromCatalog.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(BarBtnAddFromCatalog_ItemUpdate);
                catBtnAddFromCatalog.ToolTip = "tbBtnAddFromCatalog";
                catBtnAddFromCatalog.IconGlyph = (Image)CommonResources.Resources["iCopy.png"];

                tbEdit.AddCommand(catBtnAddFromCatalog.ItemId, Guid.Empty, false);
            }
            if (tbRoot != null)
            {
                tbRoot.PaintStyle = BarCommandPaintStyle.CaptionInMenu;

                // The root button's own action becomes its first menu entry and opens the
                // properties of the current item.
                IButtonBarCommand catBtnEdit = ((IBarManager)MasterForm).BarCommands.AddButtonCommand(_editBtnID, dataCategory, tbRoot.Caption, false);
                catBtnEdit.SetCaption(tbRoot.Caption, false);
                catBtnEdit.ActionExecute += new EventHandler<ActionExecuteEventArgs>(BarBtnProperties_ItemClick);
                catBtnEdit.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(BarBtnProperties_ItemUpdate);
                catBtnEdit.IconGlyph = tbRoot.IconGlyph;
                catBtnEdit.SetToolTip(tbRoot.ToolTip, false);

                tbRoot.AddCommand(catBtnEdit.ItemId, Guid.Empty, true);

                // Moves the current or selected items to another folder of the same root through
                // ChangeCategory.
                IButtonBarCommand catBtnChangeFolder = ((IBarManager)MasterForm).BarCommands.AddButtonCommand(_editChangeFolderBtnID, dataCategory, "tbBtnRootChange", false);
                catBtnChangeFolder.SetToolTip(catBtnChangeFolder.Caption, false);
                catBtnChangeFolder.ActionExecute += new EventHandler<ActionExecuteEventArgs>(ChangeFolder_ItemClick);
                catBtnChangeFolder.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(ChangeFolder_ItemUpdate);
                catBtnChangeFolder.IconGlyph = (Image)CommonResources.Resources["iRootChange.png"];

                tbRoot.AddCommand(catBtnChangeFolder.ItemId, Guid.Empty, false);
            }
            if (tbDelete != null)
            {
                tbDelete.PaintStyle = BarCommandPaintStyle.CaptionInMenu;

                // The delete button's own action is kept as the first entry, beside a removal that
                // only drops the folder link.
                IButtonBarCommand catBtnDelete = ((IBarManager)MasterForm).BarCommands.AddButtonCommand(_delBtnID, dataCategory, tbDelete.Caption, false);
                catBtnDelete.SetCaption(tbDelete.Caption, false);
                catBtnDelete.SetToolTip(tbDelete.Caption, false);
                catBtnDelete.IconGlyph = tbDelete.IconGlyph;
                catBtnDelete.ActionExecute += new EventHandler<ActionExecuteEventArgs>(BarBtnDelete_ItemClick);
                catBtnDelete.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(BarBtnDelete_ItemUpdate);

                tbDelete.AddCommand(catBtnDelete.ItemId, Guid.Empty, true);

                IButtonBarCommand catBtnRemoveFromFolder = ((IBarManager)MasterForm).BarCommands.AddButtonCommand(_delFolderBtnID, dataCategory, "tbBtnRemoveFromFolder", false);
                catBtnRemoveFromFolder.SetToolTip("tbBtnRemoveFromFolder", false);
                catBtnRemoveFromFolder.ActionExecute += new EventHandler<ActionExecuteEventArgs>(BarBtnRemoveFromFolder_ItemClick);
                catBtnRemoveFromFolder.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(BarBtnRemoveFromFolder_ItemUpdate);
                catBtnRemoveFromFolder.IconGlyph = (Image)CommonResources.Resources["iRootRemove.png"];

                tbDelete.AddCommand(catBtnRemoveFromFolder.ItemId, Guid.Empty, false);
            }
            // NoArranged has no folders, so none of the folder commands are created.
            if (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged)
            {
                IBarCommand catBtnRoot;
                // MultiArranged uses a button that opens the category chooser when clicked;
                // Arranged uses a menu with no action of its own.
                if (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged)
                {
                    catBtnRoot = ((IBarManager)MasterForm).BarCommands.AddButtonCommand("tbBtnRootFolder", barCategory, "tbBtnRoot", false);
                    catBtnRoot.SetToolTip(catBtnRoot.Caption, false);
                    catBtnRoot.IconGlyph = (Image)CommonResources.Resources["iRoot.png"];
                    catBtnRoot.ActionExecute += new EventHandler<ActionExecuteEventArgs>(SelectCurrentCategory_ItemClick);
                    catBtnRoot.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(ChooseCategoryBtn_ActionUpdate);
                    ((IBarManager)MasterForm).MainToolBar.AddCommand(catBtnRoot.ItemId, "bar.act_object.gen_root", true);
                    ((IButtonBarCommand)catBtnRoot).PaintStyle = BarCommandPaintStyle.CaptionInMenu;
                }
                else
                {
                    catBtnRoot = ((IBarManager)this.MasterForm).BarCommands.AddMenuCommand("tbBtnRootFolder", barCategory, "tbBtnRootFolderMenu", false);
                    catBtnRoot.SetToolTip(catBtnRoot.Caption, false);
                    catBtnRoot.IconGlyph = (Image)CommonResources.Resources["iRoot.png"];
                    ((IBarManager)this.MasterForm).MainToolBar.AddCommand(catBtnRoot.ItemId, "bar.act_object.gen_root", true);
                    ((IBarCommand)catBtnRoot).PaintStyle = BarCommandPaintStyle.CaptionInMenu;
                }

                IButtonBarCommand catBtnShowRoot;
                IButtonBarCommand catBtnShowRecursive;
                if (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged)
                {
                    // Only in MultiArranged does the menu also get a copy of the chooser and a
                    // command to show the whole catalog without folders.
                    IButtonBarCommand catBtnRootChoose = ((IBarManager)MasterForm).BarCommands.AddButtonCommand("tbBtnChooseRootFolder", barCategory, catBtnRoot.Caption, false);
                    catBtnRootChoose.SetCaption(catBtnRoot.Caption, false);
                    catBtnRootChoose.SetToolTip(catBtnRoot.Caption, false);
                    catBtnRootChoose.ActionExecute += new EventHandler<ActionExecuteEventArgs>(SelectCurrentCategory_ItemClick);
                    catBtnRootChoose.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(ChooseCategoryBtn_ActionUpdate);
                    catBtnRootChoose.IconGlyph = catBtnRoot.IconGlyph;
                    catBtnRoot.AddCommand(catBtnRootChoose.ItemId, Guid.Empty, false);
                    IButtonBarCommand catBtnShowRootCategories = ((IBarManager)MasterForm).BarCommands.AddButtonCommand("tbBtnShowRootFolders", barCategory, "tbBtnShowRootFolders", false);
                    catBtnShowRootCategories.SetToolTip(catBtnShowRootCategories.Caption, false);
                    catBtnShowRootCategories.IconGlyph = (Image)CommonResources.Resources["iRootFolders.png"];
                    catBtnShowRootCategories.ActionExecute += new EventHandler<ActionExecuteEventArgs>(ShowEntireCatalog_ItemClick);
                    catBtnShowRootCategories.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(ShowEntireCatalog_ItemUpdate);
                    catBtnRoot.AddCommand(catBtnShowRootCategories.ItemId, Guid.Empty, false);
                }


                // Moves the tree to the folder of the current item.
                IButtonBarCommand catBtnChooseFolder = ((IBarManager)MasterForm).BarCommands.AddButtonCommand("tbBtnChooseFolder", barCategory, "tbBtnChooseFolder", false);
                catBtnChooseFolder.SetToolTip(catBtnChooseFolder.Caption, false);
                catBtnChooseFolder.IconGlyph = (Image)CommonResources.Resources["iCopyFolder.png"];
                catBtnChooseFolder.ActionExecute += new EventHandler<ActionExecuteEventArgs>(SetFolder_ItemClick);
                catBtnChooseFolder.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(SetFolder_ItemUpdate);

                catBtnRoot.AddCommand(catBtnChooseFolder.ItemId, "bar.act_object.gen_root", false);

                // Check buttons whose checked state mirrors tbCatOpt_Show and tbRecursive_Show in
                // FormParams; their update handlers read the flags back.
                catBtnShowRoot = ((IBarManager)MasterForm).BarCommands.AddButtonCommand("tbBtnShowRootFields", barCategory, "tbBtnShowRootFields", false);
                catBtnShowRoot.ButtonStyle = ButtonCommandStyle.Check;
                catBtnShowRoot.SetToolTip(catBtnShowRoot.Caption, false);
                catBtnShowRoot.IconGlyph = (Image)CommonResources.Resources["iRootOpt.png"];
                catBtnShowRoot.ActionExecute += new EventHandler<ActionExecuteEventArgs>(ShowAllFolderFields_ItemClick);
                catBtnShowRoot.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(ShowAllFolderFields_ItemUpdate);

                catBtnRoot.AddCommand(catBtnShowRoot.ItemId, Guid.Empty, false);
                catBtnShowRecursive = ((IBarManager)MasterForm).BarCommands.AddButtonCommand("tbBtnShowRecursive", barCategory, "tbBtnShowRecursive", false);
                catBtnShowRecursive.ButtonStyle = ButtonCommandStyle.Check;
                catBtnShowRecursive.ToolTip = "tbBtnShowRecursive";
                catBtnShowRecursive.IconGlyph = (Image)CommonResources.Resources["iRootSub.png"];
                catBtnShowRecursive.ActionExecute += new EventHandler<ActionExecuteEventArgs>(ShowRecursive_ItemClick);
                catBtnShowRecursive.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(ShowRecursive_ItemUpdate);

                catBtnRoot.AddCommand(catBtnShowRecursive.ItemId, Guid.Empty, false);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void BarBtnProperties_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            ((DataForm)MasterForm).PropertiesClick();
        }
        /// <summary>
        /// Visible only when the master has an edit form type and the style uses folders; enabled
        /// only when viewing is allowed as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void BarBtnProperties_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = ((this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged) && ((DataForm)MasterForm).CanView);
            e.Action.Visible = ((((DataForm)MasterForm).EditFormType != null) && (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ChangeFolder_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            ChangeCategory();
        }
        /// <summary>
        /// Enabled only for a folder-arranged data source with a folder open (id above 0) and a
        /// current item; hidden in NoArranged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ChangeFolder_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged && ((IPlugInDataForm)MasterForm).DataSource != null &&
                (((IPlugInDataForm)MasterForm).DataSource is IArrangedObjects) && (((IArrangedObjects)((IPlugInDataForm)MasterForm).DataSource).CurrentFolderId > 0) &&
                (((IPlugInDataForm)MasterForm).CurrentItem != null));
            e.Action.Visible = (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged);
        }
        /// <summary>
        /// Moves objects to another folder of the same root. It reads the current item's folder,
        /// opens the folder browser as a dialog at that folder, and on acceptance of a different
        /// folder writes the new id to every selected item, or to the current item when nothing is
        /// selected. Each changed item is saved right after its change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ChangeCategory()
        {
            if (((IPlugInDataForm)MasterForm).DataSource == null)
                return;

            long folder_id = -1;
            BizObject curItem = ((IPlugInDataForm)MasterForm).CurrentItem;
            if (curItem != null)
            {
                Property folderProperty = curItem[PropertyRole.FolderID];
                if (folderProperty != null)
                    folder_id = folderProperty.AsLongInt;
            }
            // No data source, no current item, no folder property or a folder id not above 0 all
            // end here without a dialog.
            if (folder_id <= 0)
                return;

            PlugInFormParams formParams = new PlugInFormParams();
            // The dialog is limited to the root of the current list and starts on the item's
            // folder.
            formParams["folderId"].AsLongInt = ((IArrangedObjects)((IPlugInDataForm)MasterForm).DataSource).FolderRootId;
            formParams["currFolderID"].AsLongInt = folder_id;

            IPlugInForm form = ExtensibleForms.GetForm(typeof(FoldersDataViewForm).ToString(), true);
            form.OpenForm(formParams);

            // Cancel, or choosing the folder the item already has, changes nothing.
            if (form.ShowDialog() != PlugInFormShowResult.Ok)
                return;
            // The dialog's current item is taken as the chosen Folder.
            long newFolderId = ((Folder)((IPlugInDataForm)form).CurrentItem).ID.AsLongInt;
            if (newFolderId == folder_id)
                return;

            // The selection wins over the current item; the current item is only moved when
            // nothing is selected.
            BizObject[] items = ((IPlugInDataForm)MasterForm).SelectedItems;
            if (items.Length > 0)
            {
                foreach (BizObject item in items)
                {
                    item[PropertyRole.FolderID].AsLongInt = newFolderId;
                    item.Save();
                }
            }
            else
            {
                if (curItem == null)
                    return;
                curItem[PropertyRole.FolderID].AsLongInt = newFolderId;
                curItem.Save();
            }
        }
        /// <summary>
        /// Moves the tree to the folder of the current item; an item without a folder property
        /// leaves the tree as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetFolder_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            Property folderProperty = ((IPlugInDataForm)MasterForm).CurrentItem[PropertyRole.FolderID];
            if (folderProperty == null)
                return;
            SetCurrentFolder(folderProperty.AsLongInt);
        }
        /// <summary>
        /// Moves the tree to folderId. If the folder belongs to another root category, the form is
        /// first reopened on that root; the folder is then found by id in the tree's data and made
        /// current. Scroll notifications from the tree are locked while this runs. The finally
        /// block saves the master's current item and unlocks, also on error. Does nothing without a
        /// tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCurrentFolder(long folderId)
        {
            if (BrowserForm == null)
                return;
            // The folder's root category decides whether a reopen is needed; e.g. folder 40 under
            // root 12 while 12 is shown reopens nothing.
            long rootFolderId = FenvolinApplication.General.GetCategoryID(folderId);
            ((DataViewForm)BrowserForm).LockNotifyScroll = true;
            try
            {
                if (rootFolderId != FormParams["folderId"].AsLongInt)
                {
                    IPlugInFormParams formParams = new PlugInFormParams();
                    ((PlugInFormParams)formParams).Assign(FormParams);
                    formParams["folderId"].AsLongInt = rootFolderId;
                    OpenForm(formParams);
                }
                // Searches the tree's data on its ID property for at most one match; with no match
                // the tree stays where OpenForm put it.
                BizObject[] items = ((IPlugInDataForm)BrowserForm).DataSource.QuickSearch(new string[] { ((IPlugInDataForm)BrowserForm).DataSource.PropertyDefs[PropertyRole.ID].Name }, new object[] { folderId }, 1);
                if (items.Length > 0)
                    ((IPlugInDataForm)BrowserForm).CurrentItem = items[0];
            }
            finally
            {
                ((ObjectDataViewForm)MasterForm).SaveCurrentItem();
                ((DataViewForm)BrowserForm).LockNotifyScroll = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ProcessSetFolderID(PlugInFormEventArgs e)
        {
            // Acts only when the event names a folder in currFolderID.
            if (e.FormParams.Assigned("currFolderID"))
                SetCurrentFolder(e.FormParams["currFolderID"].AsLongInt);
        }
        /// <summary>
        /// Enabled only in recursive mode, with a folder open and a current item whose currFolderID
        /// differs from the open folder, which is the case for an item shown from a subfolder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void SetFolder_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged);
            e.Action.Enabled = (e.Action.Visible && ((IPlugInDataForm)MasterForm).DataSource != null &&
                                ((IPlugInDataForm)MasterForm).CurrentItem != null && FormParams.Assigned("tbRecursive_Show") && FormParams["tbRecursive_Show"].AsBoolean &&
                               (((IPlugInDataForm)MasterForm).DataSource is IArrangedObjects) && (((IArrangedObjects)((IPlugInDataForm)MasterForm).DataSource).CurrentFolderId > 0) &&
                               (((IArrangedObjects)((IPlugInDataForm)MasterForm).DataSource).CurrentFolderId != ((IPlugInDataForm)MasterForm).CurrentItem["currFolderID"].AsLongInt));
        }
        /// <summary>
        /// Flips tbCatOpt_Show in this form's parameters, then reopens the master form with its own
        /// parameters plus the new flag, so the master's other settings are kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ShowAllFolderFields_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            FormParams["tbCatOpt_Show"].AsBoolean = !FormParams["tbCatOpt_Show"].AsBoolean;
            IPlugInFormParams newFormParams = new PlugInFormParams();
            ((PlugInFormParams)newFormParams).Assign(MasterForm.FormParams);
            newFormParams["tbCatOpt_Show"].AsBoolean = FormParams["tbCatOpt_Show"].AsBoolean;
            MasterForm.OpenForm(newFormParams);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ShowAllFolderFields_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged);
            // Enabled only while a data source exists and a positive root category is open.
            e.Action.Enabled = (e.Action.Visible && ((IPlugInDataForm)MasterForm).DataSource != null && GetCategoryID() > 0);

            // The checked state follows the stored flag and is left untouched while the flag is
            // unset.
            if (!FormParams.NotAssigned("tbCatOpt_Show"))
                e.Action.Checked = FormParams["tbCatOpt_Show"].AsBoolean;
        }
        /// <summary>
        /// Same toggle pattern as ShowAllFolderFields_ItemClick, for tbRecursive_Show.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ShowRecursive_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            FormParams["tbRecursive_Show"].AsBoolean = !FormParams["tbRecursive_Show"].AsBoolean;
            PlugInFormParams newFormParams = new PlugInFormParams();
            newFormParams.Assign(MasterForm.FormParams);
            newFormParams["tbRecursive_Show"].AsBoolean = FormParams["tbRecursive_Show"].AsBoolean;
            MasterForm.OpenForm(newFormParams);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowRecursive_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged);
            e.Action.Enabled = (e.Action.Visible && ((IPlugInDataForm)MasterForm).DataSource != null && GetCategoryID() > 0);
            if (!FormParams.NotAssigned("tbRecursive_Show"))
                e.Action.Checked = FormParams["tbRecursive_Show"].AsBoolean;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void BarBtnNew_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            ((DataForm)MasterForm).NewItemClick();
        }
        /// <summary>
        /// Creating items from this menu is offered only in MultiArranged and only when the master
        /// allows inserts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void BarBtnNew_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = (((DataForm)MasterForm).CanInsert && (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged));
            e.Action.Visible = (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged);
        }
        /// <summary>
        /// Copies the category from the source and, when the new item's list defines currFolderID,
        /// sets it to folderID. Subclasses may override it to copy more fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CopyRec(BizObject newItem, BizObject sourceItem, long folderID)
        {
            newItem["cat_id"].AsLongInt = sourceItem["cat_id"].AsLongInt;
            if (newItem.Owner.PropertyDefs.Contains("currFolderID"))
                newItem["currFolderID"].AsLongInt = folderID;
        }
        /// <summary>
        /// Hook for subclasses to fill the parameters of the picker form opened by
        /// AddFromAnotherForm; it runs before folderId is set, so folderId always ends up as the
        /// given root. The base adds nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void SetAnotherFormParams(PlugInFormParams formParams) { }
        /// <summary>
        /// Opens another instance of this same form class as a dialog on rootFolderId (-1 for the
        /// whole catalog). On acceptance, it adds a reference to each object selected in that
        /// dialog's master form into this list's data source and saves each reference on its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddFromAnotherForm(long rootFolderId)
        {
            PlugInFormParams formParams = new PlugInFormParams();
            SetAnotherFormParams(formParams);
            formParams["folderId"].AsLongInt = rootFolderId;
            IPlugInForm form = ExtensibleForms.GetForm(this.GetType().ToString(), true);
            form.OpenForm(formParams);

            if (form.ShowDialog() != PlugInFormShowResult.Ok)
                return;
            BizObject[] selectedItems = ((IPlugInDataForm)((IPlugInMultiForm)form).MasterForm).SelectedItems;
            // Accepting with nothing selected adds nothing.
            if (selectedItems.Length == 0)
                return;
            for (int i = 0; i < selectedItems.Length; i++)
            {
                BizObject newItem = null;
                try
                {
                    newItem = ((IArrangedObjects)((IPlugInDataForm)MasterForm).DataSource).AddReference(selectedItems[i][PropertyRole.ID].AsLongInt);
                    newItem.Save();
                }
                catch (SqlServerException ex)
                {
                    if (newItem != null)
                        newItem.Cancel();
                    if (ex.Code == ErrorCode.KeyViolation)
                    {
                        MessageBoxButtons useButton;
                        StringBuilder message = new StringBuilder();
                        message.AppendLine((string)(Translate)"101010");
                        // Before the last item a Yes/No box is shown, and No stops the remaining
                        // additions; for the last item only OK is offered. Example: with three
                        // items, a duplicate at the first or second asks Yes/No, and a duplicate
                        // at the third only informs.
                        if (i < selectedItems.Length - 1)
                        {
                            useButton = MessageBoxButtons.YesNo;
                            message.Append((string)(Translate)"400015" + "\r\n");
                        }
                        else
                            useButton = MessageBoxButtons.OK;
                        if (MessageBox.Show(message.ToString(), useButton, MessageBoxIcon.Error) == DialogResult.No)
                            break;
                    }
                    else throw;
                }
            }
        }
        /// <summary>
        /// Asks for a root category of this type; only a positive choice opens the picker, so
        /// cancelling does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BarBtnAddFromAnotherCategory_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            long rootFolderId = ObjectTypeCategoriesForm.SelectCategory((SystemObjectTypes)this.ObjectType, this.ExtensibleApplication);
            if (rootFolderId > 0)
                AddFromAnotherForm(rootFolderId);
        }
        /// <summary>
        /// Returns folderId from FormParams, or -1 when it is unset; callers treat only values
        /// above 0 as an open category.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private long GetCategoryID()
        {
            if (FormParams.NotAssigned("folderId"))
                return -1;
            return FormParams["folderId"].AsLongInt;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BarBtnAddFromAnotherCategory_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged);
            e.Action.Enabled = (e.Action.Visible && ((DataForm)MasterForm).CanInsert && GetCategoryID() > 0);
        }
        /// <summary>
        /// Passes -1, so the picker shows the whole catalog instead of one category.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BarBtnAddFromCatalog_ItemExecute(object sender, ActionExecuteEventArgs e)
        {
            AddFromAnotherForm(-1);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void BarBtnAddFromCatalog_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged);
            e.Action.Enabled = (e.Action.Visible && ((DataForm)MasterForm).CanInsert && GetCategoryID() > 0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void BarBtnDelete_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            ((DataForm)MasterForm).DeleteClick();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void BarBtnDelete_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged);
            e.Action.Enabled = (e.Action.Visible && ((DataForm)MasterForm).CanDelete);
        }
        /// <summary>
        /// Removes the folder links of the selected items after a Yes/No question; only
        /// MultiArranged acts. Every selected item must be an IMultiArrangedObject, or the Cast
        /// throws. The message counts the items when there are several. An error for an item goes
        /// to the application's thread exception handler, and the callback returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void BarBtnRemoveFromFolder_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            if (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.MultiArranged)
                return;
            IMultiArrangedObject[] items = ((IPlugInDataForm)MasterForm).SelectedItems.Cast<IMultiArrangedObject>().ToArray();
            if (items.Length == 0)
                return;

            string st;
            if (items.Length > 1)
                st = string.Format((string)(Translate)"101007", items.Length);
            else
                st = (string)(Translate)"101001";

            if (new MessageBox(st)
            {
                Caption = Caption,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question
            }.Show() != DialogResult.Yes)
                return;

            ((IMultiArrangedObjects)((IPlugInDataForm)MasterForm).DataSource).DeleteReferences(items,
                    new Func<IMultiArrangedObject, Exception, bool>((obj, error) =>
                            {
                                System.Windows.Forms.Application.OnThreadException(error);
                                return true;
                            }));
        }
        /// <summary>
        /// Visible whenever folders are used; enabled only when deletion is allowed and a positive
        /// root category is open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void BarBtnRemoveFromFolder_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle != ObjectPlugInFormStyle.NoArranged);
            e.Action.Enabled = (e.Action.Visible && ((DataForm)MasterForm).CanDelete && GetCategoryID() > 0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ChooseCategoryBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged);
            e.Action.Enabled = e.Action.Visible;
        }
        /// <summary>
        /// Lets the user pick a root category. On a positive choice, it makes sure the tree exists,
        /// clears any pending item jump and reopens on that root. The category menu is refilled
        /// afterwards whether or not a category was chosen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SelectCurrentCategory_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            long rootFolderId = ObjectTypeCategoriesForm.SelectCategory((SystemObjectTypes)this.ObjectType, this.ExtensibleApplication);
            if (rootFolderId > 0)
            {
                if (BrowserForm == null)
                    CreateLeftMultiArrangedForm();
                PlugInFormParams newFormParams = new PlugInFormParams();
                newFormParams.Assign(FormParams);
                if (PlugInFormParams.ContainsParam(newFormParams, "curFieldValue"))
                    newFormParams["curFieldValue"].AsLongInt = 0;
                newFormParams["folderId"].AsLongInt = rootFolderId;
                OpenForm(newFormParams);
            }
            FillCategoryMenu();
        }
        /// <summary>
        /// Removes the tree and reopens with folderId -1, which the MultiArranged branch of
        /// OpenForm keeps as the whole catalog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowEntireCatalog_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            if ((BrowserForm != null))
                this.MultiForm.RemoveTreePanel();
            PlugInFormParams newFormParams = new PlugInFormParams();
            newFormParams.Assign(FormParams);
            newFormParams["folderId"].AsLongInt = -1;
            // The item jump is zeroed so that LocateCurrentItem does not reopen a folder instead
            // of the catalog.
            newFormParams["curFieldValue"].AsLongInt = 0;
            OpenForm(newFormParams);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowEntireCatalog_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Visible = (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged);
            e.Action.Enabled = (e.Action.Visible && ((IPlugInDataForm)MasterForm).DataSource != null && GetCategoryID() > 0);
        }
        /// <summary>
        /// Stores the tree's current folder and root, taken from GetFolderIds, both in the settings
        /// node and in the fields, so a later OpenForm in the same session uses them too. Nothing
        /// is saved after disposal or when dontSaveSettings was given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Save(IExtensibleSettingsNode formNode)
        {
            if (IsDisposed || _dontSaveSettings)
                return;
            long? rootFolderId;
            long folderId;
            GetFolderIds(out rootFolderId, out folderId);
            // A folder of -1, meaning no current node, is not written, and the last stored folder
            // stays.
            if (folderId >= 0)
            {
                _storedFolderID = folderId;
                formNode.StoreValue("currFolderID", _storedFolderID);
            }
            // A null root (empty tree) is not written; -1 is written when there is no tree, which
            // later reopens the whole catalog.
            if (rootFolderId.HasValue)
            {
                _storedRootFolderId = rootFolderId.Value;
                formNode.StoreValue("_storedRootFolderId", _storedRootFolderId);
            }
        }
        /// <summary>
        /// Reads the values written by Save before the base restore runs; a missing key keeps the
        /// field's current value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Restore(IExtensibleSettingsNode formNode)
        {
            object val = formNode.RestoreValue("currFolderID");
            if (val != null)
                _storedFolderID = (long)val;
            val = formNode.RestoreValue("_storedRootFolderId");
            if (val != null)
                _storedRootFolderId = (long)val;
            base.Restore(formNode);
        }
        /// <summary>
        /// folderId is the id of the tree's current node, or -1 when there is none. rootFolderId is
        /// the id of the first node in the tree's data, taken as the root; it is null when the tree
        /// has no data and -1 when there is no tree, meaning the whole catalog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetFolderIds(out long? rootFolderId, out long folderId)
        {
            rootFolderId = null;
            folderId = -1;
            if (BrowserForm != null)
            {
                IPlugInDataForm bfrm = BrowserForm as IPlugInDataForm;
                if (bfrm != null)
                {
                    if (bfrm.CurrentItem != null)
                    {
                        Property folderTreeNodeID = bfrm.CurrentItem[PropertyRole.ID];
                        if (folderTreeNodeID != null)
                        {
                            folderId = folderTreeNodeID.AsLongInt;
                        }
                    }
                    if ((bfrm.DataSource != null) && (bfrm.DataSource.Count > 0))
                    {
                        Property rootFolderTreeNodeID = bfrm.DataSource[0][PropertyRole.ID];
                        if (rootFolderTreeNodeID != null)
                        {
                            rootFolderId = rootFolderTreeNodeID.AsLongInt;
                        }
                    }
                }
            }
            else
            {
                rootFolderId = -1;
            }
        }
        public long ObjectType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (long)_objectType; } }
        /// <summary>
        /// Lets a subclass change the type after construction and keeps an ObjectDataViewForm
        /// master in step; the toolbar and the style are not rebuilt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void SetObjectType(SystemObjectTypes objectType)
        {
            _objectType = objectType;
            ObjectDataViewForm masterForm = MasterForm as ObjectDataViewForm;
            if (masterForm != null)
                masterForm.SetObjectType(_objectType);
        }
        /// <summary>
        /// In MultiArranged with a non-empty tree, the name of the first tree node, the root, is
        /// appended after a colon, e.g. the base text, then ": ", then the root's name; otherwise
        /// the base text is returned unchanged.
        /// </summary>
        public override string TabText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (this.ObjectPlugInFormStyle == ObjectPlugInFormStyle.MultiArranged)
                {
                    IPlugInDataForm bf = BrowserForm as IPlugInDataForm;
                    if ((bf != null) && (bf.DataSource != null) && (bf.DataSource.Count > 0))
                        return base.TabText + @": " + ((IPlugInDataForm)BrowserForm).DataSource[0][PropertyRole.Caption].AsString;
                }
                return base.TabText;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { base.TabText = value; }
        }
    }
}
