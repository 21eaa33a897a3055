/*
 * Specialises the reflective component link for Windows Forms controls. Text, Visible and Enabled
 * are set through direct casts to Control, and DevExpress buttons and editors get special handling
 * for shortcuts, checked state and tooltips. Anything not overridden here, and any case these
 * overrides pass on, falls back to ActionComponentLink's property-by-name setters.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Represents the component that links an <see cref="Action"/>
    /// to an instance of <see cref="System.Windows.Forms.Control"/>.
    /// </summary>
    internal sealed class ActionControlLink
        : ActionComponentLink
    {
        /// <summary>
        /// Sets the text attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to update the text for.</param>
        /// <param name="text">Text to set.</param>
        public override void SetText(System.ComponentModel.Component component, string text)
        {
            // Only null is skipped, and a component that is not a Control would make the cast
            // throw. ActionList registers this link for typeof(Control), so its lookup sends only
            // Control-derived components here.
            if (component != null)
                ((Control)component).Text = text;
        }

        /// <summary>
        /// Sets the visibility for the specified component.
        /// </summary>
        /// <param name="component">Component to update the visibility for.</param>
        /// <param name="visible">Whether the component should be visible.</param>
        public override void SetVisible(System.ComponentModel.Component component, bool visible)
        {
            if (component != null)
                ((Control)component).Visible = visible;
        }
        /// <summary>
        /// Sets the enabled attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to update the enabled attribute for.</param>
        /// <param name="enabled">Whether the component should be enabled.</param>
        public override void SetEnabled(System.ComponentModel.Component component, bool enabled)
        {
            if (component != null)
                ((Control)component).Enabled = enabled;
        }

        /// <summary>
        /// Sets the shortcut key attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to update the shortcut key attribute for.</param>
        /// <param name="shortcut">The shortcut key to assign.</param>
        public override void SetShortCut(System.ComponentModel.Component component, Shortcut shortcut)
        {
            // A SimpleButton gets no shortcut at all, not even through reflection, while every
            // other control goes to the base property lookup.
            if (component is SimpleButton)
                return;

            base.SetShortCut(component, shortcut);
        }

        /// <summary>
        /// Sets the checked attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to update the checked attribute for.</param>
        /// <param name="componentChecked">Whether the component should be checked.</param>
        public override void SetChecked(System.ComponentModel.Component component, bool componentChecked)
        {
            // The comparison is on the exact runtime type, so only an instance of BaseButton
            // itself is skipped. Its subclasses and all other controls still reach the reflective
            // Checked setter.
            if (component != null && component.GetType() != typeof(BaseButton))
                base.SetChecked(component, componentChecked);
        }

        /// <summary>
        /// Sets the tool tip attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to set the image attribute for.</param>
        /// <param name="toolTipText">The tool tip text to set.</param>
        public override void SetToolTipText(System.ComponentModel.Component component, string toolTipText)
        {
            // DevExpress BaseControl-derived controls take the text as a super tip and stop here,
            // while other controls fall back to the base implementation.
            var bsctrl = component as BaseControl;
            if (bsctrl != null)
            {
                bsctrl.SetSuperTip(toolTipText);
                return;
            }

            base.SetToolTipText(component, toolTipText);
        }
    }
}
