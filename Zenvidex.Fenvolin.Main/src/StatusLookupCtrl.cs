/*
 * Provides a lookup field for workflow statuses, tied to the Scheme object type. Choosing a value
 * opens StatusSelectForm, which is set after the base lookup initialization.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.ComponentModel;

namespace Zenvidex.Fenvolin.Main
{
  [ObjectType(SystemObjectTypes.Statuses)]
  public class StatusLookupCtrl : LookupEditCtrl
  {
    private System.ComponentModel.IContainer components;
    
    public StatusLookupCtrl()
    {
      InitializeComponent();
    }
    
    protected override void InitializeLookup()
    {
      base.InitializeLookup();
      // Assigned after the base call, so it replaces any form type the base chose.
      LookupFormType = typeof(StatusesForm).ToString();
    }
    
    protected override void Dispose(bool disposing)
    {
      if ((disposing && (components != null)))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #region Component Designer generated code
    
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
