/*
 * Queries grid that adds only a caption and seven DisableCommand attributes to QueriesGridForm,
 * each turning off the command with that identifier.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Removing one of these attributes restores that command in this grid only, and
	/// QueriesGridForm itself is unaffected.
	/// </summary>
	[DisableCommand("56402167-D4AD-446c-BBCD-EE0737F225CA")]
	[DisableCommand("386500BF-985B-449a-BC41-71533293B22D")]
	[DisableCommand("B7A2AAC8-05D8-4b00-970E-30794F77CBD1")]
	[DisableCommand("AC5D904E-3CD8-4712-9B9D-5F35BE802152")]
	[Caption("Fenvolin_Main_QueriesForm_Queries")]
    [DisableCommand("3DB33655-366D-45f7-8D8E-F4D9194C032C")]
    [DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")]
    [DisableCommand("D6EE37BA-3E5B-4e88-9471-D0D76887198E")]
	public class QueriesDialogGridForm : QueriesGridForm
	{
		public QueriesDialogGridForm(IExtensibleApplication app) : base(app) { }
	}
}
