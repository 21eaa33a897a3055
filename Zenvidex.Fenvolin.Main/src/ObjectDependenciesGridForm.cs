/*
 * Shows the dependency rows returned for the ObjectID form parameter in a table with caption,
 * comments, object type, link type and direction columns. The edit command is removed, and a
 * double-click goes through the properties command handler.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyleAttribute(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_Plugin_ObjectDependencies")]
    public class ObjectDependenciesGridForm : DataViewForm
    {
        public ObjectDependenciesGridForm() { }

        public ObjectDependenciesGridForm(IExtensibleApplication app) : base(app) { }

        protected override bool CanView
        {
            get { return true; }
        }

        protected override void ItemDoubleClick(BizObject bizObject)
        {
            // Passes null event args, so the override below cannot rely on e.
            PropertiesCommand_Execute(this, null);
        }

        protected override void PropertiesCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            // The tooltip is assigned as a literal string and is not passed through Translate like
            // the form captions.
            BarCommands[ButtonConst.Properties].ToolTip = "Бизнес_объекты_Кнопка_Удалить_из_цепочки";

            BarCommands.RemoveCommand(ButtonConst.Edit);
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // Columns appear in the order added here, and each name must exist in the list's
            // PropertyDefs.
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Caption"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Comments"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Object_Type_Caption"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Link_Type_Caption"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Direction"]);
        }

        protected override BizObjectList GetDataSource()
        {
            // Without ObjectID there is nothing to query, so the form gets no data source.
            if(this.FormParams.NotAssigned("ObjectID"))
                return null;
            return this.DataApplication.General.ObjectDependencies(this.FormParams["ObjectID"].AsLongInt);
        }
    }
}
