/*
 * Shows one object's planned material resources in a grid and makes PlannedMaterialResourcesForm
 * the form used to edit a row. GetDataSource picks the list from the form parameters. When the
 * main parameter is missing, it falls back to a lookup of a single object by ID.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_MaterialResourcesForm_PlannedMaterialResources")]
	public class PlannedMaterialResourcesGridForm : BaseMaterialResourcesGridForm
	{
		public PlannedMaterialResourcesGridForm(IExtensibleApplication app) : base(app) 
		{ 
		}

		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			// This runs after base.InitializeColumns returns, so it replaces any edit form type
			// the base assigned.
			this.EditFormType = typeof(PlannedMaterialResourcesForm);
		}

		protected override BizObjectList GetDataSource()
		{
            if (this.FormParams.NotAssigned(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(5300)))
            {
                //如果没有对象参数（这种情况不存在），返回空，否则返回该对象
                if (this.FormParams.NotAssigned(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22)))
                {
                    return null;
                }
                else
                {
                    return DataApplication.General.GetObjectByID(FormParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22)].AsLongInt);
                }
            }
            // Reached only when the main parameter is assigned. Its value is read as a long
            // integer and passed to the workflow query.
            return DataApplication.Workflow.PlannedMaterialResources(FormParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(5300)].AsLongInt);
		} 
	}
}
