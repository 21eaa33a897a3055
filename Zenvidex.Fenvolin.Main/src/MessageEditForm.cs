/*
 * Shows one message record in an edit form and binds six editors to its fields. It works either
 * through the typed Message properties or through generic property keys. When the form is built
 * with an application, a one-second timer repeatedly marks an open, stored, unmodified Message as
 * read. The choose-recipients action offers to save pending edits first, so the record has an ID.
 * It then opens the recipients plug-in form with that ID as its parent and refreshes the data
 * source after the dialog closes. The form's components container owns the action list and the
 * timer, so both are released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 编辑消息窗口
    /// </summary>
    [Caption("Fenvolin_Main_Messages_MessageProperties")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Message")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Message32")]
    [FixHiDpiLayout]
    public class MessageEditForm : BaseEditForm
    {
        /// <summary>
        /// 建立新实例。
        /// </summary>
        public MessageEditForm()
        {
            InitializeComponent();

            // add actions into form component collection
            if (components == null)
                throw new NotSupportedException();

            // Putting actionList1 into components means Dispose releases it together with the
            // form.
            components.Add(actionList1);
        }

        /// <summary>
        /// 建立新实例。
        /// </summary>
        /// <param name="app">应用程序。</param>
        public MessageEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();

            // add actions into form component collection
            if (components == null)
                throw new NotSupportedException();

            components.Add(actionList1);

            // timer reads the message as long as it is staying on the focus 
            var timer = new System.Windows.Forms.Timer()
            {
                Interval = 1000
            };

            timer.Tick += new EventHandler(Timer_Tick);

            components.Add(timer);
            // The timer ticks every second for the whole life of the form, not once. Only this
            // constructor creates it, so a form built without an application never marks messages
            // read.
            timer.Start();
        }

        #region "OnTimer"

        // Timer
        private void Timer_Tick(object sender, EventArgs e)
        {
            // A new or edited record is skipped on every tick. For example, once the user types in
            // the subject, Modified is true and nothing is marked until the record is saved or
            // reverted.
            if (DataSource == null || DataSource.IsNewItem || DataSource.Modified)
                return;

            var message = DataSource as Message;

            // The Read check makes later ticks do nothing, so MarkRead is called at most once per
            // unread state. A data source that is not a Message is ignored.
            if (message != null && !message.Read.AsBoolean)
                message.MarkRead(true);
        }

        #endregion

        #region "BindControls"

        /// <summary>
        /// 绑定数据控件。
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            var message = DataSource as Message;

            // Both branches bind the same six editors. The else branch reaches the values through
            // the data source indexer with MessageProperties keys instead of typed properties.
            if (message != null)
            {
                txtSenderName.Bind(message.SenderName);
                txtSentDate.Bind(message.SentDate);
                txtRecipients.Bind(message.RecipientNames);
                txtSubject.Bind(message.Subject);
                txtMessageBody.Bind(message.MessageBody);
                comboPriority.Bind(message.Priority);
            }
            else
            {
                txtSenderName.Bind(DataSource[MessageProperties.SenderName]);
                txtSentDate.Bind(DataSource[MessageProperties.SentDate]);
                txtRecipients.Bind(DataSource[MessageProperties.RecipientNames]);
                txtSubject.Bind(DataSource[MessageProperties.Subject]);
                txtMessageBody.Bind(DataSource[MessageProperties.MessageBody]);
                comboPriority.Bind(DataSource[MessageProperties.Priority]);
            }
        }

        #endregion

        #region "Actions"

        private void actionChooseRecipients_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            var message = DataSource as Message;

            // The action supports only Message data sources. Any other type throws.
            if (message == null)
                throw new NotSupportedException();

            if (message.Modified || DataSource.IsNewItem)
            {
                // Answering anything but Yes cancels the whole action, so the recipients form
                // never opens over unsaved edits.
                if (MessageBox.Show((string)(Translate)"CommitModifiedOnDataSource", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    return;

                // recipients form uses message.Id to filter recipients
                message.Save();
            }

            // using form
            var form = ExtensibleForms.GetForm(typeof(MessageRecipientsForm).ToString(), true);

            // The outer finally hides the recipients form even when OpenForm or ShowDialog throws.
            try
            {
                // recipientsForm uses Form.FormParams["syverexMessageID"].AsLongInt,指定父数据行ID
                IPlugInFormParams formParams = new PlugInFormParams();

                // ParentID
                formParams["syverexMessageID"].AsLongInt = message.ID.AsLongInt;

                form.OpenForm(formParams);

                // catch recipients form plugin event
                IPlugInFormEvents formEvents = (IPlugInFormEvents)form;

                try
                {
                    // The handler is attached only while the modal dialog runs, so commit events
                    // from the recipients form reach this form only during that time.
                    formEvents.EventHandler += new EventHandler<PlugInFormEventArgs>(RecipientsForm_EventHandler);
                    form.ShowDialog();

                    // refresh recipient names
                    DataSource.Refresh();
                }
                finally
                {
                    // Removal works with a new delegate instance because delegates compare equal
                    // by target and method.
                    formEvents.EventHandler -= new EventHandler<PlugInFormEventArgs>(RecipientsForm_EventHandler);
                }
            }
            finally
            {
                form.HideForm();
            }
        }

        private void RecipientsForm_EventHandler(object sender, PlugInFormEventArgs e)
        {
            // The handler reacts only to a commit that carries a Result parameter. It reloads the
            // message only when there are no local edits, so unsaved typing is never overwritten.
            if (e.Event == PlugInFormEventType.Apply && !e.FormParams.NotAssigned("Result"))
            {
                var message = DataSource as Message;

                if (message != null && !message.Modified)
                    message.Refresh();
            }
        }

        private void actionChooseRecipients_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            var message = DataSource as Message;

            // The button is enabled only for unsent messages. Once SentDate has a value, the
            // recipients are fixed and the action is disabled.
            e.Action.Enabled = (message != null && message.SentDate.IsNull);
        }
        #endregion

        /// <summary>
        /// 清除正在使用的任何资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // This also disposes the timer and actionList1, which the constructors added to
                // components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageEditForm));
            this.txtSenderName = new TextEditCtrl();
            this.lcSenderName = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtRecipients = new TextEditCtrl();
            this.lcRecipients = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMessageBody = new MemoEditCtrl();
            this.lcMessageBody = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtSentDate = new TextEditCtrl();
            this.lcSentDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtSubject = new TextEditCtrl();
            this.lcSubject = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboPriority = new ComboBoxEditCtrl();
            this.btnRecipients = new DevExpress.XtraEditors.SimpleButton();
            this.actionList1 = new ActionList();
            this.actionChooseRecipients = new Zenvidex.Fenvolin.Forms.Action();
            this.lcPriority = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSenderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcRecipients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMessageBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSentDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl.Controls.Add(this.comboPriority);
            this.layoutControl.Controls.Add(this.txtSubject);
            this.layoutControl.Controls.Add(this.txtSentDate);
            this.layoutControl.Controls.Add(this.txtMessageBody);
            this.layoutControl.Controls.Add(this.txtRecipients);
            this.layoutControl.Controls.Add(this.txtSenderName);
            this.layoutControl.Controls.Add(this.btnRecipients);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcSenderName,
            this.lcRecipients,
            this.lcMessageBody,
            this.lcSentDate,
            this.lcSubject,
            this.lcPriority,
            this.emptySpaceItem1,
            this.layoutControlItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new Size(608, 388);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // txtSenderName
            // 
            this.txtSenderName.BackColor = Color.Transparent;
            this.txtSenderName.ErrorText = "";
            resources.ApplyResources(this.txtSenderName, "txtSenderName");
            this.txtSenderName.MinimumSize = new Size(0, 22);
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.ReadOnly = false;
            this.txtSenderName.Value = null;
            // 
            // lcSenderName
            // 
            this.lcSenderName.Control = this.txtSenderName;
            resources.ApplyResources(this.lcSenderName, "lcSenderName");
            this.lcSenderName.Location = new Point(0, 0);
            this.lcSenderName.MaxSize = new Size(0, 53);
            this.lcSenderName.MinSize = new Size(31, 53);
            this.lcSenderName.Name = "lcSenderName";
            this.lcSenderName.Size = new Size(206, 53);
            this.lcSenderName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcSenderName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcSenderName.TextSize = new Size(73, 20);
            this.lcSenderName.TextToControlDistance = 0;

            // 
            // txtRecipients
            // 
            this.txtRecipients.BackColor = Color.Transparent;
            this.txtRecipients.ErrorText = "";
            resources.ApplyResources(this.txtRecipients, "txtRecipients");
            this.txtRecipients.MinimumSize = new Size(0, 22);
            this.txtRecipients.Name = "txtRecipients";
            this.txtRecipients.ReadOnly = false;
            this.txtRecipients.Value = null;
            // 
            // lcRecipients
            // 
            this.lcRecipients.Control = this.txtRecipients;
            resources.ApplyResources(this.lcRecipients, "lcRecipients");
            this.lcRecipients.Location = new Point(0, 53);
            this.lcRecipients.MaxSize = new Size(0, 53);
            this.lcRecipients.MinSize = new Size(31, 53);
            this.lcRecipients.Name = "lcRecipients";
            this.lcRecipients.Size = new Size(394, 53);
            this.lcRecipients.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcRecipients.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcRecipients.TextSize = new Size(73, 20);
            this.lcRecipients.TextToControlDistance = 0;
            // 
            // txtMessageBody
            // 
            this.txtMessageBody.BackColor = Color.Transparent;
            this.txtMessageBody.ErrorText = "";
            resources.ApplyResources(this.txtMessageBody, "txtMessageBody");
            this.txtMessageBody.MinimumSize = new Size(0, 22);
            this.txtMessageBody.Name = "txtMessageBody";
            this.txtMessageBody.ReadOnly = false;
            this.txtMessageBody.Value = null;
            // 
            // lcMessageBody
            // 
            this.lcMessageBody.Control = this.txtMessageBody;
            resources.ApplyResources(this.lcMessageBody, "lcMessageBody");
            this.lcMessageBody.Location = new Point(0, 159);
            this.lcMessageBody.Name = "lcMessageBody";
            this.lcMessageBody.Size = new Size(608, 229);
            this.lcMessageBody.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcMessageBody.TextSize = new Size(73, 20);
            this.lcMessageBody.TextToControlDistance = 0;
            // 
            // txtSentDate
            // 
            this.txtSentDate.BackColor = Color.Transparent;
            this.txtSentDate.ErrorText = "";
            resources.ApplyResources(this.txtSentDate, "txtSentDate");
            this.txtSentDate.MinimumSize = new Size(0, 22);
            this.txtSentDate.Name = "txtSentDate";
            this.txtSentDate.ReadOnly = false;
            this.txtSentDate.Value = null;
            // 
            // lcSentDate
            // 
            this.lcSentDate.Control = this.txtSentDate;
            resources.ApplyResources(this.lcSentDate, "lcSentDate");
            this.lcSentDate.Location = new Point(206, 0);
            this.lcSentDate.MaxSize = new Size(0, 53);
            this.lcSentDate.MinSize = new Size(31, 53);
            this.lcSentDate.Name = "lcSentDate";
            this.lcSentDate.Size = new Size(188, 53);
            this.lcSentDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcSentDate.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcSentDate.TextSize = new Size(73, 20);
            this.lcSentDate.TextToControlDistance = 0;
            // 
            // txtSubject
            // 
            this.txtSubject.BackColor = Color.Transparent;
            this.txtSubject.ErrorText = "";
            resources.ApplyResources(this.txtSubject, "txtSubject");
            this.txtSubject.MinimumSize = new Size(0, 22);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ReadOnly = false;
            this.txtSubject.Value = null;
            // 
            // lcSubject
            // 
            this.lcSubject.Control = this.txtSubject;
            resources.ApplyResources(this.lcSubject, "lcSubject");
            this.lcSubject.Location = new Point(0, 106);
            this.lcSubject.MaxSize = new Size(0, 53);
            this.lcSubject.MinSize = new Size(31, 53);
            this.lcSubject.Name = "lcSubject";
            this.lcSubject.Size = new Size(608, 53);
            this.lcSubject.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcSubject.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcSubject.TextSize = new Size(73, 20);
            this.lcSubject.TextToControlDistance = 0;
            // 
            // comboPriority
            // 
            this.comboPriority.BackColor = Color.Transparent;
            this.comboPriority.ErrorText = "";
            this.comboPriority.IsTextEditor = false;
            resources.ApplyResources(this.comboPriority, "comboPriority");
            this.comboPriority.MinimumSize = new Size(0, 22);
            this.comboPriority.Name = "comboPriority";
            this.comboPriority.ReadOnly = true;
            this.comboPriority.Value = null;
            // 
            // btnRecipients
            // 
            resources.ApplyResources(this.btnRecipients, "btnRecipients");
            this.btnRecipients.Name = "btnRecipients";
            this.btnRecipients.StyleController = this.layoutControl;
            // 
            // actionList1
            // 
            this.actionList1.Items.AddRange(new object[] {
            this.actionChooseRecipients});
            this.actionList1.Parent = this;
            // 
            // actionChooseRecipients
            // 
            this.actionChooseRecipients.LinkedControls.Add(this.btnRecipients);
            resources.ApplyResources(this.actionChooseRecipients, "actionChooseRecipients");
            this.actionChooseRecipients.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.actionChooseRecipients_ActionUpdate);
            this.actionChooseRecipients.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.actionChooseRecipients_ActionExecute);
            // 
            // lcPriority
            // 
            this.lcPriority.Control = this.comboPriority;
            resources.ApplyResources(this.lcPriority, "lcPriority");
            this.lcPriority.Location = new Point(394, 0);
            this.lcPriority.MaxSize = new Size(214, 0);
            this.lcPriority.MinSize = new Size(214, 53);
            this.lcPriority.Name = "lcPriority";
            this.lcPriority.Size = new Size(214, 53);
            this.lcPriority.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcPriority.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcPriority.TextSize = new Size(73, 20);
            this.lcPriority.TextToControlDistance = 0;
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new Point(394, 53);
            this.emptySpaceItem1.MaxSize = new Size(0, 19);
            this.emptySpaceItem1.MinSize = new Size(10, 19);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(214, 19);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnRecipients;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new Point(394, 72);
            this.layoutControlItem1.MaxSize = new Size(214, 0);
            this.layoutControlItem1.MinSize = new Size(214, 33);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(214, 34);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // MessageEditForm
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "MessageEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSenderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcRecipients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMessageBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSentDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitializeComponent creates this container, and the constructors add the action list and
        /// the timer to it.
        /// </summary>
        private IContainer components;
        private TextEditCtrl txtSenderName;
        private DevExpress.XtraLayout.LayoutControlItem lcSenderName;
        private MemoEditCtrl txtMessageBody;
        private TextEditCtrl txtRecipients;
        private DevExpress.XtraLayout.LayoutControlItem lcRecipients;
        private TextEditCtrl txtSubject;
        private TextEditCtrl txtSentDate;
        private DevExpress.XtraLayout.LayoutControlItem lcSentDate;
        private DevExpress.XtraLayout.LayoutControlItem lcSubject;
        private Zenvidex.Fenvolin.Forms.ComboBoxEditCtrl comboPriority;
        private DevExpress.XtraEditors.SimpleButton btnRecipients;
        private ActionList actionList1;
        private Zenvidex.Fenvolin.Forms.Action actionChooseRecipients;
        protected DevExpress.XtraLayout.LayoutControlItem lcMessageBody;
        private DevExpress.XtraLayout.LayoutControlItem lcPriority;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
