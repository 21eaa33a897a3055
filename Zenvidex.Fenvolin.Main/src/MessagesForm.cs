/*
 * Declares the main messages window, which pairs the messages grid as master with a folder tree
 * browser and three detail grids.
 */
namespace Zenvidex.Fenvolin.Main {
  using Base;
  using Data;
  using Forms;

  [Caption("Fenvolin_Main_Messages")]
  [MasterForm(typeof(MessagesGridForm))]
  [BrowserForm(typeof(MessageFoldersTreeForm))]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Message")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Message32")]
  [MainForm]
  public class MessagesForm : PlugInForm {
               
    public MessagesForm(IExtensibleApplication app) :
        base(app) {
    }
     
    protected override void InitDetailForms() {
      base.InitDetailForms();

      // The master's ID is exposed as syverexVoyageRouteID; the first recipients grid receives it
      // as syverexMessageID and the attachments grid as ID. The second recipients grid keeps its
      // default mappings and starts a new toolbar group.
      ((IPlugInMultiForm)this).MasterMappings.Clear();
      ((IPlugInMultiForm)this).MasterMappings.Add("syverexVoyageRouteID", "ID"); 

      IPlugInDetailForm recipientsForm = AddDetailForm(typeof(Zenvidex.Fenvolin.Main.MessageRecipientsGridForm).ToString());
      recipientsForm.Mappings.Clear();
      recipientsForm.Mappings.Add("syverexVoyageRouteID", "syverexMessageID");
      
      IPlugInDetailForm attachmentsForm = AddDetailForm(typeof(Zenvidex.Fenvolin.Main.MessageAttachmentsGridForm).ToString());
      attachmentsForm.Mappings.Clear();
      attachmentsForm.Mappings.Add("syverexVoyageRouteID", "ID");

      AddDetailForm(typeof(Zenvidex.Fenvolin.Main.MessageRecipientsGridForm).ToString()).BeginGroup = true;
    }
  }
}
