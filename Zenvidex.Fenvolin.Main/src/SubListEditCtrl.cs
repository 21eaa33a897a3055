/*
 * Edits a text property by picking a macro procedure name from a drop-down list filled from the
 * application's macro manager. Bind rebuilds the list and binds the combo box Text to the
 * property's Text, and UnBind empties the list. Picking an item looks the name up in the manager
 * again and raises ItemSelectedChanged with the procedure it finds. Typing is disabled, so values
 * arrive only through the list or the binding.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    public class SubListEditCtrl : BaseEditCtrl
    {
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit;

        public SubListEditCtrl() : base()
        {
            InitializeComponent();
            // Text editing is turned off, so the user can only choose a listed name and cannot
            // type a new one.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.SelectedIndexChanged += new EventHandler(comboBoxEdit_SelectedIndexChanged);
        }


        void comboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            IMacroManager manager = this.ExtApplication.Application.MacroSystem.MacrosManager;
            // Nothing is raised when no handler is attached or when the selection is cleared and
            // SelectedItem is null.
            if (ItemSelectedChanged != null && comboBoxEdit.SelectedItem != null)
            {
                // Handlers receive the combo box as sender and whatever FindMacroProcedure returns
                // for the chosen name.
                ItemSelectedChanged(sender, manager.FindMacroProcedure(comboBoxEdit.SelectedItem.ToString()));
            }
        }

        /// <summary>
        /// Ссылка на основной элемент управления.
        /// </summary>
        protected override Control MainControl
        {
            get
            {
                return comboBoxEdit;
            }
        }


        /// <summary>
        /// Привязывает элемент управления к указанному свойству.
        /// </summary>
        /// <param name="prop">Связываемое свойство.</param>
        public override void Bind(Property prop)
        {
            base.Bind(prop);

            // The list is rebuilt on every Bind, so it reflects the procedures the manager holds
            // at that moment.
            LoadList();

            // Делаем привязку.
            comboBoxEdit.DataBindings.Clear();
            // OnPropertyChanged pushes each new selection into the property at once, rather than
            // when the control loses focus.
            comboBoxEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            comboBoxEdit.DataBindings.Add("Text", prop, "Text");
        }

        private void LoadList()
        {
            IMacroManager manager = this.ExtApplication.Application.MacroSystem.MacrosManager;
            comboBoxEdit.Properties.Items.Clear();
            for (int i = 0; i < manager.Count; i++)
            {
                IMacroProcedureInfo info = manager[i];
                comboBoxEdit.Properties.Items.Add(info.Name);
            }
            // Sorting is switched on after the list is filled, so names are shown sorted rather
            // than in manager order.
            comboBoxEdit.Properties.Sorted = true;
        }

        /// <summary>
        /// Отвязывает элемент управления.
        /// </summary>
        public override void UnBind()
        {
            // The list is emptied before the base unbinds, so names from this binding do not carry
            // over to the next one.
            ClearList();

            base.UnBind();
        }

        private void ClearList()
        {
            comboBoxEdit.Properties.Items.Clear();
        }

        /// <summary>
        /// Считать данные в элемент управления из привязанного ресурса.
        /// </summary>
        public override void ReadValue()
        {
            // Only the first binding, the Text binding added in Bind, is read; before Bind there
            // is none and the call does nothing.
            if (comboBoxEdit.DataBindings.Count > 0)
            {
                comboBoxEdit.DataBindings[0].ReadValue();
            }
        }

        /// <summary>
        /// Записать данные из элемента управления в привязанный ресурс.
        /// </summary>
        public override void WriteValue()
        {
            if (comboBoxEdit.DataBindings.Count > 0)
            {
                comboBoxEdit.DataBindings[0].WriteValue();
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return comboBoxEdit.Properties.ReadOnly;
            }
            set
            {
                // The setter updates both the base state and the combo box, while the getter
                // reports only the combo box.
                base.ReadOnly = value;
                comboBoxEdit.Properties.ReadOnly = value;
            }
        }

        public event ItemSelectedChangedEvent ItemSelectedChanged;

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
            this.comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit
            // 
            this.comboBoxEdit.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.comboBoxEdit.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit.Name = "comboBoxEdit";
            this.comboBoxEdit.Properties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit.Size = new System.Drawing.Size(233, 20);
            this.comboBoxEdit.TabIndex = 4;
            // 
            // SubListEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.comboBoxEdit);
            this.Name = "SubListEditCtrl";
            this.Size = new System.Drawing.Size(233, 20);
            this.Controls.SetChildIndex(this.comboBoxEdit, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.picEdited, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }

}
