/*
 * A button editor that keeps a detail form type name in a bound Property and that form's caption
 * in a second Property. The text box is hidden, so the value changes only through the buttons. The
 * ellipsis button opens ShowFormListForm as a dialog and copies the first selected item, and the
 * close button empties the value. Bind wires up the binding and click handling, UnBind tears them
 * down, and ReadValue and WriteValue push the binding by hand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    public class DetailFormEditCtrl : BaseEditCtrl
    {
        public DetailFormEditCtrl()
            : base()
        {
            InitializeComponent();
            // The designer adds one default button first, so the ellipsis is Buttons[0] and this
            // close button is Buttons[1]. The indexes used elsewhere rely on that order.
            buttonEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close));
        }

        public void Bind(Property prop, Property captionProp)
        {
            Bind(prop);
            _captionProp = captionProp;
            this.buttonEdit.DataBindings.Clear();
            this.buttonEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // With OnPropertyChanged, any change to Text, including one made by the dialog or the
            // close button, is written straight into Property.AsString.
            this.buttonEdit.DataBindings.Add("Text", this.Property, "AsString");
            this.buttonEdit.Enabled = true;
            this.buttonEdit.Properties.Buttons[0].Enabled = true;
            this.buttonEdit.Properties.Buttons[1].Enabled = true;
            this.buttonEdit.ButtonClick += new ButtonPressedEventHandler(ButtonEdit_ButtonClick);
            this.buttonEdit.EditValueChanged -= new EventHandler(ButtonEdit_EditValueChanged);
            this.buttonEdit.EditValueChanged += new EventHandler(ButtonEdit_EditValueChanged);
        }

        void ButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The close button shows only while there is text to clear. For example, it hides
            // again once the close button sets Text to empty.
            this.buttonEdit.Properties.Buttons[1].Visible = !(string.IsNullOrEmpty(this.buttonEdit.Text));
        }

        public override void UnBind()
        {
            base.UnBind();
            this.buttonEdit.DataBindings.Clear();
            this.buttonEdit.Enabled = false;
            // Emptying EditValue removes the old form name from the screen while the control is
            // unbound.
            this.buttonEdit.EditValue = "";
            this.buttonEdit.Properties.Buttons[0].Enabled = false;
            this.buttonEdit.Properties.Buttons[1].Enabled = false;
            this.buttonEdit.ButtonClick -= new ButtonPressedEventHandler(ButtonEdit_ButtonClick);
        }

        void ButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Ellipsis:
                    ChooseDetailFormType();
                    break;
                case ButtonPredefines.Close:
                    this.buttonEdit.Text = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The dialog opens with empty parameters, so __MODE__ is unassigned and ShowFormListForm
        /// keeps its base caption.
        /// </summary>
        private void ChooseDetailFormType()
        {
            PlugInFormParams formParams = new PlugInFormParams();
            var form = ExtForms.GetForm(typeof(ShowFormListForm).ToString(), true);
            form.OpenForm(formParams);
            var result = form.ShowDialog();
            if (result != PlugInFormShowResult.Ok)
                return;
            // The selection is read from the master grid of the multi-form. If several rows are
            // selected, only the first is used.
            var bizObjects = ((IPlugInDataForm)((IPlugInMultiForm)form).MasterForm).SelectedItems;
            if (bizObjects.Length == 0)
                return;
            // Setting Text writes FormType through the binding. The caption Property has no
            // control of its own, so it is set directly.
            this.buttonEdit.Text = ((ProjectFormItem)(bizObjects[0])).FormType.AsString;
            _captionProp.AsString = ((ProjectFormItem)(bizObjects[0])).FormCaption.AsString;
        }

        protected override System.Windows.Forms.Control MainControl
        {
            get
            {
                return this.buttonEdit;
            }
        }

        public override void ReadValue()
        {
            // This check is needed because a binding exists only between Bind and UnBind.
            if (this.buttonEdit.DataBindings.Count > 0)
            {
                this.buttonEdit.DataBindings[0].ReadValue();
            }
        }

        public override void WriteValue()
        {
            if (this.buttonEdit.DataBindings.Count > 0)
            {
                this.buttonEdit.DataBindings[0].WriteValue();
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return this.buttonEdit.Properties.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
                this.buttonEdit.Properties.ReadOnly = value;
                this.buttonEdit.Properties.Buttons[0].Enabled = !value;
                // The close button follows ReadOnly, like the ellipsis button.
                this.buttonEdit.Properties.Buttons[1].Enabled = !value;
            }
        }

        public MaskProperties Mask
        {
            get
            {
                return this.buttonEdit.Properties.Mask;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Location = new System.Drawing.Point(0, 0);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEdit.Size = new System.Drawing.Size(233, 20);
            this.buttonEdit.TabIndex = 5;
            //
            // DetailFormEditCtrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.buttonEdit);
            this.Name = "DetailFormEditCtrl";
            this.Size = new System.Drawing.Size(233, 22);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.picEdited, 0);
            this.Controls.SetChildIndex(this.buttonEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        protected DevExpress.XtraEditors.ButtonEdit buttonEdit;
        private System.ComponentModel.IContainer components;
        private Property _captionProp;
    }
}
