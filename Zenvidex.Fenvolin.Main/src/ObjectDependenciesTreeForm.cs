/*
 * Shows the same ObjectDependencies result as the grid form, but as a tree list with only caption,
 * comments and object type columns. It works as a read-only view: the toolbar is hidden, the edit
 * and properties commands are removed and no edit form is set.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyleAttribute(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView | AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_Plugin_ObjectDependencies")]
    public class ObjectDependenciesTreeForm : DataViewForm
    {
        public ObjectDependenciesTreeForm(IExtensibleApplication app)
            : base(app)
        {
            // Hidden in the constructor, so no main toolbar shows even though InitializeToolBar
            // still prunes its commands.
            this.MainToolBar.Visible = false;
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            BarCommands.RemoveCommand(ButtonConst.Edit);
            BarCommands.RemoveCommand(ButtonConst.Properties);
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);

            // With EditFormType cleared there is no form to open for a row.
            this.EditFormType = null;
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Caption"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Comments"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Object_Type_Caption"]);
        }

        protected override BizObjectList GetDataSource()
        {
            // Returns null without ObjectID, as the grid form does.
            if (this.FormParams.NotAssigned("ObjectID"))
                return null;
            return this.DataApplication.General.ObjectDependencies( this.FormParams["ObjectID"].AsLongInt);
        }
    }
}
