/*
 * Forms for browsing a component's product structure: an inheritance grid with its detail wrapper,
 * and tree and grid views of the objects and component collections linked to an owner. Each view
 * loads its list from ExplosionSystem using its owner form parameter (ComponentID for the inheritance
 * grid, OwnerID for the others) and has no data while that parameter is unset. The two linked views
 * add a check button to the toolbar. Pressing it flips
 * the button, reloads the list with the checked state passed to ExplosionSystem, and then adds or
 * removes the configuration columns, so the button state, the data source and the column set
 * change together.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Summary description for ComponentInheritanceGridForm.
	/// </summary>
	[
	Caption("Fenvolin_Main_ComponentInheritance"),
	DataControlStyle(Zenvidex.Fenvolin.Base.DataControlStyle.GridView, Zenvidex.Fenvolin.Base.AllowedDataControlStyle.GridView)
	]
	public class ComponentInheritanceGridForm : DataViewForm
	{
		/// <summary>
		/// Конструктор формы просмотра наследования компонента
		/// </summary>
		public ComponentInheritanceGridForm(IExtensibleApplication app) : base(app)
		{
		}

		/// <summary>
		/// Columns follow the base set in the order written here, and each name is looked up in the
		/// list's PropertyDefs, so the list returned by GetComponentInheritance must define every
		/// one of them.
		/// </summary>
		protected override void InitializeColumns(Zenvidex.Fenvolin.Data.BizObjectList bizObjectList)
		{
			base.InitializeColumns (bizObjectList);
			EditFormType = typeof(ComponentsForm);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["ProjectName"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Component"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["CodeComponent"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["CodeComponentWHFull"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["DirectPosition"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Index"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["LogicOperator"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["SubstituteComponent"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Volume"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Weight"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Description"]);
		}

		protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
		{
			// With no ComponentID there is nothing to query, and returning null leaves the grid
			// without a data source.
			if(FormParams.NotAssigned("ComponentID"))
			{
				return null;
			}
			return ExplosionSystem.GetComponentInheritance(this.DataApplication, this.FormParams["ComponentID"].AsLongInt);
		}

		protected override string OwnerCaption
		{
			get
			{
				// The caption uses ComponentID, the parameter declared on
				// ComponentInheritanceForm, and falls back to the base caption when that parameter
				// is missing.
				if(FormParams.NotAssigned("ComponentID"))
					return base.OwnerCaption;
				return base.CachedOwnerCaption(FormParams["ComponentID"].AsLongInt);
			}
		}
	}

	/// <summary>
	/// Only attributes: they tie this form to ComponentInheritanceGridForm as its master and
	/// declare ComponentID as a reference parameter. It adds no behaviour to ComponentsForm.
	/// </summary>
	[
	MasterForm(typeof(ComponentInheritanceGridForm)),
	DetailForm,
	DetailFormParameter("ComponentID", Zenvidex.Fenvolin.Data.PropertyType.Identifier),
	Caption("Fenvolin_Main_ComponentInheritance"),
	IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ComponentInheritance"),
	LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ComponentInheritance32")
	]
	public class ComponentInheritanceForm : ComponentsForm
	{
		/// <summary>
		/// Конструктор формы просмотра наследования ID
		/// </summary>
		public ComponentInheritanceForm (IExtensibleApplication app) : base(app)
		{
		}
	}


	/// <summary>
	/// Summary description for ComponentLinkedObjectsForm.
	/// </summary>
	[
	MasterForm(typeof(ComponentLinkedObjectsTreeForm)),
	DetailForm,
	DetailFormParameter("OwnerID", Zenvidex.Fenvolin.Data.PropertyType.Identifier),
	Caption("Fenvolin_Main_LinkedObjectsForm_LinkedObjects"),
	IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LincedObject"),
	LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LincedObject32")
	]
	public class ComponentLinkedObjectsForm : LinkedObjectsForm
	{
		/// <summary>
		/// Конструктор формы
		/// </summary>
		public ComponentLinkedObjectsForm (IExtensibleApplication app) : base(app)
		{
 		}
	}


	/// <summary>
	/// Summary description for ComponentLinkedObjectsTreeForm.
	/// </summary>
	public class ComponentLinkedObjectsTreeForm : LinkedObjectsTreeForm
	{
		/// <summary>
		/// Command id of the configuration toggle. GetDataSource and OwnerCaption read the button's
		/// Checked state back through BarCommands by this id, so the toggle state lives only in the
		/// button. Set where declared: the base constructor runs InitializeToolBar.
		/// </summary>
		readonly Guid InheritanceID = new Guid("{781B12A2-CC90-4e30-AF6D-31853869F756}");

		/// <summary>
		/// Конструктор формы просомтра состава связанных объектов
		/// </summary>
		public ComponentLinkedObjectsTreeForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void InitializeDataControl()
		{
			base.InitializeDataControl();
			DataControl.Options.AllowMultiSelect = true;
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
            // The command is registered under InheritanceID in the Edit category and then placed
            // on the right of the main toolbar. The Check style gives it a pressed state, which
            // ActionExecute flips itself.
            IButtonBarCommand btn = ((IButtonBarCommand)BarCommands.AddButtonCommand(this.InheritanceID, 
						  BarCategories[CategoryConst.Edit], "Вывести конфигурацию", false));
			btn.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
			btn.ButtonStyle = ButtonCommandStyle.Check;
			btn.SetToolTip("Вывести конфигурацию", false);
			btn.IconGlyph = CommonResources.Resources["OnConfiguration"] as System.Drawing.Image;
			btn.ActionExecute += new EventHandler<ActionExecuteEventArgs>(InheritanceBtn_ActionExecute);
			btn.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(InheritanceBtn_ActionUpdate);
			this.MainToolBar.AddCommand(btn.ItemId, Guid.Empty, true);
		}

		private void InheritanceBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// The toggle is enabled only while a list is loaded, so it cannot be pressed before
			// OwnerID has produced data.
			e.Action.Enabled = DataSource != null;
		}

		private void InheritanceBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			try
			{
                ExtensibleApplication.SetWaitCursor(true);
				IButtonBarCommand inheritanceBtn = (IButtonBarCommand)this.BarCommands[this.InheritanceID];
				// Checked is flipped before the reload because GetDataSource passes it to
				// GetLinkedObjects. For example, pressing an unchecked button sets it to true, and
				// the reload then asks for the configuration data.
				inheritanceBtn.Checked = !inheritanceBtn.Checked;
				if(!inheritanceBtn.Checked)
				{
					// When switching off, the extra columns are removed before the data source is
					// replaced.
					DataControl.Columns.Remove("ParentID");
					DataControl.Columns.Remove("CodeComponent");
					DataControl.Columns.Remove("CodeComponentWHFull");
					DataControl.Columns.Remove("DirectPosition");
					DataControl.Columns.Remove("Index");
					DataControl.Columns.Remove("LogicOperator");
					DataControl.Columns.Remove("SubstituteComponent");
				}
				DataSource = GetDataSource();
				if(inheritanceBtn.Checked)
				{
					// When switching on, columns are added only after the reload, because their
					// definitions are taken from the new DataSource that was fetched with the flag
					// set.
					DataControl.Columns.Add(DataSource.PropertyDefs["ParentID"]);
					DataControl.Columns.Add(DataSource.PropertyDefs["CodeComponent"]);
					DataControl.Columns.Add(DataSource.PropertyDefs["CodeComponentWHFull"]);
					DataControl.Columns.Add(DataSource.PropertyDefs["DirectPosition"]);
					DataControl.Columns.Add(DataSource.PropertyDefs["Index"]);
					DataControl.Columns.Add(DataSource.PropertyDefs["LogicOperator"]);
					DataControl.Columns.Add(DataSource.PropertyDefs["SubstituteComponent"]);
				}
			}
			finally
			{
                // The finally block restores the cursor even if the reload or a column change
                // throws.
                ExtensibleApplication.SetWaitCursor(false);
            }
		}

		protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
		{
			if(FormParams.NotAssigned("OwnerID"))
			{
				return null;
			}
			// The toggle's Checked state is the third argument, so the same owner yields a
			// different list depending on the button.
			return ExplosionSystem.GetLinkedObjects(DataApplication, FormParams["OwnerID"].AsLongInt, ((IButtonBarCommand)this.BarCommands[this.InheritanceID]).Checked);
		}

		protected override string OwnerCaption
		{
			get
			{
				// The is test keeps the base caption unless the command under InheritanceID is a
				// checked button; in that case the caption is built from the OwnerID value.
				if(this.BarCommands[this.InheritanceID] is IButtonBarCommand &&
					((IButtonBarCommand)this.BarCommands[this.InheritanceID]).Checked)
				{
					return CachedOwnerCaption(FormParams["OwnerID"].AsLongInt);
				}
				return base.OwnerCaption;
			}
		}
	}

	/// <summary>
	/// Summary description for ComponentLinkedCollectionsGridForm.
	/// </summary>
	public class ComponentLinkedCollectionsGridForm : LinkedCollectionsGridForm
	{
		/// <summary>
		/// Same id value as in ComponentLinkedObjectsTreeForm; here too the toggle's state is kept
		/// only in the button. Set where declared, because the base constructor runs
		/// InitializeToolBar before this constructor's body.
		/// </summary>
		readonly Guid InheritanceID = new Guid("{781B12A2-CC90-4e30-AF6D-31853869F756}");

		/// <summary>
		/// Конструктор формы просомтра состава связанных объектов
		/// </summary>
		public ComponentLinkedCollectionsGridForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
            IButtonBarCommand btn = ((IButtonBarCommand)BarCommands.AddButtonCommand(this.InheritanceID,
						  BarCategories[CategoryConst.Edit], "Вывести конфигурацию", false));
			btn.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
			btn.ButtonStyle = ButtonCommandStyle.Check;
			btn.SetToolTip("Вывести конфигурацию", false);
			btn.IconGlyph = CommonResources.Resources["OnConfiguration"] as System.Drawing.Image;
			btn.ActionExecute += new EventHandler<ActionExecuteEventArgs>(InheritanceBtn_ActionExecute);
			btn.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(InheritanceBtn_ActionUpdate);
			this.MainToolBar.AddCommand(btn.ItemId, Guid.Empty, true);
		}

		private void InheritanceBtn_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = DataSource != null;
		}

		private void InheritanceBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			try
			{
				ExtensibleApplication.SetWaitCursor(true);
				IButtonBarCommand inheritanceBtn = (IButtonBarCommand)this.BarCommands[this.InheritanceID];
				// Flip first, then reload: GetDataSource reads the new state, and
				// ShowComponentColumns takes its definitions from the reloaded list.
				inheritanceBtn.Checked = !inheritanceBtn.Checked;

				DataSource = GetDataSource();

				if(inheritanceBtn.Checked)
				{
					ShowComponentColumns();
				}
				else
				{
					// Unlike the tree form, this form removes the columns after the reload.
					HideComponentColumns();
				}
			}
			finally
			{
				ExtensibleApplication.SetWaitCursor(false);
			}
		}

		private void HideComponentColumns()
		{
			// Both helpers check the button again, so a call in the wrong state does nothing. On a
			// banded grid this one also deletes ComponentBand after its columns are gone.
			if(!((IButtonBarCommand)this.BarCommands[this.InheritanceID]).Checked)
			{
				DataControl.Columns.Remove("ComponentParentID");
				DataControl.Columns.Remove("ComponentCodeComponent");
				DataControl.Columns.Remove("ComponentCodeComponentWHFull");
				DataControl.Columns.Remove("ComponentDirectPosition");
				DataControl.Columns.Remove("ComponentIndex");
				DataControl.Columns.Remove("ComponentLogicOperator");
				DataControl.Columns.Remove("ComponentSubstituteComponent");
				if(DataControl is IBandedGridControl)
				{
					((IBandedGridControl)DataControl).Bands.Delete("ComponentBand");
				}
			}
		}

		private void ShowComponentColumns()
		{
			if(((IButtonBarCommand)this.BarCommands[this.InheritanceID]).Checked)
			{
				// On a plain grid no band is created and componentBand stays null, so the columns
				// are added ungrouped. On a banded grid each new column is moved under a band
				// captioned with the translated component name.
				IGridBand componentBand = null;
				if(DataControl is IBandedGridControl)
				{
					componentBand = ((IBandedGridControl)DataControl).Bands.Add("ComponentBand");
					componentBand.Caption = TranslateHelper.GetValue("Fenvolin_Main_Component");
				}
				// The Component-prefixed names must exist in the list loaded with the flag set.
				// They are added in this sequence, so ComponentParentID comes first and
				// ComponentSubstituteComponent last within the band.
				IDataColumn column = DataControl.Columns.Add(DataSource.PropertyDefs["ComponentParentID"]);
				if(componentBand != null)
					((IGridColumn)column).Band = componentBand;
				column = DataControl.Columns.Add(DataSource.PropertyDefs["ComponentCodeComponent"]);
				if(componentBand != null)
					((IGridColumn)column).Band = componentBand;
				column = DataControl.Columns.Add(DataSource.PropertyDefs["ComponentCodeComponentWHFull"]);
				if(componentBand != null)
					((IGridColumn)column).Band = componentBand;
				column = DataControl.Columns.Add(DataSource.PropertyDefs["ComponentDirectPosition"]);
				if(componentBand != null)
					((IGridColumn)column).Band = componentBand;
				column = DataControl.Columns.Add(DataSource.PropertyDefs["ComponentIndex"]);
				if(componentBand != null)
					((IGridColumn)column).Band = componentBand;
				column = DataControl.Columns.Add(DataSource.PropertyDefs["ComponentLogicOperator"]);
				if(componentBand != null)
					((IGridColumn)column).Band = componentBand;
				column = DataControl.Columns.Add(DataSource.PropertyDefs["ComponentSubstituteComponent"]);
				if(componentBand != null)
					((IGridColumn)column).Band = componentBand;
			}
		}

		protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
		{
			if(FormParams.NotAssigned("OwnerID"))
			{
				return null;
			}
			// The toggle state is the third argument, so ShowComponentColumns depends on this call
			// having been made after the button was checked.
			return ExplosionSystem.GetLinkedComponentCollections(DataApplication, FormParams["OwnerID"].AsLongInt, ((IButtonBarCommand)this.BarCommands[this.InheritanceID]).Checked);
		}

		protected override string OwnerCaption
		{
			get
			{
				// Same rule as the tree form: a checked toggle gives the owner's caption, and
				// otherwise the base caption is used.
				if(this.BarCommands[this.InheritanceID] is IButtonBarCommand &&
					((IButtonBarCommand)this.BarCommands[this.InheritanceID]).Checked)
				{
					return CachedOwnerCaption(FormParams["OwnerID"].AsLongInt);
				}
				return base.OwnerCaption;
			}
		}
	}

	/// <summary>
	/// Summary description for ComponentLinkedCollectionsForm.
	/// </summary>
	[
	MasterForm(typeof(ComponentLinkedCollectionsGridForm)),
	DetailForm,
	DetailFormParameter("OwnerID", Zenvidex.Fenvolin.Data.PropertyType.Identifier),
	Caption("Fenvolin_Main_ComponentCollectionsForm_LinkedCollections"),
	IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedComponentCollection"),
	LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedComponentCollection32")
	]
	public class ComponentLinkedCollectionsForm : LinkedComponentCollectionForm
	{
		/// <summary>
		/// Конструктор формы
		/// </summary>
		public ComponentLinkedCollectionsForm(IExtensibleApplication app) : base(app)
		{
		}
	}
}
