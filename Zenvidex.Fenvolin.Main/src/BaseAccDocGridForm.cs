/*
 * Shows accounting documents in a banded grid whose bands and columns depend on the kind of list
 * passed in, and adds Accept and UnAccept toolbar buttons. Both buttons run one toggle,
 * ChangeDocState, which picks its direction from the current item's IsAccepted flag. The update
 * handlers enable only the button that matches that flag, and Delete is disabled for accepted
 * documents. A duplicate-key save failure is shown as an error on the Number column instead of
 * going to the base handler.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Vogbit_Main_AccountingDocumentsForm_AccountingDocuments")]
	[DataControlStyle(DataControlStyle.BandedGridView, AllowedDataControlStyle.BandedGridView)]
	public class BaseAccDocGridForm : ObjectDataViewForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseAccDocGridForm(IExtensibleApplication app) : base(app)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			// Assigned after the base setup, so this value is the one in effect when the method
			// returns.
			EditFormType = typeof(AccountingDocumentForm);
			// A direct cast, so every list given to this grid must implement IBaseAccDocs or an
			// InvalidCastException is thrown here.
			IBaseAccDocs accDoc = (IBaseAccDocs)module;
			// Null for any list that is not DependentAccountingDocuments; the SortOrder column
			// below then gets null through the null-conditional access.
			DependentAccountingDocuments dependentAccountingDocuments = accDoc as DependentAccountingDocuments;
			// True only when both hold. For example, a linked list that is not
			// DependentAccountingDocuments gets LinkedBandID but no DueDateBandID.
			bool showDueDateBand = module is ILinkedAccountingDocuments && dependentAccountingDocuments != null;
			bool isLinkedAccDoc = module is ILinkedAccountingDocuments;
			((IBandedGridControl)base.DataControl)
				.AddBandConditional(showDueDateBand, "DueDateBandID", "BaseAccDocGridForm_FB_Element/DueDateBandID")
				.AddColumn(dependentAccountingDocuments?.SortOrder, "BaseAccDocGridForm_FB_Element/SortOrder")
				.AddBandConditional(isLinkedAccDoc, "LinkedBandID", "BaseAccDocGridForm_FB_Element/LinkTypeNotation")
				.AddColumn(accDoc.LinkTypeNotation, "BaseAccDocGridForm_FB_Element/Name")
				.AddBand("DocumentBandID", "BaseAccDocGridForm_FB_Element/Document")
				.AddColumn(accDoc.Number, "BaseAccDocGridForm_FB_Element/Number")
				.AddColumn(accDoc.Date, "BaseAccDocGridForm_FB_Element/Date")
				.AddColumnConditional(accDoc is AccountingDocuments, accDoc.LinkTypeNotation, "BaseAccDocGridForm_FB_Element/LinkTypeNotation")
				.AddColumn(accDoc.IsAccepted, "BaseAccDocGridForm_FB_Element/IsAccept")
				.AddColumn(accDoc.Comment, "BaseAccDocGridForm_FB_Element/Comment")
				.AddBand("SupplierBandID", "BaseAccDocGridForm_FB_Element/Supplier")
				.AddColumn(accDoc.SupplierType, "BaseAccDocGridForm_FB_Element/SupplierType")
				.AddColumn(accDoc.SupplierNotation, "BaseAccDocGridForm_FB_Element/Notation")
				.AddColumn(accDoc.SupplierName, "BaseAccDocGridForm_FB_Element/Name")
				.AddBand("ConsumerBandID", "BaseAccDocGridForm_FB_Element/Consumer")
				.AddColumn(accDoc.ConsumerType, "BaseAccDocGridForm_FB_Element/SupplierType")
				.AddColumn(accDoc.ConsumerNotation, "BaseAccDocGridForm_FB_Element/Notation")
				.AddColumn(accDoc.ConsumerName, "BaseAccDocGridForm_FB_Element/Name")
				.AddBand("SumBandID", "BaseAccDocGridForm_FB_Element/Summ")
				.AddColumn(accDoc.SupplierSum, "BaseAccDocGridForm_FB_Element/SupplierSumm")
				.AddColumn(accDoc.ConsumerSum, "BaseAccDocGridForm_FB_Element/ConsumerSumm");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			// Both new buttons are registered in the Edit category.
			IBarCategory category = BarCategories[CategoryConst.Edit];
			ResourceManager resources = XtraForm.GetResourceManager();
			IButtonBarCommand acceptButton = BarCommands.AddButtonCommand("AcceptDocument", category, "AcceptDocumentCaption", false);
			acceptButton.ToolTip = "AcceptDocumentToolTip";
			// The icon is loaded by resource name and cast to Image.
			acceptButton.IconGlyph = (Image)resources.GetObject("AccDoc_Accept32");
			acceptButton.ActionExecute += barAcceptBtn_ItemClick;
			acceptButton.ActionUpdate += barAcceptBtn_ItemUpdate;
			// Accept and UnAccept are added with different third arguments, true here and false
			// below.
			MainToolBar.AddCommand(acceptButton.ItemId, "FormButtonsElement/EditBarBottomFormButtonsCategory", true);
			IButtonBarCommand unacceptButton = BarCommands.AddButtonCommand("UnAcceptDocument", category, "UnAcceptDocumentCaption", false);
			unacceptButton.ToolTip = "UnAcceptDocumentToolTip";
			unacceptButton.IconGlyph = (Image)resources.GetObject("AccDoc_UnAccept32");
			unacceptButton.ActionExecute += barDeAcceptBtn_ItemClick;
			unacceptButton.ActionUpdate += barDeAcceptBtn_ItemUpdate;
			MainToolBar.AddCommand(unacceptButton.ItemId, "FormButtonsElement/EditBarBottomFormButtonsCategory", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
		{
			// Refreshes only on DocumentItemChanged, when there is a current item that is not new
			// and the parameters carry "Item". The base notification always runs afterwards,
			// whether or not a refresh happened.
			if (e.Event == PlugInFormEventType.DetailFormChanged && base.CurrentItem != null && !e.FormParams.NotAssigned("Item") && !base.CurrentItem.IsNewItem)
			{
				base.CurrentItem.Refresh();
			}
			base.NotifyPlugInForm(sender, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool OnSaveItemException(Exception ex)
		{
			if (ex is DuplicateKeyException)
			{
				// The column is found by the name of the current item's Number property, so the
				// error appears on that column in the grid.
				IGridColumn column = (IGridColumn)base.DataControl.Columns[((LinkedAccountingDocumentBase)base.CurrentItem).Number.Name];
				base.DataControl.SetColumnError(column, ex.Message);
				// Returns true here instead of passing a duplicate-key error to the base handler.
				// Any other exception still goes there.
				return true;
			}
			return base.OnSaveItemException(ex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeDocState(AccountingDocumentBase accountingDocument)
		{
			// The direction comes from the stored flag. An accepted document is unaccepted, and
			// any other document is accepted.
			if (accountingDocument.IsAccepted.AsBoolean)
			{
				accountingDocument.UnAcceptDocument();
			}
			else
			{
				accountingDocument.AcceptDocument();
			}
			// Runs on both branches, so the item is refreshed and NotifyScroll is called after
			// either change.
			accountingDocument.Refresh();
			NotifyScroll(base.CurrentItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void barAcceptBtn_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			// Both click handlers call the same toggle. Pressing Accept still works as intended,
			// because its update handler enables it only while the item is not accepted.
			ChangeDocState((AccountingDocumentBase)base.CurrentItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void barAcceptBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled only with a data source, a current item and IsAccepted false. Together with
			// the handler below, exactly one of the two buttons is enabled whenever there is a
			// current item.
			e.Action.Enabled = base.DataSource != null && base.CurrentItem != null && !((AccountingDocumentBase)base.CurrentItem).IsAccepted.AsBoolean;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void barDeAcceptBtn_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			ChangeDocState((AccountingDocumentBase)base.CurrentItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void barDeAcceptBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// The mirror of the Accept rule: enabled only while the current item is accepted.
			e.Action.Enabled = base.DataSource != null && base.CurrentItem != null && ((AccountingDocumentBase)base.CurrentItem).IsAccepted.AsBoolean;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// Replaces the base rule. Delete also needs CanDelete, and it stays disabled for an
			// accepted document.
			e.Action.Enabled = base.CanDelete && !((AccountingDocumentBase)base.CurrentItem).IsAccepted.AsBoolean;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateNewItem()
		{
			// Saves the EditInPlace setting so the base creation runs with it off. For example,
			// true becomes false for base.CreateNewItem and is set back to true afterwards. A
			// false setting is never touched.
			bool editInPlace = false;
			if (base.EditInPlace)
			{
				editInPlace = true;
				base.EditInPlace = false;
			}
			base.CreateNewItem();
			if (editInPlace)
			{
				base.EditInPlace = true;
			}
		}
	}
}
