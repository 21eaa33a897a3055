/*
 * Shows a component's files in a grid whose toolbar gains a toggle button; each press flips the
 * button's Checked state, reloads the data source with that state and then removes or adds six
 * file columns. The button's Checked state is the only state the members share: GetDataSource
 * passes it to ExplosionSystem.GetFiles, and OwnerCaption reads it to choose the caption.
 * InitializeToolBar has to register the button before GetDataSource runs, because GetDataSource
 * reads the button's state directly.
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
    /// <generated guid="cc99c397-c96d-46db-8997-449b6318c901"/>
    /// <constructors>
    /// <constructor argumentsTypes="Zenvidex.Fenvolin.Base.IExtensibleApplication"/>
    /// </constructors>
    /// </design>
    public class ComponentFilesGridForm : FilesGridForm
    {
        /// <summary>
        /// 标识。 The same Guid registers the button in InitializeToolBar and finds it again in every
        /// other member. Set where declared: the base constructor runs InitializeToolBar.
        /// </summary>
        private readonly Guid InheritanceID = new Guid("{0C608867-F1DF-43fb-BFF6-80763A8CA03F}");

        /// <summary>
        /// 初始化 ComponentFilesGridForm 类的新实例。
        /// </summary>
        /// <param name="app">应用程序。</param>
        public ComponentFilesGridForm(IExtensibleApplication app) : base(app)
        {
        }

        /// <summary>
        /// 获取所有者标题。
        /// </summary>
        protected override string OwnerCaption
        {
            get
            {
                // The pattern match sends control to the base caption while no such command is
                // registered, for example before InitializeToolBar has run.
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

            // The last argument, false, is passed when the command is created; every later state
            // change comes from the execute handler.
            var btn = BarCommands.AddButtonCommand(InheritanceID, BarCategories[CategoryConst.Edit], "ExplosionInheritance", false);
            btn.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
            btn.ButtonStyle = ButtonCommandStyle.Default;
            btn.SetToolTip("Fenvolin_Main_FilesForm_ExplosionInheritance", true);
            btn.IconGlyph = (Image)CommonResources.Resources["ExplosionInheritance16x16"];
            btn.ActionExecute += InheritanceBtn_ActionExecute;
            btn.ActionUpdate += InheritanceBtn_ActionUpdate;
            // The button only shows in the main toolbar once it is added here; adding it to
            // BarCommands alone does not do that.
            MainToolBar.AddCommand(btn.ItemId, "ShowRelativeWords", true);
        }

        /// <summary>
        /// 继承按钮状态更新方法。
        /// </summary>
        /// <param name="sender">对象。</param>
        /// <param name="e">参数。</param>
        private void InheritanceBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // The button is enabled only while a data source is loaded, so a press always starts
            // from an existing list.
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
                // The state is flipped before GetDataSource runs, because GetDataSource reads this
                // state to decide what it loads.
                btn.Checked = !btn.Checked;

                if (!btn.Checked)
                {
                    // The columns are removed before the data source is replaced, while the old
                    // list that defined them is still bound.
                    DataControl.Columns.Remove(BaseFile.Prop_Type);
                    DataControl.Columns.Remove(BaseFile.Prop_Name_);
                    DataControl.Columns.Remove(BaseFile.Prop_Size);
                    DataControl.Columns.Remove(BaseFile.Prop_CreatedDate);
                    DataControl.Columns.Remove(BaseFile.Prop_PreferredPath);
                    DataControl.Columns.Remove(BaseFile.Prop_CreatedBy);
                }

                // For a Checked state of true, GetFiles is called with true and the new list
                // supplies the property definitions the columns below need.
                DataSource = GetDataSource();

                if (btn.Checked)
                {
                    // The columns are added only after the reload, because PropertyDefs is read
                    // from the new DataSource.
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
                // The finally block restores the cursor even when the reload or a column change
                // throws.
                ExtensibleApplication.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// 获取数据源。
        /// </summary>
        /// <returns>数据源。</returns>
        protected override BizObjectList GetDataSource()
        {
            // Without a ComponentID parameter the result is null, which in turn disables the
            // toggle button through its update handler.
            if (FormParams.NotAssigned("ComponentID")) return null;
            return ExplosionSystem.GetFiles(DataApplication, FormParams["ComponentID"].AsLongInt, (BarCommands[InheritanceID] as IButtonBarCommand).Checked);
        }
    }
}
