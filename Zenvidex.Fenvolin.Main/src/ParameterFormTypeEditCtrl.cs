/*
 * Edits the name of a report parameter form, shown as read-only text with two buttons: one opens a
 * LinksMultiForm dialog to pick a form and the other clears the value. Bind attaches the Text
 * binding, enables the editor and its buttons, and subscribes the button and value handlers, and
 * UnBind disables and detaches them again. A chosen or cleared value is written to the editor
 * Text, and the OnPropertyChanged binding carries it to the property.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Редактор для выбора формы параметров.
    /// </summary>
    public class ParameterFormTypeEditCtrl : BaseEditCtrl
    {
        /// <summary>
        /// Button 0 comes from the designer and button 1 is the Delete button added in the
        /// constructor; the code below addresses them by these indexes.
        /// </summary>
        protected DevExpress.XtraEditors.ButtonEdit buttonEdit;

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public ParameterFormTypeEditCtrl() : base()
        {
            InitializeComponent();
            // This button is added after InitializeComponent, so it lands at index 1, behind the
            // designer's button.
            buttonEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
        }


        /// <summary>
        /// Привязывает элемент управления к указанному свойству.
        /// </summary>
        /// <param name="prop">Связываемое свойство.</param>
        public override void Bind(Property prop)
        {
            base.Bind(prop);

            // Делаем привязку.
            buttonEdit.DataBindings.Clear();
            buttonEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            buttonEdit.DataBindings.Add("Text", Property, "Text");

            // Bind re-enables the editor and both buttons that UnBind disables.
            buttonEdit.Enabled = true;
            buttonEdit.Properties.Buttons[0].Enabled = true;
            buttonEdit.Properties.Buttons[1].Enabled = true;
            buttonEdit.ButtonClick += new ButtonPressedEventHandler(this.ButtonEdit_ButtonClick);
            buttonEdit.EditValueChanged += new EventHandler(this.ButtonEdit_EditValueChanged);
        }

        private void ButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The clear button is visible only when there is text to clear, so after Delete sets
            // Text to an empty string this handler hides it.
            buttonEdit.Properties.Buttons[1].Visible = (!string.IsNullOrEmpty(buttonEdit.Text));
        }

        public override void UnBind()
        {
            base.UnBind();

            // The bindings are cleared before EditValue is reset, so the empty string is not
            // written back into the property that was just unbound.
            buttonEdit.DataBindings.Clear();
            buttonEdit.Enabled = false;
            buttonEdit.EditValue = "";
            buttonEdit.Properties.Buttons[0].Enabled = false;
            buttonEdit.Properties.Buttons[1].Enabled = false;
            buttonEdit.ButtonClick -= new ButtonPressedEventHandler(this.ButtonEdit_ButtonClick);
        }

        private void ButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the ellipsis and delete kinds do anything; other button kinds are ignored.
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Ellipsis:
                    ChooseParameterFormType();
                    break;
                case ButtonPredefines.Delete:
                    buttonEdit.Text = "";
                    break;
            }
        }

        private void ChooseParameterFormType()
        {
            PlugInFormParams param = new PlugInFormParams();
            // The chooser dialog is opened with a fresh, empty PlugInFormParams.
            IPlugInForm parameterForm = ExtForms.GetForm(typeof(ShowParameterFormTypesForm).ToString(), true);

            parameterForm.OpenForm(param);

            // Only an OK result changes the value; cancelling leaves the text as it was.
            if (parameterForm.ShowDialog() == PlugInFormShowResult.Ok)
            {
                // The selection is read from the multi form's master form, and its items are cast
                // to ReportParametersFormItem below.
                BizObject[] selItems = ((IPlugInDataForm)((IPlugInMultiForm)parameterForm).MasterForm).SelectedItems;
                if (selItems.Length > 0)
                {
                    // When several items are selected only the first is used; when none are
                    // selected the text is left unchanged.
                    buttonEdit.Text = ((ReportParametersFormItem)selItems[0]).FormName.AsString;
                }
            }
        }

        /// <summary>
        /// Ссылка на основной элемент управления.
        /// </summary>
        protected override Control MainControl
        {
            get
            {
                return buttonEdit;
            }
        }


        /// <summary>
        /// Считать данные в элемент управления из привязанного ресурса.
        /// </summary>
        public override void ReadValue()
        {
            if (buttonEdit.DataBindings.Count > 0)
            {
                buttonEdit.DataBindings[0].ReadValue();
            }
        }


        /// <summary>
        /// Записать данные из элемента управления в привязанный ресурс.
        /// </summary>
        public override void WriteValue()
        {
            // This forces the bound property to take the current text, and it does nothing before
            // Bind or after UnBind.
            if (buttonEdit.DataBindings.Count > 0)
            {
                buttonEdit.DataBindings[0].WriteValue();
            }
        }


        /// <summary>
        /// Тольки для чтения.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return buttonEdit.Properties.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
                buttonEdit.Properties.ReadOnly = value;
            }
        }


        /// <summary>
        /// Exposes the editor's mask settings so callers can restrict the input format.
        /// </summary>
        public MaskProperties Mask
        {
            get
            {
                return
                    buttonEdit.Properties.Mask;
            }
        }


        /// <summary>
        /// Высота.
        /// </summary>
        public override int FixedHeight
        {
            get
            {
                // Adds 2 pixels to the editor height: the designer height of 20 gives 22, which is
                // the control height set in InitializeComponent.
                return buttonEdit.Height + 2;
            }
        }


		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
            this.buttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.buttonEdit.Location = new System.Drawing.Point(0, 0);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Properties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit.Size = new System.Drawing.Size(233, 20);
            this.buttonEdit.TabIndex = 4;
            // 
            // ParameterFormTypeEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.buttonEdit);
            this.Name = "ParameterFormTypeEditCtrl";
            this.Size = new System.Drawing.Size(233, 22);
            this.Controls.SetChildIndex(this.buttonEdit, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.picEdited, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
    }
}
