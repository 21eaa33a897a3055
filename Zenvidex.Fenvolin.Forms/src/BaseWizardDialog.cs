/*
 * Turns the tabbed base dialog into a wizard: tab headers and borders are hidden, and the pages
 * are walked in order by Prev and Next, with Finish clicking OK. Each button is bound to an action
 * whose update handler enables it from the selected page index, so page bounds are kept by the
 * buttons' enabled state rather than inside Next and Prev. After every move, UpdateStatus
 * refreshes the step counter and the page caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
  public class BaseWizardDialog : BaseTabDlg
  {
    private IContainer components;
    protected SimpleButton btnPrev;
    protected SimpleButton btnNext;
    protected SimpleButton btnFinish;
    private ActionList actionList1;
    private Action PrevAct;
    private Action NextAct;
    private Action FinishAction;
    private Label stepLabel;
    private Label pageCaptionLabel;

    public BaseWizardDialog()
    {
      InitializeComponent();
      // actnList is added to components so it is disposed with them, which requires
      // InitializeComponent to have created the container.
      if (components == null)
        throw new NotSupportedException();
      components.Add(actnList);
      ShowApplyButton = false;
      ShowCancelButton = true;
      ShowOkButton = false;
      ShowHelpButton = false;
      pageCtrl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
      pageCtrl.BorderStyle = BorderStyles.NoBorder;
      pageCtrl.BorderStylePage = BorderStyles.NoBorder;
      if (DesignMode)
        return;
      UpdateStatus();
    }

    /// <summary>
    /// Empty, so the base resize handling does not run for the wizard.
    /// </summary>
    protected override void BaseTabDlg_Resize(object sender, EventArgs e)
    {
    }

    protected virtual void UpdateStatus()
    {
      int selectedTabPageIndex = pageCtrl.SelectedTabPageIndex;
      // With page index 0 of 3 pages, the translated "Step {0} of {1}" is filled with 1 and 3.
      stepLabel.Text = string.Format(TranslateHelper.GetValue("Step {0} of {1}"), selectedTabPageIndex + 1, pageCtrl.TabPages.Count);
      pageCaptionLabel.Text = pageCtrl.SelectedTabPage.Text;
    }

    /// <summary>
    /// Both margins are half the vertical slack: a 40-pixel panel with a 24-pixel button gives (8,
    /// 8).
    /// </summary>
    private Point GetButtonPanelMargins(Rectangle buttonPanelRect)
    {
      int y = (buttonPanelRect.Height - btnNext.Height) / 2;
      return new Point((buttonPanelRect.Height - btnNext.Height) / 2, y);
    }

    protected override Rectangle AlignButtonsAndGetFreeRectangle()
    {
      Rectangle buttonsFreeClientArea = base.AlignButtonsAndGetFreeRectangle();
      // Half a Next button's width is taken off the right before Finish, Prev and Next are aligned
      // in the rest; a width of 400 with an 80-pixel button leaves 360.
      Rectangle rectangle = new Rectangle(buttonsFreeClientArea.X, buttonsFreeClientArea.Y, buttonsFreeClientArea.Width - btnNext.Width / 2, buttonsFreeClientArea.Height);
      return new BaseDialog.ButtonBuilder(new SimpleButton[] { btnFinish, btnPrev, btnNext }).AlignButtonsAndGetFreeClientSize(rectangle, GetButtonPanelMargins(rectangle));
    }

    protected virtual void Finish()
    {
      ClickOk();
    }

    public virtual void Next()
    {
      // No bound check here; NextAct_ActionUpdate disables Next on the last page.
      pageCtrl.SelectedTabPageIndex = pageCtrl.SelectedTabPageIndex + 1;
      UpdateStatus();
    }

    protected virtual void PrevAct_ActionExecute(object sender, ActionExecuteEventArgs e)
    {
      Prev();
    }

    public virtual void Prev()
    {
      pageCtrl.SelectedTabPageIndex = pageCtrl.SelectedTabPageIndex - 1;
      UpdateStatus();
    }

    protected virtual void PrevAct_ActionUpdate(object sender, ActionUpdateEventArgs e)
    {
      e.Action.Enabled = pageCtrl.SelectedTabPageIndex != 0;
    }

    protected virtual void FinishAction_ActionExecute(object sender, ActionExecuteEventArgs e)
    {
      Finish();
    }

    protected virtual void FinishAction_ActionUpdate(object sender, ActionUpdateEventArgs e)
    {
      // With a single page, Prev and Next are both disabled and only Finish is enabled.
      e.Action.Enabled = pageCtrl.SelectedTabPageIndex == pageCtrl.TabPages.Count - 1;
    }

    protected virtual void NextAct_ActionExecute(object sender, ActionExecuteEventArgs e)
    {
      Next();
    }

    protected virtual void NextAct_ActionUpdate(object sender, ActionUpdateEventArgs e)
    {
      e.Action.Enabled = pageCtrl.SelectedTabPageIndex < pageCtrl.TabPages.Count - 1;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (BaseWizardDialog));
      btnPrev = new SimpleButton();
      btnNext = new SimpleButton();
      btnFinish = new SimpleButton();
      actionList1 = new ActionList();
      FinishAction = new Action();
      NextAct = new Action();
      PrevAct = new Action();
      stepLabel = new Label();
      pageCaptionLabel = new Label();
      ((ISupportInitialize) pageCtrl).BeginInit();
      pageCtrl.SuspendLayout();
      SuspendLayout();

      resources.ApplyResources(pageGeneral, "pageGeneral");
      resources.ApplyResources(pageCtrl, "pageCtrl");
      resources.ApplyResources(btnHelp, "btnHelp");
      resources.ApplyResources(btnCancel, "btnCancel");
      resources.ApplyResources(btnApply, "btnApply");
      resources.ApplyResources(btnOK, "btnOK");
      resources.ApplyResources(btnPrev, "btnPrev");
      btnPrev.Name = nameof (btnPrev);
      resources.ApplyResources(btnNext, "btnNext");
      btnNext.Name = nameof (btnNext);
      resources.ApplyResources(btnFinish, "btnFinish");
      btnFinish.Name = nameof (btnFinish);
      actionList1.ImageList = null;
      actionList1.Items.AddRange(new object[]
      {
        FinishAction,
        NextAct,
        PrevAct
      });
      actionList1.Parent = this;
      FinishAction.LinkedControls.Add(btnFinish);
      resources.ApplyResources(FinishAction, "FinishAction");
      FinishAction.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(FinishAction_ActionUpdate);
      FinishAction.ActionExecute += new EventHandler<ActionExecuteEventArgs>(FinishAction_ActionExecute);
      NextAct.LinkedControls.Add(btnNext);
      resources.ApplyResources(NextAct, "NextAct");
      NextAct.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(NextAct_ActionUpdate);
      NextAct.ActionExecute += new EventHandler<ActionExecuteEventArgs>(NextAct_ActionExecute);
      PrevAct.LinkedControls.Add(btnPrev);
      resources.ApplyResources(PrevAct, "PrevAct");
      PrevAct.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(PrevAct_ActionUpdate);
      PrevAct.ActionExecute += new EventHandler<ActionExecuteEventArgs>(PrevAct_ActionExecute);
      resources.ApplyResources(stepLabel, "stepLabel");
      stepLabel.Name = nameof (stepLabel);
      resources.ApplyResources(pageCaptionLabel, "pageCaptionLabel");
      pageCaptionLabel.Name = nameof (pageCaptionLabel);
      resources.ApplyResources(this, "$this");
      Controls.Add(btnPrev);
      Controls.Add(btnNext);
      Controls.Add(btnFinish);
      Controls.Add(stepLabel);
      Controls.Add(pageCaptionLabel);
      Name = nameof (BaseWizardDialog);
      Controls.SetChildIndex(pageCaptionLabel, 0);
      Controls.SetChildIndex(stepLabel, 0);
      Controls.SetChildIndex(btnFinish, 0);
      Controls.SetChildIndex(btnNext, 0);
      Controls.SetChildIndex(btnPrev, 0);
      Controls.SetChildIndex(pageCtrl, 0);
      Controls.SetChildIndex(btnOK, 0);
      Controls.SetChildIndex(btnApply, 0);
      Controls.SetChildIndex(btnCancel, 0);
      Controls.SetChildIndex(btnHelp, 0);
      ((ISupportInitialize) pageCtrl).EndInit();
      pageCtrl.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
