/*
 * Collects a new password twice for the assigned Employee and stores it on Apply only when both
 * entries are non-empty and equal. The constructor builds the generated controls, gives each text
 * box a masking reveal glyph, and hides the help and apply buttons, leaving OK and Cancel.
 */
using Zenvidex.Fenvolin.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Main
{
	public partial class PasswordDialog : BaseDialog
	{
		public PasswordDialog()
		{
			InitializeComponent();

			// This must follow InitializeComponent, because the text boxes are created there.
			InitializePasswordTextBox(txtPassword);
			InitializePasswordTextBox(txtConfirmPassword);

			ShowHelpButton = false;
			ShowApplyButton = false;
		}

		private Employee de;

		public Employee Employee
		{
			get
			{
				return de;
			}
			set
			{
				de = value;
			}
		}

		private static void InitializePasswordTextBox(ButtonEdit textBox)
		{
			textBox.Text = String.Empty;

			EditorButton bt = new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph);
			// The icon edge is 16 pixels times the display scale, rounded, so a scale of 1.5 gives
			// 24.
			bt.ImageOptions.Image = CommonResources.Resources["eyes"].ToImage((int)Math.Round(16f * Display.GetDisplayScaleFactor()));

			textBox.Properties.Buttons.Add(bt);
			textBox.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			textBox.Properties.UseSystemPasswordChar = true;

			// ButtonPressed fires when the glyph goes down and unmasks the text, and ButtonClick
			// fires on release and masks it again, so the password shows only while the glyph is
			// held.
			textBox.ButtonClick += delegate (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs args)
			{
				((ButtonEdit)sender).Properties.UseSystemPasswordChar = true;
			};

			textBox.ButtonPressed += delegate (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs args)
			{
				((ButtonEdit)sender).Properties.UseSystemPasswordChar = false;
			};
		}

		protected override bool Apply()
		{
			// An empty first entry or any difference, such as "abc" against "abd", shows the
			// message and returns false, and the Employee is left unchanged.
			if (String.IsNullOrEmpty(txtPassword.Text) || txtPassword.Text != txtConfirmPassword.Text)
			{
				MessageBox.Show((string)(Translate)"NewPasswordsDoesNotMatch");
				return false;
			}

			// Employee must be assigned before this runs.
			Employee.SetPassword(txtPassword.Text);

			return base.Apply();
		}
	}
}
