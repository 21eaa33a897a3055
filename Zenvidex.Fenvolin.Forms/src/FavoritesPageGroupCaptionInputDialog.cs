/*
 * A modal dialog that asks for a favourites group caption and refuses one that is blank or already
 * taken. The static entry points build the dialog, prefill the caption, copy the existing captions
 * into a case-insensitive set and show it over the main form. Validation runs in CanOk, which
 * shows a warning strip at the top for the rule that failed and hides it once the input passes.
 * The trimmed text is returned only when the dialog closes with OK.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace Zenvidex.Fenvolin.Forms;

internal sealed class FavoritesPageGroupCaptionInputDialog : BaseDialog
{
  /// <summary>
  /// Captions already taken, compared by current culture ignoring case. SetExistingGroups fills
  /// this set before the dialog is shown.
  /// </summary>
  private readonly ISet<string> _groups;
  private TextEdit _textBox;
  private LabelControl _warningLabel;
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private FavoritesPageGroupCaptionInputDialog()
  {
    _groups = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
    InitializeComponents();
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private void InitializeComponents()
  {
    IDisplaySession displaySession = DisplaySession.Create();
    // Layout numbers pass through displaySession.Scale, so the 300 by 125 minimum and the offsets
    // below change with display scaling.
    MinimumSize = displaySession.Scale(new Size(300, 125));
    Size = MinimumSize;
    // A warning strip across the full client width at the top, hidden until ShowWarning is called.
    LabelControl warningLabel = new LabelControl
    {
      AutoSizeMode = LabelAutoSizeMode.None,
      Left = 0,
      Top = 0,
      Width = ClientSize.Width,
      Height = displaySession.Scale(20),
      Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
      BackColor = System.Drawing.Color.Yellow,
      ForeColor = System.Drawing.Color.Red,
    };
    warningLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
    warningLabel.Padding = new Padding(16, 4, 16, 4);
    warningLabel.Visible = false;
    _warningLabel = warningLabel;
    IEnumerable<LabelControl> labels = [
      new LabelControl { Text = (string)(Translate)"String_Name_of_group_on_the_page", Left = displaySession.Scale(8), Top = displaySession.Scale(24), Width = displaySession.Scale(284), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right },
    ];
    TextEdit textBox = new TextEdit();
    textBox.Left = displaySession.Scale(8);
    textBox.Top = displaySession.Scale(40);
    textBox.Width = displaySession.Scale(284);
    textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    _textBox = textBox;
    Controls.AddRange([.. labels, _textBox, _warningLabel]);
    Shown += OnShown;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private void SetExistingGroups(IEnumerable<string> existingGroups)
  {
    _groups.AddRange(existingGroups);
  }

  private string NewCaption
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get
    {
      // The text is trimmed, so surrounding spaces neither count toward uniqueness nor reach the
      // caller: "  Tools " is checked and returned as "Tools".
      return _textBox.Text.Trim();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    set
    {
      _textBox.Text = value;
    }
  }

  protected override bool CanOk
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get
    {
      // Blank or whitespace text fails first. The duplicate test then uses the trimmed caption, so
      // with "Tools" taken, typing " tools " shows the already-exists warning.
      if (string.IsNullOrWhiteSpace(_textBox.Text))
      {
        ShowWarning((string)(Translate)"String_Please_enter_the_name");
        return false;
      }

      if (_groups.Contains(NewCaption))
      {
        ShowWarning((string)(Translate)"String_The_page_with_this_name_already_exists");
        return false;
      }

      HideWarning();
      // Both local rules passed, so the warning is cleared and the base class has the final say.
      return base.CanOk;
    }
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private void HideWarning()
  {
    _warningLabel.Visible = false;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private void ShowWarning(string warningText)
  {
    // Text and visibility are assigned only when they differ, so calling this again with the same
    // message leaves the label untouched.
    if (_warningLabel.Text != warningText)
    {
      _warningLabel.Text = warningText;
    }

    if (!_warningLabel.Visible)
    {
      _warningLabel.Visible = true;
    }
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool TryGetNewPageGroupCaption(MainForm mainForm, IEnumerable<string> existingGroups, out string newCaption)
  {
    // A new group starts with the translated page caption as its suggested text.
    Translate pageCaption = (Translate)"String_Page";
    return TryGetPageGroupCaption(mainForm, existingGroups, (string)pageCaption, out newCaption);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool TryGetPageGroupCaption(MainForm mainForm, IEnumerable<string> existingGroups, string pageGroupCaption, out string newCaption)
  {
    using FavoritesPageGroupCaptionInputDialog dialog = new()
    {
      NewCaption = pageGroupCaption,
      Text = (string)(Translate)"String_Page"
    };
    dialog.SetExistingGroups(existingGroups);
    if (dialog.ShowDialog(mainForm) == DialogResult.OK)
    {
      // NewCaption is read after the dialog closes, giving the trimmed text. Any other result
      // returns false with a null caption.
      newCaption = dialog.NewCaption;
      return true;
    }

    newCaption = null;
    return false;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private void OnShown(object s, EventArgs e)
  {
    _textBox.Focus();
  }
}
