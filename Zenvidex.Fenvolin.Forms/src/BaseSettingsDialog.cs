/*
 * Builds a tabbed settings dialog from plug-in settings collections. Each settings entry with a
 * GUI gets a tab that holds the entry in its Tag, and the tab's edit form is created only when the
 * tab is first shown, replacing that Tag. The business objects of opened pages are tracked so
 * Apply is offered once any of them is modified, and Apply and Cancel reach only pages already
 * opened. The dialog size is restored after the tabs are built and stored when the form closes,
 * before each opened page's form is closed.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
  public class BaseSettingsDialog : BaseTabDlg
  {
    private IContainer components;
    /// <summary>
    /// Business objects of pages opened so far; a page that is never opened can never enable Apply.
    /// </summary>
    private readonly Collection<BizObject> _activatedObjects;
    private readonly Size _minSize = new Size(497, 358);

    public BaseSettingsDialog()
    {
      InitializeComponent();
      _activatedObjects = new Collection<BizObject>();
      ShowHelpButton = false;
      FormClosed += BaseSettingsDlg_FormClosed;
      MinimumSize = _minSize;
      Icon = Converter.ToIcon((Bitmap) CommonResources.Resources["SettigsIcon"]);
    }

    public BaseSettingsDialog(Collection<IPlugInSettingsCollection> plugInSettings)
      : this()
    {
      PreparePages(plugInSettings);
    }

    public BaseSettingsDialog(IPlugInSettingsCollection singleShowSettings)
      : this()
    {
      // The single collection is wrapped so both constructors share PreparePages.
      Collection<IPlugInSettingsCollection> plugInSettings = new Collection<IPlugInSettingsCollection>() { singleShowSettings };
      PreparePages(plugInSettings);
    }

    protected override bool CanApply
    {
      get
      {
        foreach (BizObject activatedObject in _activatedObjects)
        {
          if (activatedObject.Modified)
            return true;
        }
        return false;
      }
    }

    private static IExtensibleSettingsNode SettingsNode
    {
      get
      {
        return Application.PlugInMgr.CommonSettings.GetSettings(nameof (BaseSettingsDialog));
      }
    }

    /// <summary>
    /// Order matters: designer tabs are cleared, plug-in tabs added, the first one activated, and
    /// only then is the stored size restored.
    /// </summary>
    private void PreparePages(Collection<IPlugInSettingsCollection> plugInSettings)
    {
      pageCtrl.TabPages.Clear();
      InitPlugInSettings(plugInSettings);
      PrepareStartPage();
      SetDialogSize();
    }

    private void PrepareStartPage()
    {
      if (pageCtrl.TabPages.Count == 0)
        return;
      // The first plug-in tab takes over the pageGeneral field and is activated here directly;
      // later tabs are activated from pageCtrl_SelectedPageChanged.
      pageGeneral = pageCtrl.TabPages[0];
      pageCtrl.SelectedTabPage = pageGeneral;
      xtraTabPage_Activate(pageCtrl.TabPages[0]);
    }

    private void InitPlugInSettings(Collection<IPlugInSettingsCollection> plugInSettings)
    {
      foreach (IPlugInSettingsCollection plugInSetting in plugInSettings)
      {
        // Null collections are skipped, and entries without a GUI get no tab.
        if (plugInSetting != null)
        {
          for (int index = 0; index < plugInSetting.Count; ++index)
          {
            IPlugInSettings settings = plugInSetting[index];
            if (settings.HasGui)
              AddPlugInSettingsTab(settings);
          }
        }
      }
    }

    private void AddPlugInSettingsTab(IPlugInSettings settings)
    {
      Control control = pageCtrl.TabPages.Add();
      string text = TranslateHelper.GetValue(settings.Name);
      control.Text = text;
      control.Tag = settings;
    }

    private void SetDialogSize()
    {
      // With no tabs the default size is kept.
      if (pageCtrl.TabPages.Count == 0)
        return;
      RestoreSettings();
    }

    private void pageCtrl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
      if (e.Page == null)
        return;
      xtraTabPage_Activate(e.Page);
    }

    private void xtraTabPage_Activate(XtraTabPage xtraTabPage)
    {
      // After the first activation the Tag holds the edit form, so this check builds each page's
      // form only once and reselecting the tab does nothing.
      if (!(xtraTabPage.Tag is IPlugInSettings tag))
        return;
      IPlugInEditForm temp = tag.CreateNewSettingsForm;
      xtraTabPage.Tag = temp;
      IPlugInForm plugInForm = (IPlugInForm) temp;
      plugInForm.ShowForm(xtraTabPage);
      plugInForm.Rect = new Rectangle(0, 0, xtraTabPage.ClientSize.Width, xtraTabPage.ClientSize.Height);
      IPlugInSettingsDataSource plugInSettingsDataSource = tag as IPlugInSettingsDataSource;
      temp.DataSource = plugInSettingsDataSource.BizObject;
      // Pages without a business object are shown but never affect CanApply.
      if (temp.DataSource == null)
        return;
      _activatedObjects.Add(temp.DataSource);
    }

    protected override bool Apply()
    {
      // Only opened pages hold an edit form in their Tag, so unopened pages are neither applied
      // nor cancelled; each opened page applies before the base result is returned.
      for (int index = 0; index < pageCtrl.TabPages.Count; ++index)
      {
        IPlugInEditForm tag = pageCtrl.TabPages[index].Tag as IPlugInEditForm;
        if (tag != null)
          tag.Apply();
      }
      return base.Apply();
    }

    protected override void Cancel()
    {
      for (int index = 0; index < pageCtrl.TabPages.Count; ++index)
      {
        IPlugInEditForm tag = pageCtrl.TabPages[index].Tag as IPlugInEditForm;
        if (tag != null)
          tag.Cancel();
      }
      base.Cancel();
    }

    /// <summary>
    /// The size is stored before the page forms are closed.
    /// </summary>
    private void BaseSettingsDlg_FormClosed(object sender, FormClosedEventArgs e)
    {
      SaveSettings();
      foreach (XtraTabPage xtraTabPage in pageCtrl.TabPages)
      {
        if (xtraTabPage.Tag is IPlugInForm tag)
          tag.CloseForm();
      }
    }

    private void SaveSettings()
    {
      SettingsNode.StoreValue("size", Size);
    }

    private void RestoreSettings()
    {
      object storedSize = SettingsNode.RestoreValue("size");
      // Null means no size has been stored yet, so the current size stays.
      if (storedSize == null)
        return;
      Size = (Size)storedSize;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof (BaseSettingsDialog));
      ((ISupportInitialize) pageCtrl).BeginInit();
      pageCtrl.SuspendLayout();
      SuspendLayout();
      resources.ApplyResources(pageGeneral, "pageGeneral");
      resources.ApplyResources(pageCtrl, "pageCtrl");
      pageCtrl.SelectedPageChanged += new TabPageChangedEventHandler (pageCtrl_SelectedPageChanged);
      resources.ApplyResources(btnHelp, "btnHelp");
      resources.ApplyResources(btnCancel, "btnCancel");
      resources.ApplyResources(btnApply, "btnApply");
      resources.ApplyResources(btnOK, "btnOK");
      resources.ApplyResources(this, "$this");
      Name = nameof (BaseSettingsDialog);
      ((ISupportInitialize) pageCtrl).EndInit();
      pageCtrl.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
