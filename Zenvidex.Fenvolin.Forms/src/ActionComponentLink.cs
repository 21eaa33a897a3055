/*
 * Pushes an action's state onto any component by looking up a public property by name through
 * reflection. Any type that exposes Text, Visible, Enabled, Checked, Shortcut, BackgroundImage,
 * ImageIndex or ImageKey is handled without compile-time knowledge of that type. Every setter
 * funnels into SetComponentProperty, and click wiring goes through a TypeDescriptor event lookup.
 * The methods are virtual, so subclasses can replace the reflective path with typed access for
 * known component families and call these base versions otherwise.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Represents the component that links an <see cref="Action"/>
    /// to a particular <see cref="Component"/>.
    /// </summary>
    internal class ActionComponentLink
        : IActionComponentLink
    {
        /// <summary>
        /// Sets the text attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to update the text for.</param>
        /// <param name="text">Text to set.</param>
        public virtual void SetText(System.ComponentModel.Component component, string text)
        {
            // Like every setter here, this does nothing when the component's runtime type has no
            // public property of that name.
            SetComponentProperty(component, text, nameof(Control.Text));
        }

        /// <summary>
        /// Sets the visibility for the specified component.
        /// </summary>
        /// <param name="component">Component to update the visibility for.</param>
        /// <param name="visible">Whether the component should be visible.</param>
        public virtual void SetVisible(System.ComponentModel.Component component, bool visible)
        {
            SetComponentProperty(component, visible, nameof(Control.Visible));
        }
        /// <summary>
        /// Sets the checked attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to update the checked attribute for.</param>
        /// <param name="componentChecked">Whether the component should be checked.</param>
        public virtual void SetChecked(System.ComponentModel.Component component, bool componentChecked)
        {
            // Control declares no Checked property, so the name is a literal, and components
            // without one, such as a plain Control, are left untouched.
            SetComponentProperty(component, componentChecked, "Checked");
        }

        /// <summary>
        /// Sets the enabled attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to update the enabled attribute for.</param>
        /// <param name="enabled">Whether the component should be enabled.</param>
        public virtual void SetEnabled(System.ComponentModel.Component component, bool enabled)
        {
            SetComponentProperty(component, enabled, nameof(Control.Enabled));
        }

        /// <summary>
        /// Sets the shortcut key attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to update the shortcut key attribute for.</param>
        /// <param name="shortcut">The shortcut key to assign.</param>
        public virtual void SetShortCut(System.ComponentModel.Component component, Shortcut shortcut)
        {
            // The value is passed as the boxed Shortcut enum, so a target property of another type
            // makes SetValue throw, and SetComponentProperty discards that exception.
            SetComponentProperty(component, shortcut, "Shortcut");
        }

        /// <summary>
        /// Sets the image attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to set the image attribute for.</param>
        /// <param name="image">The image to set.</param>
        public virtual void SetImage(System.ComponentModel.Component component, Image image)
        {
            SetComponentProperty(component, image, nameof(Control.BackgroundImage));
        }

        /// <summary>
        /// Sets the specified image index in the controls's image list.
        /// </summary>
        /// <param name="component">Component to set the image index for.</param>
        /// <param name="index">The image index to set.</param>
        public virtual void SetImageIndex(System.ComponentModel.Component component, int index)
        {
            // ImageIndex and ImageKey are literal names because Control itself declares neither
            // property.
            SetComponentProperty(component, index, "ImageIndex");
        }

        /// <summary>
        /// Sets the specified image key in the controls's image list.
        /// </summary>
        /// <param name="component">Component to set the image index for.</param>
        /// <param name="imageKey">The image key to set.</param>
        public virtual void SetImageKey(System.ComponentModel.Component component, string imageKey)
        {
            SetComponentProperty(component, imageKey, "ImageKey");
        }

        /// <summary>
        /// Sets the tool tip attribute of the specified component.
        /// </summary>
        /// <param name="component">Component to set the image attribute for.</param>
        /// <param name="toolTipText">The tool tip text to set.</param>
        public virtual void SetToolTipText(System.ComponentModel.Component component, string toolTipText)
        {
            SetComponentProperty(component, toolTipText, nameof(Control.Text));
        }

        /// <summary>
        /// Add event handler for click event to the specified control.
        /// </summary>
        /// <param name="component">Component to add the event handler to.</param>
        /// <param name="eh">EventHandler to assign.</param>
        public virtual void AddClickEventHandler(System.ComponentModel.Component component, System.EventHandler eh)
        {
            // TypeDescriptor is used instead of plain reflection, so events contributed through
            // type descriptors are found as well.
            var eventInfo = GetEvent(component);

            // A component with no Click event silently receives no handler, and the caller gets no
            // signal about it.
            if (eventInfo != null)
                eventInfo.AddEventHandler(component, eh);
        }

        /// <summary>
        /// Removes the event handler for click event from the specified control.
        /// </summary>
        /// <param name="component">Component to remove the event handler from.</param>
        /// <param name="eh">EventHandler to remove.</param>
        public virtual void RemoveClickEventHandler(System.ComponentModel.Component component, System.EventHandler eh)
        {
            var eventInfo = GetEvent(component);

            // Removal only takes effect for a delegate equal to the one added, meaning the same
            // target and method.
            if (eventInfo != null)
                eventInfo.RemoveEventHandler(component, eh);
        }

        /// <summary>
        /// Shared by every setter: the property is looked up on the runtime type, not the declared
        /// type, so properties that only a subclass declares are still found.
        /// </summary>
        private void SetComponentProperty(System.ComponentModel.Component component, object value, string propertyName)
        {
            var property = component.GetType().GetProperty(propertyName);
            if (property != null)
            {
                // Any exception from the setter, such as a type mismatch or a property without a
                // set accessor, is discarded, so one unsupported property never interrupts the
                // caller's other updates.
                try
                {
                    property.SetValue(component, value, null);
                }
                catch (System.Exception)
                {

                }
            }
        }
        private System.ComponentModel.EventDescriptor GetEvent(System.ComponentModel.Component component)
        {
            // The second argument makes the name match case-insensitive, and the result is null
            // when the component exposes no such event.
            return TypeDescriptor.GetEvents(component).Find("Click", true);
        }
    }
}
