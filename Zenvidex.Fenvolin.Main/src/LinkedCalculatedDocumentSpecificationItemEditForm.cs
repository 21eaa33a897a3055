/*
 * A detail edit panel for one link record: it ties a link-type lookup, a calculated-document
 * lookup, a specification-item lookup and a comment memo to columns of the collection given as
 * DataSource. Both constructors only build the layout. BindControls must run after DataSource is
 * set, because it casts DataSource to
 * LinkedItemOfCalculatedDocumentSpecificationForComponentCollection. The designer makes the three
 * lookups read-only, so only the comment can be edited. The two static handlers give the document
 * and item lookups their translated captions.
 */
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Main.Editors;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_CalcSpecForLinkedCollectionEditForm_LinkedItemOfCalculatedDocumentDpecification")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification32")]
    [FixHiDpiLayout]
    [DetailForm]
    public class LinkedCalculatedDocumentSpecificationItemEditForm : BaseEditForm
    {
        #region Constructors

        public LinkedCalculatedDocumentSpecificationItemEditForm()
        {
            InitializeComponent();
        }

        public LinkedCalculatedDocumentSpecificationItemEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        #endregion


        #region Project's methods

        protected override void BindControls()
        {
            // If DataSource is another type, this cast throws InvalidCastException.
            LinkedItemOfCalculatedDocumentSpecificationForComponentCollection collection = (LinkedItemOfCalculatedDocumentSpecificationForComponentCollection)DataSource;

            linkTypeLookupCtrl.Bind(collection.LinkTypeID);
            calculatedDocumentLookupCtrl.Bind(collection.ClDocID);
            calculatedDocumentLookupCtrl.EventHandler += new EventHandler<EditCtrlEventArgs>(calculatedDocumentLookupCtrl_EventHandler);
            // The item lookup gets ClDocID along with ClSpecificationID, so it is tied to the same
            // document column that the document lookup at 45 edits.
            calculatedSpecificationItemLookupCtrl.Bind(collection.ClSpecificationID, collection.ClDocID);
            calculatedSpecificationItemLookupCtrl.EventHandler += new EventHandler<EditCtrlEventArgs>(calculatedSpecificationItemLookupCtrl_EventHandler);
            commentMemoEditCtrl.Bind(collection.CollectionComment);
        }


        /// <summary>
        /// Only GetCaption is handled. Every other event type leaves the arguments unchanged. The
        /// caption comes from casting a resource key to Translate.
        /// </summary>
        private static void calculatedDocumentLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            switch (e.EventType)
            {
                case EditCtrlEventType.Caption :
                    e.Caption = (string)(Translate)"Fenvolin_Main_LinkedCalculatedDocumentSpecificationItemEditForm_CalculatedDocument";
                    break;
            }
        }


        private static void calculatedSpecificationItemLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            switch (e.EventType)
            {
                case EditCtrlEventType.Caption:
                    e.Caption = (string)(Translate)"Fenvolin_Main_LinkedCalculatedDocumentSpecificationItemEditForm_CalculatedSpecificationItem";
                    break;
            }
        }

        #endregion


        #region Component Designer generated code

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

        /// <summary>
        /// Four layout items stack from the top at Y = 0, 54, 108 and 162, with heights 54, 54, 54
        /// and 53. That adds up to 215, which matches the Root and form height. The min and max
        /// heights are fixed, so the rows do not stretch. Labels sit to the right of their
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkedCalculatedDocumentSpecificationItemEditForm));
            calculatedDocumentLookupCtrl = new Zenvidex.Fenvolin.Main.Editors.CalculatedDocumentLookupCtrl();
            linkTypeLookupCtrl = new Zenvidex.Fenvolin.Main.LinkTypeLookupCtrl();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            calculatedSpecificationItemLookupCtrl = new Zenvidex.Fenvolin.Main.Editors.CalculatedSpecificationItemLookupCtrl();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            commentMemoEditCtrl = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)this.layoutControl).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.commentMemoEditCtrl);
            this.layoutControl.Controls.Add(this.calculatedSpecificationItemLookupCtrl);
            this.layoutControl.Controls.Add(this.calculatedDocumentLookupCtrl);
            this.layoutControl.Controls.Add(this.linkTypeLookupCtrl);
            this.layoutControl.Size = new System.Drawing.Size(429, 215);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(429, 215);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // calculatedDocumentLookupCtrl
            // 
            this.calculatedDocumentLookupCtrl.BackColor = System.Drawing.Color.Transparent;
            this.calculatedDocumentLookupCtrl.Location = new System.Drawing.Point(6, 80);
            this.calculatedDocumentLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
            this.calculatedDocumentLookupCtrl.Name = "calculatedDocumentLookupCtrl";
            this.calculatedDocumentLookupCtrl.ReadOnly = true;
            this.calculatedDocumentLookupCtrl.Size = new System.Drawing.Size(418, 23);
            this.calculatedDocumentLookupCtrl.TabIndex = 5;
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
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.calculatedDocumentLookupCtrl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 54);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(31, 54);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(429, 54);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            // 
            // calculatedSpecificationItemLookupCtrl
            // 
            this.calculatedSpecificationItemLookupCtrl.BackColor = System.Drawing.Color.Transparent;
            this.calculatedSpecificationItemLookupCtrl.Location = new System.Drawing.Point(6, 134);
            this.calculatedSpecificationItemLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
            this.calculatedSpecificationItemLookupCtrl.Name = "calculatedSpecificationItemLookupCtrl";
            this.calculatedSpecificationItemLookupCtrl.ReadOnly = true;
            this.calculatedSpecificationItemLookupCtrl.Size = new System.Drawing.Size(418, 23);
            this.calculatedSpecificationItemLookupCtrl.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.calculatedSpecificationItemLookupCtrl;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 54);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(31, 54);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(429, 54);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem3.TextToControlDistance = 0;
            // 
            // commentMemoEditCtrl
            // 
            this.commentMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.commentMemoEditCtrl.Location = new System.Drawing.Point(6, 188);
            this.commentMemoEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.commentMemoEditCtrl.Name = "commentMemoEditCtrl";
            this.commentMemoEditCtrl.ReadOnly = false;
            this.commentMemoEditCtrl.Size = new System.Drawing.Size(418, 22);
            this.commentMemoEditCtrl.TabIndex = 7;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.commentMemoEditCtrl;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 162);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(31, 53);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem4.TextToControlDistance = 0;
            // 
            // LinkedCalculatedDocumentSpecificationItemEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "LinkedCalculatedDocumentSpecificationItemEditForm";
            this.Size = new System.Drawing.Size(429, 215);
            ((System.ComponentModel.ISupportInitialize)this.layoutControl).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        private System.ComponentModel.IContainer components;
        private LinkTypeLookupCtrl linkTypeLookupCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Zenvidex.Fenvolin.Main.Editors.CalculatedDocumentLookupCtrl calculatedDocumentLookupCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private MemoEditCtrl commentMemoEditCtrl;
        private Zenvidex.Fenvolin.Main.Editors.CalculatedSpecificationItemLookupCtrl calculatedSpecificationItemLookupCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
