/*
 * Shows the components of the material given by the MaterialID form parameter as an editable tree.
 * It can load either the material's own components or the inherited view, depending on the
 * inheritance toggle in BarCommands. GetDataSource builds the list, and OwnerCaption and
 * CancelInheritance_ActionUpdate read the same toggle, so flipping it changes the data, the
 * caption and which commands are enabled. New components come from chained selection dialogs,
 * either one at a time through the item edit dialog or in batches that are saved directly.
 * Renumbering writes hierarchical numbers such as "1.3." back to every component of the owner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;
using Application = System.Windows.Forms.Application;

namespace Zenvidex.Fenvolin.Main
{
  [Caption("Fenvolin_Main_Components")]
  public class ComponentsTreeForm : LinkedObjectsTreeForm
    {
        /// <summary>
        /// InheritanceID indexes the inheritance toggle in BarCommands. CreateNewRootBtnID,
        /// NewAnotherChildBtnID, NewAnotherRootBtnID and ShowSourceID are not read.
        /// </summary>
        private readonly Guid CancelInheritanceID = new Guid("{70834647-AD8C-4864-85F3-1D641AE0A7AC}");
        private readonly Guid CreateNewChildBtnID = new Guid("{A4E7796E-3EAB-4531-AB11-6DF87FA8BD41}");
        private readonly Guid CreateNewRootBtnID = new Guid("{FCC6F09E-084B-41FA-BF96-C2EDAFA3B608}");
        private readonly Guid EnumerateID = new Guid("{26EF8F17-0553-400F-A8C9-35F16915B76C}");
        private readonly Guid InheritanceID = new Guid("{074A59FE-DF06-40B2-849A-6C9B4BA14891}");
        private readonly Guid NewAnotherChildBtnID = new Guid("{C1FF5ABF-9C01-4A02-8D03-0C4407BEBBEB}");
        private readonly Guid NewAnotherRootBtnID = new Guid("{B089FEDB-E175-4355-9B34-CD47871F77BC}");
        private readonly Guid ShowSourceID = new Guid("{38941A80-28D0-4EE3-B0A7-50D80E1F618F}");

        public ComponentsTreeForm(IExtensibleApplication app) : base(app)
        {
        }

        protected override string OwnerCaption
        {
            get
            {
                // The "as" cast gives null when the command is absent or of another type, and then
                // the base caption is used.
                IButtonBarCommand item = BarCommands[InheritanceID] as IButtonBarCommand;
                // Only in the inherited view does the caption come from the material itself;
                // otherwise the base owner caption is kept.
                if ((item != null) && item.Checked && (FormParams.NotAssigned("MaterialID") == false))
                    return CachedOwnerCaption(FormParams["MaterialID"].AsLongInt);
                return base.OwnerCaption;
            }
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            // Base columns are built first, and then the edit form type for this tree is assigned.
            base.InitializeColumns(module);
            EditFormType = typeof(ComponentEditForm);
        }


        protected override void InitializeDataControl()
        {
            base.InitializeDataControl();
            // Multi-selection feeds DataControl.SelectedItems, which cancelling inheritance works
            // on as a set.
            DataControl.Options.AllowMultiSelect = true;
        }

        /// <summary>
        /// The inherited child entry copies from a component collection; the link-type-first child,
        /// the inheritance toggle, renumbering and cancelling inheritance are added here.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            BarCommands[NewChildBtnID].SetCaption(LangId.AddChildFromComponentCollection, true);
            AddDataCommand(CreateNewChildBtnID, LangId.CreateNewChild, barBtnCreateNewChild_ItemClick, barNewChildBtn_ItemUpdate, BarCommands[ButtonConst.CreateNew]);
            AddDataCommand(InheritanceID, LangId.ShowActualinheritedValues, InheritanceBtn_ActionExecute, InheritanceBtn_ActionUpdate, null).ButtonStyle = ButtonCommandStyle.Check;
            AddDataCommand(EnumerateID, LangId.Components.RenumerateComponentsWithHierarchy, ReNumerateBtn_ActionExecute, ReNumerateBtn_ActionUpdate, null);
            AddDataCommand(CancelInheritanceID, LangId.Components.CancelInheritance, CancelInheritance_ActionExecute, CancelInheritance_ActionUpdate, null);
        }


        protected override void AddObjectColumns(BizObjectList module)
        {
            // Columns appear in the order they are added here; LinkPath and LinkTagCaption come
            // from DataSource rather than module definitions.
            DataControl.Columns.Add(module.PropertyDefs["Quantity"]).Caption = (string)(Translate)"Fenvolin_Main_Amount";
            AddColumn(module.PropertyDefs["Memo"]);
            DataControl.Columns.Add(module.PropertyDefs["Number"]).Caption = (string)(Translate)"Fenvolin_Main_IDCode";
            DataControl.Columns.Add(module.PropertyDefs["NomenclatureName"]).Caption = (string)(Translate)"Fenvolin_Main_Title";
            DataControl.Columns.Add(DataSource.PropertyDefs["LinkPath"]);
            DataControl.Columns.Add(module.PropertyDefs["NomenclatureID"]).Caption = (string)(Translate)"Fenvolin_Main_RelatedEquipment";
            DataControl.Columns.Add(DataSource.PropertyDefs["LinkTagCaption"]);
        }

        private void InheritanceBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            try
            {
                ExtensibleApplication.SetWaitCursor(true);
                IButtonBarCommand btn = (IButtonBarCommand)BarCommands[InheritanceID];
                // The toggle must flip before GetDataSource runs, because GetDataSource passes its
                // Checked state when loading the list.
                btn.Checked = !btn.Checked;
                DataSource = GetDataSource();
            }
            finally
            {
                ExtensibleApplication.SetWaitCursor(false);
            }
        }

        private void InheritanceBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataSource != null;
        }

        private void ReNumerateBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            try
            {
                // Renumbering overwrites every Number, so it proceeds only on OK; Cancel returns
                // before the wait cursor is set, although the outer finally still resets it.
                if (MessageBox.Show((string)(Translate)"Fenvolin_Main_HierarchicalChineseSerialCodeRecalculate", MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Question) != DialogResult.OK)
                    return;

                ExtensibleApplication.SetWaitCursor(true);
                // A separate Components list for the data source's owner is loaded and edited, not
                // the displayed DataSource, which is refreshed after saving.
                Components components = DataApplication.General.Components(DataSource.Params[PropertyRole.OwnerID].AsLongInt);
                try
                {
                    components.QuickMode = true;
                    ExtensibleApplication.SetStatusText((string)(Translate)"Fenvolin_Main_Enumeration_ProgressReport");
                    // Maps each component ID to its computed number so that children can prefix
                    // their parent's number.
                    Dictionary<long, string> dic = new Dictionary<long, string>();

                    // Parents must come before their children in the list. Example: a root with
                    // SortOrder 0 gets "1.", and its child with SortOrder 2 gets "1.3.". A child
                    // whose parent has not been numbered yet throws NotSupportedException, and a
                    // repeated ID makes Dictionary.Add throw.
                    for (int i = 0; i < components.Count; i++)
                    {
                        Component component = components[i];
                        if (component.TreeLevel.AsLongInt == 0)
                            component.Number.AsString = $"{component.SortOrder.AsLongInt + 1}.";
                        else if (dic.ContainsKey(component.ParentID.AsLongInt))
                            component.Number.AsString = $"{dic[component.ParentID.AsLongInt]}{component.SortOrder.AsLongInt + 1}.";
                        else
                            throw new NotSupportedException();
                        dic.Add(component.ID.AsLongInt, component.Number.AsString);
                    }
                    ExtensibleApplication.SetStatusText((string)(Translate)"Fenvolin_Main_Enumeration_LogMessage2");
                    components.SaveAll();
                    DataSource.Refresh();
                }
                finally
                {
                    // Runs on every exit path, including an exception thrown partway through the
                    // loop or during SaveAll.
                    components.CancelAll();
                }
            }
            finally
            {
                ExtensibleApplication.SetWaitCursor(false);
            }
        }

        private void ReNumerateBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataSource != null && DataSource.Count > 0;
        }

        private void CancelInheritance_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            // Yes and No both cancel inheritance, passing true or false as the third argument;
            // Cancel or closing the box does nothing.
            DialogResult result = MessageBox.Show((string)(Translate)"Fenvolin_Main_CancelInheritanceMessage",
                                                  MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
            // Pumps pending messages so the closed message box is repainted away before the
            // possibly long operation starts.
            Application.DoEvents();
            ExtensibleApplication.SetWaitCursor(true);
            try
            {
                switch (result)
                {
                    case DialogResult.Yes:
                        ExplosionSystem.CancelInheritance(DataApplication, DataControl.SelectedItems, true);
                        break;
                    case DialogResult.No:
                        ExplosionSystem.CancelInheritance(DataApplication, DataControl.SelectedItems, false);
                        break;
                    default:
                        // Returning here skips the refresh, but the finally block still resets the
                        // wait cursor.
                        return;
                }

                DataSource.Refresh();
                // After the refresh, the view is scrolled back to the current item.
                NotifyScroll(CurrentItem);
            }
            finally
            {
                ExtensibleApplication.SetWaitCursor(false);
            }
        }

        private void CancelInheritance_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            bool result = false;
            IButtonBarCommand btn = BarCommands[InheritanceID] as IButtonBarCommand;
            // The command is offered only outside the inherited view; a missing toggle counts as
            // off.
            if (DataControl != null && (btn == null || btn.Checked == false))
            {
                var items = DataControl.SelectedItems;
                if (items != null)
                    for (int i = 0; i < items.Length; i++)
                    {
                        // The scan stops at the first selected item that is not an IComponent. For
                        // example, [component with a source component, other object] enables the
                        // command, but [other object, component with a source component] does not.
                        if (items[i] is IComponent == false)
                            break;
                        if (items[i]["SourceComponentID"].IsNull == false)
                        {
                            result = true;
                            break;
                        }
                    }
            }

            e.Action.Enabled = result;
        }

        private void SourceBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            // Checked means the location and orientation columns are currently shown. Pressing the
            // button removes them when checked and adds them when unchecked, and then flips the
            // state itself.
            if (e.Action.Checked)
            {
                DataControl.Columns.Remove("Lng");
                DataControl.Columns.Remove("Lat");
                DataControl.Columns.Remove("Alt");
                DataControl.Columns.Remove("McsID");
                DataControl.Columns.Remove("McsCaption");
                DataControl.Columns.Remove("Orientation");
                DataControl.Columns.Remove("Pitch");
                DataControl.Columns.Remove("Roll");
            }
            else
            {
                DataControl.Columns.Add(DataSource.PropertyDefs["Lng"]);
                DataControl.Columns.Add(DataSource.PropertyDefs["Lat"]);
                DataControl.Columns.Add(DataSource.PropertyDefs["Alt"]);
                DataControl.Columns.Add(DataSource.PropertyDefs["McsID"]);
                DataControl.Columns.Add(DataSource.PropertyDefs["McsCaption"]);
                DataControl.Columns.Add(DataSource.PropertyDefs["Orientation"]);
                DataControl.Columns.Add(DataSource.PropertyDefs["Pitch"]);
                DataControl.Columns.Add(DataSource.PropertyDefs["Roll"]);
            }

            e.Action.Checked = !e.Action.Checked;
        }

        private void SourceBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = DataSource != null;
        }

        protected override BizObjectList GetDataSource()
        {
            // Without a MaterialID there is no list, and every ActionUpdate handler that tests
            // DataSource disables its command.
            if (FormParams.NotAssigned("MaterialID"))
                return null;
            return ExplosionSystem.GetComponents(DataApplication, FormParams["MaterialID"].AsLongInt, ((IButtonBarCommand)BarCommands[InheritanceID]).Checked);
        }

        protected override void ItemMove(BizObject obj, MoveDirection direction)
        {
            ((Component)obj).Move(direction);
        }

        private void CreateNewComponent(bool createRoot)
        {
            // -1 stays as the parent when a root is requested and there is no current item.
            long createWithParentID = -1;

            // A root request places the new item beside the current item (same ParentID), while a
            // child request places it under the current item.
            if (createRoot)
            {
                if (CurrentItem != null)
                    createWithParentID = CurrentItem[PropertyRole.ParentID].AsLongInt;
            }
            else
                createWithParentID = CurrentItem[PropertyRole.ID].AsLongInt;

            Components components = ((Components)DataSource);

            // Three dialogs are chained: nomenclature, then the chosen item as a material (its ID),
            // then components of that material. Cancelling any of them returns with
            // nothing created.
            IPlugInForm f1 = ExtensibleForms.GetNewForm(typeof(NomenclatureForm).ToString());
            f1.OpenForm(null);
            if (f1.ShowDialog() != PlugInFormShowResult.Ok)
                return;

            long ltId = ((IPlugInDataForm)f1).CurrentItem[PropertyRole.ID].AsLongInt;

            IPlugInForm f2 = ExtensibleForms.GetNewForm(typeof(NomenclatureItemForm).ToString());
            f2.FormParams["ID"].AsLongInt = ltId;
            f2.OpenForm(f2.FormParams);
            if (f2.ShowDialog() != PlugInFormShowResult.Ok)
                return;

            long mtrID = ((IPlugInDataForm)f2).CurrentItem[PropertyRole.ID].AsLongInt;

            IPlugInForm f3 = ExtensibleForms.GetNewForm(typeof(ComponentsForm).ToString());
            f3.FormParams["MaterialID"].AsLongInt = mtrID;
            f3.OpenForm(f3.FormParams);
            if (f3.ShowDialog() != PlugInFormShowResult.Ok)
                return;

            Application.DoEvents();
            BizObject[] res = ((IPlugInDataForm)f3).SelectedItems;
            // With several components picked, each one is copied and saved immediately instead of
            // opening the edit dialog.
            if (res.Length > 1)
            {
                try
                {
                    ProgressInfo progressInfo = new ProgressInfo((string)(Translate)"Fenvolin_Main_CreateNewProgressTitle", ProgressFormOptions.AllowCancellation | ProgressFormOptions.Log);
                    progressInfo.Theme = ExtensibleApplication.Theme;
                    try
                    {
                        ExtensibleApplication.SetWaitCursor(true);
                        BeginDataUpdate();
                        progressInfo.Theme = ExtensibleApplication.Theme;
                        progressInfo.Text = (string)(Translate)"Fenvolin_Main_CreateNewProgressTitle";
                        progressInfo.Open();
                        // Maps each source component ID to the ID of its saved copy, so copied
                        // children hang under copied parents. Example: with createWithParentID 7
                        // and picks A (id 10, parent 5) and B (id 11, parent 10), A gets parent 7,
                        // is saved as, say, 100, and B then gets parent 100. This needs parents
                        // listed before their children.
                        Dictionary<long, long> idDic = new Dictionary<long, long>();
                        for (int i = 0; i < res.Length; i++)
                        {
                            // The percentage is computed before the item is created; for item
                            // index 1 of 4 it is 25.
                            progressInfo.ReportProgress(string.Format((string)(Translate)"Fenvolin_Main_CreateNewProgressDetails", res[i].UniqueCaption, i + 1, res.Length), (int)(i / (float)res.Length * 100), LogMessageIcon.None);
                            components.QuickMode = true;
                            Component comp = (Component)components.AddNew(res[i][PropertyRole.ID].AsLongInt);

                            var pid = res[i][PropertyRole.ParentID].AsLongInt;
                            comp.ParentID.AsLongInt = idDic.ContainsKey(pid) ? idDic[pid] : createWithParentID;
                            // Saving must come before reading comp.ID, because the new ID goes
                            // into idDic for later children.
                            comp.Save();
                            var nid = comp.ID.AsLongInt;
                            idDic.Add(res[i][PropertyRole.ID].AsLongInt, nid);
                        }
                        progressInfo.ReportProgress((string)(Translate)"Fenvolin_Main_Enumeration_LogMessage2", 100, LogMessageIcon.None);
                    }
                    finally
                    {
                        progressInfo.Close();
                        EndDataUpdate();
                    }
                }
                finally
                {
                    ExtensibleApplication.SetWaitCursor(false);
                    // Runs after EndDataUpdate and the progress close, whether or not the loop
                    // finished.
                    DataSource.CancelAll();
                }
            }
            else
            {
                // With one or no components selected, the dialog's current component is copied as
                // the multi-pick copy does. The intended parent is looked up by ID among this tree's
                // items: if found, the copy becomes its child; otherwise it is added at list level.
                // The user then completes it in the item edit dialog.
                long sourceId = ((IPlugInDataForm)f3).CurrentItem[PropertyRole.ID].AsLongInt;
                Component createWith = GetItemById(DataSource.PropertyDefs[PropertyRole.ID].Name, createWithParentID) as Component;
                Component newComponent = null;

                if (createWith == null)
                {
                    newComponent = components.AddNew(sourceId);
                }
                else
                {
                    using (FindPanelDevExpressBugFix.Enter(DataControl))
                    {
                        newComponent = components.AddNew(sourceId);
                        newComponent.ParentID.AsLongInt = createWithParentID;
                    }
                }
                this.ShowItemEditDlg(newComponent);
            }
        }

        private void CreateNewInitialComponentAndComponent(bool createRoot)
        {
            long createWithParentID = -1;

            if (createRoot)
            {
                if (CurrentItem != null)
                    createWithParentID = CurrentItem[PropertyRole.ParentID].AsLongInt;
            }
            else
                createWithParentID = CurrentItem[PropertyRole.ID].AsLongInt;

            IPlugInForm f1 = ExtensibleForms.GetForm(typeof(LinkTypeForm).ToString(), true);
            f1.OpenForm(null);
            if (f1.ShowDialog() != PlugInFormShowResult.Ok)
                return;

            Application.DoEvents();
            // The chosen link type decides the nomenclature picker's starting folder and is
            // stamped on every component created below.
            Zenvidex.Fenvolin.Data.LinkType linkType = (Zenvidex.Fenvolin.Data.LinkType)((IPlugInDataForm)f1).CurrentItem;
            long linkTypeID = ((IPlugInDataForm)f1).CurrentItem[PropertyRole.ID].AsLongInt;

            IPlugInForm f2 = ExtensibleForms.GetForm(typeof(NomenclatureForm).ToString(), true);

            Zenvidex.Fenvolin.Base.IPlugInFormParams @params = null;
            // A starting folder is passed only when the link type's DefaultObjectTypeID is 8 and
            // it has a DefaultFolderID; otherwise the picker opens with null parameters.
            if (linkType.DefaultObjectTypeID.AsLongInt == 8 && (!linkType.DefaultFolderID.IsNull))
            {
                @params = new Zenvidex.Fenvolin.Forms.PlugInFormParams();
                @params["NomenclatureFolderID"].AsLongInt = linkType.DefaultFolderID.AsLongInt;
            }

            f2.OpenForm(@params);
            if (f2.ShowDialog() != Zenvidex.Fenvolin.Base.PlugInFormShowResult.Ok)
                return;

            Application.DoEvents();
            BizObject[] res = ((Zenvidex.Fenvolin.Base.IPlugInDataForm)f2).SelectedItems;
            // With several nomenclature items picked, one component per item is created and saved
            // directly with the chosen link type.
            if (res.Length > 1)
            {
                try
                {
                    ExtensibleApplication.SetWaitCursor(true);
                    ProgressInfo progressInfo = new ProgressInfo((string)(Translate)"Fenvolin_Main_CreateNewProgressTitle", ProgressFormOptions.AllowCancellation | ProgressFormOptions.Log);
                    progressInfo.Theme = ExtensibleApplication.Theme;
                    try
                    {
                        BeginDataUpdate();
                        progressInfo.Theme = ExtensibleApplication.Theme;
                        progressInfo.Text = (string)(Translate)"Fenvolin_Main_CreateNewProgressTitle";
                        progressInfo.Open();
                        for (int i = 0; i < res.Length; i++)
                        {
                            DataSource.QuickMode = true;
                            Component comp = ((Components)DataSource).AddNew();
                            comp.NomenclatureID.AsLongInt = res[i][PropertyRole.ID].AsLongInt;
                            comp.LinkTypeID.AsLongInt = linkTypeID;
                            // The parent is set only for a positive ID, so with -1 (no current
                            // item) the component keeps whatever parent AddNew gives it.
                            if (createWithParentID > 0L)
                                comp.ParentID.AsLongInt = createWithParentID;
                            // Only the progress text changes per item; no percentage is reported
                            // until the final 100.
                            progressInfo.Text = string.Format((string)(Translate)"Fenvolin_Main_CreateNewProgressDetails", res[i].UniqueCaption, i + 1, res.Length);
                            comp.Save();
                        }
                        progressInfo.ReportProgress((string)(Translate)"Fenvolin_Main_Enumeration_LogMessage2", 100, LogMessageIcon.None);
                    }
                    finally
                    {
                        progressInfo.Close();
                        EndDataUpdate();
                    }
                }
                finally
                {
                    ExtensibleApplication.SetWaitCursor(false);
                    DataSource.CancelAll();
                }
            }
            else
            {
                // With a single pick, the intended parent is searched for in the tree. When it is
                // found the component is added as its child; otherwise, for example with -1, it is
                // added at list level.
                Component createWith = GetItemById(DataSource.PropertyDefs[PropertyRole.ID].Name, createWithParentID) as Component;
                Component newComponent = null;

                if (createWith == null)
                {
                    newComponent = ((Components)DataSource).AddNew();
                }
                else
                {
                    using (FindPanelDevExpressBugFix.Enter(DataControl))
                    {
                        newComponent = (Component)createWith.Children.AddNew();
                    }
                }
                // The nomenclature and link type are filled in before the edit dialog opens, so
                // the user starts from them.
                newComponent.NomenclatureID.AsLongInt = ((Zenvidex.Fenvolin.Base.IPlugInDataForm)f2).CurrentItem[PropertyRole.ID].AsLongInt;
                newComponent.LinkTypeID.AsLongInt = linkTypeID;
                this.ShowItemEditDlg(newComponent);
            }
        }

        protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            // The standard create command runs the link-type-first flow and places the new item
            // beside the current one.
            this.CreateNewInitialComponentAndComponent(true);
        }

        protected void barNewRootBtn_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // The nomenclature, material and component flow copies existing components as siblings
            // of the current item.
            this.CreateNewComponent(true);
        }

        protected override void barNewChildBtn_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // Same copy flow, but the new components are placed under the current item.
            this.CreateNewComponent(false);
        }

        private void barBtnCreateNewRoot_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            this.CreateNewInitialComponentAndComponent(true);
        }

        private void barBtnCreateNewChild_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // Link-type-first flow, with the current item's ID as the parent.
            this.CreateNewInitialComponentAndComponent(false);
        }
    }
}
