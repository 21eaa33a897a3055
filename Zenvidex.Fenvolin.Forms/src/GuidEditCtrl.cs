/*
 * Extends the text editor with a button that writes a newly generated GUID into the bound
 * property, and lays that button out at the right edge of the control.
 */
using System;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    public class GuidEditCtrl : TextEditCtrl
    {
        readonly System.ComponentModel.IContainer components = null;
        protected SimpleButton btnGuidGen;
 
        public GuidEditCtrl()
        {
            InitializeComponent();
        }

        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                base.ReadOnly = value;
                // The button is enabled exactly when the control is editable.
                btnGuidGen.Enabled = !value;
            } 
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            // Guid.ToString gives the 36-character hyphenated form, which replaces whatever the
            // property held.
            this.Property.AsString = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 对控件所有的子控件进行布局
        /// </summary>
        public override void UpdateView()
        {
            base.UpdateView();
            // Example: an inner editor 20 pixels high and a client width of 200 give a 22 by 22
            // button at left 176, and the editor's width becomes 172 minus picLock's width.
            btnGuidGen.Width = MainControl.Height + 2;
            btnGuidGen.Height = MainControl.Height + 2;
            btnGuidGen.Left = this.ClientSize.Width - btnGuidGen.Width - 2;
            MainControl.Width = btnGuidGen.Left - picLock.Width - 4; 
        }

        #region Component Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnGuidGen = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            this.SuspendLayout();
            // 
            // txtEdit
            // 
            this.txtEdit.Size = new System.Drawing.Size(321, 40);
            // 
            // btnGuidGen
            // 
            this.btnGuidGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuidGen.Appearance.Font = new System.Drawing.Font("Tahoma", 12.25F, System.Drawing.FontStyle.Bold);
            this.btnGuidGen.Appearance.Options.UseFont = true;
            this.btnGuidGen.Location = new System.Drawing.Point(323, 0);
            this.btnGuidGen.Name = "btnGuidGen";
            this.btnGuidGen.Size = new System.Drawing.Size(34, 40);
            this.btnGuidGen.TabIndex = 4;
            this.btnGuidGen.Text = "跰";
            this.btnGuidGen.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // GuidEditCtrl
            // 
            this.Controls.Add(this.btnGuidGen);
            this.Name = "GuidEditCtrl";
            this.Size = new System.Drawing.Size(362, 53);
            this.Controls.SetChildIndex(this.picEdited, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.txtEdit, 0);
            this.Controls.SetChildIndex(this.btnGuidGen, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
