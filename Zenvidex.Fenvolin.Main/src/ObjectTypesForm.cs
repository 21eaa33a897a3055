/*
 * Shows the object-type screen as a side bar plus a master grid and hangs three detail views under
 * it. ObjectTypesForm registers the detail forms, and ObjectTypesGridForm fills the grid. The grid
 * either loads one object by ID or, when there is none, asks SystemSystem.ObjectTypesCanLink
 * for a list built from optional form parameters.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [MainForm]
  [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
  [ObjectType(SystemObjectTypes.ObjectTypes)]
  [Caption("Vogbit_Main_ObjectTypesForm_ObjectTypes")]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ObjectType")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ObjectType32")]
  [MasterForm(typeof(ObjectTypesGridForm))]
  public class ObjectTypesForm : ObjectPlugInForm
  {
    public ObjectTypesForm(IExtensibleApplication app)
      : base(app)
    {
    }
    
    /// <summary>
    /// After the base detail forms, adds role members, insight reports and charts, in that order.
    /// </summary>
    protected override void InitDetailForms()
    {
      base.InitDetailForms();
      IPlugInDetailForm detailForm;
      detailForm = this.AddDetailForm(typeof(MembersGridForm).ToString());
      // Clears the default mappings, so that only the pair added next is passed to the detail
      // form.
      detailForm.Mappings.Clear();
      detailForm.Mappings.Add("DetailID", "DivisionID");
      
      // The report and chart views both pair DetailID with InsightGroup, so they share the same
      // key.
      detailForm = this.AddDetailForm(typeof(FormReportTemplatesGridForm).ToString());
      detailForm.Mappings.Clear();
      detailForm.Mappings.Add("DetailID", "InsightGroup");
      
      detailForm = this.AddDetailForm(typeof(ObjectTypeDetailsGridForm).ToString());
      detailForm.Mappings.Clear();
      detailForm.Mappings.Add("DetailID", "InsightGroup");
      // Marks the chart entry as the start of a new group, which separates it from the two entries
      // above.
      detailForm.BeginGroup = true;
    }
  }
  
  [DataControlStyleAttribute(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
  [Caption("Vogbit_Main_ObjectTypesForm_ObjectTypes")]
  [ObjectType(SystemObjectTypes.ObjectTypes)]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ObjectType")]
  public class ObjectTypesGridForm : ObjectDataViewForm
  {
    public ObjectTypesGridForm(IExtensibleApplication app)
      : base(app)
    {
    }
    
    protected override void InitializeColumns(BizObjectList module)
    {
      base.InitializeColumns(module);
      // Opening a row for editing uses ObjectTypeEditForm.
      this.EditFormType = typeof(ObjectTypeForm);
      // These columns follow the base columns in the order they are added here.
      this.DataControl.Columns.Add(module.PropertyDefs["CanCreate"]);
      this.DataControl.Columns.Add(module.PropertyDefs["ShowInNewMenu"]);
      this.DataControl.Columns.Add(module.PropertyDefs["CanEdit"]);
      this.DataControl.Columns.Add(module.PropertyDefs["ShowInShortcuts"]);
      this.DataControl.Columns.Add(module.PropertyDefs["CanView"]);
      this.DataControl.Columns.Add(module.PropertyDefs["TunnelPath"]);
      this.DataControl.Columns.Add(module.PropertyDefs["TunnelSecretKey"]);
    }
    
    protected override BizObjectList GetDataSource()
    {
      // An ID above zero wins over every other parameter; an ID of 0 or below falls
      // through to the linkable-types query.
      if (!FormParams.NotAssigned("ID") && FormParams["ID"].AsLongInt > 0)
      {
        return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
      }
      
      // These defaults apply to any parameter not assigned; for example, with only TestView=true
      // the call gets objectID -1, isSpecial false and testView true.
      bool testView = false;
      long objectID = -1;
      bool isSpecial = false;
      if (!FormParams.NotAssigned("TestView"))
      {
        testView = FormParams["TestView"].AsBoolean;
      }
      if (!FormParams.NotAssigned("DocID"))
      {
        objectID = FormParams["DocID"].AsLongInt;
      }
      if (!FormParams.NotAssigned("IsSpecial"))
      {
        isSpecial = FormParams["IsSpecial"].AsBoolean;
      }
      return SystemSystem.ObjectTypesCanLink(this.DataApplication, objectID, isSpecial, testView);
    }
  }
}
