/*
 * Gathers options for deleting activity events: a by-date or all choice, checked object-type
 * names, and a start and end date. The constructor fills the checklist, and callers read the
 * public properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;



namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Dialog that holds the chosen deletion options in its controls; nothing is deleted here, and
    /// the public properties only read the controls back.
    /// </summary>
    public class EventsDeletionDialog : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private DateEditCtrl endDateEditCtrl;
        private DateEditCtrl startDateEditCtrl;
        private DevExpress.XtraEditors.CheckedComboBoxEdit objectTypesCheckedComboBox;
        /// <summary>
        /// Item 0 is "by Date" and item 1 is "All", and Selected depends on this order.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;


        public EventsDeletionDialog(IExtensibleApplication app):base()
        {
            // This must run before the item loop, because it creates objectTypesCheckedComboBox;
            // adding items earlier would hit a null field.
            this.InitializeComponent();
            // Only OK, Cancel and Help remain.
            ShowApplyButton = false;

            // Each object type's unique name becomes an item value, which ObjectTypes later casts
            // back to string.
            foreach (ObjectType objectType in app.Application.General.ObjectTypes(-1, CatalogOptions.None))
            {
                this.objectTypesCheckedComboBox.Properties.Items.Add(objectType.UniqueName.AsString);
            }
        }


        public bool Selected
        {
            // True only for the first radio item, "by Date". "All" or any other index gives false.
            get { return radioGroup.SelectedIndex == 0; }
        }

        /// <summary>
        /// A new list is built on every read, in item order. For example, with three types where
        /// the second and third are checked, it returns those two names in that order.
        /// </summary>
        public List<string> ObjectTypes
        {
            get
            {
                List<string> result = new List<string>();
                for (int i = 0; i < objectTypesCheckedComboBox.Properties.Items.Count; i++)
                {
                    // Only fully checked items count, and nothing checked yields an empty list.
                    if (objectTypesCheckedComboBox.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        result.Add((string)objectTypesCheckedComboBox.Properties.Items[i].Value);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Returned whatever Selected says, so callers must check Selected before using StartDate
        /// and EndDate.
        /// </summary>
        public DateTime StartDate
        {
            get { return startDateEditCtrl.DateTime; }
        }

        public DateTime EndDate
        {
            get { return endDateEditCtrl.DateTime; }
        }

        /// <summary>
        /// Base disposal runs in every case, and components is disposed only on an explicit dispose
        /// when it has been set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// BeginInit/EndInit bracket the property setup of the two DevExpress editors, and layout
        /// stays suspended until the end. Each SetChildIndex(…, 0) brings its control to the front,
        /// so labelControl1, set last, ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.endDateEditCtrl = new Zenvidex.Fenvolin.Forms.DateEditCtrl();
            this.startDateEditCtrl = new Zenvidex.Fenvolin.Forms.DateEditCtrl();
            this.objectTypesCheckedComboBox = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.radioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.objectTypesCheckedComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(291, 182);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(129, 182);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(210, 182);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(48, 182);
            // 
            // actnHelp
            // 
            this.actnHelp.Enabled = false;
            // 
            // endDateEditCtrl
            // 
            this.endDateEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.endDateEditCtrl.Location = new System.Drawing.Point(175, 137);
            this.endDateEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.endDateEditCtrl.Name = "endDateEditCtrl";
            this.endDateEditCtrl.ReadOnly = false;
            this.endDateEditCtrl.Size = new System.Drawing.Size(110, 33);
            this.endDateEditCtrl.TabIndex = 33;
            // 
            // startDateEditCtrl
            // 
            this.startDateEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.startDateEditCtrl.Location = new System.Drawing.Point(48, 137);
            this.startDateEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.startDateEditCtrl.Name = "startDateEditCtrl";
            this.startDateEditCtrl.ReadOnly = false;
            this.startDateEditCtrl.Size = new System.Drawing.Size(110, 33);
            this.startDateEditCtrl.TabIndex = 32;
            // 
            // objectTypesCheckedComboBox
            // 
            this.objectTypesCheckedComboBox.Location = new System.Drawing.Point(48, 90);
            this.objectTypesCheckedComboBox.Name = "objectTypesCheckedComboBox";
            this.objectTypesCheckedComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.objectTypesCheckedComboBox.Size = new System.Drawing.Size(237, 20);
            this.objectTypesCheckedComboBox.TabIndex = 34;
            // 
            // radioGroup
            // 
            this.radioGroup.Location = new System.Drawing.Point(12, 12);
            this.radioGroup.Name = "radioGroup";
            this.radioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("by Date", "by Date"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("All", "All")});
            this.radioGroup.Size = new System.Drawing.Size(348, 54);
            this.radioGroup.TabIndex = 35;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(48, 72);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(57, 13);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "Activities of";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(48, 117);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(49, 13);
            this.labelControl2.TabIndex = 37;
            this.labelControl2.Text = "Start Date";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(175, 118);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(43, 13);
            this.labelControl3.TabIndex = 38;
            this.labelControl3.Text = "End Date";
            // 
            // EventsDeletionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(372, 211);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.radioGroup);
            this.Controls.Add(this.objectTypesCheckedComboBox);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.endDateEditCtrl);
            this.Controls.Add(this.startDateEditCtrl);
            this.Name = "EventsDeletionDialog";
            this.Text = "Events Deletion";
            this.Controls.SetChildIndex(this.startDateEditCtrl, 0);
            this.Controls.SetChildIndex(this.endDateEditCtrl, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.objectTypesCheckedComboBox, 0);
            this.Controls.SetChildIndex(this.radioGroup, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.objectTypesCheckedComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
