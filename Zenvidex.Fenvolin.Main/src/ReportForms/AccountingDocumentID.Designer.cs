namespace Zenvidex.Fenvolin.Main.ReportForms
{
  partial class AccountingDocumentID
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountingDocumentID));
      this.lookupAccountingDocument = new Zenvidex.Fenvolin.Forms.MultiLookUpEditCtrl();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.lookupAccountingDocument);
      resources.ApplyResources(this.layoutControl, "layoutControl");
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
      this.layoutControlGroup1.Size = new System.Drawing.Size(369, 63);
      // 
      // lookupAccountingDocument
      // 
      this.lookupAccountingDocument.BackColor = System.Drawing.Color.Transparent;
      this.lookupAccountingDocument.ConstObjectType = Zenvidex.Fenvolin.Data.SystemObjectTypes.AccountingDocuments;
      resources.ApplyResources(this.lookupAccountingDocument, "lookupAccountingDocument");
      this.lookupAccountingDocument.MinimumSize = new System.Drawing.Size(0, 23);
      this.lookupAccountingDocument.Name = "lookupAccountingDocument";
      this.lookupAccountingDocument.ReadOnly = true;
      this.lookupAccountingDocument.Value = 0L;
      this.lookupAccountingDocument.VirtualMappingName = "ID";
      this.lookupAccountingDocument.VirtualMode = true;
      this.lookupAccountingDocument.VirtualModeCaption = "";
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.lookupAccountingDocument;
      resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 61);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 61);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(367, 61);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Right;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
      // 
      // AccountingDocumentID
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "AccountingDocumentID";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Zenvidex.Fenvolin.Forms.MultiLookUpEditCtrl lookupAccountingDocument;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
  }
}
