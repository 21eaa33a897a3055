/*
 * Provides a lookup field for roles. Choosing a value opens RoleSelectForm. The field shows the
 * advanced display text and a translated caption.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.ComponentModel;

namespace Zenvidex.Fenvolin.Main
{
  [ObjectType(SystemObjectTypes.Roles)]
  public class RoleLookupCtrl : LookupEditCtrl
  {
    private System.ComponentModel.IContainer components;
    
    public RoleLookupCtrl()
    {
      InitializeComponent();
    }
    
    protected override void InitializeLookup()
    {
      base.InitializeLookup();
      // Sets the form type after the base initialization, so this value replaces any value the
      // base set.
      LookupFormType = typeof(RolesForm).ToString();
    }
    
    /// <summary>
    /// Returns AdvancedDisplayText in place of the base text.
    /// </summary>
    public override string DisplayText
    {
      get
      {
        return AdvancedDisplayText;
      }
    }
    
    protected override string DynamicCaption
    {
      get
      {
        // Translates the caption key each time the property is read.
        return (string)(Translate)"Vogbit_Main_RoleLookup_Role";
      }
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
    
    /// <summary>
    /// Creates the container that Dispose releases.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
