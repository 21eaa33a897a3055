/*
 * Shows the ownership chain of one item as a read-only image tree with owner path, owner ID and
 * quantity columns, and hides the main toolbar. The item is taken from the ID form parameter; when
 * that parameter is missing the form has no data source.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(  DataControlStyle.TreeView, AllowedDataControlStyle.TreeView
                        ), CaptionAttribute("Vogbit_ObjectHierarchy_ObjectHierarchy")]
    public class OwnerHierarchyTreeForm : DataViewForm
    {
        #region Construct and Initialize
        public OwnerHierarchyTreeForm(IExtensibleApplication app):
            base(app)
        {
            MainToolBar.Visible = false;
        }
        #endregion

        #region DataViewForm overrides
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            // Removes the done and discard-and-continue commands that the base toolbar adds,
            // leaving no command that ends or discards an edit.
            BarCommands.RemoveCommand(ButtonConst.Apply);

            BarCommands.RemoveCommand(ButtonConst.Cancel);
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // Cleared after the base call, so any edit form type the base setup assigns does not
            // stay in effect.
            EditFormType = null;

            DataControl.Columns.Add(bizObjectList.PropertyDefs[OwnHierarchy.Ownerpath]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[OwnHierarchy.OwnerID]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[OwnHierarchy.Quantity]);
        }

		protected override BizObjectList GetDataSource()
		{
			// Without an ID parameter, null is returned instead of querying the hierarchy.
			if (FormParams.NotAssigned(nameof(OwnHierarchy.ID))) 
			{
				return null;
			}

			return DataApplication.General.OwnerHierarchy(FormParams[nameof(OwnHierarchy.ID)].AsLongInt);	
		}
        #endregion
    }
}
