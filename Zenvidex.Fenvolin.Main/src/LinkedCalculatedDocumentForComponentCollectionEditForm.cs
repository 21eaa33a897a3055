/*
 * Shows one calculated document linked to a component collection. The link type and the document
 * are read-only lookups, and only the comment memo can be edited. BindControls casts the data
 * source to the link object and binds each control to one of its properties. The layout set up in
 * InitializeComponent stacks the three fields vertically, each with its caption above it.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main.Editors;
using DevExpress.Utils;
using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Detail form attributes give hi-DPI layout fixing, a translated caption key and the
    /// calculated document icons; no object type or master form is named.
    /// </summary>
    [FixHiDpiLayout]
    [DetailForm]
    [Caption("Fenvolin_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocumentProperties")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument")]
    public class LinkedCalculatedDocumentForComponentCollectionEditForm : BaseEditForm
    {
        /// <summary>
        /// Container disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private LinkTypeLookupCtrl linkTypeLookupCtrl;
        /// <summary>
        /// Layout items 1 to 3 wrap the link type lookup, the document lookup and the comment memo,
        /// in that vertical order.
        /// </summary>
        private LayoutControlItem layoutControlItem1;
        private CalculatedDocumentLookupCtrl calculatedDocumentLookupCtrl;
        private LayoutControlItem layoutControlItem2;
        private MemoEditCtrl commentMemoEditCtrl;
        private LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Builds the layout without an application being passed to the base form.
        /// </summary>
        public LinkedCalculatedDocumentForComponentCollectionEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the application to the base form, then builds the same layout as the
        /// parameterless constructor.
        /// </summary>
        public LinkedCalculatedDocumentForComponentCollectionEditForm(IExtensibleApplication app)
            : base(app)
        {
            // The controls must exist before BindControls runs, since binding calls Bind on each
            // of them.
            InitializeComponent();
        }

        protected override void BindControls()
        {
            // The cast throws InvalidCastException unless the data source is a
            // CalculatedDocumentLinkedToComponentCollection.
            CalculatedDocumentLinkedToComponentCollection linked = (CalculatedDocumentLinkedToComponentCollection)DataSource;
            // Each Bind takes one property of the link object; the ids go to the read-only
            // lookups.
            linkTypeLookupCtrl.Bind(linked.LinkTypeID);
            calculatedDocumentLookupCtrl.Bind(linked.ClDocID);
            // The handler is added on every call, so each repeated BindControls call attaches it
            // again; because it only sets a caption, a repeat gives the same result.
            calculatedDocumentLookupCtrl.EventHandler += calculatedDocumentLookupCtrl_EventHandler;
            // The comment memo is the only control left editable, so CollectionComment is the one
            // field a user can change here.
            commentMemoEditCtrl.Bind(linked.CollectionComment);
        }

        /// <summary>
        /// Static, so it reads no form state and only rewrites the event arguments it receives.
        /// </summary>
        static void calculatedDocumentLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            // Only the Caption event is handled: the lookup's caption is replaced by the
            // translated calculated class name.
            if (e.EventType == EditCtrlEventType.Caption)
                e.Caption = (string)(Translate)InventoryObjectName.CalculatedDocumentsForLinkedCollectionGridFormTranslateKeyNames.CalculatedClassName;
        }

        protected override void Dispose(bool disposing)
        {
            // With disposing false, the components container is left alone and only the base
            // cleanup runs.
            if (disposing && components != null)
                components.Dispose();
            // Called on both paths so the base form releases its own resources after this form's.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The rows sit at Y 0, 54 and 108, each 54 high, which together fill the 162-pixel root.
        /// The first two rows have their height fixed by custom constraints, while the comment row
        /// has none.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LinkedCalculatedDocumentForComponentCollectionEditForm));
            this.linkTypeLookupCtrl = new LinkTypeLookupCtrl();
            this.layoutControlItem1 = new LayoutControlItem();
            this.calculatedDocumentLookupCtrl = new CalculatedDocumentLookupCtrl();
            this.layoutControlItem2 = new LayoutControlItem();
            this.commentMemoEditCtrl = new MemoEditCtrl();
            this.layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.commentMemoEditCtrl);
            this.layoutControl.Controls.Add(this.calculatedDocumentLookupCtrl);
            this.layoutControl.Controls.Add(this.linkTypeLookupCtrl);
            this.layoutControl.Size = new Size(429, 162);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new Size(429, 162);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // linkTypeLookupCtrl
            // 
            this.linkTypeLookupCtrl.BackColor = Color.Transparent;
            this.linkTypeLookupCtrl.Location = new Point(6, 26);
            this.linkTypeLookupCtrl.MinimumSize = new Size(0, 23);
            this.linkTypeLookupCtrl.Name = "linkTypeLookupCtrl";
            this.linkTypeLookupCtrl.ReadOnly = true;
            this.linkTypeLookupCtrl.Size = new Size(418, 23);
            this.linkTypeLookupCtrl.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.linkTypeLookupCtrl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MaxSize = new Size(0, 54);
            this.layoutControlItem1.MinSize = new Size(31, 54);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(429, 54);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = Locations.Top;
            this.layoutControlItem1.TextSize = new Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // calculatedDocumentLookupCtrl
            // 
            this.calculatedDocumentLookupCtrl.BackColor = Color.Transparent;
            this.calculatedDocumentLookupCtrl.Location = new Point(6, 80);
            this.calculatedDocumentLookupCtrl.MinimumSize = new Size(0, 23);
            this.calculatedDocumentLookupCtrl.Name = "calculatedDocumentLookupCtrl";
            this.calculatedDocumentLookupCtrl.ReadOnly = true;
            this.calculatedDocumentLookupCtrl.Size = new Size(418, 23);
            this.calculatedDocumentLookupCtrl.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.calculatedDocumentLookupCtrl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 54);
            this.layoutControlItem2.MaxSize = new Size(0, 54);
            this.layoutControlItem2.MinSize = new Size(31, 54);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(429, 54);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = Locations.Top;
            this.layoutControlItem2.TextSize = new Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            // 
            // commentMemoEditCtrl
            // 
            this.commentMemoEditCtrl.BackColor = Color.Transparent;
            this.commentMemoEditCtrl.Location = new Point(6, 134);
            this.commentMemoEditCtrl.MinimumSize = new Size(0, 22);
            this.commentMemoEditCtrl.Name = "commentMemoEditCtrl";
            this.commentMemoEditCtrl.ReadOnly = false;
            this.commentMemoEditCtrl.Size = new Size(418, 23);
            this.commentMemoEditCtrl.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.commentMemoEditCtrl;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(0, 108);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(429, 54);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = Locations.Top;
            this.layoutControlItem3.TextSize = new Size(93, 20);
            this.layoutControlItem3.TextToControlDistance = 0;
            // 
            // LinkedCalculatedDocumentForComponentCollectionEditForm
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "LinkedCalculatedDocumentForComponentCollectionEditForm";
            this.Size = new Size(429, 162);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
