/*
 * Shows calculated documents in a banded grid and lets the user accept or unaccept the selected
 * one from the toolbar. InitializeColumns builds the bands from the list it is given and picks the
 * link bands by that list's type. Both toolbar buttons call ChangeDocState, and their update
 * handlers enable exactly one of them from the current item's IsAccepted flag. Accepted documents
 * cannot be deleted, and a saved edit form that carries link values makes the current row reload.
 */
using System;
using System.Drawing;
using System.Linq;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_CalculatedDocumentsForm_CalculatedDocuments"), 
	 DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]	
	public class BaseCalcDocGridForm : ObjectDataViewForm
	{
		public BaseCalcDocGridForm(IExtensibleApplication app) : base(app)
		{
		}
		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			// Set after the base call so this form type replaces any value the base setup
			// assigned.
			EditFormType = typeof(CalculatedDocumentForm);

			// The cast throws InvalidCastException if the list does not implement
			// ICalculatedDocumentsBase; dependObj is null for any list that is not a
			// DependentCalculatedDocuments.
			ICalculatedDocumentsBase calcDocs = (ICalculatedDocumentsBase) module;
			DependentCalculatedDocuments dependObj = calcDocs as DependentCalculatedDocuments;
			// band is true only when both checks pass, so the linked-docs band and its link-order
			// column depend on the list being dependent as well as linked; isBase alone drives the
			// based-docs band. Example: an IBaseLinkedCalcDocs list that is not a
			// DependentCalculatedDocuments gives band false and isBase true.
			bool band = module is IBaseLinkedCalcDocs && dependObj != null;
			bool isBase = module is IBaseLinkedCalcDocs;

			// The counteragent type's key-value items are turned into their value strings, which
			// become the fixed choices of the counteragent type combo column below.
			String[] counteragentTypes = ((IValueListProperty)calcDocs.CounteragentType).KeyValueItems.Values.Select(k => k.ToString()).ToArray();
			
			((IBandedGridControl)DataControl)
				.AddBandConditional(band, "LinkedDocs", Strings.BaseCalculatedDocuments_LinkedDocs)
				.AddColumn(dependObj?.SortOrder, Strings.BaseCalculatedDocuments_LinkOrder)
				.AddBandConditional(isBase, "BasedDocs", Strings.BaseCalculatedDocuments_BasedDocs)
				.AddColumn(calcDocs.LinkTypeNotation, Strings.BaseCalculatedDocuments_LinkType)
				.AddBand("HelpInfo", Strings.BaseCalculatedDocuments_HelpInfo)
				.AddColumn(calcDocs.Number, Strings.BaseCalculatedDocuments_Number)
				.AddColumn(calcDocs.Date, Strings.BaseCalculatedDocuments_Date)
				.AddColumnConditional(calcDocs is CalculatedDocuments, calcDocs.LinkTypeNotation)
				.AddColumn(calcDocs.StatusNotation, Strings.BaseCalculatedDocuments_StatusNotation)
				.AddColumn(calcDocs.IsAccepted, Strings.BaseCalculatedDocuments_IsAccepted)
				.AddColumn(calcDocs.Comment, Strings.Comment)
				.AddBand("ContrPartyInfo", Strings.BaseCalculatedDocuments_CounteragentInfo)
				.AddComboColumn(calcDocs.CounteragentType, Strings.BaseCalculatedDocuments_CounteragentType, counteragentTypes)
				.AddColumn(calcDocs.CounteragentNotation, Strings.BaseCalculatedDocuments_CounteragentNotation)
				.AddColumn(calcDocs.CounteragentName, Strings.BaseCalculatedDocuments_CounteragentName)
				.AddBand("Summ", Strings.BaseCalculatedDocuments_Summ)
				.AddColumn(calcDocs.Sum, Strings.BaseCalculatedDocuments_Sum);
		}
		
		/// <summary>
		/// After an edit form saves, the current row is reloaded only when the save carried
		/// LinkValues and the row already existed, so a new item is not refreshed; the base handler
		/// runs in every case.
		/// </summary>
		public override void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
		{
			if (e.Event == PlugInFormEventType.Apply)
			{
				if (this.CurrentItem != null && !e.FormParams.NotAssigned("LinkValues") && !this.CurrentItem.IsNewItem)
				{
					this.CurrentItem.Refresh();
				}
			}
			base.NotifyPlugInForm(sender, e);
		}
		
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			
			IBarCategory editCat = BarCategories[CategoryConst.Edit];
			
			var icons = Zenvidex.Fenvolin.Forms.XtraForm.GetResourceManager();

			// Accept and unaccept buttons go into the Edit category and are both placed on the
			// main toolbar; each gets an execute handler and an update handler that decides
			// whether it is enabled.
			var barAcceptBtn = BarCommands.AddButtonCommand("BarAcceptBtn", editCat, "AcceptDocument", false);

			barAcceptBtn.ToolTip = Strings.BaseCalculatedDocuments_AcceptDocument;
			barAcceptBtn.IconGlyph = (Image) icons.GetObject("accept");

			barAcceptBtn.ActionExecute += barAcceptBtn_ItemClick;
			barAcceptBtn.ActionUpdate += barAcceptBtn_ItemUpdate;
			
			MainToolBar.AddCommand(barAcceptBtn.ItemId, CategoryConst.Edit, true);
			
			var barDeAcceptBtn = BarCommands.AddButtonCommand("BarDeAcceptBtn", editCat, "UnacceptDocument", false);

			barDeAcceptBtn.ToolTip = Strings.BaseCalculatedDocuments_UnacceptDocument;
			barDeAcceptBtn.IconGlyph = (Image) icons.GetObject("deaccept");
			
			
			barDeAcceptBtn.ActionExecute += barDeAcceptBtn_ItemClick;
			barDeAcceptBtn.ActionUpdate += barDeAcceptBtn_ItemUpdate;
			
			MainToolBar.AddCommand(barDeAcceptBtn.ItemId, CategoryConst.Edit, false);
		}
		
		/// <summary>
		/// Toggles acceptance by the current flag, not by which button was pressed; since accept is
		/// enabled only for unaccepted rows and unaccept only for accepted ones, the toggle matches
		/// the pressed button. The document is then refreshed so IsAccepted shows the new state
		/// before NotifyScroll is called with the current item.
		/// </summary>
		void ChangeDocState(CalculatedDocumentBase calculatedDocument)
		{
			if (calculatedDocument.IsAccepted.AsBoolean)
			{
				calculatedDocument.UnacceptDocument();
			}
			else
			{
				calculatedDocument.AcceptDocument();
			}
			
			calculatedDocument.Refresh();
			NotifyScroll(this.CurrentItem);
		}
		
		void barAcceptBtn_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			ChangeDocState((CalculatedDocumentBase)this.CurrentItem);
		}
		
		void barAcceptBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled only with a data source, a current item and that item not yet accepted; the
			// cast requires every row to be a CalculatedDocumentBase.
			e.Action.Enabled = DataSource != null && this.CurrentItem != null && !((CalculatedDocumentBase)this.CurrentItem).IsAccepted.AsBoolean;
		}
		
		void barDeAcceptBtn_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			ChangeDocState((CalculatedDocumentBase)this.CurrentItem);
		}
		
		void barDeAcceptBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = DataSource != null && this.CurrentItem != null && ((CalculatedDocumentBase)this.CurrentItem).IsAccepted.AsBoolean;
		}

		protected override void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// Adds to the usual CanDelete check the rule that an accepted document cannot be
			// deleted.
			e.Action.Enabled = CanDelete && !((CalculatedDocumentBase)this.CurrentItem).IsAccepted.AsBoolean;
		}
		
		/// <summary>
		/// EditInPlace is switched off while base.CreateNewItem runs and switched back on
		/// afterwards only if it was on, so a new document is never created in place while the grid
		/// keeps its setting.
		/// </summary>
		protected override void CreateNewItem()
		{
			bool editInPlace = false;
			
			if (EditInPlace)
			{
				editInPlace = true;
				EditInPlace = false;
			}
			
			base.CreateNewItem();
			
			if (editInPlace)
			{
				EditInPlace = true;	
			}
		}
	}
}
