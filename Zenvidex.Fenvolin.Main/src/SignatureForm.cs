/*
 * Provides the signature screens: two detail forms and a grid that lists signatures and lets a
 * user sign or withdraw a signature. SignatureForm opens one signature by ID. SignaturesForm opens
 * a collection by CollectionID. Both name SignaturesGridForm as their master. The grid loads its
 * rows from those parameters and adds Sign and Unsign commands. Each command is enabled only on
 * the current user's own row in the matching state. Running a command opens a comment dialog and,
 * on OK, passes the comment to Signature.Sign or UnSign.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
  #region SignatureForm

  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Signature")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Signature32")]
  [ObjectType(SystemObjectTypes.Signatures),
   Caption("Fenvolin_Main_Security_Signature"),
   MasterForm(typeof(SignaturesGridForm)),
   DetailForm, DetailFormParameter("ID", PropertyType.Integer)]
  public class SignatureForm : PlugInForm
  {
    public SignatureForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
  #endregion

  #region SignaturesForm

  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Signature")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Signature32")]
  [ObjectType(SystemObjectTypes.Signatures),
   Caption("Fenvolin_Main_Security_Signatures"),
   MasterForm(typeof(SignaturesGridForm)),
   DetailForm, DetailFormParameter("CollectionID", PropertyType.Integer)]
  public class SignaturesForm : PlugInForm
  {
    public SignaturesForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
  #endregion

  #region SignaturesGridForm

  [Caption("Fenvolin_Workflow_Signatures")]
  [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
  public class SignaturesGridForm : DataViewForm
  {
    public SignaturesGridForm(IExtensibleApplication app)
      : base(app)
    {
    }

    /// <summary>
    /// Returns one object, a collection's signatures, or null when neither parameter is usable.
    /// </summary>
    protected override BizObjectList GetDataSource()
    {
      // ID wins over CollectionID. For example, ID 0 with CollectionID 7 falls through and loads
      // Signatures(7).
      if (!FormParams.NotAssigned("ID") && FormParams["ID"].AsLongInt > 0)
        return this.DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);

      if (FormParams.NotAssigned("CollectionID"))
        return null;

      return this.DataApplication.Workflow.Signatures(FormParams["CollectionID"].AsLongInt);
    }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);

      // Editing a row opens SignatureForm, which takes the ID parameter.
      this.EditFormType = typeof(Fenvolin.Main.SignatureForm);

      // Columns are added one after another in this sequence, after whatever the base call set up.
      DataControl.Columns.Add(bizObjectList.PropertyDefs["SignerHeldPosition"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["EmployeeName"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["DateSigned"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["RegistrationDate"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["GroupCaption"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["IsMainSignature"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["Signed"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["StorageName"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["Comment"]);
    }

    protected override void InitializeToolBar()
    {
      base.InitializeToolBar();

      // Both commands are filed under this one category.
      var category = ((IBarManager)this).BarCategories.Add(new Guid("{FFF88820-DAE0-423f-8B26-6B7B883A0082}"), (string)(Translate)"Common_Operations");

      var signCommand = (IButtonBarCommand)(((IBarManager)this).BarCommands.AddButtonCommand(
        "{FFF88822-DAE0-423f-8B26-6B7B883A0082}", category, (string)(Translate)"Fenvolin_Workflow_SignForm_Sign", false));
      signCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.SignCommand_ActionExecute);
      signCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.SignCommand_ActionUpdate);
      signCommand.ToolTip = signCommand.Caption;
      signCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources["Workflow/Sign48.png"];

      ((IBarManager)this).MainToolBar.AddCommand(
        signCommand.ItemId, CommandCategories.MainToolBarViewGroup, true);

      ((IBarManager)this).BarPopupMenu.AddCommand(
        signCommand.ItemId, CommandCategories.BarPopupMenu, true);

      var unsignCommand = (IButtonBarCommand)(((IBarManager)this).BarCommands.AddButtonCommand(
        "{FFF88823-DAE0-423f-8B26-6B7B883A0082}", category, (string)(Translate)"Fenvolin_Workflow_SignForm_Unsign", false));
      unsignCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.UnSignCommand_ActionExecute);
      unsignCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.UnSignCommand_ActionUpdate);
      unsignCommand.ToolTip = unsignCommand.Caption;
      unsignCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources["Workflow/Unsign48.png"];

      ((IBarManager)this).MainToolBar.AddCommand(
        unsignCommand.ItemId, CommandCategories.MainToolBarViewGroup, false);

      ((IBarManager)this).BarPopupMenu.AddCommand(
        unsignCommand.ItemId, CommandCategories.BarPopupMenu, false);
    }

    /// <summary>
    /// When yes is true the row is signed, otherwise the signature is withdrawn. The using block
    /// disposes the dialog on every path.
    /// </summary>
    private void Sign(bool yes)
    {
      // The ActionUpdate handlers disable both commands when no row is current, so this throw is
      // reached only by other callers.
      if (this.CurrentItem == null)
        throw new NotSupportedException();

      using (Fenvolin.Forms.CommentDialog dialog = new Fenvolin.Forms.CommentDialog())
      {
        // The dialog starts with the row's existing comment, so the user edits it rather than
        // retyping.
        dialog.CommentText = this.CurrentItem["Comment"].AsString;
        // On Cancel nothing is called and the signature stays as it was.
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          if (yes)
            ((Fenvolin.Data.Signature)this.CurrentItem).Sign(dialog.CommentText);
          else
            ((Fenvolin.Data.Signature)this.CurrentItem).UnSign(dialog.CommentText);
        }
      }
    }

    void SignCommand_ActionExecute(object sender, ActionExecuteEventArgs e)
    {
      Sign(true);
    }

    void SignCommand_ActionUpdate(object sender, ActionUpdateEventArgs e)
    {
      // Signed is read as a boolean, with true meaning signed. Example: EmployeeID 12, current user
      // 12 and Signed false enables Sign.
      e.Action.Enabled = this.CurrentItem != null && !this.CurrentItem["Signed"].AsBoolean &&
        this.CurrentItem["EmployeeID"].AsLongInt == this.DataApplication.CurrentUserId;
    }

    void UnSignCommand_ActionExecute(object sender, ActionExecuteEventArgs e)
    {
      Sign(false);
    }

    void UnSignCommand_ActionUpdate(object sender, ActionUpdateEventArgs e)
    {
      // This is the mirror of the Sign rule: the row must already be signed and belong to the
      // current user.
      e.Action.Enabled = this.CurrentItem != null && this.CurrentItem["Signed"].AsBoolean &&
        this.CurrentItem["EmployeeID"].AsLongInt == this.DataApplication.CurrentUserId;
    }
  }
  #endregion
}
