/*
 * Shows the part sets linked to one component in a banded grid, and lets the user add, reorder and
 * edit them. GetDataSource picks the rows from the form parameters, and InitializeColumns places
 * each column under a captioned band when the grid supports bands. InitializeToolBar turns the
 * standard New button into a drop-down with a plain "new" entry and an "add set" entry, and adds
 * Up and Down buttons whose enabled state follows the current row. Adding sets may open up to
 * three dialogs in turn: a nomenclature picker, a set picker and, when several sets are picked, a
 * link type picker.
 */
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Табличная форма связанных комплетаций
	/// </summary>
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ListItems")]
	[Caption("Vogbit_Main_ComponentCollectionsForm_LinkedCollections")]
	[DataControlStyle(DataControlStyle.BandedGridView, AllowedDataControlStyle.BandedGridView)]
	public class LinkedCollectionsGridForm : DataViewForm
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public LinkedCollectionsGridForm()
		{
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="app">Расширяемое приложение</param>
		public LinkedCollectionsGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		/// <summary>
		/// Инициализация отображаемых в таблице колонок
		/// </summary>
		/// <param name="bizObjectList"></param>
		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			// EditFormType names LinkedCollectionForm as the editor for rows of this grid.
			base.InitializeColumns(bizObjectList);
			EditFormType = typeof(LinkedComponentCollectionForm);
			IGridBand collectionCharectiricsBand = null,
			nomenclatureCharectiricsBand = null,
			collectionDimensionBand = null,
			collectionMassBand = null,
			nomenclatureDimensionBand = null;
			// When DataControl is not an IBandedGridControl, all five bands stay null. Every band
			// assignment below checks for null, so the columns are still added to a plain grid.
			IBandedGridControl bandedGridControl = DataControl as IBandedGridControl;
			if (bandedGridControl != null)
			{
				// The first band is keyed "LinkTypeID" and gets a fixed caption. Each of the other
				// bands uses its key as the Translate lookup for its caption.
				collectionCharectiricsBand = bandedGridControl.Bands.Add("LinkTypeID");
				collectionCharectiricsBand.Caption = "Характеристики ответработающей комплетации";
				nomenclatureCharectiricsBand = bandedGridControl.Bands.Add("NomenclatureCharacteristics");
				nomenclatureCharectiricsBand.Caption = (string)(Translate)"NomenclatureCharacteristics";
				collectionDimensionBand = bandedGridControl.Bands.Add("CollectionDimension");
				collectionDimensionBand.Caption = (string)(Translate)"CollectionDimension";
				collectionMassBand = bandedGridControl.Bands.Add("CollectionMass");
				collectionMassBand.Caption = (string)(Translate)"CollectionMass";
				nomenclatureDimensionBand = bandedGridControl.Bands.Add("NomenclatureDimension");
				nomenclatureDimensionBand.Caption = (string)(Translate)"NomenclatureDimension";
			}
			// Columns are added in display order from the list's property definitions. The cast to
			// IGridColumn runs only when a band exists, which means only on a banded control.
			IDataColumn column = DataControl.Columns.Add(bizObjectList.PropertyDefs["LinkTypeID"]);
			column.Caption = (string)(Translate)"Vogbit_Main_LinkedComponentCollectionsList_TypeCaption";
			// Grouping by band: link type under the first band; caption under the second; number
			// and marking under the third; length, width and height under the mass band; diameter,
			// value and description under the last band.
			if (collectionCharectiricsBand != null)
				((IGridColumn)column).Band = collectionCharectiricsBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["CollectionName"]);
			column.Caption = (string)(Translate)"Name";
			if (nomenclatureCharectiricsBand != null)
				((IGridColumn)column).Band = nomenclatureCharectiricsBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["CollectionNumber"]);
			column.Caption = (string)(Translate)"Article";
			if (collectionDimensionBand != null)
				((IGridColumn)column).Band = collectionDimensionBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["CollectionMarking"]);
			column.Caption = (string)(Translate)"Name";
			if (collectionDimensionBand != null)
				((IGridColumn)column).Band = collectionDimensionBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["CollectionLength"]);
			column.Caption = (string)(Translate)"Article";
			if (collectionMassBand != null)
				((IGridColumn)column).Band = collectionMassBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["CollectionWidth"]);
			column.Caption = (string)(Translate)"Name";
			if (collectionMassBand != null)
				((IGridColumn)column).Band = collectionMassBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["CollectionHeight"]);
			column.Caption = (string)(Translate)"Height";
			if (collectionMassBand != null)
				((IGridColumn)column).Band = collectionMassBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["CollectionDiameter"]);
			column.Caption = (string)(Translate)"Diameter";
			if (nomenclatureDimensionBand != null)
				((IGridColumn)column).Band = nomenclatureDimensionBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["CollectionValue"]);
			column.Caption = (string)(Translate)"Value";
			if (nomenclatureDimensionBand != null)
				((IGridColumn)column).Band = nomenclatureDimensionBand;
			column = DataControl.Columns.Add(bizObjectList.PropertyDefs["Comment"]);
			column.Caption = (string)(Translate)"Description";
			if (nomenclatureDimensionBand != null)
				((IGridColumn)column).Band = nomenclatureDimensionBand;
		}

		/// <summary>
		/// Возвращает источник данных формы
		/// </summary>
		/// <returns>Источник данных формы</returns>
		protected override BizObjectList GetDataSource()
		{
			// ID takes priority only when it is assigned and positive, and then a single
			// object is loaded by that ID. For example, an ID of 0 falls through to the
			// LinkedComponentID check.
			if (!FormParams.NotAssigned(ParamConsts.ID) && FormParams[ParamConsts.ID].AsLongInt > 0)
				return DataApplication.General.GetObjectByID(FormParams[ParamConsts.ID].AsLongInt);

			// With neither parameter usable, the form gets no data source.
			if (FormParams.NotAssigned("LinkedComponentID"))
				return null;

			// Loads the linked sets of the component whose ID is passed in LinkedComponentID.
			return DataApplication.General.LinkedComponentCollections(FormParams["LinkedComponentID"].AsLongInt);
		}

		//Константный GUID для команды "Новая комплетация"
		static readonly Guid _createNewMenuItem = new Guid("{CD5F3CE6-2043-4e67-93CC-501519FE8DD2}");
		//Константный GUID для команды добавления новой комплетации
		static readonly Guid _addCollection = new Guid("{4358F68A-1C3E-4631-843B-9DC8F5460286}");

		/// <summary>
		/// Инициализация тулбара формы
		/// </summary>
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

			// The form is its own bar manager, and all added commands go into the Data category.
			IBarManager barManager = this;
			IBarCategory category = barManager.BarCategories[CategoryConst.Data];

			IButtonBarCommand btnNew = (IButtonBarCommand)barManager.BarCommands[ButtonConst.CreateNew];
			// Once New becomes a drop-down, its own action is reached through the first entry,
			// which copies New's caption and icon and forwards to it.
			btnNew.ButtonStyle = ButtonCommandStyle.DropDown;
			IBarCommand barCmd = barManager.BarCommands.AddButtonCommand(_createNewMenuItem, category, btnNew.Caption, false);
			barCmd.ToolTip = barCmd.Caption;
			barCmd.IconGlyph = btnNew.IconGlyph;
			barCmd.ActionExecute += CreateNewMenuItem_ActionExecute;
			barCmd.ActionUpdate += CreateNewMenuItem_ActionUpdate;
			btnNew.AddCommand(barCmd.ItemId, Guid.Empty, false);

			barCmd = barManager.BarCommands.AddButtonCommand(_addCollection, category, "Добавить комплетацию", false);
			barCmd.SetToolTip(barCmd.Caption, false);
			barCmd.ActionExecute += AddCollection_ActionExecute;
			barCmd.ActionUpdate += AddCollection_ActionUpdate;
			btnNew.AddCommand(barCmd.ItemId, Guid.Empty, true);

			// Down is placed relative to Refresh, and Up is then placed relative to Down. Down
			// must therefore be added before Up.
			barCmd = barManager.BarCommands.AddButtonCommand(ButtonConst.MoveDown, category, "Вниз", false);
			barCmd.SetToolTip(barCmd.Caption, false);
			barCmd.IconGlyph = (Image)CommonResources.Resources["bbiMoveDown"];
			barCmd.ActionExecute += btnMoveDown_ItemClick;
			barCmd.ActionUpdate += btnMoveDown_ItemUpdate;
			barManager.MainToolBar.AddCommand(barCmd.ItemId, ButtonConst.Refresh, false);

			barCmd = barManager.BarCommands.AddButtonCommand(ButtonConst.MoveUp, category, "Вверх", false);
			barCmd.SetToolTip(barCmd.Caption, false);
			barCmd.IconGlyph = (Image)CommonResources.Resources["bbiMoveUp"];
			barCmd.ActionExecute += btnMoveUp_ItemClick;
			barCmd.ActionUpdate += btnMoveUp_ItemUpdate;
			barManager.MainToolBar.AddCommand(barCmd.ItemId, ButtonConst.MoveDown, true);
		}

		private void CreateNewMenuItem_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			((IBarManager)this).BarCommands[ButtonConst.CreateNew].Execute();
		}

		/// <summary>
		/// Copies New's enabled and visible state, so the drop-down entry appears and works only
		/// when New itself does.
		/// </summary>
		private void CreateNewMenuItem_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			IBarCommand barCommand = ((IBarManager)this).BarCommands[ButtonConst.CreateNew];
			e.Action.Enabled = barCommand.Enabled;
			e.Action.Visible = barCommand.Visible;
		}

		private void AddCollection_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled only when a data source is loaded and it accepts inserts.
			e.Action.Enabled = DataSource != null && DataSource.CanInsert;
		}

		/// <summary>
		/// Opens ComponentsGridForm as a modal dialog and returns the Value property of the chosen
		/// row. It returns -1 when the dialog is not confirmed or no row is current. The finally
		/// block closes the form even if showing it throws.
		/// </summary>
		private long GetNomenclatureId()
		{
			IPlugInForm form = ExtensibleForms.GetNewForm(typeof(ComponentsTreeForm).ToString());
			try
			{
				form.OpenForm(null);
				if (form.ShowDialog() == PlugInFormShowResult.Ok)
				{
					BizObject currentObj = (form as IPlugInDataForm).CurrentItem;
					if (currentObj != null)
						return currentObj[PropertyRole.ID].AsLongInt;
				}
			}
			finally
			{
				if (form != null)
					form.CloseForm();
			}
			return -1;
		}

		private void AddCollection_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			// Reads ObjectID directly. If the component already has single components, the first
			// one's NomenclatureID is used without asking the user. If it has none, or ObjectID
			// is not assigned or names no single-components list, the picker runs, and cancelling
			// it returns -1, which stops here.
			SingleComponents singleComponents = FormParams.NotAssigned(FormParamConst.ObjectID) ? null : DataApplication.General.GetObjectByID(FormParams[FormParamConst.ObjectID].AsLongInt) as SingleComponents;
			long nomenclatureId = singleComponents == null || singleComponents.Count == 0 ? GetNomenclatureId() : singleComponents[0].NomenclatureID.AsLongInt;
			if (nomenclatureId == -1)
				return;
			// The set picker gets the nomenclature ID as its OwnerID parameter.
			IPlugInForm plugInForm = ExtensibleForms.GetForm(typeof(OwnedComponentCollectionsForm).ToString(), true);
			IPlugInFormParams formParams = new PlugInFormParams();
			formParams[OwnerParameter.OwnerID].AsLongInt = nomenclatureId;
			plugInForm.OpenForm(formParams);
			if (plugInForm.ShowDialog() == PlugInFormShowResult.Ok)
			{
				IPlugInDataForm dataForm = plugInForm as IPlugInDataForm;
				if (dataForm == null)
					return;
				BizObject[] collections = dataForm.SelectedItems;
				if(collections == null)
					return;
				// For a single pick, a new row is filled with the nomenclature and set IDs and
				// opened in the editor. The row is not saved here, and the link type is left for
				// the editor.
				if(collections.Length == 1)
				{
					LinkedComponentCollection linkedCollection = (this.DataSource as LinkedComponentCollections).AddNew();
					linkedCollection.NomenclatureID.AsLongInt = (collections[0] as ComponentCollection).NomenclatureID.AsLongInt;
					linkedCollection.CollectionID.AsLongInt = (collections[0] as ComponentCollection).ID.AsLongInt;
					ShowItemEditDlg(linkedCollection);
					return;
				}
				//выбор типа связанной комплетации для множественного выбора
				IPlugInForm selectLinkTypeForm = ExtensibleForms.GetForm(typeof(LinkTypeForm).ToString(), true);
				// For several picks, one link type is chosen for all of them. Cancelling that
				// dialog adds no rows.
				selectLinkTypeForm.OpenForm(null);
				if (selectLinkTypeForm.ShowDialog() == PlugInFormShowResult.Ok)
				{
					// The link type ID is the Value property of the row current in the type list.
					long linkTypeID = (selectLinkTypeForm as IPlugInDataForm).CurrentItem[PropertyRole.ID].AsLongInt;
					foreach (BizObject bizObj in collections)
					{
						ComponentCollection collection = bizObj as ComponentCollection;
						LinkedComponentCollection linkedCollection = (this.DataSource as LinkedComponentCollections).AddNew();
						linkedCollection.NomenclatureID.AsLongInt = collection.NomenclatureID.AsLongInt;
						linkedCollection.CollectionID.AsLongInt = collection.ID.AsLongInt;
						linkedCollection.LinkTypeID.AsLongInt = linkTypeID;
						// Each row is saved at once, without opening the editor. For example,
						// picking three sets and one type creates three saved rows that share that
						// type.
						linkedCollection.Save();
					}
				}
			}
		}

		/// <summary>
		/// Records the name and value of the key property before moving the row. After Move,
		/// QuickSearch finds that record again, limited to one result, and makes it current. This
		/// keeps the moved row selected; if the search finds nothing, the current item is left as
		/// it is.
		/// </summary>
		private void MoveItem(BizObject collection, MoveDirection direction)
		{
			if (collection == null)
				return;
			string[] searchField = new string[] { collection[Data.PropertyRole.ID].Name };
			object[] searchValue = new object[] { collection[Data.PropertyRole.ID].AsLongInt };
			(collection as ISupportOrdering).Move(direction);
			BizObject[] searchResult = this.DataSource.QuickSearch(searchField, searchValue, 1);
			if (searchResult.Length > 0)
				CurrentItem = searchResult[0];
		}

		private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			// Moves the current row one step up; a null current row is ignored inside MoveItem.
			MoveItem(CurrentItem, MoveDirection.Up);
		}

		private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled only when the current row supports ordering and reports that an upward move
			// is allowed.
			ISupportOrdering item = CurrentItem as ISupportOrdering;
			e.Action.Enabled = (item != null) && item.AllowMove(Data.MoveDirection.Up);
		}

		private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			// Moves the current row one step down; a null current row is ignored inside MoveItem.
			MoveItem(CurrentItem, MoveDirection.Down);
		}

		private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled only when the current row supports ordering and reports that a downward move
			// is allowed.
			ISupportOrdering item = CurrentItem as ISupportOrdering;
			e.Action.Enabled = (item != null) && item.AllowMove(Data.MoveDirection.Down);
		}
	}
}
