/*
 * Two forms for event types. EventTypesForm is the main plug-in form, and its master is
 * EventTypesGridForm. It adds detail tabs that are each tied to the selected row through
 * EventTypeID or ObjectID, and then adds the edit form. EventTypesGridForm sets up four columns and
 * picks its data from the form parameters. It returns a single object when a positive ID is given,
 * and otherwise the event types under ParentID.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Zenvidex.Fenvolin.Main
{
  [MainForm]
  [ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged)]
  [ObjectType(SystemObjectTypes.EventTypes)]
  [MasterForm(typeof(EventTypesGridForm))]
  [Caption("Fenvolin_Main_LangId_EventTypes")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EventType")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EventType32")]
  public class EventTypesForm : ObjectPlugInForm
  {
    public EventTypesForm(IExtensibleApplication app) : base(app) { }

    protected override void InitDetailForms()
    {
      // The base detail forms are set up first, so the tabs added below come after them.
      base.InitDetailForms();

      // Each shared detail form is added only when the repository provides it, so any of these
      // tabs can be absent.
      if (CommonRepository.UsedInCatalogsForm != null)
      {
        IPlugInDetailForm usedInCatalogsForm = AddDetailForm(CommonRepository.UsedInCatalogsForm.ToString());
        // Clearing drops the mappings the shared form already has, so ObjectID is tied only to
        // EventTypeID.
        usedInCatalogsForm.Mappings.Clear();
        usedInCatalogsForm.Mappings.Add("ObjectID", "EventTypeID");
      }
      if (CommonRepository.ObjectDependenciesForm != null)
      {
        IPlugInDetailForm dependenciesForm = AddDetailForm(CommonRepository.ObjectDependenciesForm.ToString());
        dependenciesForm.Mappings.Clear();
        dependenciesForm.Mappings.Add("ObjectID", "ObjectID");
      }
      if (CommonRepository.ObjectEventsForm != null)
      {
        IPlugInDetailForm eventsForm = AddDetailForm(CommonRepository.ObjectEventsForm.ToString());
        eventsForm.Mappings.Clear();
        eventsForm.Mappings.Add("ObjectID", "ObjectID");
      }
      if (CommonRepository.ObjectPermissionsForm != null)
      {
        IPlugInDetailForm permissionsForm = AddDetailForm(CommonRepository.ObjectPermissionsForm.ToString());
        permissionsForm.Mappings.Clear();
        permissionsForm.Mappings.Add("ObjectID", "ObjectID");
      }
      if (CommonRepository.ObjectMessagesForm != null)
      {
        IPlugInDetailForm messagesForm = AddDetailForm(CommonRepository.ObjectMessagesForm.ToString());
        messagesForm.Mappings.Clear();
        messagesForm.Mappings.Add("ObjectID", "ObjectID");
      }

      // The edit form is always added, after all the optional tabs, and BeginGroup puts it in a
      // group of its own.
      AddDetailForm(typeof(EventTypeEditForm).ToString()).BeginGroup = true;
    }
  }

  [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_LangId_EventTypes")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EventType")]
  public class EventTypesGridForm : ObjectDataViewForm
  {
    public EventTypesGridForm(IExtensibleApplication app) : base(app) { }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);

      // Editing from this grid uses EventTypeEditForm.
      EditFormType = typeof(EventTypeEditForm);

      DataControl.Columns.Add(bizObjectList.PropertyDefs[FieldNames.Name]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[FieldNames.Code]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[FieldNames.Caption]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs[FieldNames.FormClass]);
    }

    protected override BizObjectList GetDataSource()
    {
      // The value -1 is passed on when no ParentID is assigned.
      long objectId = -1;

      // A positive ID wins over ParentID. For example, ID 42 returns
      // GetObjectByID(42), while ID 0 falls through to the parent query.
      if (!FormParams.NotAssigned("ID") && FormParams["ID"].AsLongInt > 0)
      {
        return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
      }
      else
      {
        if (!FormParams.NotAssigned("ParentID"))
          objectId = FormParams["ParentID"].AsLongInt;
        // The catalog options come from the same FormParams.
        return DataApplication.Security.EventTypes(objectId, GetCatalogOptions(FormParams));
      }
    }
  }
}
