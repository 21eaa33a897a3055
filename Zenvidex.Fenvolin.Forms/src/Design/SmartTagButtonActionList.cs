/*
 * Adds one "More options" smart-tag entry that opens the UI type editor registered for the
 * component's "Actions" property and writes the edited value back.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Zenvidex.Fenvolin.Forms.Design
{
    internal class SmartTagButtonActionList : DesignerActionList
    {
        private readonly ComponentDesigner _designer;

        public SmartTagButtonActionList(ComponentDesigner designer) : base(designer.Component) => _designer = designer;

        public void ShowActionListDesigner() => EditValue(_designer, _designer.Component, "Actions");

        /// <summary>
        /// Looks up the named property's descriptor and its UITypeEditor, and runs the editor with
        /// the component's site as the service provider.
        /// </summary>
        public static object EditValue(ComponentDesigner designer, object objectToChange, string propName)
        {
            var desc = TypeDescriptor.GetProperties(objectToChange)[propName];
            var uitypeeditor = desc.GetEditor(typeof(UITypeEditor)) as UITypeEditor;

            var value = desc.GetValue(objectToChange);
            var newValue = uitypeeditor.EditValue(null, designer.Component.Site, value);
            // This is a reference comparison, so an editor that changes the same instance in place
            // and returns it causes no SetValue call.
            if (newValue != value)
            {
                try
                {
                    desc.SetValue(objectToChange, newValue);
                }
                catch (CheckoutException)
                {
                    /* Exception thrown when checkout fails */
                }
            }

            return newValue;
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // The method name string must match ShowActionListDesigner exactly, or the smart-tag
            // item cannot call it.
            return new DesignerActionItemCollection { new DesignerActionMethodItem(this, "ShowActionListDesigner", "More options") };
        }
    }
}
