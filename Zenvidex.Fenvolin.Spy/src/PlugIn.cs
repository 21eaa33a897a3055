/*
 * Adds a hidden ribbon button with an F11 shortcut when the add-in connects and removes it on
 * disconnect. Pressing it opens the form explorer dialog modally for the active form, with the
 * main form as owner. The LangResource attribute names the SpyStrings resources used for this
 * add-in's captions.
 */
namespace Zenvidex.Fenvolin.Spy;

using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Spy.Explorer;
using Zenvidex.Fenvolin.Spy.Lang;
using Shortcut = System.Windows.Forms.Shortcut;

[LangResource("Zenvidex.Fenvolin.Spy.Lang.SpyStrings")]
[ID("3193EB8F-E284-408d-BCA9-4574B86F9FBB")]
public class PlugIn : PlugInBase
{
	private readonly Guid DevelopMenu = new Guid("9500cc2f-7ea6-45fb-a66b-df9391b01fd7");
	/// <summary>
	/// The same GUID adds the command in CreateExplorerCommand and removes it in Disconnect, so the
	/// two must stay equal.
	/// </summary>
	private readonly Guid f11Button = new Guid("c3fe047e-ad8e-43e5-9acd-26f995a0e529");
	private readonly Guid menuitemID = new Guid("4e942dc0-0086-47fc-8f5c-6a55b472fe6f");

	protected override void Connect()
	{
		base.Connect();
		CreateExplorerCommand();
		CreateDevelopCommands();
	}

	private void btnRv_ActionExecute(object sender, ActionExecuteEventArgs e)
	{		
		string fn = "";
		var openDialog = new OpenFileDialog();
		openDialog.Filter = "Build failure report (*.bader)|*.bader";
		if (openDialog.ShowDialog() == DialogResult.OK)
		{
			fn = openDialog.FileName;
		}
		if (!string.IsNullOrEmpty(fn))
		{
			using (var editForm = new ErrorReportViewDialog(ExtApp))
			{
				try
				{
					ExtApp.SetWaitCursor(true);
					editForm.Owner = ExtForms.MainForm;
				}
				finally
				{
					ExtApp.SetWaitCursor(false);
				}
				editForm.OpenFile(fn);
				editForm.ShowDialog();
			}
		}
	}

	private void btnRS_ActionExecute(object sender, ActionExecuteEventArgs e)
	{
		IPlugInForm resStringForm = ExtForms.GetForm(typeof(ResourceStringRequests).ToString(), true);
		ExtForms.ShowForm(resStringForm);
		System.Windows.Forms.Application.DoEvents();
		resStringForm.OpenForm(null);
	}

	protected override void Disconnect()
	{
		// The command is removed before the base disconnects, which mirrors the order in Connect.
		ExtBarMgr.Commands.RemoveCommand(f11Button);
		ExtBarMgr.MainMenu.RemoveCommand(DevelopMenu);
		ExtBarMgr.MainMenu.RemoveCommand(menuitemID);
		ExtBarMgr.Commands.RemoveCommand(DevelopMenu);
		ExtBarMgr.Commands.RemoveCommand(menuitemID);
		base.Disconnect();
	}

	private void CreateExplorerCommand()
	{
		IPlugInRibbonCommand command = ExtBarMgr.Commands.AddButtonCommand(f11Button, "Spy", true);
		command.SetCaption("Spy", false);
		command.Shortcut = Shortcut.F11;
		command.ActionExecute += ShowExplorerClick;
		command.ActionUpdate += ShowExplorerUpdate;
	}

	/// <summary>
	/// Adds the developer entries to the application menu: the build failure report viewer under
	/// DevelopMenu and the resource string requests list under menuitemID.
	/// </summary>
	private void CreateDevelopCommands()
	{
		IPlugInRibbonCommand btnRv = ExtBarMgr.Commands.AddButtonCommand(DevelopMenu, LangId.ErrorInfo, true);
		btnRv.SetCaption(LangId.ErrorInfo, true);
		btnRv.ActionExecute += btnRv_ActionExecute;
		IPlugInRibbonCommand btnRS = ExtBarMgr.Commands.AddButtonCommand(menuitemID, LangId.ResourceStringRequests, true);
		btnRS.SetCaption(LangId.ResourceStringRequests, true);
		btnRS.ActionExecute += btnRS_ActionExecute;
		ExtBarMgr.MainMenu.AddCommand(DevelopMenu, Guid.Empty, true);
		ExtBarMgr.MainMenu.AddCommand(menuitemID, Guid.Empty, false);
	}
	private void ShowExplorerClick(object sender, ActionExecuteEventArgs e)
	{
		using (FormExplorerDialog editForm = new FormExplorerDialog(ExtApp))
		{
			try
			{
				// The wait cursor covers only the dialog setup. The finally block resets it even
				// if the setup throws, so it is not left on during the modal ShowDialog.
				ExtApp.SetWaitCursor(true);
				editForm.PlugInForm = ExtForms.ActiveForm;
				editForm.Owner = ExtForms.MainForm;
			}
			finally
			{
				ExtApp.SetWaitCursor(false);
			}
			editForm.ShowDialog();
		}
	}

	private void ShowExplorerUpdate(object sender, ActionUpdateEventArgs e)
	{
		// Enabled only while an active form exists, because the dialog is given
		// ExtForms.ActiveForm to explore.
		e.Action.Enabled = ExtApp != null && ExtForms.ActiveForm != null;
		e.Action.Visible = false;
	}
}
