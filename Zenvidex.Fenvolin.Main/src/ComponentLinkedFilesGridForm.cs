/*
 * Shows a component's linked files in a grid and adds the same toolbar toggle as the files grid.
 * Here the button's Checked state goes to ExplosionSystem.GetLinkedFiles. Each press flips that
 * state, reloads the list and then removes or adds seven columns: the linked file's type followed
 * by six columns of the file it refers to. OwnerCaption reads the same state to choose between the
 * component's cached caption and the base caption. InitializeToolBar must register the button
 * before GetDataSource or the handlers read it.
 */
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using System.Drawing;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 表单。
    /// </summary>
    /// <design>
    /// <generated guid="04ebaef4-4f2f-48c7-b90c-e8a5d164a07f"/>
    /// <constructors>
    /// <constructor argumentsTypes="Zenvidex.Fenvolin.Base.IExtensibleApplication"/>
    /// </constructors>
    /// </design>
    public class ComponentLinkedFilesGridForm : LinkedFilesGridForm
    {
        /// <summary>
        /// 标识。 This field is the only key used to register the button and to look it up again.
        /// Set where declared: the base constructor runs InitializeToolBar.
        /// </summary>
        private readonly Guid InheritanceID = new Guid("{0C608867-F1DF-43fb-BFF6-80763A8CA03F}");

        /// <summary>
        /// 初始化 ComponentLinkedFilesGridForm 类的新实例。
        /// </summary>
        /// <param name="app">应用程序。</param>
        public ComponentLinkedFilesGridForm(IExtensibleApplication app) : base(app)
        {
        }

        /// <summary>
        /// 获取所有者标题。
        /// </summary>
        protected override string OwnerCaption
        {
            get
            {
                // The pattern match falls through to the base caption while the command is missing
                // or unchecked.
                if (BarCommands[InheritanceID] is IButtonBarCommand cmd && cmd.Checked)
                    return CachedOwnerCaption(FormParams["ComponentID"].AsLongInt);
                return base.OwnerCaption;
            }
        }

        /// <summary>
        /// 初始化工具条。
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            // The command is placed in the Edit category and created unchecked, so the first load
            // asks for files without the toggle's extra rows.
            var btn = BarCommands.AddButtonCommand(InheritanceID, BarCategories[CategoryConst.Edit], "ExplosionInheritance", false);
            btn.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
            btn.ButtonStyle = ButtonCommandStyle.Check;
            btn.SetToolTip("Fenvolin_Main_FilesForm_ExplosionInheritance", true);
            btn.IconGlyph = (Image)CommonResources.Resources["ExplosionInheritance16x16"];
            btn.ActionExecute += InheritanceBtn_ActionExecute;
            btn.ActionUpdate += InheritanceBtn_ActionUpdate;
            // This call makes the registered command visible in the main toolbar.
            MainToolBar.AddCommand(btn.ItemId, "ShowRelativeWords", true);
        }

        /// <summary>
        /// 继承按钮状态更新方法。
        /// </summary>
        /// <param name="sender">对象。</param>
        /// <param name="e">参数。</param>
        private void InheritanceBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // The button stays disabled while DataSource is null, for example when no ComponentID
            // has been assigned.
            e.Action.Enabled = DataSource != null;
        }

        /// <summary>
        /// 继承按钮动作执行方法。
        /// </summary>
        /// <param name="sender">对象。</param>
        /// <param name="e">参数。</param>
        private void InheritanceBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            try
            {
                ExtensibleApplication.SetWaitCursor(true);
                var btn = BarCommands[InheritanceID] as IButtonBarCommand;
                // The state is flipped first because GetDataSource, called below, passes this same
                // value to GetLinkedFiles.
                btn.Checked = !btn.Checked;

                if (!btn.Checked)
                {
                    // The columns are removed in the same order they are added below, and this
                    // happens before the old data source is replaced.
                    DataControl.Columns.Remove(BaseLinkedFile.Prop_Type);
                    DataControl.Columns.Remove(BaseFile.Prop_Type);
                    DataControl.Columns.Remove(BaseFile.Prop_Name_);
                    DataControl.Columns.Remove(BaseFile.Prop_Size);
                    DataControl.Columns.Remove(BaseFile.Prop_CreatedDate);
                    DataControl.Columns.Remove(BaseFile.Prop_PreferredPath);
                    DataControl.Columns.Remove(BaseFile.Prop_CreatedBy);
                }

                // Reloading here swaps the bound list, and the column definitions below are then
                // taken from the new list.
                DataSource = GetDataSource();

                if (btn.Checked)
                {
                    // The linked file's own type comes first, followed by six BaseFile properties
                    // describing the file it points to.
                    DataControl.Columns.Add(DataSource.PropertyDefs[BaseLinkedFile.Prop_Type]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[BaseFile.Prop_Type]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[BaseFile.Prop_Name_]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[BaseFile.Prop_Size]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[BaseFile.Prop_CreatedDate]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[BaseFile.Prop_PreferredPath]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[BaseFile.Prop_CreatedBy]);
                }
            }
            finally
            {
                // The wait cursor is cleared even if loading fails, so a failed reload cannot
                // leave the cursor stuck in the wait state.
                ExtensibleApplication.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// 获取数据源。
        /// </summary>
        /// <returns>数据源。</returns>
        protected override BizObjectList GetDataSource()
        {
            // A missing ComponentID gives a null list, which keeps the toggle button disabled.
            if (FormParams.NotAssigned("ComponentID")) return null;
            // The toggle's Checked state is passed as the third argument, so the same component
            // gives a different list depending on the button's state.
            return ExplosionSystem.GetLinkedFiles(DataApplication, FormParams["ComponentID"].AsLongInt, (BarCommands[InheritanceID] as IButtonBarCommand).Checked);
        }
    }
}
