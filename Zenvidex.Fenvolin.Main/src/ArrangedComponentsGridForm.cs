/*
 * A grid view of components. InitializeColumns makes three captioned bands when the data control
 * supports bands, then adds property columns and assigns each one to a band. GetDataSource picks
 * what to load from the form parameters: one object by the Main id, or otherwise a component list
 * by state. Delete stays inert and is enabled only for a selected row under a positive state.
 * Create-new opens a popup menu instead of creating at once.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Helpers;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// ArrangedComponentsGridForm 组件列表的表格视图。
	/// </summary>
	[ObjectType(SystemObjectTypes.Components)]
	[Caption("Vogbit_Main_Components")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public sealed class ArrangedComponentsGridForm : ObjectDataViewForm
	{
		public ArrangedComponentsGridForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns (module);

			// Rows opened for editing from this grid use the component edit form.
			this.EditFormType = typeof(Main.ComponentEditForm);

			//设置组件表格的表头名称、表头大组（跨列统计）。
			IGridBand lv_band1 = null;
			IGridBand lv_band2 = null;
			IGridBand lv_band3 = null;
			// The as cast gives null when the control is not banded; then all three bands stay
			// null and every column below is added without a band.
			IBandedGridControl lv_band_ctrl = this.DataControl as IBandedGridControl;
			if(lv_band_ctrl != null)
			{                   
				// Bands appear in this order, and each caption is the translation of its own key.
				lv_band1 = lv_band_ctrl.Bands.Add("Band01");
				lv_band1.Caption =  (string)(Translate)"Band01";
				lv_band2 = lv_band_ctrl.Bands.Add("Band02");
				lv_band2.Caption =  (string)(Translate)"Band02";
				lv_band3 = lv_band_ctrl.Bands.Add("Band03");
				lv_band3.Caption =  (string)(Translate)"Band03";
			}

			// Reused for each column in turn; the band checks keep the code working for a plain
			// grid.
			IGridColumn col;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Notation"]);
			col.Caption = (string)(Translate)"Code";
			
			if(lv_band1 != null)
				col.Band = lv_band1;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Name"]);
			col.Caption = (string)(Translate)"CN_Name";
			if(lv_band1 != null)
				col.Band = lv_band1;
			
			// This column and the next few get no Caption, so they keep the column's default
			// caption.
			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["CommercialName"]);
			if( lv_band1 != null )
				col.Band = lv_band1;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["CompariyName"]);
			if(lv_band1 != null)
				col.Band = lv_band1;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["DrugArea"]);
			if(lv_band1 != null)
				col.Band = lv_band1;
			
			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["DrugType"]);
			if(lv_band1 != null)
				col.Band = lv_band1;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Specification"]);
			col.Caption = (string)(Translate)"Specification";
			if(lv_band1 != null)
				col.Band = lv_band1;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["DrugArea"]);
			if(lv_band1 != null)
				col.Band = lv_band1;
			
			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["PlanChKindName"]);
			col.Caption = (string)(Translate)"PlanChKindName";
			if(lv_band2 != null)
				col.Band = lv_band2;
			
			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["UsingRuleName"]);
			col.Caption = (string)(Translate)"UsingRuleName";
			if(lv_band2 != null)
				col.Band = lv_band2;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["NodeCode"]);
			col.Caption = (string)(Translate)"NodeCode";
			if(lv_band2 != null)
				col.Band = lv_band2;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["PackingRuleCode"]);
			col.Caption = (string)(Translate)"PackingRuleCode";
			if(lv_band2 != null)
				col.Band = lv_band2;

            col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["DosageForm"]);
			col.Caption = (string)(Translate)"DosageForm";
			if(lv_band2 != null)
				col.Band = lv_band2;
			
			// Only the last two columns go into the third band.
			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["PackingDesc"]);
			col.Caption = (string)(Translate)"PackingDesc";
			if(lv_band3 !=null)
				col.Band = lv_band3;

			col = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["PackingRule"]);
			col.Caption = (string)(Translate)"PackingRule";
			if(lv_band3 !=null)
				col.Band = lv_band3;
		}
		
		protected override BizObjectList GetDataSource()
		{
			// A Main parameter wins over everything else and loads a single object by its id.
			if(!FormParams.NotAssigned("Main"))
				return DataApplication.General.GetObjectByID(FormParams["Main"].AsLongInt);
			
			// SuiteCode is only tested here; the whole FormParams is passed on to
			// GetCatalogOptions.
			if(!FormParams.NotAssigned("StateCode") || !FormParams.NotAssigned("SuiteCode"))
			{
				// Kept at -1 when only SuiteCode is assigned, which gives Components(-1, options).
				long lv_StateCode = -1;

				if(!FormParams.NotAssigned("StateCode"))
					lv_StateCode = FormParams["StateCode"].AsLongInt;
				
				return DataApplication.General.Components(lv_StateCode,GetCatalogOptions(FormParams));
			}
			
			// With none of Main, StateCode or SuiteCode assigned, no data source is returned.
			return null;
		}
		protected override void DeleteCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
		}

		protected override void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			base.DeleteCommand_Update(sender, e);
			// The && chain stops before reading StateCode when it is unassigned. For example, with
			// a selected row and StateCode 3 delete is enabled, while StateCode 0 or -1 disables
			// it.
			e.Action.Enabled = this.CurrentItem != null && !FormParams.NotAssigned("StateCode") && FormParams["StateCode"].AsLongInt > 0;
		}
		
		/// <summary>
		/// The CreateNew bar button shows its popup menu, so the user picks from there what to
		/// create.
		/// </summary>
		protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			((IButtonBarCommand)this.BarCommands[ButtonConst.CreateNew]).ShowPopupMenu();
		}

	}
}
