/*
 * Edits one link between a parts collection and a position of a consumer or supplier accounting
 * document. BindControls ties four editors to the properties of the loaded object. Two editor
 * event handlers and the Caption override then pick consumer or supplier wording from that
 * object's runtime type. Only the comment editor is writable; the layout code sets the link type,
 * document and position editors read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

using Zenvidex.Fenvolin.Main.Editors;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Used as the edit form of BaseAccSpecForLinkedCollectionGridForm; the parameterless
	/// constructor lets the designer build it.
	/// </summary>
	[FixHiDpiLayout]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
	public class AccSpecForLinkedCollectionEditForm : BaseEditForm
	{
		public AccSpecForLinkedCollectionEditForm()
		{
			InitializeComponent();
		}
		public AccSpecForLinkedCollectionEditForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}

		/// <summary>
		/// DataSource must be set and be the link base type or a subtype: null fails on the first
		/// property access, and any other type fails the cast.
		/// </summary>
		protected override void BindControls()
		{
			base.BindControls();

			// Создает и привязывает элементы управления к свойствам хранимого бизнес-объекта.

			LinkedItemOfAccountingDocumentSpecificationForComponentCollectionBase t = (LinkedItemOfAccountingDocumentSpecificationForComponentCollectionBase)DataSource;
			linkTypeLookupCtrl.Bind(t.LinkTypeID);
			accountingDocumentLookupCtrl.Bind(t.AccDocID);
			accountingDocumentLookupCtrl.EventHandler += AccountingDocumentLookupCtrl_EventHandler;
			// The position editor receives the same AccDocID as the document editor, along with
			// its own position ID.
			this.accountingSpecificationLookupCtrl.Bind(t.AccSpecificationID, t.AccDocID);
			this.accountingSpecificationLookupCtrl.EventHandler += AccountingSpecificationLookupCtrl_EventHandler;
			commentMemoEditCtrl.Bind(t.CollectionComment);
		}

		/// <summary>
		/// Relabels the document editor as a question, only at bind time and only while an object
		/// is loaded.
		/// </summary>
		private void AccountingDocumentLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
		{
			if (e.EventType == EditCtrlEventType.Preparing && this.DataSource != null)
				e.Caption = (string)(Translate)"Syverex_Main_WhichDocumentLinkedToThisCollection";
		}

		/// <summary>
		/// Consumer links get the consumer label; every other type, including the base type itself,
		/// gets the supplier label.
		/// </summary>
		private void AccountingSpecificationLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
		{
			if (e.EventType == EditCtrlEventType.Preparing && this.DataSource != null)
			{
				if (this.DataSource is LinkedItemOfConsumerAccountingDocumentSpecificationForComponentCollection)
					e.Caption = (string)(Translate)"Syverex_Main_WhatConsumerSpecificationPositionLinkedWithCollection";
				else
					e.Caption = (string)(Translate)"Syverex_Main_WhatSupplierSpecificationPositionLinkedWithCollection";
			}
		}

		/// <summary>
		/// Without a data source the base caption shows. With one, the title follows the
		/// consumer-or-supplier test, so a value passed to the setter stays hidden until DataSource
		/// is cleared.
		/// </summary>
		public override string Caption
		{
			get
			{
				if (this.DataSource != null)
					return (string)(this.DataSource is LinkedItemOfConsumerAccountingDocumentSpecificationForComponentCollection ? 
						(Translate)"Syverex_Main_LinkedCollectionWithConsumerSpecification" :
						(Translate)"Syverex_Main_LinkedCollectionWithSupplierSpecification");
				else
					return base.Caption;
			}

			set
			{
				base.Caption = value;
			}
		}

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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
		/// Требуемый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccSpecForLinkedCollectionEditForm));
			this.linkTypeLookupCtrl = new LinkTypeLookupCtrl();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.commentMemoEditCtrl = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.accountingDocumentLookupCtrl = new AccountingDocumentLookupCtrl();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.accountingSpecificationLookupCtrl = new Zenvidex.Fenvolin.Main.Editors.AccountingSpecificationLookupCtrl();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.accountingSpecificationLookupCtrl);
			this.layoutControl.Controls.Add(this.accountingDocumentLookupCtrl);
			this.layoutControl.Controls.Add(this.commentMemoEditCtrl);
			this.layoutControl.Controls.Add(this.linkTypeLookupCtrl);
			this.layoutControl.Size = new System.Drawing.Size(429, 218);
			// 
			// Root
			// 
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(429, 218);
			// 
			// designSaveLayout
			// 
			this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
			// 
			// linkTypeLookupCtrl
			// 
			this.linkTypeLookupCtrl.BackColor = System.Drawing.Color.Transparent;
			this.linkTypeLookupCtrl.Location = new System.Drawing.Point(6, 26);
			this.linkTypeLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
			this.linkTypeLookupCtrl.Name = "linkTypeLookupCtrl";
			this.linkTypeLookupCtrl.ReadOnly = true;
			this.linkTypeLookupCtrl.Size = new System.Drawing.Size(418, 23);
			this.linkTypeLookupCtrl.TabIndex = 4;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.linkTypeLookupCtrl;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 54);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(31, 54);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(429, 54);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "layoutControlItem1";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
			this.layoutControlItem1.TextToControlDistance = 0;
			// 
			// commentMemoEditCtrl
			// 
			this.commentMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.commentMemoEditCtrl.Location = new System.Drawing.Point(6, 188);
			this.commentMemoEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			this.commentMemoEditCtrl.Name = "commentMemoEditCtrl";
			this.commentMemoEditCtrl.ReadOnly = false;
			this.commentMemoEditCtrl.Size = new System.Drawing.Size(418, 25);
			this.commentMemoEditCtrl.TabIndex = 5;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.commentMemoEditCtrl;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 162);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(429, 56);
			this.layoutControlItem2.Text = "layoutControlItem2";
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
			this.layoutControlItem2.TextToControlDistance = 0;
			// 
			// accountingDocumentLookupCtrl
			// 
			this.accountingDocumentLookupCtrl.BackColor = System.Drawing.Color.Transparent;
			this.accountingDocumentLookupCtrl.Location = new System.Drawing.Point(6, 80);
			this.accountingDocumentLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
			this.accountingDocumentLookupCtrl.Name = "accountingDocumentLookupCtrl";
			this.accountingDocumentLookupCtrl.ReadOnly = true;
			this.accountingDocumentLookupCtrl.Size = new System.Drawing.Size(418, 23);
			this.accountingDocumentLookupCtrl.TabIndex = 6;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.accountingDocumentLookupCtrl;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 54);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 54);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(31, 54);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(429, 54);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.Text = "layoutControlItem3";
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 20);
			this.layoutControlItem3.TextToControlDistance = 0;
			// 
			// accountingSpecificationLookupCtrl
			// 
			this.accountingSpecificationLookupCtrl.BackColor = System.Drawing.Color.Transparent;
			this.accountingSpecificationLookupCtrl.Location = new System.Drawing.Point(6, 134);
			this.accountingSpecificationLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
			this.accountingSpecificationLookupCtrl.Name = "accountingSpecificationLookupCtrl";
			this.accountingSpecificationLookupCtrl.ReadOnly = true;
			this.accountingSpecificationLookupCtrl.Size = new System.Drawing.Size(418, 23);
			this.accountingSpecificationLookupCtrl.TabIndex = 7;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.accountingSpecificationLookupCtrl;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 108);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 54);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(31, 54);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(429, 54);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.Text = "layoutControlItem4";
			this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 20);
			this.layoutControlItem4.TextToControlDistance = 0;
			// 
			// AccSpecForLinkedCollectionEditForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "AccSpecForLinkedCollectionEditForm";
			this.Size = new System.Drawing.Size(429, 218);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			this.ResumeLayout(false);

		}


		private IContainer components;
		
		private LinkTypeLookupCtrl linkTypeLookupCtrl;
		private LayoutControlItem layoutControlItem1;
		private Zenvidex.Fenvolin.Forms.MemoEditCtrl commentMemoEditCtrl;
		private LayoutControlItem layoutControlItem2;
		private AccountingDocumentLookupCtrl accountingDocumentLookupCtrl;
		private LayoutControlItem layoutControlItem3;
		private AccountingSpecificationLookupCtrl accountingSpecificationLookupCtrl;
		private LayoutControlItem layoutControlItem4;

		#endregion
	}
}
