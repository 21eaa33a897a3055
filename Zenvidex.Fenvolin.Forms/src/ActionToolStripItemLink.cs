/*
 * Adapts the generic link calls to ToolStripItem components. Text, visibility, enabled state and
 * tooltip are set on any ToolStripItem, while shortcut keys and check state apply only to
 * ToolStripMenuItem; other items fall back to the base link.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
  internal sealed class ActionToolStripItemLink : ActionComponentLink
  {
    public override void SetText(Component component, String text)
    {
      // A null component is ignored. Any other component that is not a ToolStripItem fails on the
      // cast.
      if (component == null) return;
      ((ToolStripItem)component).Text = text;
    }

    public override void SetVisible(Component component, Boolean visible)
    {
      if (component == null) return;
      ((ToolStripItem)component).Visible = visible;
    }

    public override void SetEnabled(Component component, Boolean enabled)
    {
      if (component == null) return;
      ((ToolStripItem)component).Enabled = enabled;
    }

    public override void SetToolTipText(Component component, String toolTipText)
    {
      if (component == null) return;
      ((ToolStripItem)component).ToolTipText = toolTipText;
    }

    public override void SetShortCut(Component component, Shortcut shortcut)
    {
      if (component == null) return;
      var menuItem = component as ToolStripMenuItem;
      // The Shortcut value is converted to a Keys combination because ToolStripMenuItem stores its
      // shortcut as Keys.
      if (menuItem != null) 
        menuItem.ShortcutKeys = HotKeyEditBox.CreateShortcutKeys(shortcut);
      else
        base.SetShortCut(component, shortcut);
    }

    public override void SetChecked(Component component, Boolean componentChecked)
    {
      if (component == null) return;
      var menuItem = component as ToolStripMenuItem;
      if (menuItem != null)
        menuItem.Checked = componentChecked;
      else
        base.SetChecked(component, componentChecked);
    }
  }
}
