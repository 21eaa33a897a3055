/*
 * Lists the parameters of the component named by the OwnerID form parameter and uses
 * ComponentParametersForm to edit a row. A toggle button in the Edit category switches between the
 * component's own parameters and a view that also includes inherited ones. Each toggle reloads the
 * data through ExplosionSystem.GetParameters with the button's checked state, then adds or removes
 * six origin columns. The owner caption follows the same state. GetDataSource looks the button up
 * by InheritanceID, so InitializeToolBar must have added it first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    public class ComponentParametersTreeForm : ObjectParametersTreeForm
    {
        #region Fields

        /// <summary>
        /// Fixed key for the inheritance button in BarCommands, used both to add the button and to
        /// look it up later. Set where declared: the base constructor runs InitializeToolBar.
        /// </summary>
        private readonly Guid InheritanceID = new Guid("{76B08D6D-DCC6-491a-A9A2-A3C472500594}");

        #endregion

        #region Construct and Finalize

        public ComponentParametersTreeForm(IExtensibleApplication app)
            : base(app)
        {
        }

        #endregion

        #region Workbench overrides

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            IButtonBarCommand InheritanceBtn = BarCommands.AddButtonCommand(InheritanceID, BarCategories[CategoryConst.Edit], ObjectHierarchyRes.Inheritance, false);
            InheritanceBtn.PaintStyle = BarCommandPaintStyle.Caption;
            // The toggle style lets the button keep a checked state, which GetDataSource and
            // OwnerCaption read.
            InheritanceBtn.ButtonStyle = ButtonCommandStyle.Check;
            InheritanceBtn.SetToolTip(ObjectHierarchyRes.InheritanceHint, true);
            InheritanceBtn.IconGlyph = (Image)CommonResources.Resources[Const.HierarchyIconGlyph];
            InheritanceBtn.ActionExecute += InheritanceBtn_ActionExecute;
            InheritanceBtn.ActionUpdate += InheritanceBtn_ActionUpdate;

            MainToolBar.AddCommand(InheritanceBtn.ItemId, Guid.Empty, false);
        }

		protected override BizObjectList GetDataSource()
		{
			if (FormParams.NotAssigned(nameof(OwnerParameter.OwnerID))) 
			{
				return null;
			}

			// The button's checked state is the third argument, so the returned list depends on
			// the toggle.
			return ExplosionSystem.GetParameters(DataApplication, FormParams[nameof(OwnerParameter.OwnerID)].AsLongInt, ((IButtonBarCommand)BarCommands[InheritanceID]).Checked);
		}

        private void InheritanceBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // The toggle is usable only while a data source is bound, which means OwnerID was
            // assigned.
            e.Action.Enabled = DataSource != null;
        }

        private void InheritanceBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            try
            {
                ExtensibleApplication.SetWaitCursor(true);
                IButtonBarCommand InheritanceBtn = (IButtonBarCommand)BarCommands[InheritanceID];
                // The checked state is flipped here and read at once, both to choose which columns
                // change and, inside GetDataSource, to pick the data.
                InheritanceBtn.Checked = !InheritanceBtn.Checked;
                if (!InheritanceBtn.Checked)
                {
                    // Origin columns are removed before the data source is replaced, while the
                    // list that defined them is still bound.
                    DataControl.Columns.Remove(ExplosionSystemParameter.Level);
                    DataControl.Columns.Remove(ExplosionSystemParameter.RpIndicator);
                    DataControl.Columns.Remove(ExplosionSystemParameter.InheritanceIndicator);
                    DataControl.Columns.Remove(ExplosionSystemParameter.InheritDescription);
                    DataControl.Columns.Remove(ExplosionSystemParameter.OwnerKind);
                    DataControl.Columns.Remove(ExplosionSystemParameter.OwnerHierarchy);
                }

                // The column additions below read PropertyDefs from this new list, so they must
                // come after this assignment.
                DataSource = GetDataSource();

                if (InheritanceBtn.Checked)
                {
                    DataControl.Columns.Add(DataSource.PropertyDefs[ExplosionSystemParameter.Level]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[ExplosionSystemParameter.RpIndicator]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[ExplosionSystemParameter.InheritanceIndicator]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[ExplosionSystemParameter.InheritDescription]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[ExplosionSystemParameter.OwnerKind]);
                    DataControl.Columns.Add(DataSource.PropertyDefs[ExplosionSystemParameter.OwnerHierarchy]);
                }
            }
            finally
            {
                // Runs in finally so the wait cursor is cleared even if loading or column setup
                // throws.
                ExtensibleApplication.SetWaitCursor(false);
            }
        }

        #endregion

        #region ObjectParametersTreeForm overrides

        protected override void InitializeColumns(BizObjectList module)
        {
            // Does not call the base setup, so only these columns are shown, and
            // ComponentParametersForm becomes the form that edits a row.
            EditFormType = typeof(ComponentParametersForm);
            DataControl.Columns.Add(module.PropertyDefs[ParameterList.Parameter]);
            DataControl.Columns.Add(module.PropertyDefs[ParameterList.ParameterValue]);
            DataControl.Columns.Add(module.PropertyDefs[ParameterList.Value2]);
            DataControl.Columns.Add(module.PropertyDefs[ParameterList.Operator]);
            DataControl.Columns.Add(module.PropertyDefs[ParameterList.Value1]);
            DataControl.Columns.Add(module.PropertyDefs[ParameterList.Pow]);
            DataControl.Columns.Add(module.PropertyDefs[ParameterList.Formula]);
            DataControl.Columns.Add(module.PropertyDefs[ParameterList.Description]);
        }

        protected override string OwnerCaption
        {
            get
            {
                IButtonBarCommand InheritanceBtn = BarCommands[InheritanceID] as IButtonBarCommand;
                // With inheritance shown, the caption comes from CachedOwnerCaption for OwnerID.
                // Otherwise, or before the button exists (the cast then yields null), the base
                // caption is used.
                return InheritanceBtn != null && InheritanceBtn.Checked ? 
                        CachedOwnerCaption(FormParams[nameof(OwnerParameter.OwnerID)].AsLongInt) : 
                        base.OwnerCaption;
            }
        }

        #endregion
    }
}
