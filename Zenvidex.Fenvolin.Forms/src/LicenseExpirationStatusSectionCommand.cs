/*
 * Shows a license expiration notice in the status bar only while an alert is active. Prepare adds
 * the section hidden, and each update refreshes the short description, then colors and shows the
 * section or hides it by alert level. Clicking shows the full description in a warning box titled
 * with the main window's text.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data.Licensing;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class LicenseExpirationStatusSectionCommand : BaseStatusSectionCommand<ITextStaticSection>
	{
		public LicenseExpirationStatusSectionCommand(IStatusSectionCommandManager commandManager) : base(commandManager, StatusBarSection.LicenseExpiration) { }
		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Prepare()
		{
			var section = (IStatusSection)StatusBar.AddTextStatusSection(SectionId, Guid.Empty, string.Empty, true, false);
			section.Alignment = Alignment.Right;
			section.BeginGroup = true;
			section.Visible = false;
			section.ItemClick += (o, args) => MessageBox.Show(LicenseExpiration.GetFullDescription(), Application.MainForm.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoUpdate(IStatusSection section)
		{
			section.Caption = LicenseExpiration.GetShortDescription();
			// Warning uses yellow with red text and Error the reverse. None, or any other value,
			// hides the section without resetting its colors.
			switch (LicenseInfo.Expiration.GetAlert())
			{
				case LicenseExpirationAlert.Normal:
					section.BackColor = System.Drawing.Color.Yellow;
					section.TextColor = System.Drawing.Color.Red;
					section.Visible = true;
					break;
				case LicenseExpirationAlert.Critical:
					section.BackColor = System.Drawing.Color.Red;
					section.TextColor = System.Drawing.Color.Yellow;
					section.Visible = true;
					break;
				case LicenseExpirationAlert.None:
				default:
					section.Visible = false;
					break;
			}
		}
		#endregion
	}
}
