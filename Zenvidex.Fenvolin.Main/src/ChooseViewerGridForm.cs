/*
 * Shows a read-only grid of plug-in viewers to pick from, with a description column and a viewer
 * id column. GetDataSource hands the form parameters to ViewersList, which leaves out every viewer
 * whose id is in the "OGuidList" parameter. Rows can't be inserted or deleted, and GetViewer
 * returns the viewer behind the current row.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_ChooseViewer_ChooseViewer")]
    [DisableCommand("29B01311-C288-48ad-83A6-EDB25A3DFA3F")]
    [DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")]
    [DisableCustomizeMacro]
    public class ChooseViewerGridForm : DataViewForm
    {
        public ChooseViewerGridForm()
            :base()
        {
        }

        public ChooseViewerGridForm(IExtensibleApplication app)
            :base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            // Base columns come first, then the two viewer columns are looked up by name in the
            // list's property definitions.
            base.InitializeColumns(bizObjectList);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Description"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["ViewerId"]);
        }

        protected override BizObjectList GetDataSource()
        {
            // FormParams must carry "OGuidList", because the ViewersList constructor casts it
            // without a check.
            return new ViewersList(ExtensibleApplication, FormParams);
        }

        internal IPlugInViewer GetViewer()
        {
            // A row must be current: with none, the cast yields null and the member access throws.
            return ((ViewerItem)CurrentItem).IPlugInViewer;
        }

        protected override bool CanInsert
        {
            get
            {
                return false;
            }
        }

        protected override bool CanDelete
        {
            get
            {
                return false;
            }
        }

    }
}
