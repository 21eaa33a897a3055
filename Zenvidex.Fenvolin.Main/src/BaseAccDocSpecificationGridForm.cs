/*
 * Base grid for the line items of an accounting document. New lines come from a goods selection
 * dialog, one saved line with quantity 1 per chosen item. Lines can also be filled through the
 * calculated specification form that the subclass names, or moved up and down. After an edit,
 * save, delete or fill, NotifyMasterForm walks the OwnerForm chain to the nearest
 * BaseAccDocGridForm and sends it a CloseForm event carrying NeedUpdate.
 */
using System;
using System.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	public abstract class BaseAccDocSpecificationGridForm : BaseAccountingSpecificationGridForm
	{
		protected abstract string GetCalculatedSpecificationForAccSpecForm();

		private readonly Guid _addMenuID;
		// Set where declared: the base constructor runs InitializeToolBar before this constructor's body.
		private readonly Guid _fromClSpecBtnID = new Guid("58026c11-49af-4b4e-bc90-be8276296d82");

		protected BaseAccDocSpecificationGridForm()
		{
			_addMenuID = new Guid("E612651A-3110-4170-8836-35361BFDB042");
		}

		protected BaseAccDocSpecificationGridForm(IExtensibleApplication app) : base(app)
		{
			_addMenuID = new Guid("E612651A-3110-4170-8836-35361BFDB042");
		}

		/// <summary>
		/// If no owner in the chain is a BaseAccDocGridForm, the loop ends with null and only this
		/// form's own notify event is raised.
		/// </summary>
		private void NotifyMasterForm()
		{
			IPlugInForm masterForm = ((IPlugInForm)this).OwnerForm;
			while (masterForm != null)
			{
				if (masterForm is BaseAccDocGridForm)
				{
					break;
				}
				masterForm = masterForm.OwnerForm;
			}
			// The same args go to the found master and, through RaiseNotifyEvent, to this form's
			// other listeners.
			PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.ClosingForm);
			args.FormParams["NeedUpdate"].Value = true;

			if (masterForm != null)
			{
				((IPlugInFormEvents)masterForm).NotifyPlugInForm(this, args);
			}

			base.RaiseNotifyEvent(this, args);
		}

		protected override bool ShowItemEditDlg(BizObject bizObject)
		{
			// The master is told only when the dialog reports a change.
			bool result = base.ShowItemEditDlg(bizObject);
			if (result)
			{
				NotifyMasterForm();
			}
			return result;
		}
		protected override void SaveItem(BizObject bizObject, bool saveToDatabase)
		{
			base.SaveItem(bizObject, saveToDatabase);
			NotifyMasterForm();
		}
		
		protected override void DeletedInternal()
		{
			base.DeletedInternal();
			// The grid reloads before the master is told, so both show the document without the
			// deleted line.
			RefreshData(DataSource);
			NotifyMasterForm();
		}
		protected override void CreateNewItem()
		{
			if (DataSource == null)
			{
				return;
			}
			var form = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(NomenclatureBatchesForm).ToString(), true);
			form.OpenForm(null);
			// On Cancel, or when nothing was selected, no line is added.
			if (form.ShowDialog() == PlugInFormShowResult.Cancel)
			{
				return;
			}
			var nomList = ((IPlugInDataForm)((IPlugInMultiForm)form).MasterForm).SelectedItems;
			if (nomList.Length == 0)
			{
				return;
			}
			// Each selected item becomes its own saved line. Selecting three goods adds three
			// lines, and the last one ends up current.
			for (int i = 0; i < nomList.Length; i++)
			{
				AccountingSpecificationItemBase newItem = null;
				try
				{
					newItem = (AccountingSpecificationItemBase) DataSource.AddNew();
					// The cast assumes the selection form returns NomenclatureItem objects and
					// throws otherwise.
					var nomItem = (NomenclatureItem) nomList[i];
					newItem.NomenclatureID.AsLongInt = nomItem.ID.AsLongInt;
					newItem.Quantity.AsLongInt = 1;
					newItem.Save();
					CurrentItem = newItem;
				}
				catch (Exception)
				{
					newItem?.Cancel();
					throw;
				}
			}
		}

		protected Guid FromClSpecBtnID
		{
			get { return _fromClSpecBtnID; }
		}

		/// <summary>
		/// Filling from the calculated specification hangs under New, which the subclasses turn
		/// into a drop-down and show it in, or back, by the rows they load.
		/// </summary>
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			AddDataCommand(_fromClSpecBtnID, LangId.FillAccountingSpecificationUsingCalulatedDocumentSpecification, barFullFromCalcSpec_ItemClick, barFullFromCalcSpec_ItemUpdate, NewDropDown());
		}

		protected virtual void barFullFromCalcSpec_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			// Only the first calculated document found for this accounting document is used.
			long id = DataSource.Params["AccDocID"].AsLongInt;
			var docs = DataApplication.Inventory.BaseCalculatedDocuments(id);
			if (docs.Count > 0)
			{
				var calcPar = new PlugInFormParams();
				calcPar[Consts.CalculatedProductIdFormParam].AsLongInt = docs[0].ClDocID.AsLongInt;
				calcPar["AccDocID"].AsLongInt = id;
				var form = ExtensibleForms.GetNewForm(GetCalculatedSpecificationForAccSpecForm());
				try
				{
					form.OpenForm(calcPar);
					form.ShowDialog();
					// Notify and refresh run whatever the dialog result was. The finally block
					// closes the form even if they throw.
					NotifyMasterForm();
					RefreshData(GetDataSource());
				}
				finally
				{
					form.CloseForm();
				}
			}
			else
			{
				MessageBox.Show(TranslateHelper.GetValue("Fenvolin_Main_LangId_CreateClSpecFirstWarning"), System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		protected virtual void barFullFromCalcSpec_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanInsert;
		}

		private void MoveItem(AccountingSpecificationItemBase item, MoveDirection direction)
		{
			if (item == null)
				return;
			// The key name and value are captured before Move so the same line can be found by key
			// and made current again afterwards.
			string[] n = new string[]{item[PropertyRole.ID].Name};
			object[] v = new object[]{item[PropertyRole.ID].AsLongInt};
			item.Move(direction);
			{
				// If the search finds nothing, the current item stays as it was.
				var CurrentItems = DataSource.QuickSearch(n, v, 1);
				if (CurrentItems.Length > 0)
					CurrentItem = CurrentItems[0];
			}
			RefreshData(this.DataSource);
		}

		private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			// Up maps to MoveDirection.Up and down to Down.
			MoveItem((AccountingSpecificationItemBase)CurrentItem, MoveDirection.Up);
		}

		private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Items that do not implement ISupportOrdering keep the button disabled.
			var item = CurrentItem as ISupportOrdering;
			e.Action.Enabled = item != null && item.AllowMove(MoveDirection.Up);
		}

		private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			MoveItem((AccountingSpecificationItemBase)CurrentItem, MoveDirection.Down);
		}

		private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			var item = CurrentItem as ISupportOrdering;
			e.Action.Enabled = item != null && item.AllowMove(MoveDirection.Down);
		}
	}
}
