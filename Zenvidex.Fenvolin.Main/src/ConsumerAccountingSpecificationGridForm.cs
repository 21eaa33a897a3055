/*
 * Grid of consumer accounting specification items, which opens
 * ConsumerAccountingSpecificationEditForm to edit a row. GetDataSource chooses the list from the
 * form parameters and sets the toolbar to match that choice.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_LangId_ConsumerAccountingSpecification")]
	public class ConsumerAccountingSpecificationGridForm : BaseAccDocSpecificationGridForm
{		
	public ConsumerAccountingSpecificationGridForm(IExtensibleApplication app) : 
		base(app)
	{
	}

	protected override void InitializeColumns(BizObjectList module)
	{
		base.InitializeColumns(module);
	    EditFormType = typeof (ConsumerAccountingSpecificationEditForm);
	}
		
	/// <summary>
	/// Returns the full type name of CalculatedSpecificationForConsumerAccSpecForm as a string, which
	/// is what Type.ToString produces.
	/// </summary>
	protected override string GetCalculatedSpecificationForAccSpecForm()
	{
	    return typeof (CalculatedSpecificationForConsumerAccSpecForm).ToString();
	}
		
	protected override BizObjectList GetDataSource()
	{
	    // FromDocParam takes priority. With it, the rows are that document's consumer
	    // specifications, FromClSpecBtnID is shown and Add becomes a drop-down. Without it,
	    // AccDocID loads a single object and both buttons are reset. With neither parameter the
	    // grid gets null.
	    if (FormParams.NotAssigned(Const.FromDocParam))
	    {
	        if (FormParams.NotAssigned(Const.AccDocID))
	            return null;
	        
	        BarCommands[FromClSpecBtnID].Visible = false;
	        ((IButtonBarCommand) BarCommands[ButtonConst.CreateNew]).ButtonStyle =
	            ButtonCommandStyle.Default;
	        
	        return DataApplication.General.GetObjectByID(FormParams[Const.AccDocID].AsLongInt);
	    }
	        
	    BarCommands[FromClSpecBtnID].Visible = true;
	    ((IButtonBarCommand) BarCommands[ButtonConst.CreateNew]).ButtonStyle =
	        ButtonCommandStyle.DropDown;
	    return DataApplication.Inventory.ConsumerAccountingSpecifications(FormParams[Const.FromDocParam].AsLongInt);
	}		
}
}
