/*
 * Collects a SQL Server name, database, sign-in mode and credentials, then hands them to a shared
 * FormsAppLogInStrategy that performs the actual login. The static Login entry point builds the
 * dialog from that strategy, brings the owner window forward and shows the dialog modally. The
 * strategy seeds every field at construction and gets them back in Apply. Server and database
 * lists are filled only when each combo opens, and a plug-in connection picker can fill both
 * fields at once. A half-second timer keeps refreshing the keyboard warning label and the password
 * field's enabled state while the dialog is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Forms {

  internal class LogInDialog : BaseDialog {

    /// <summary>
    /// Shared with the caller: it supplies the initial values and receives the entered ones, and
    /// its IsConnected flag also gates the OK button.
    /// </summary>
    readonly FormsAppLogInStrategy _loginStrategy;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.GroupControl gcDataSource;
    private System.Windows.Forms.Label lbDatabase;
    private System.Windows.Forms.Label lbServer;
    private DevExpress.XtraEditors.GroupControl gcAuthentication;
    private System.Windows.Forms.Label lbPassword;
    private System.Windows.Forms.Label lbUserName;
    private DevExpress.XtraEditors.ButtonEdit tePassword;
    private DevExpress.XtraEditors.TextEdit teUserName;
    private DevExpress.XtraEditors.RadioGroup rgLogType;
    private DevExpress.XtraEditors.SimpleButton ChooseDatabaseButton;
    private DevExpress.XtraEditors.ComboBoxEdit cbDatabaseName;
    private DevExpress.XtraEditors.ComboBoxEdit cbServerName;
    private System.Windows.Forms.Label lbPasswordSwitches;
    private System.Windows.Forms.Timer UpdateTimer;

    internal LogInDialog() {
      InitializeComponent();
    }

    /// <summary>
    /// Chains to this() first so that InitializeComponent has created every control before they are
    /// filled. AcceptButton and CancelButton are set here because InitializeComponent resets both
    /// to null.
    /// </summary>
    internal LogInDialog(FormsAppLogInStrategy loginStrategy): this() {
      _loginStrategy = loginStrategy;
      ShowApplyButton = false;
      ShowHelpButton =false;
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      WindowAuthenticationRadioGroupItem.Description = Translate.Key(DBLoc.LogIn_WindowsAuthenticationDescription);
      SqlServerAuthenticationRadioGroupItem.Description = Translate.Key(DBLoc.LogIn_SqlServerAuthenticationDescription);
      Server = loginStrategy.Server;
      Database = loginStrategy.Database;
      UserName = loginStrategy.UserName;
      // Setting this moves the radio selection, which can raise SelectedIndexChanged and enable or
      // disable the credential fields.
      WindowsAuthentication = loginStrategy.WindowsAuthentication;
      EyesButton.ImageOptions.Image = CommonResources.Resources["eyes"].ToImage(CommonResources.IconSize16);
      // Refreshes start only once all fields hold their initial values.
      UpdateTimer.Enabled = true;
    }

    /// <summary>
    /// Relies on InitializeComponent adding the Windows item first and the SQL Server item second.
    /// </summary>
    DevExpress.XtraEditors.Controls.RadioGroupItem WindowAuthenticationRadioGroupItem {
      get { return rgLogType.Properties.Items[0]; }
    }

    DevExpress.XtraEditors.Controls.RadioGroupItem SqlServerAuthenticationRadioGroupItem {
      get { return rgLogType.Properties.Items[1]; }
    }

    EditorButton EyesButton {
      get { return tePassword.Properties.Buttons[0]; }
    }

    /// <summary>
    /// Reads as empty under Windows sign-in even if the text box still holds a name, so the
    /// strategy and enumerators never get a stale user. The setter writes the box in either mode.
    /// </summary>
    string UserName {
      get { return WindowsAuthentication ? string.Empty : teUserName.Text; }
      set { teUserName.Text = value; }
    }

    string Password {
      get { return WindowsAuthentication ? string.Empty : tePassword.Text; }
    }

    /// <summary>
    /// True when index 0 is selected; assigning false selects index 1.
    /// </summary>
    bool WindowsAuthentication {
      get { return rgLogType.SelectedIndex == rgLogType.IndexOf(WindowAuthenticationRadioGroupItem); }
      set { rgLogType.SelectedIndex = value ? rgLogType.IndexOf(WindowAuthenticationRadioGroupItem) : rgLogType.IndexOf(SqlServerAuthenticationRadioGroupItem); }
    }

    string Database {
      get { return cbDatabaseName.Text; }
      set { cbDatabaseName.Text = value; }
    }

    string Server {
      get { return cbServerName.Text; }
      set { cbServerName.Text = value; }
    }

    protected override bool CanOk {
      // Example: Server "S", Database "D", SQL sign-in and an empty user name gives false. OK also
      // stays disabled while the strategy reports an existing connection.
      get { return !string.IsNullOrEmpty(Server) && !string.IsNullOrEmpty(Database) && (WindowsAuthentication || !string.IsNullOrEmpty(UserName)) && !_loginStrategy.IsConnected; }
    }

    private void rgLogType_SelectedIndexChanged(object sender, EventArgs e) {
      MethodAuthenticationChanged();
    }

    private void MethodAuthenticationChanged() {
      lbUserName.Enabled = !WindowsAuthentication;
      lbPassword.Enabled = lbUserName.Enabled;
      teUserName.Enabled = lbUserName.Enabled;
      tePassword.Enabled = lbUserName.Enabled;
    }

    /// <summary>
    /// Copies every field into the strategy before SetPassword and Login, so Login sees the
    /// complete new settings.
    /// </summary>
    protected override bool Apply() {
      _loginStrategy.Server = Server;
      _loginStrategy.Database = Database;
      _loginStrategy.WindowsAuthentication = WindowsAuthentication;
      _loginStrategy.UserName = UserName;
      _loginStrategy.SetPassword(Password);
      try {
        return _loginStrategy.Login();
      } catch (Exception exception) {
        ApplicationExceptionHandler.ShowException(exception, null);
        return _loginStrategy.IsConnected;
      }
    }

    private void ChooseDatabaseButton_Click(object sender, EventArgs e) {

      // Looks the connection picker up by the full type name of ConnectionsGridForm and passes
      // it the current credentials. Under Windows sign-in those are empty strings.
      IPlugInForm dbform = (_loginStrategy.ExtApp as IExtensibleForms).GetNewForm(typeof(ConnectionsGridForm).ToString());
      try
      {
        using (WaitCursor.Enter())
        {
          IPlugInFormParams parameters = new PlugInFormParams();
          parameters["WindowsAuthentication"].AsBoolean = WindowsAuthentication;
          parameters["UserName"].AsString = UserName;
          parameters["Password"].AsString = Password;
          dbform.OpenForm(parameters);
        }

        if (dbform.ShowDialog() == PlugInFormShowResult.Ok)
        {
          // Only server and database are taken from the chosen connection; the sign-in mode and
          // credentials stay as entered.
          Connection workConnection = (Connection)(dbform as IPlugInDataForm).CurrentItem;
          Server = workConnection.Server.AsString;
          Database = workConnection.Database.AsString;
        }
      } finally {
        // Runs even if OpenForm or ShowDialog throws.
        dbform.HideForm();
      }
    }

    private void cbServerName_QueryPopUp(object sender, CancelEventArgs e) {
      using (WaitCursor.Enter())
      {
        IEnumerable<string> result = DataSourceEnumerator.GetSqlServers();
        // A null result becomes an empty array, so the old list is always cleared rather than left
        // in place.
        object[] serverNames = (result != null) ? result.Cast<object>().ToArray<object>() : null;
        if (serverNames == null)
        {
          serverNames = new object[0];
        }
        cbServerName.Properties.Items.Clear();
        cbServerName.Properties.Items.AddRange(serverNames);
      }
    }

    /// <summary>
    /// Clears first, so with no server or a failed query the dropdown opens empty.
    /// </summary>
    private void cbDatabaseName_QueryPopUp(object sender, CancelEventArgs e) {
      cbDatabaseName.Properties.Items.Clear();
      if (string.IsNullOrEmpty(Server))
      {
        return;
      }
      using (WaitCursor.Enter())
      {
        try
        {
          // The results are materialized before AddRange, so a SqlException adds nothing to the
          // list.
          IEnumerable<string> result = DataSourceEnumerator.GetDatabases(Server, UserName, Password);
          object[] databaseNames = (result != null) ? result.Cast<object>().ToArray<object>() : null;
          if (databaseNames == null)
          {
            databaseNames = new object[0];
          }
          cbDatabaseName.Properties.Items.AddRange(databaseNames);
        }
        catch (SqlException)
        {
        }
        return;
      }
    }

    /// <summary>
    /// Builds a hint for the password field: the fixed Caps Lock text, then the upper-cased
    /// language code of the current input layout when it differs from the default. With both
    /// conditions true and a German layout, it gives the Caps text, " | ", then "DEU" on Windows 8
    /// or later, or "DE" otherwise.
    /// </summary>
    private string GetPasswordSwitchesText() {
      StringBuilder stringBuilder = new StringBuilder();
      if (Control.IsKeyLocked(Keys.Capital))
      {
        stringBuilder.Append("SSL capi");
      }
      if (!InputLanguage.CurrentInputLanguage.Equals(InputLanguage.DefaultInputLanguage))
      {
        if (stringBuilder.Length > 0)
        {
          stringBuilder.Append(" | ");
        }
        string value = WindowsVersion.IsWindows8OrLater() ? InputLanguage.CurrentInputLanguage.Culture.ThreeLetterISOLanguageName.ToUpperInvariant() : InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName.ToUpperInvariant();
        stringBuilder.Append(value);
      }
      return stringBuilder.ToString();
    }

    protected override void UpdateView() {
      base.UpdateView();
      UpdateSwitches();
    }

    /// <summary>
    /// Called on every timer tick and from UpdateView. It overrides the password enabled state set
    /// by MethodAuthenticationChanged: the password box is enabled only for SQL sign-in when the
    /// user name has non-blank text.
    /// </summary>
    private void UpdateSwitches() {
      string passwordSwitchesText = GetPasswordSwitchesText();
      lbPasswordSwitches.Text = passwordSwitchesText;
      lbPasswordSwitches.Visible = (!WindowsAuthentication && passwordSwitchesText.Length > 0);
      tePassword.Enabled = (!WindowsAuthentication && !string.IsNullOrWhiteSpace(teUserName.Text));
      EyesButton.Visible = !WindowsAuthentication;
    }

    /// <summary>
    /// Returns true only when the dialog closes with OK. The using block disposes the dialog, and
    /// with it the timer, on every path.
    /// </summary>
    public static bool Login(FormsAppLogInStrategy logInStrategy)
    {
      using (LogInDialog LogInDialog = new LogInDialog(logInStrategy))
      {
        LogInDialog.Owner = Application.MainForm;
        if (LogInDialog.Owner != null)
        {
          // A minimized owner is restored and brought to the foreground so the modal dialog does
          // not open behind other windows.
          if (LogInDialog.Owner.WindowState == FormWindowState.Minimized)
          {
            LogInDialog.Owner.WindowState = FormWindowState.Normal;
          }
          NativeMethods.SetForegroundWindow(LogInDialog.Owner.Handle);
        }

        return LogInDialog.ShowDialog() == DialogResult.OK;
      }
    }

    /// <summary>
    /// Pressing the eye button shows the password in plain text, and ButtonClick masks it again
    /// when the click completes. The text is therefore visible only while the button is held.
    /// </summary>
    private void TePassword_ButtonPressed(object sender, ButtonPressedEventArgs e) {
      tePassword.Properties.UseSystemPasswordChar = false;
    }

    private void TePassword_ButtonClick(object sender, ButtonPressedEventArgs e) {
      tePassword.Properties.UseSystemPasswordChar = true;
    }

    /// <summary>
    /// Errors during a refresh are swallowed, so a failing tick never shows an error and the next
    /// tick tries again.
    /// </summary>
    private void UpdateTimer_Tick(object sender, EventArgs e) {
      try
      {
        UpdateSwitches();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// components owns UpdateTimer, so disposing it here also stops the timer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The order of the rgLogType items set here decides which index the authentication properties
    /// read as Windows sign-in. The timer interval is 500 ms.
    /// </summary>
    void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogInDialog));
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.gcDataSource = new DevExpress.XtraEditors.GroupControl();
      this.cbDatabaseName = new DevExpress.XtraEditors.ComboBoxEdit();
      this.cbServerName = new DevExpress.XtraEditors.ComboBoxEdit();
      this.ChooseDatabaseButton = new DevExpress.XtraEditors.SimpleButton();
      this.lbDatabase = new System.Windows.Forms.Label();
      this.lbServer = new System.Windows.Forms.Label();
      this.gcAuthentication = new DevExpress.XtraEditors.GroupControl();
      this.lbPasswordSwitches = new System.Windows.Forms.Label();
      this.tePassword = new DevExpress.XtraEditors.ButtonEdit();
      this.teUserName = new DevExpress.XtraEditors.TextEdit();
      this.lbPassword = new System.Windows.Forms.Label();
      this.lbUserName = new System.Windows.Forms.Label();
      this.rgLogType = new DevExpress.XtraEditors.RadioGroup();
      this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcDataSource)).BeginInit();
      this.gcDataSource.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbDatabaseName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbServerName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcAuthentication)).BeginInit();
      this.gcAuthentication.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.teUserName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rgLogType.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // btnHelp
      // 
      resources.ApplyResources(this.btnHelp, "btnHelp");
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      // 
      // btnApply
      // 
      resources.ApplyResources(this.btnApply, "btnApply");
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      // 
      // actnHelp
      // 
      this.actnHelp.Enabled = false;
      resources.ApplyResources(this.actnHelp, "actnHelp");
      // 
      // actnApply
      // 
      resources.ApplyResources(this.actnApply, "actnApply");
      // 
      // actnOK
      // 
      resources.ApplyResources(this.actnOK, "actnOK");
      // 
      // actnUpdate
      // 
      resources.ApplyResources(this.actnUpdate, "actnUpdate");
      // 
      // panelControl1
      // 
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // gcDataSource
      // 
      resources.ApplyResources(this.gcDataSource, "gcDataSource");
      this.gcDataSource.Controls.Add(this.cbDatabaseName);
      this.gcDataSource.Controls.Add(this.cbServerName);
      this.gcDataSource.Controls.Add(this.ChooseDatabaseButton);
      this.gcDataSource.Controls.Add(this.lbDatabase);
      this.gcDataSource.Controls.Add(this.lbServer);
      this.gcDataSource.Name = "gcDataSource";
      // 
      // cbDatabaseName
      // 
      resources.ApplyResources(this.cbDatabaseName, "cbDatabaseName");
      this.cbDatabaseName.Name = "cbDatabaseName";
      this.cbDatabaseName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbDatabaseName.Properties.Buttons1"))))});
      this.cbDatabaseName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbDatabaseName_QueryPopUp);
      // 
      // cbServerName
      // 
      resources.ApplyResources(this.cbServerName, "cbServerName");
      this.cbServerName.Name = "cbServerName";
      this.cbServerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbServerName.Properties.Buttons"))))});
      this.cbServerName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbServerName_QueryPopUp);
      // 
      // ChooseDatabaseButton
      // 
      resources.ApplyResources(this.ChooseDatabaseButton, "ChooseDatabaseButton");
      this.ChooseDatabaseButton.Name = "ChooseDatabaseButton";
      this.ChooseDatabaseButton.Click += new System.EventHandler(this.ChooseDatabaseButton_Click);
      // 
      // lbDatabase
      // 
      resources.ApplyResources(this.lbDatabase, "lbDatabase");
      this.lbDatabase.Name = "lbDatabase";
      // 
      // lbServer
      // 
      resources.ApplyResources(this.lbServer, "lbServer");
      this.lbServer.Name = "lbServer";
      // 
      // gcAuthentication
      // 
      resources.ApplyResources(this.gcAuthentication, "gcAuthentication");
      this.gcAuthentication.Controls.Add(this.lbPasswordSwitches);
      this.gcAuthentication.Controls.Add(this.tePassword);
      this.gcAuthentication.Controls.Add(this.teUserName);
      this.gcAuthentication.Controls.Add(this.lbPassword);
      this.gcAuthentication.Controls.Add(this.lbUserName);
      this.gcAuthentication.Controls.Add(this.rgLogType);
      this.gcAuthentication.Name = "gcAuthentication";
      // 
      // lbPasswordSwitches
      // 
      resources.ApplyResources(this.lbPasswordSwitches, "lbPasswordSwitches");
      this.lbPasswordSwitches.Name = "lbPasswordSwitches";
      // 
      // tePassword
      // 
      resources.ApplyResources(this.tePassword, "tePassword");
      this.tePassword.Name = "tePassword";
      this.tePassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tePassword.Properties.Buttons1"))), resources.GetString("tePassword.Properties.Buttons2"), ((int)(resources.GetObject("tePassword.Properties.Buttons3"))), ((bool)(resources.GetObject("tePassword.Properties.Buttons4"))), ((bool)(resources.GetObject("tePassword.Properties.Buttons5"))), ((bool)(resources.GetObject("tePassword.Properties.Buttons6"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("tePassword.Properties.Buttons9"), resources.GetObject("tePassword.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("tePassword.Properties.Buttons11"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("tePassword.Properties.Buttons12"))))});
      this.tePassword.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tePassword.Properties.UseSystemPasswordChar = true;
      this.tePassword.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TePassword_ButtonClick);
      this.tePassword.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TePassword_ButtonPressed);
      // 
      // teUserName
      // 
      resources.ApplyResources(this.teUserName, "teUserName");
      this.teUserName.Name = "teUserName";
      // 
      // lbPassword
      // 
      resources.ApplyResources(this.lbPassword, "lbPassword");
      this.lbPassword.Name = "lbPassword";
      // 
      // lbUserName
      // 
      resources.ApplyResources(this.lbUserName, "lbUserName");
      this.lbUserName.Name = "lbUserName";
      // 
      // rgLogType
      // 
      resources.ApplyResources(this.rgLogType, "rgLogType");
      this.rgLogType.Name = "rgLogType";
      this.rgLogType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.rgLogType.Properties.Appearance.Options.UseBackColor = true;
      this.rgLogType.Properties.Appearance.Options.UseTextOptions = true;
      this.rgLogType.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.rgLogType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.rgLogType.Properties.Columns = 1;
      this.rgLogType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgLogType.Properties.Items"), resources.GetString("rgLogType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgLogType.Properties.Items2"), resources.GetString("rgLogType.Properties.Items3"))});
      this.rgLogType.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
      this.rgLogType.SelectedIndexChanged += new System.EventHandler(this.rgLogType_SelectedIndexChanged);
      // 
      // UpdateTimer
      // 
      this.UpdateTimer.Interval = 500;
      this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
      // 
      // LogInDialog
      // 
      this.AcceptButton = null;
      resources.ApplyResources(this, "$this");
      this.CancelButton = null;
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.gcDataSource);
      this.Controls.Add(this.gcAuthentication);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "LogInDialog";
      this.Controls.SetChildIndex(this.btnHelp, 0);
      this.Controls.SetChildIndex(this.btnApply, 0);
      this.Controls.SetChildIndex(this.gcAuthentication, 0);
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.gcDataSource, 0);
      this.Controls.SetChildIndex(this.panelControl1, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcDataSource)).EndInit();
      this.gcDataSource.ResumeLayout(false);
      this.gcDataSource.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbDatabaseName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbServerName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcAuthentication)).EndInit();
      this.gcAuthentication.ResumeLayout(false);
      this.gcAuthentication.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.teUserName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rgLogType.Properties)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
