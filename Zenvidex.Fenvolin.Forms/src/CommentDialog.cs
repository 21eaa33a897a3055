/*
 * A dialog with a multi-line text box for entering a comment, with the Apply button hidden and the
 * help action disabled. CommentText reads and writes the box's text directly, so callers set it
 * before showing the dialog and read it afterwards.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
  public class CommentDialog : BaseDialog
  {
    private IContainer components;
    private MemoEdit txtComment;
    private LabelControl lbEnterCommentHere;

    public CommentDialog()
    {
      InitializeComponent();
      ShowApplyButton = false;
    }

    public string CommentText
    {
      get
      {
        return txtComment.Text;
      }
      set
      {
        txtComment.Text = value;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof (CommentDialog));
      txtComment = new MemoEdit();
      lbEnterCommentHere = new LabelControl();
      ((ISupportInitialize) txtComment.Properties).BeginInit();
      SuspendLayout();

      resources.ApplyResources(btnHelp, "btnHelp");
      resources.ApplyResources(btnCancel, "btnCancel");
      resources.ApplyResources(btnApply, "btnApply");
      resources.ApplyResources(btnOK, "btnOK");
      actnHelp.Enabled = false;
      resources.ApplyResources(txtComment, "txtComment");
      txtComment.Name = nameof (txtComment);
      resources.ApplyResources(lbEnterCommentHere, "lbEnterCommentHere");
      lbEnterCommentHere.Name = nameof (lbEnterCommentHere);
      resources.ApplyResources(this, "$this");
      Controls.Add(lbEnterCommentHere);
      Controls.Add(txtComment);
      Name = nameof (CommentDialog);
      Controls.SetChildIndex(txtComment, 0);
      Controls.SetChildIndex(lbEnterCommentHere, 0);
      Controls.SetChildIndex(btnHelp, 0);
      Controls.SetChildIndex(btnApply, 0);
      Controls.SetChildIndex(btnCancel, 0);
      Controls.SetChildIndex(btnOK, 0);
      ((ISupportInitialize) txtComment.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
