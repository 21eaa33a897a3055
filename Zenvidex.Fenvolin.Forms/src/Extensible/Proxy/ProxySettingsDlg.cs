/*
 * Shows a modal dialog that edits proxy settings through one shared wrapper, tests the connection
 * when OK is pressed, and hands the edited settings back to the caller. OpenDialog builds the
 * dialog from the incoming settings, skin name and optional exception. The private constructor
 * writes the warning text, sets label captions and attaches one control manager per editor. Each
 * manager copies the wrapper's value into its editor and writes user edits back through change
 * events. A 100 ms timer calls Update on every manager, which enables or disables the editors from
 * the current mode and authentication flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors.Controls;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms.Extensible.Proxy
{
	using ProxySettings = Zenvidex.Fenvolin.Data.ProxySettings;
    public class ProxySettingsDlg : BaseDialog
    {
        private IContainer components;
        /// <summary>
        /// One manager per editor, built in the private constructor. The timer only refreshes
        /// editors listed here, so a new editor needs an entry to get its enabled state updated.
        /// </summary>
        private readonly IControlManager[] _controls;
        private DevExpress.XtraEditors.CheckEdit chkUseManualAthentication;
        private DevExpress.XtraEditors.ComboBoxEdit cbxProxyMode;
        private DevExpress.XtraEditors.LabelControl proxyModeLabel;
        private DevExpress.XtraEditors.LabelControl proxyAddressLabel;
        private DevExpress.XtraEditors.LabelControl loginLabel;
        private DevExpress.XtraEditors.LabelControl passwordLabel;
        private DevExpress.XtraEditors.TextEdit txtProxyAddress;
        private DevExpress.XtraEditors.TextEdit txtLogin;
        private DevExpress.XtraEditors.ButtonEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl warningLabel;
        /// <summary>
        /// The single state all managers write into; GetProxySettings reads it both for the
        /// connection test and for the caller's result.
        /// </summary>
        private readonly ProxySettingsWrapper _proxySettingsWrapper;
        /// <summary>
        /// This is the Windows Forms timer, so Tick runs on the UI thread and the managers can
        /// touch controls directly.
        /// </summary>
        private readonly Timer _timer;

        /// <summary>
        /// Only builds the designer layout. It creates no wrapper, managers or timer; the private
        /// constructor chains to it for that work.
        /// </summary>
        public ProxySettingsDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() first because every step below writes to controls that
        /// InitializeComponent creates.
        /// </summary>
        private ProxySettingsDlg(ProxySettings proxySettings, string skinName, Exception ex) : this()
        {
            _proxySettingsWrapper = new ProxySettingsWrapper(proxySettings);
            LookAndFeel.SetSkinStyle(skinName);
            // The first sentence is always shown. With a null exception the warning stops there;
            // otherwise a note and ex.Message follow, each on its own line.
            StringBuilder message = new StringBuilder((string)(Translate)"Проверка параметров соединения с прокси серверром НЕ выполнена, так как не определен идентификатор клиента.\nПричина:");
            if (ex != null)
            {
                message.Append("\n");
                message.Append((string)(Translate)"Подробная информация об ошибке будет выведена при сохранении параметров.");
                message.Append("\n");
                message.Append(ex.Message);
            }
            warningLabel.Text = message.ToString();
            // These captions replace the texts set in InitializeComponent.
            proxyModeLabel.Text = (string)(Translate)"Режим использования прокси сервера:";
            proxyAddressLabel.Text = (string)(Translate)"Адрес прокси сервера";
            chkUseManualAthentication.Text = (string)(Translate)"Использовать ручную аутентифакацию";
            loginLabel.Text = (string)(Translate)"Логин:";
            passwordLabel.Text = (string)(Translate)"Пароль";
            // Each manager copies the wrapper value into its editor before subscribing to change
            // events, so this initial assignment does not write back into the wrapper.
            _controls = new IControlManager[]
            {
                new ProxyModeControlManager(_proxySettingsWrapper, cbxProxyMode),
                new ProxyAddressControlManager(_proxySettingsWrapper, txtProxyAddress),
                new ProxyUseAuthenticationControlManager(_proxySettingsWrapper, chkUseManualAthentication),
                new ProxyLoginControlManager(_proxySettingsWrapper, txtLogin),
                new ProxyPasswordControlManager(_proxySettingsWrapper, txtPassword)
            };
            // Enabled states are polled rather than event-driven, so they can lag a user change by
            // up to one 100 ms tick.
            _timer = new Timer()
            {
                Interval = 100,
            };
            _timer.Tick += (sender, args) => _controls.ForEach(x => x.Update());
            _timer.Enabled = true;
        }

        protected override bool CanOk => base.CanOk;

        /// <summary>
        /// The wait cursor covers only the connection test and base.ClickOk. If either throws, the
        /// finally block restores the cursor before the catch runs. base.ClickOk is reached only
        /// after TestConnection returns without throwing.
        /// </summary>
        public override void ClickOk()
        {
            try
            {
                try
                {
                    Application.SetWaitCursor(true);
                    Web.TestConnection(Environment.WebAddress, GetProxySettings());
                    base.ClickOk();
                }
                finally
                {
                    Application.SetWaitCursor(false);
                }
            }
            catch (Exception exception)
            {
                // A modal form closes once DialogResult is set to anything other than None.
                // Resetting it to None keeps the dialog open so the user can correct the settings
                // after reading the error.
                DialogResult = DialogResult.None;
                ErrorDialog.ShowError(this, (string)(Translate)"Ошибка проверки корректности параметров прокси-сервера", exception, LookAndFeel.SkinName);
            }
        }

        private ProxySettings GetProxySettings()
        {
            return _proxySettingsWrapper.GetProxySettings();
        }

        /// <summary>
        /// Returns true with the wrapper's settings only when ShowDialog returns OK; any other
        /// result gives null and false. The settings are read inside the using block, before the
        /// dialog is disposed.
        /// </summary>
        public static bool OpenDialog(ProxySettings proxySettings, string skinName, Exception ex, out ProxySettings outputProxySettings)
        {
            using (var dlg = new ProxySettingsDlg(proxySettings, skinName, ex))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    outputProxySettings = dlg.GetProxySettings();
                    return true;
                }
                else
                {
                    outputProxySettings = null;
                    return false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                _timer?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region initialization

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProxySettingsDlg));
            this.chkUseManualAthentication = new DevExpress.XtraEditors.CheckEdit();
            this.cbxProxyMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.proxyModeLabel = new DevExpress.XtraEditors.LabelControl();
            this.proxyAddressLabel = new DevExpress.XtraEditors.LabelControl();
            this.loginLabel = new DevExpress.XtraEditors.LabelControl();
            this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtProxyAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtLogin = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.ButtonEdit();
            this.warningLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseManualAthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxProxyMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(565, 340);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(405, 340);
            // 
            // btnApply, btnOK
            // 
            this.btnApply.Location = new System.Drawing.Point(485, 340);
            this.btnOK.Location = new System.Drawing.Point(325, 340);
            // 
            // actnHelp
            // 
            this.actnHelp.Enabled = false;
            this.actnHelp.Shortcut = System.Windows.Forms.Shortcut.None;
            // 
            // actnOK
            // 
            this.actnOK.Shortcut = System.Windows.Forms.Shortcut.None;
            // 
            // actnUpdate
            // 
            this.actnUpdate.Shortcut = System.Windows.Forms.Shortcut.None;
            // 
            // chkUseManualAthentication
            // 
            this.chkUseManualAthentication.Location = new System.Drawing.Point(21, 196);
            this.chkUseManualAthentication.Name = "chkUseManualAthentication";
            this.chkUseManualAthentication.Properties.Caption = "Использовать ручную аутентификацию";
            this.chkUseManualAthentication.Size = new System.Drawing.Size(527, 20);
            this.chkUseManualAthentication.TabIndex = 25;
            // 
            // cbxProxyMode
            // 
            this.cbxProxyMode.Location = new System.Drawing.Point(21, 101);
            this.cbxProxyMode.Name = "cbxProxyMode";
            this.cbxProxyMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxProxyMode.Size = new System.Drawing.Size(527, 20);
            this.cbxProxyMode.TabIndex = 26;
            // 
            // proxyModeLabel
            // 
            this.proxyModeLabel.Location = new System.Drawing.Point(20, 82);
            this.proxyModeLabel.Name = "proxyModeLabel";
            this.proxyModeLabel.Size = new System.Drawing.Size(57, 13);
            this.proxyModeLabel.TabIndex = 27;
            this.proxyModeLabel.Text = "Режим кэша";
            // 
            // proxyAddressLabel
            // 
            this.proxyAddressLabel.Location = new System.Drawing.Point(21, 136);
            this.proxyAddressLabel.Name = "proxyAddressLabel";
            this.proxyAddressLabel.Size = new System.Drawing.Size(70, 13);
            this.proxyAddressLabel.TabIndex = 28;
            this.proxyAddressLabel.Text = "Размер кэша";
            // 
            // loginLabel
            // 
            this.loginLabel.Location = new System.Drawing.Point(33, 222);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(25, 13);
            this.loginLabel.TabIndex = 29;
            this.loginLabel.Text = "Логин";
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(33, 269);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(46, 13);
            this.passwordLabel.TabIndex = 30;
            this.passwordLabel.Text = "Пароль";
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtProxyAddress.ErrorText = "";
            this.txtProxyAddress.Location = new System.Drawing.Point(20, 155);
            this.txtProxyAddress.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.ReadOnly = false;
            this.txtProxyAddress.Size = new System.Drawing.Size(528, 22);
            this.txtProxyAddress.TabIndex = 31;
            // 
            // txtLogin
            // 
            this.txtLogin.BackColor = System.Drawing.Color.Transparent;
            this.txtLogin.ErrorText = "";
            this.txtLogin.Location = new System.Drawing.Point(33, 241);
            this.txtLogin.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.ReadOnly = false;
            this.txtLogin.Size = new System.Drawing.Size(515, 22);
            this.txtLogin.TabIndex = 32;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.ErrorText = "";
            this.txtPassword.Location = new System.Drawing.Point(33, 288);
            this.txtPassword.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ReadOnly = false;
            this.txtPassword.Size = new System.Drawing.Size(515, 22);
            this.txtPassword.TabIndex = 33;
            // 
            // warningLabel
            // 
            this.warningLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.warningLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.warningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.warningLabel.Location = new System.Drawing.Point(20, 10);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(528, 66);
            this.warningLabel.TabIndex = 34;
            this.warningLabel.Text = "";
            // 
            // ProxySettingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(565, 369);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.txtProxyAddress);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.loginLabel);
            this.Controls.Add(this.proxyAddressLabel);
            this.Controls.Add(this.proxyModeLabel);
            this.Controls.Add(this.cbxProxyMode);
            this.Controls.Add(this.chkUseManualAthentication);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("ProxySettingsDlg.IconOptions.Image")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ProxySettingsDlg";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Параметры соединения с интернетом";
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.chkUseManualAthentication, 0);
            this.Controls.SetChildIndex(this.cbxProxyMode, 0);
            this.Controls.SetChildIndex(this.proxyModeLabel, 0);
            this.Controls.SetChildIndex(this.proxyAddressLabel, 0);
            this.Controls.SetChildIndex(this.loginLabel, 0);
            this.Controls.SetChildIndex(this.passwordLabel, 0);
            this.Controls.SetChildIndex(this.txtProxyAddress, 0);
            this.Controls.SetChildIndex(this.txtLogin, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.warningLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.chkUseManualAthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxProxyMode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region control manager

        /// <summary>
        /// Update is the hook the timer calls on every tick to refresh an editor's enabled state.
        /// </summary>
        private interface IControlManager
        {
            void Update();
        }

        private sealed class ProxyModeControlManager : IControlManager
        {
            private readonly DevExpress.XtraEditors.ComboBoxEdit _control;
            private readonly ProxySettingsWrapper _proxySettings;

            public ProxyModeControlManager(ProxySettingsWrapper proxySettings, DevExpress.XtraEditors.ComboBoxEdit control)
            {
                _proxySettings = proxySettings;
                _control = control;
                // HideTextEditor makes the combo selection-only, so SelectedIndex always points to
                // one of the three items. The index is cast to and from ProxyMode, so the item
                // order must match the enum's numeric values. For example, a Mode value of 2
                // selects the third item.
                _control.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                _control.Properties.Items.Add((Translate)"Не использовать");
                _control.Properties.Items.Add((Translate)"Системные настройки");
                _control.Properties.Items.Add((Translate)"Задавать вручную");
                _control.SelectedIndex = (int)proxySettings.Mode;
                _control.SelectedIndexChanged += (sender, args) => { _proxySettings.Mode = (ProxyMode)_control.SelectedIndex; };
            }

            /// <summary>
            /// Left empty, so the mode combo is never disabled.
            /// </summary>
            public void Update()
            {

            }
        }

        private sealed class ProxyAddressControlManager : IControlManager
        {
            private readonly DevExpress.XtraEditors.TextEdit _control;
            private readonly ProxySettingsWrapper _proxySettings;

            public ProxyAddressControlManager(ProxySettingsWrapper proxySettings, DevExpress.XtraEditors.TextEdit control)
            {
                _proxySettings = proxySettings;
                _control = control;
                _control.Text = _proxySettings.ProxyAddress;
                _control.TextChanged += (sender, args) =>
                {
                    _proxySettings.ProxyAddress = _control.Text;
                };
            }

            public void Update()
            {
                // The address can be edited only in Manual mode.
                _control.Enabled = _proxySettings.Mode == ProxyMode.Manual;
            }
        }

        private sealed class ProxyUseAuthenticationControlManager : IControlManager
        {
            private readonly DevExpress.XtraEditors.CheckEdit _control;
            private readonly ProxySettingsWrapper _proxySettings;

            public ProxyUseAuthenticationControlManager(ProxySettingsWrapper proxySettings, DevExpress.XtraEditors.CheckEdit control)
            {
                _proxySettings = proxySettings;
                _control = control;
                _control.Checked = proxySettings.UseAuthentication;
                _control.CheckedChanged += (sender, args) =>
                {
                    // Writes through the captured constructor parameter, which is the same wrapper
                    // as _proxySettings.
                    proxySettings.UseAuthentication = _control.Checked;
                };
            }

            public void Update()
            {
                // Enabled for every mode except None, including system settings.
                _control.Enabled = _proxySettings.Mode != ProxyMode.NoProxy;
            }
        }

        private sealed class ProxyLoginControlManager : IControlManager
        {
            private readonly DevExpress.XtraEditors.TextEdit _control;
            private readonly ProxySettingsWrapper _proxySettings;

            public ProxyLoginControlManager(ProxySettingsWrapper proxySettings, DevExpress.XtraEditors.TextEdit control)
            {
                _proxySettings = proxySettings;
                _control = control;
                _control.Text = _proxySettings.Login;
                _control.TextChanged += (sender, args) =>
                {
                    _proxySettings.Login = _control.Text;
                };
            }

            public void Update()
            {
                // Needs both conditions: authentication turned on and a mode other than None.
                _control.Enabled = _proxySettings.UseAuthentication && _proxySettings.Mode != ProxyMode.NoProxy;
            }
        }

        private sealed class ProxyPasswordControlManager : IControlManager
        {
            private readonly DevExpress.XtraEditors.ButtonEdit _control;
            private readonly ProxySettingsWrapper _proxySettings;

            public ProxyPasswordControlManager(ProxySettingsWrapper proxySettings, DevExpress.XtraEditors.ButtonEdit control)
            {
                _proxySettings = proxySettings;
                _control = control;
                // The password starts masked.
                _control.Properties.UseSystemPasswordChar = true;
                _control.Properties.ButtonsStyle = BorderStyles.NoBorder;
                // ButtonPressed unmasks the text and ButtonClick masks it again, so the password
                // stays readable from the press until the click completes.
                _control.ButtonClick += EyeButton_ButtonClick;
                _control.ButtonPressed += EyeButton_ButtonPressed;
                EyeButton.Kind = ButtonPredefines.Glyph;
                // EyeButton is the editor's first button, restyled here as a glyph button.
                EyeButton.ImageOptions.Image = CommonResources.Resources["Common.SeePassword.svg"].ToImage(16);
                // Hides the eye button right away if the editor is already read-only, before the
                // first timer tick runs.
                UpdateEyeButton();
                _control.Text = _proxySettings.Password;
                _control.TextChanged += (sender, args) =>
                {
                    _proxySettings.Password = _control.Text;
                };
            }

            private void EyeButton_ButtonPressed(object sender, ButtonPressedEventArgs e)
            {
                _control.Properties.UseSystemPasswordChar = false;
            }

            private void EyeButton_ButtonClick(object sender, ButtonPressedEventArgs e)
            {
                _control.Properties.UseSystemPasswordChar = true;
            }
            private void UpdateEyeButton()
            {
                // The eye button is hidden and disabled together, only while the editor is
                // read-only.
                EyeButton.Visible = !ReadOnly;
                EyeButton.Enabled = EyeButton.Visible;
            }

            private bool ReadOnly
            {
                get
                {
                    return _control.Properties.ReadOnly;
                }

                set
                {
                    _control.Properties.ReadOnly = value;
                    UpdateEyeButton();
                }
            }
            private EditorButton EyeButton
            {
                get
                {
                    return _control.Properties.Buttons[0];
                }
            }
            public void Update()
            {
                // Ties ReadOnly to Enabled, and the ReadOnly setter refreshes the eye button. For
                // example, with Mode None, Enabled becomes false, ReadOnly becomes true and the
                // eye button is hidden.
                _control.Enabled = _proxySettings.UseAuthentication && _proxySettings.Mode != ProxyMode.NoProxy;
                ReadOnly = !_control.Enabled;
            }
        } 

        #endregion
    }
}
