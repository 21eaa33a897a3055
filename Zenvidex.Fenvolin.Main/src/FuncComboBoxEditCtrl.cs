/*
 * Fills a combo box with the names of members of an ActiveX host's runtime type that fit one of
 * three call shapes, then selects a given name. Setup reflects over the public methods declared on
 * that exact type and filters them by BoxType. For Open it also adds string properties, after the
 * methods. Each call clears the list first, so repeated calls do not accumulate entries.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    using System;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Forms;

    public class FuncComboBoxEditCtrl : ComboBoxEditCtrl
    {
        public FuncComboBoxEditCtrl()
        {
            this.InitializeComponent();
        }

        internal void Setup(AxHost axHostCtrl, BoxType type, string value)
        {
            this.Items.Clear();
            Type hostType = axHostCtrl.GetType();
            MethodInfo[] methods = hostType.GetMethods();
            Collection<MethodInfo> mis = new Collection<MethodInfo>();

            foreach (MethodInfo methodInfo in methods)
            {
                // Inherited members are skipped by this check, so only what the host's own type
                // declares is listed.
                if (methodInfo.DeclaringType == hostType)
                {
                    ParameterInfo[] parameters = methodInfo.GetParameters();
                    // Property accessors are methods too: a public string setter takes one string
                    // and returns void, so it passes Open and Check, and every getter passes
                    // Close. Overloads that pass are each added, so a name can repeat.
                    if (type == BoxType.Open)
                    {
                        if ((parameters.Length == 1) &&
                            (parameters[0].ParameterType == typeof(string)))
                        {
                            mis.Add(methodInfo);
                        }
                    }
                    else if (type == BoxType.Close)
                    {
                        if ((parameters.Length == 0))
                        {
                            mis.Add(methodInfo);
                        }
                    }
                    else if (type == BoxType.Check)
                    {
                        if ((parameters.Length == 1) &&
                            (parameters[0].ParameterType == typeof(string)))
                        {
                            if ((methodInfo.ReturnType == typeof(bool)) ||
                                (methodInfo.ReturnType == typeof(void)))
                            {
                                mis.Add(methodInfo);
                            }
                        }
                    }
                }
            }

            Collection<PropertyInfo> pis = new Collection<PropertyInfo>();

            // Only Open lists properties, so a public writable string property appears both under
            // its own name and as its set_ accessor.
            if (type == BoxType.Open)
            {
                PropertyInfo[] props = hostType.GetProperties();
                foreach (PropertyInfo propertyInfo in props)
                {
                    if (propertyInfo.DeclaringType == hostType && propertyInfo.PropertyType == typeof(string))
                    {
                        pis.Add(propertyInfo);
                    }
                }
            }

            foreach (MethodInfo methodInfo in mis)
            {
                this.Items.Add(methodInfo.Name);
            }

            foreach (PropertyInfo propertyInfo in pis)
            {
                this.Items.Add(propertyInfo.Name);
            }

            // The selection is applied after the items are in place, so the value is matched
            // against the freshly built list.
            this.comboBox.SelectedItem = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Selects which signature filter Setup applies.
        /// </summary>
        internal enum BoxType
        {
            Open,
            Close,
            Check
        }

        private System.ComponentModel.IContainer components;
    }
}
