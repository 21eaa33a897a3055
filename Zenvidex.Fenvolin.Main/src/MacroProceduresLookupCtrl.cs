/*
 * Lookup editor that picks a macro procedure by name for a bound property. Bind attaches the
 * property, derives the read-only state and binds the popup editor to Value. Choosing opens
 * MacroProceduresForm as a dialog that is preselected on the current name, then reads the Name of
 * the chosen row back into the property.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Контрол выбора процедуры записи.
    /// </summary>
    public class MacroProceduresLookupCtrl : LookupEditCtrl
    {
        private Property _prop;
        /// <summary>
        /// Bind sets _displayProp to the same property as _prop, so the displayed and edited
        /// property are one object.
        /// </summary>
        private Property _displayProp;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public MacroProceduresLookupCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализирует контрол.
        /// </summary>
        protected override void InitializeLookup()
        {
            base.InitializeLookup();
            LookupFormType = typeof(MacroProceduresForm).ToString();
        }

        /// <summary>
        /// Установить свойство
        /// </summary>
        /// <param name="prop"></param>
        public override void Bind(Property prop)
        {
            // Any existing binding is undone before the new property is taken, so the control
            // holds one property at a time.
            if (_prop != null)
                UnBind();

            _prop = prop;
            _prop.EventHandler += PropertyEventHandler;
            _displayProp = prop;

            // ReadOnly follows the property's AllowEdit, and the choose button is disabled with
            // it, while the popup editor stays enabled.
            ReadOnly = !Property.AllowEdit;
            UpdateCaption();

            btnChoose.Enabled = !ReadOnly;
            // WinForms throws ArgumentException when two bindings target the same property, so the
            // old EditValue binding is removed before rebinding on a repeated Bind.
            popupEdit.DataBindings.Clear();
            popupEdit.DataBindings.Add("EditValue", this, "Value");
            popupEdit.Enabled = true;
        }

        /// <summary>
        /// Свойство
        /// </summary>
        public override Property Property => _prop;

        /// <summary>
        /// Свойство отображения
        /// </summary>
        protected override Property DisplayProperty => _displayProp;

        /// <summary>
        /// Открывает форму выбора.
        /// </summary>
        /// <param name="parent">Родительский элемент формы.</param>
        private bool ShowChooseForm2(Control parent)
        {
            // Preparing is raised and the form parameters are filled before the form is opened, so
            // handlers can adjust them first.
            RaisePreparing();
            IPlugInForm form = PlugInForm;
            PrepareFormParams(FormParams);

            // The current name is passed only to a data form and only when the property has a
            // value; MacroProceduresGridForm reads this pair in LocateStartValue to preselect the
            // matching row.
            if (form is IPlugInDataForm && !Property.IsNull)
            {
                FormParams["PropertyName"].AsString = "Name";
                FormParams["Value"].AsString = Property.AsString;
            }

            form.OpenForm(FormParams);
            // Any dialog result other than Cancel counts as a choice.
            return (form.ShowDialog() != PlugInFormShowResult.Cancel);
        }

        /// <summary>
        /// Вызывает выбор нового объекта.
        /// </summary>
        protected override void ChooseNewBizObject()
        {
            // After a choice, the Name of the selected row is read from the form into the bound
            // property.
            if (ShowChooseForm2(null))
                ReadNewValue(this.PlugInForm as IPlugInDataForm, "Name");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
