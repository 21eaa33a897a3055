/*
 * Shows a splash image with version, licence type, expiry date and serial number drawn over it,
 * but only after the licence has been verified. ShowSplash runs the check and then opens the
 * splash through SplashScreenManager, which constructs this form. The constructor reads the
 * licence data into the labels, and HideSplash closes the form again.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Licensing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Zenvidex.Fenvolin.Forms.Extensible.Common
{
	public class MainSplashScreen : SplashScreen
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl lbVersion;
		private DevExpress.XtraEditors.LabelControl lbExpirationDate;
		private System.Windows.Forms.Label productVersionLabel;
		private DevExpress.XtraEditors.LabelControl lbLicenseType;
		private DevExpress.XtraEditors.LabelControl lbSerialNumber;

		public MainSplashScreen()
		{
			InitializeComponent();

			var version = Assembly.GetEntryAssembly().GetName().Version;

			#region Product

			productVersionLabel.ForeColor = Color.FromArgb(60, 106, 131);
			productVersionLabel.Text = CommonProductInfoExtensions.ProductVersion;
			#endregion

			Color labelsColor = Color.FromArgb(5, 35, 51);
			lbVersion.ForeColor = labelsColor;
			lbSerialNumber.ForeColor = labelsColor;
			lbLicenseType.ForeColor = labelsColor;
			this.Text = string.Format(Translate.Key(5418), "\u00A9");

			// Major, Minor and Build fill the first three placeholders, and the revision is joined
			// with a translated suffix for the fourth.
			lbVersion.Text = string.Format(Translate.Key(5550), version.Major, version.Minor, version.Build,
				version.Revision.ToString() + Translate.Key(5628));
			lbLicenseType.Text = AboutDialog.GetLicenseText();

			var expirationDate = LicenseInfo.ExpirationDate;
			lbExpirationDate.Text = Translate.Key(6126) + "\u2002" +
			                        (expirationDate == DateTime.MaxValue
				                        ? Translate.Key(6214)
				                        : expirationDate.ToShortDateString());

			// Warn and Error get swapped yellow and orange-red colours plus a border; any other
			// alert keeps the normal label colour.
			switch (LicenseInfo.Expiration.GetAlert())
			{
				case LicenseExpirationAlert.Normal:
					lbExpirationDate.BackColor = Color.Yellow;
					lbExpirationDate.ForeColor = Color.OrangeRed;
					lbExpirationDate.BorderStyle = BorderStyles.Simple;
					break;
				case LicenseExpirationAlert.Critical:
					lbExpirationDate.BackColor = Color.OrangeRed;
					lbExpirationDate.ForeColor = Color.Yellow;
					lbExpirationDate.BorderStyle = BorderStyles.Simple;
					break;
				default:
					lbExpirationDate.ForeColor = labelsColor;
					break;
			}

			lbSerialNumber.Text = Translate.Key(6308) + LicenseInfo.SerialNumber;
		}

		public static bool ShowSplash()
		{
			try
			{
				// The timeout is saved so the 10-second limit applies only to verification and is
				// restored in finally even when Verify throws.
				int timeout = Web.TimeoutSec;

				var currentCursor = Cursor.Current;
				try
				{
					Cursor.Current = Cursors.AppStarting;
					Web.TimeoutSec = 10;

					LicenseInfo.Verify();
				}
				finally
				{
					Web.TimeoutSec = timeout;
					Cursor.Current = currentCursor;
				}

				// Reached only if Verify did not throw, so the splash never appears for an
				// unverified licence.
				SplashScreenManager.ShowForm(typeof(MainSplashScreen));
				return true;
			}
			catch (LostInternetConnectionException e)
			{
				// Connection loss and licensing failures both show the same translated error and
				// return false instead of showing the splash.
				Application.InitializeWinFormsUI();
				ApplicationExceptionHandler.ShowException(e, Translate.Key(18334));
				return false;
			}
			catch (LicensingException e)
			{
				Application.InitializeWinFormsUI();
				ApplicationExceptionHandler.ShowException(e, Translate.Key(18334));
				return false;
			}
		}

		public static void HideSplash()
		{
			try
			{
				// Any exception from closing is swallowed, so calling this when no splash is shown
				// does not throw.
				SplashScreenManager.CloseForm(false);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// The placeholder texts set here are replaced by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainSplashScreen));
			this.lbVersion = new DevExpress.XtraEditors.LabelControl();
			this.lbExpirationDate = new DevExpress.XtraEditors.LabelControl();
			this.productVersionLabel = new System.Windows.Forms.Label();
			this.lbLicenseType = new DevExpress.XtraEditors.LabelControl();
			this.lbSerialNumber = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// lbVersion
			// 
			this.lbVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lbVersion.Appearance.Options.UseFont = true;
			this.lbVersion.Location = new System.Drawing.Point(20, 23);
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Size = new System.Drawing.Size(46, 20);
			this.lbVersion.TabIndex = 11;
			this.lbVersion.Text = "{0}";
			// 
			// lbExpirationDate
			// 
			this.lbExpirationDate.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lbExpirationDate.Appearance.Options.UseFont = true;
			this.lbExpirationDate.Location = new System.Drawing.Point(20, 50);
			this.lbExpirationDate.Name = "lbExpirationDate";
			this.lbExpirationDate.Size = new System.Drawing.Size(28, 20);
			this.lbExpirationDate.TabIndex = 13;
			this.lbExpirationDate.Text = "Label1";
			// 
			// labelProductVersion
			// 
			this.productVersionLabel.BackColor = System.Drawing.Color.Transparent;
			this.productVersionLabel.Font = new System.Drawing.Font("Segoe UI", 27F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.productVersionLabel.Location = new System.Drawing.Point(12, 285);
			this.productVersionLabel.Name = "labelProductVersion";
			this.productVersionLabel.Size = new System.Drawing.Size(204, 53);
			this.productVersionLabel.TabIndex = 14;
			this.productVersionLabel.Text = "Fenvolin Plaza";
			// 
			// lbLicenseType
			// 
			this.lbLicenseType.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lbLicenseType.Appearance.Options.UseFont = true;
			this.lbLicenseType.Location = new System.Drawing.Point(20, 77);
			this.lbLicenseType.Name = "lbLicenseType";
			this.lbLicenseType.Size = new System.Drawing.Size(135, 33);
			this.lbLicenseType.TabIndex = 15;
			this.lbLicenseType.Text = "Unlicensed version";
			// 
			// lbSerialNumber
			// 
			this.lbSerialNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lbSerialNumber.Appearance.Options.UseFont = true;
			this.lbSerialNumber.Location = new System.Drawing.Point(20, 104);
			this.lbSerialNumber.Name = "lbSerialNumber";
			this.lbSerialNumber.Size = new System.Drawing.Size(147, 33);
			this.lbSerialNumber.TabIndex = 16;
			this.lbSerialNumber.Text = "Serial number: {0}";
			// 
			// MainSplashScreen
			// 
			this.AllowControlsInImageMode = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(750, 500);
			this.Controls.Add(this.lbSerialNumber);
			this.Controls.Add(this.lbLicenseType);
			this.Controls.Add(this.productVersionLabel);
			this.Controls.Add(this.lbExpirationDate);
			this.Controls.Add(this.lbVersion);
			this.Name = "MainSplashScreen";
			this.ShowMode = DevExpress.XtraSplashScreen.ShowMode.Image;
			this.SplashImageOptions.Image =
				((System.Drawing.Image)(resources.GetObject("MainSplashScreen.SplashImageOptions.Image")));
			this.Text = "Fenvolin Plaza";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
