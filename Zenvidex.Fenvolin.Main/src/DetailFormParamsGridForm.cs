/*
 * Lists the name and type of each parameter of the project form selected in the master view, and
 * rebuilds the list whenever that selection changes.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_DetailFormParamsGridForm_FormParams")]
    public class DetailFormParamsGridForm : DataViewForm
    {
        /// <summary>
        /// Built in ProcessNotifyScroll and returned unchanged by GetDataSource; it is null when
        /// nothing is selected.
        /// </summary>
        private DetailFormParamList _paramList;

        public DetailFormParamsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            DetailFormParamList paramList = (DetailFormParamList)base.DataSource;
            AddColumn(paramList.ParamName);
            AddColumn(paramList.ParamType);
        }

        protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // A new list is filled from the selected item's own parameters, and the selected
                // item must be a ProjectFormItem.
                _paramList = new DetailFormParamList(base.DataApplication);
                _paramList.FillData(((ProjectFormItem)e.SelectedItem).FormParams);
            }
            else
            {
                _paramList = null;
            }
            // Called last, so any reload the base handler triggers already sees the new list.
            base.ProcessNotifyScroll(e);
        }

        protected override BizObjectList GetDataSource()
        {
            return _paramList;
        }
    }
}
