using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Main {
    partial class MessageRecipientEditForm
    {

        private IContainer components;
        private TextEditCtrl txtRecipientName;
        private LayoutControlItem lcRecipientName;
        private CheckEditCtrl checkBCC;
        private LayoutControlItem lcBCC;
        private TextEditCtrl txtRecipientTypeName;
        private LayoutControlItem lcRecipientTypeName;
        private EmptySpaceItem emptySpaceItem1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageRecipientEditForm));
            this.txtRecipientName = new TextEditCtrl();
            this.lcRecipientName = new LayoutControlItem();
            this.checkBCC = new CheckEditCtrl();
            this.lcBCC = new LayoutControlItem();
            this.txtRecipientTypeName = new TextEditCtrl();
            this.lcRecipientTypeName = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.lcRecipientName)).BeginInit();
            ((ISupportInitialize)(this.lcBCC)).BeginInit();
            ((ISupportInitialize)(this.lcRecipientTypeName)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl
            //
            this.layoutControl.Controls.Add(this.checkBCC);
            this.layoutControl.Controls.Add(this.txtRecipientName);
            this.layoutControl.Controls.Add(this.txtRecipientTypeName);
            //
            // _Root
            //
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.lcRecipientName,
                this.lcBCC,
                this.lcRecipientTypeName,
                this.emptySpaceItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.designSaveLayout.Stream = (System.IO.Stream)resources.GetObject("EmptySpaceItem2");
            //
            // txtRecipientName
            //
            this.txtRecipientName.BackColor = Color.Transparent;
            this.txtRecipientName.Location = new System.Drawing.Point(6, 26);
            this.txtRecipientName.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtRecipientName.Name = "txtRecipientName";
            this.txtRecipientName.ReadOnly = false;
            this.txtRecipientName.Size = new System.Drawing.Size(418, 22);
            this.txtRecipientName.TabIndex = 4;
            //
            // lcRecipientName
            //
            this.lcRecipientName.Control = this.txtRecipientName;
            this.lcRecipientName.CustomizationFormText = "EmptySpaceItem2";
            this.lcRecipientName.Location = new System.Drawing.Point(0, 0);
            this.lcRecipientName.MaxSize = new System.Drawing.Size(0, 53);
            this.lcRecipientName.MinSize = new System.Drawing.Size(31, 53);
            this.lcRecipientName.Name = "lcRecipientName";
            this.lcRecipientName.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lcRecipientName.Size = new System.Drawing.Size(429, 53);
            this.lcRecipientName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcRecipientName.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcRecipientName.Text = "lcRecipientName";
            this.lcRecipientName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcRecipientName.TextSize = new System.Drawing.Size(102, 20);
            this.lcRecipientName.TextToControlDistance = 0;
            //
            // checkBCC
            //
            this.checkBCC.BackColor = Color.Transparent;
            this.checkBCC.Location = new System.Drawing.Point(6, 112);
            this.checkBCC.MinimumSize = new System.Drawing.Size(0, 22);
            this.checkBCC.Name = "checkBCC";
            this.checkBCC.ReadOnly = false;
            this.checkBCC.Size = new System.Drawing.Size(418, 22);
            this.checkBCC.TabIndex = 5;
            //
            // lcBCC
            //
            this.lcBCC.Control = this.checkBCC;
            this.lcBCC.CustomizationFormText = "EmptySpaceItem13";
            this.lcBCC.Location = new System.Drawing.Point(0, 106);
            this.lcBCC.MaxSize = new System.Drawing.Size(0, 33);
            this.lcBCC.MinSize = new System.Drawing.Size(31, 33);
            this.lcBCC.Name = "lcBCC";
            this.lcBCC.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lcBCC.Size = new System.Drawing.Size(429, 33);
            this.lcBCC.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcBCC.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcBCC.Text = "lcBCC";
            this.lcBCC.TextSize = new System.Drawing.Size(0, 0);
            this.lcBCC.TextToControlDistance = 0;
            this.lcBCC.TextVisible = false;
            //
            // txtRecipientTypeName
            //
            this.txtRecipientTypeName.BackColor = Color.Transparent;
            this.txtRecipientTypeName.Location = new System.Drawing.Point(6, 79);
            this.txtRecipientTypeName.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtRecipientTypeName.Name = "txtRecipientTypeName";
            this.txtRecipientTypeName.ReadOnly = false;
            this.txtRecipientTypeName.Size = new System.Drawing.Size(418, 22);
            this.txtRecipientTypeName.TabIndex = 6;
            //
            // lcRecipientTypeName
            //
            this.lcRecipientTypeName.Control = this.txtRecipientTypeName;
            this.lcRecipientTypeName.CustomizationFormText = "lcRecipientTypeName";
            this.lcRecipientTypeName.Location = new System.Drawing.Point(0, 53);
            this.lcRecipientTypeName.MaxSize = new System.Drawing.Size(0, 53);
            this.lcRecipientTypeName.MinSize = new System.Drawing.Size(31, 53);
            this.lcRecipientTypeName.Name = "lcRecipientTypeName";
            this.lcRecipientTypeName.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lcRecipientTypeName.Size = new System.Drawing.Size(429, 53);
            this.lcRecipientTypeName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcRecipientTypeName.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcRecipientTypeName.Text = "lcRecipientTypeName";
            this.lcRecipientTypeName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcRecipientTypeName.TextSize = new System.Drawing.Size(102, 20);
            this.lcRecipientTypeName.TextToControlDistance = 0;
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.CustomizationFormText = "EmptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 139);
            this.emptySpaceItem1.Name = "EmptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(429, 104);
            this.emptySpaceItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.Text = "EmptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            //
            // appearance
            //
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            //
            // BaseEditForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.Name = "MessageRecipientEditForm";
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.lcRecipientName)).EndInit();
            ((ISupportInitialize)(this.lcBCC)).EndInit();
            ((ISupportInitialize)(this.lcRecipientTypeName)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
