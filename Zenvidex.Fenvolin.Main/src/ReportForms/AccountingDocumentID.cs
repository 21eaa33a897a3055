/*
 * Report parameter screen for picking one accounting document through a read-only, virtual-mode
 * lookup. RegisterControls makes the choice available under the key AccountingDocumentID.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main.ReportForms
{
  public partial class AccountingDocumentID : Zenvidex.Fenvolin.Forms.BaseReportParametersForm
  {
    /// <summary>
    /// This constructor only builds the controls and leaves the caption and lookup unconfigured.
    /// </summary>
    public AccountingDocumentID()
      : base()
    {
      InitializeComponent();

    }


    public AccountingDocumentID(Zenvidex.Fenvolin.Base.IExtensibleApplication app)
      : base(app)
    {
      InitializeComponent();

      this.Caption = (string)(Translate)"Учетный документ";

      // Sets which lookup form opens, the prompt shown, and the selection handler.
      this.lookupAccountingDocument.LookupFormTypeName = typeof(AccountingDocumentsForm).ToString();
      this.lookupAccountingDocument.VirtualModeCaption = (string)(Translate)"Нажмите для выбора учетного документа";
      this.lookupAccountingDocument.LookUpEventHandler += new EventHandler<MultiLookUpEventArgs>(this.lookupAccountingDocument_LookUpEventHandler);
    }

    // A picked document shows as its number and date, e.g. "12 / 01.02.2020".
    private void lookupAccountingDocument_LookUpEventHandler(object sender, MultiLookUpEventArgs e)
    {
      if (e.EventType == MultiLookUpEventType.DisplayText && e.BizObject != null)
      {
        e.DisplayText = string.Format("{0} / {1}", ((AccountingDocument)e.BizObject).Number.AsString, ((AccountingDocument)e.BizObject).Date.AsString);
      }
    }

    protected override void RegisterControls()
    {
      base.RegisterControls();

      this.RegisterControl("AccountingDocumentID", lookupAccountingDocument);
    }
  }
}
