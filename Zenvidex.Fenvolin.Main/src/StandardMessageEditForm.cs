/*
 * Edits a message with a body tab, an attachments tab and a send button. The app constructor
 * creates an attachment list form inside the attachments panel. Each time the data source changes,
 * the form refreshes visibility and enablement, then reopens that list with the current message's
 * ID. Sending calls Send on the message and closes the hosting dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using System.IO;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;


namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Extends MessageEditForm by reusing its inherited layoutControl, Root and lcMessageBody,
    /// placing the body editor and an attachments panel as two tabs below a row holding the Send
    /// button. Beyond the designer fields, _attachmentsForm is the one piece of state; it ties the
    /// embedded list to whichever message is the current data source. In DataSourceChanged,
    /// UpdateFormView runs before the list is reopened.
    /// </summary>
    [FixHiDpiLayout]
    public class StandardMessageEditForm : MessageEditForm
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, which is why DataSourceChanged
        /// checks it.
        /// </summary>
        IPlugInForm _attachmentsForm;

        /// <summary>
        /// This constructor builds the layout but no attachment list, so the attachments panel
        /// stays empty.
        /// </summary>
        public StandardMessageEditForm() : base()
        {
            InitializeComponent();
        }

        public StandardMessageEditForm(IExtensibleApplication app): base(app)
        {
            InitializeComponent();
            // InitializeComponent must run first, because ShowForm places the new list inside
            // attachmentsPanel, which is created there.
            _attachmentsForm = ExtensibleForms.GetNewForm(typeof(MessageAttachmentsForm).ToString());
            _attachmentsForm.ShowForm(attachmentsPanel);
        }

        protected override void DataSourceChanged()
        {
            // Base handling runs first, so the DataSource read below is the new one.
            base.DataSourceChanged();
            UpdateFormView();

            if (_attachmentsForm != null)
            {
                // With no data source, the ID stays -1 and the list is still reopened with it, so
                // it no longer shows the previous message.
                long messageId = -1;
                if (DataSource != null)
                {
                    // For example, a loaded message with ID 42 reopens the list with ID 42.
                    messageId = DataSource[PropertyRole.ID].AsLongInt;
                }
                // A fresh parameter set each time means ID is the only value the list receives.
                IPlugInFormParams p = new PlugInFormParams();
                p[SR.ID].AsLongInt = messageId;
                _attachmentsForm.OpenForm(p);
            }
        }

        protected override void UpdateFormView()
        {
            base.UpdateFormView();
            // The attachments tab is hidden both for no message and for a message that is still
            // new.
            groupAttachments.Visibility = (DataSource != null && !DataSource.IsNewItem) ?
                LayoutVisibility.Always : LayoutVisibility.Never;
            // Send is enabled only when a message is loaded and its IsSend value is null; once
            // that value is set, the button stays disabled.
            SendButton.Enabled = DataSource != null && DataSource[SR.IsSend].IsNull;
        }

        /// <summary>
        /// The button is enabled only with a loaded message, so DataSource is set here; the cast
        /// throws if it is not a Data.Message.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            ((Data.Message)DataSource).Send();
            // The form closes only when it is hosted in a BaseDialog; otherwise it stays open
            // after sending.
            if (ParentForm is BaseDialog)
            {
                ParentForm.Close();
            }
        }
        #region 设计器生成的代码
        /// <summary>
        /// Disposes the designer components before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        private DevExpress.XtraLayout.TabbedControlGroup groupBox;
        private DevExpress.XtraLayout.LayoutControlGroup groupMessageBody;
        private DevExpress.XtraLayout.LayoutControlGroup groupAttachments;
        private System.Windows.Forms.Panel attachmentsPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton SendButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.ComponentModel.IContainer components; 

        /// <summary>
        /// Puts the tab group at y 198 below the inherited content, and the Send button in a
        /// 39-pixel row at the top, 145 wide, with empty space filling the remaining 463. The
        /// attachments tab, index 1, is the selected page at design time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardMessageEditForm));
            this.groupBox = new DevExpress.XtraLayout.TabbedControlGroup();
            this.groupMessageBody = new DevExpress.XtraLayout.LayoutControlGroup();
            this.groupAttachments = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.attachmentsPanel = new System.Windows.Forms.Panel();
            this.SendButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMessageBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMessageBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.SendButton);
            this.layoutControl.Controls.Add(this.attachmentsPanel);
            this.layoutControl.Controls.SetChildIndex(this.attachmentsPanel, 0);
            this.layoutControl.Controls.SetChildIndex(this.SendButton, 0);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupBox,
            this.layoutControlItem3,
            this.emptySpaceItem2});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // groupBox
            // 
            this.groupBox.AllowCustomizeChildren = false;
            this.groupBox.CustomizationFormText = "选项卡控件";
            this.groupBox.Location = new System.Drawing.Point(0, 198);
            this.groupBox.Name = "groupBox";
            this.groupBox.SelectedTabPage = this.groupAttachments;
            this.groupBox.SelectedTabPageIndex = 1;
            this.groupBox.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.groupBox.Size = new System.Drawing.Size(608, 190);
            this.groupBox.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupMessageBody,
            this.groupAttachments});
            this.groupBox.Text = "groupBox";
            // 
            // groupMessageBody
            // 
            this.groupMessageBody.CustomizationFormText = "消息内容";
            this.groupMessageBody.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcMessageBody});
            this.groupMessageBody.Location = new System.Drawing.Point(0, 0);
            this.groupMessageBody.Name = "groupMessageBody";
            this.groupMessageBody.Size = new System.Drawing.Size(587, 147);
            this.groupMessageBody.Text = "消息内容";

            // groupAttachments
            // 
            this.groupAttachments.CustomizationFormText = "附件";
            this.groupAttachments.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.groupAttachments.Location = new System.Drawing.Point(0, 0);
            this.groupAttachments.Name = "groupAttachments";
            this.groupAttachments.Size = new System.Drawing.Size(587, 147);
            this.groupAttachments.Text = "附件";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.attachmentsPanel;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(587, 147);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // attachmentsPanel
            // 
            this.attachmentsPanel.Location = new System.Drawing.Point(15, 235);
            this.attachmentsPanel.Name = "attachmentsPanel";
            this.attachmentsPanel.Size = new System.Drawing.Size(576, 136);
            this.attachmentsPanel.TabIndex = 11;
            // 
            // lcMessageBody
            // 
            this.lcMessageBody.Location = new System.Drawing.Point(0, 0);
            this.lcMessageBody.MinSize = new System.Drawing.Size(31, 53);
            this.lcMessageBody.Size = new System.Drawing.Size(587, 147);
            this.lcMessageBody.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcMessageBody.TextSize = new System.Drawing.Size(0, 0);
            this.lcMessageBody.TextVisible = false;
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(6, 6);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(134, 28);
            this.SendButton.StyleController = this.layoutControl;
            this.SendButton.TabIndex = 12;
            this.SendButton.Text = "发送";
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.SendButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(91, 39);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(145, 39);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(145, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(463, 39);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // StandardMessageEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "StandardMessageEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMessageBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMessageBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion


    }

}
