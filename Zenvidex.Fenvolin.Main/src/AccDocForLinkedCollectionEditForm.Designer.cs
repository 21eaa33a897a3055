namespace Zenvidex.Fenvolin.Main
{
    using System;
    using System.ComponentModel;
    using Zenvidex.Fenvolin.Forms;
    using DevExpress.XtraLayout;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;

    /// <summary>
    /// Редактирование информационной сущности "Первичный документ"
    /// </summary>
    [CaptionAttribute("Fenvolin_Main_AccDocForLinkedCollectionEditForm_LinkedAccountingDocument")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]	
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]	
	[FixHiDpiLayoutAttribute]
	public class AccDocForLinkedCollectionEditForm : BaseEditForm
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public AccDocForLinkedCollectionEditForm() :
            base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Создание формы
        /// </summary>
        /// <param name="app">Экземпляр объекта "Клиентское приложение"</param>
        public AccDocForLinkedCollectionEditForm(IExtensibleApplication app) :
            base(app)
        {
            this.InitializeComponent();
        }

		/// <summary>
		/// Связывание функциональных элементов управления
		/// </summary>
		protected override void BindControls()
		{
			base.BindControls();
			var x = (LinkedItemOfAccountingDocumentForComponentCollection)base.DataSource;
			this.linkTypeLookupCtrl.Bind((Property)x.LinkTypeID);
			this.accountingDocumentLookupCtrl.Bind((Property)x.AccDocID);
			this.accountingDocumentLookupCtrl.EventHandler += new EventHandler<EditCtrlEventArgs>(AccountingDocumentLookupCtrl_EventHandler);
			this.commentMemoEditCtrl.Bind((Property)x.CollectionComment);
		}
	
		private static void AccountingDocumentLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
		{
			if (e.EventType == EditCtrlEventType.Preparing)
			{
				e.Caption = (string)Translate.Key(42986);
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Customization generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccDocForLinkedCollectionEditForm));
			this.linkTypeLookupCtrl = new LinkTypeLookupCtrl();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.accountingDocumentLookupCtrl = new AccountingDocumentLookupCtrl();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.commentMemoEditCtrl = new MemoEditCtrl();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.commentMemoEditCtrl);
			this.layoutControl.Controls.Add(this.accountingDocumentLookupCtrl);
			this.layoutControl.Controls.Add(this.linkTypeLookupCtrl);
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(714, 734, 1300, 800);
			this.layoutControl.Size = new System.Drawing.Size(835, 634);
			// 
			// Root
			// 
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
																					this.layoutControlItem1,
																					this.layoutControlItem2,
																					this.layoutControlItem3});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(835, 634);
			this.designSaveLayout.Stream =
				(System.IO.Stream)resources.GetObject("designSaveLayout.Stream");
			// 
			// linkTypeLookupCtrl
			// 
            this.linkTypeLookupCtrl.BackColor = System.Drawing.Color.Transparent;
			this.linkTypeLookupCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.linkTypeLookupCtrl.ErrorText = "";
			this.linkTypeLookupCtrl.Location = new System.Drawing.Point(2, 27);
			this.linkTypeLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
			this.linkTypeLookupCtrl.Name = "linkTypeLookupCtrl";
			this.linkTypeLookupCtrl.ReadOnly = true;
			this.linkTypeLookupCtrl.Size = new System.Drawing.Size(831, 51);
			this.linkTypeLookupCtrl.TabIndex = 4;
			this.linkTypeLookupCtrl.Value = 0L;
			this.linkTypeLookupCtrl.VirtualMappingName = "";
			this.linkTypeLookupCtrl.VirtualMode = false;
			this.linkTypeLookupCtrl.VirtualModeCaption = "";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.linkTypeLookupCtrl;
			this.layoutControlItem1.CustomizationFormText = "linkTypeLookupCtrl";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 80);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(182, 80);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(835, 80);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(178, 25);
			// 
			// accountingDocumentLookupCtrl
			// 
            this.accountingDocumentLookupCtrl.BackColor = System.Drawing.Color.Transparent;
			this.accountingDocumentLookupCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.accountingDocumentLookupCtrl.ErrorText = "";
			this.accountingDocumentLookupCtrl.Location = new System.Drawing.Point(2, 107);
			this.accountingDocumentLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
			this.accountingDocumentLookupCtrl.Name = "accountingDocumentLookupCtrl";
			this.accountingDocumentLookupCtrl.ReadOnly = true;
			this.accountingDocumentLookupCtrl.Size = new System.Drawing.Size(831, 54);
			this.accountingDocumentLookupCtrl.TabIndex = 5;
			this.accountingDocumentLookupCtrl.Value = 0L;
			this.accountingDocumentLookupCtrl.VirtualMappingName = "";
			this.accountingDocumentLookupCtrl.VirtualMode = false;
			this.accountingDocumentLookupCtrl.VirtualModeCaption = "";
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.accountingDocumentLookupCtrl;
			this.layoutControlItem2.CustomizationFormText = "accountingDocumentLookupCtrl";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 80);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 83);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(182, 83);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(835, 83);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(178, 25);
			// 
			// commentMemoEditCtrl
			// 
            this.commentMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.commentMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.commentMemoEditCtrl.ErrorText = "";
			this.commentMemoEditCtrl.Location = new System.Drawing.Point(2, 190);
			this.commentMemoEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			this.commentMemoEditCtrl.Name = "commentMemoEditCtrl";
			this.commentMemoEditCtrl.ReadOnly = false;
			this.commentMemoEditCtrl.Size = new System.Drawing.Size(831, 442);
			this.commentMemoEditCtrl.TabIndex = 6;
			this.commentMemoEditCtrl.Value = null;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.commentMemoEditCtrl;
			this.layoutControlItem3.CustomizationFormText = "commentMemoEditCtrl";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 163);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(835, 471);
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(178, 25);
			// 
			// AccDocForLinkedCollectionEditForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.Name = "AccDocForLinkedCollectionEditForm";
			this.Size = new System.Drawing.Size(835, 634);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion

		private LinkTypeLookupCtrl linkTypeLookupCtrl;
		private LayoutControlItem layoutControlItem1;
		private AccountingDocumentLookupCtrl accountingDocumentLookupCtrl;
		private LayoutControlItem layoutControlItem2;

		private MemoEditCtrl commentMemoEditCtrl;
		private LayoutControlItem layoutControlItem3;
	}
}
