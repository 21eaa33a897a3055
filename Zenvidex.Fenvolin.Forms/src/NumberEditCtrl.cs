/*
 * Wraps a calculator editor so it shows and edits one bound field's value. Bind attaches the
 * editor to the field, pushing every change at once, and sets read-only from the field's edit
 * permission. UnBind detaches, disables and blanks the editor. UpdateView shows the second editor
 * button only for optional, editable, filled fields, and pressing it sets the field to null.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    public partial class NumberEditCtrl : BaseEditCtrl
    {
        public NumberEditCtrl()
        {
            InitializeComponent();
        }

        protected override System.Windows.Forms.Control MainControl
        {
            get { return CalcEditControl; }
        }

		public DevExpress.XtraEditors.Mask.MaskProperties Mask
		{
			get { return CalcEditControl.Properties.Mask; }
		}

		public override bool ReadOnly
		{
			get {
				// Returns the inner editor's flag, which Bind also sets from the field's edit
				// permission, so it can differ from the base value.
				return CalcEditControl.Properties.ReadOnly;
			}
			set {
				base.ReadOnly = value;
				CalcEditControl.Properties.ReadOnly = value;
			}
		}

        public override void Bind(Property prop)
        {
            // The base call runs first because the lines below read this.Property.
            base.Bind(prop);

            this.CalcEditControl.Properties.Precision = 19; 
            this.CalcEditControl.Properties.ReadOnly = !this.Property.AllowEdit;

            // Clearing first stops repeated Bind calls from stacking a second binding.
            this.CalcEditControl.DataBindings.Clear();
            this.CalcEditControl.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.CalcEditControl.DataBindings.Add(FieldID.Value, this.Property, FieldID.Value);

            this.CalcEditControl.Enabled = true;
        }

        public override void UnBind()
        {
            base.UnBind();
            this.CalcEditControl.DataBindings.Clear();
            this.CalcEditControl.Enabled = false;
            this.CalcEditControl.EditValue = null;
        } 

        public override void ReadValue()
        {
            if (this.CalcEditControl.DataBindings.Count > 0)
                this.CalcEditControl.DataBindings[0].ReadValue();
        }
        public override void WriteValue()
        {
            if (this.CalcEditControl.DataBindings.Count > 0)
                this.CalcEditControl.DataBindings[0].WriteValue();
        }

		private DevExpress.XtraEditors.Controls.EditorButton GetSetNullButton()
		{
			// Index 1 is the Delete button, added after the drop-down button in
			// InitializeComponent.
			return CalcEditControl.Properties.Buttons[1];
		}

		public override void UpdateView()
		{
			base.UpdateView();
			DevExpress.XtraEditors.Controls.EditorButton b = GetSetNullButton();
			b.Enabled = b.Visible = Property != null && !Property.IsRequired && Property.AllowEdit && !Property.IsNull;
		}

		private void calcEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
				Property.SetNull(); 
		}

		public override int FixedHeight
		{
			get
			{
				// Adds two pixels to the editor's height, so a 20-pixel editor reports 22.
				return this.CalcEditControl.Height + 2;
			}
		}
	}
}
