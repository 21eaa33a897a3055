/*
 * Manages a message's recipient list in a grid. Rows are loaded by message ID, and new recipients
 * are picked from catalog dialogs: staff, a second staff list, roles, or workers filtered by an
 * earlier pick. CreateNewItems is the shared path: it opens the pick form, reads the selection and
 * adds rows keyed by syverexMessageRecipientID. Every row save or delete then runs NotifyMasterForm.
 */
using System;

namespace Zenvidex.Fenvolin.Main {
  using Base;
  using Data;
  using Forms;

  [Caption("Fenvolin_Main_Recipients")]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Contact")]   
  [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
  public class MessageRecipientsGridForm : DataViewForm {
    // Set where declared: the base constructor runs InitializeToolBar before this constructor's body.
    readonly Guid AddEmployeeButtonID = new Guid("{B3E28EED-E7C6-44ea-8574-A75BB648F1DE}");
    readonly Guid AddDivisionButtonID = new Guid("{3ED693E6-07D4-4331-A915-71003C746334}");
    readonly Guid AddWorkerButtonID = new Guid("{EC96A874-A982-43cb-931C-3FEE98C54F9F}");
    readonly Guid AddRoleButtonID = new Guid("{F87D46F9-8CE0-4e4d-B3C8-3DFBADD71AC4}");

    public MessageRecipientsGridForm(IExtensibleApplication app) :
      base(app) {
    }
       
    protected override void InitializeColumns(BizObjectList bizObjectList) {
      base.InitializeColumns(bizObjectList);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["SenderName"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["DateCreated"]);
      DataControl.Columns.Add(bizObjectList.PropertyDefs["DateModified"]);

      EditFormType = typeof(Zenvidex.Fenvolin.Main.MessageRecipientEditForm);
    }

    /// <summary>
    /// New (employees) becomes a drop-down that also adds a division's, a role's or a worker's people.
    /// </summary>
    protected override void InitializeToolBar() {
      base.InitializeToolBar();
      IButtonBarCommand newBtn = NewDropDown();
      AddDataCommand(AddEmployeeButtonID, LangId.Messages.AddEmployee, CreateNewCommand_Execute, CreateNewCommand_Update, newBtn);
      AddDataCommand(AddDivisionButtonID, LangId.Messages.AddDivision, barBtnNewDivision_ItemClick, CreateNewCommand_Update, newBtn);
      AddDataCommand(AddRoleButtonID, LangId.Messages.AddRole, barBtnNewRole_ItemClick, CreateNewCommand_Update, newBtn);
      AddDataCommand(AddWorkerButtonID, LangId.Messages.AddWorker, barBtnNewWorker_ItemClick, CreateNewCommand_Update, newBtn);
    }
    
    /// <summary>
    /// The route ID wins only when assigned and positive. Otherwise an assigned message ID selects
    /// that message's recipients, and with neither parameter the grid gets no data.
    /// </summary>
    protected override BizObjectList GetDataSource() {
      if (!FormParams.NotAssigned("syverexVoyageRouteID") &&
        FormParams["syverexVoyageRouteID"].AsLongInt > 0) {
        return DataApplication.General.GetObjectByID(FormParams["syverexVoyageRouteID"].AsLongInt);
      }
      else
      if (!FormParams.NotAssigned("syverexMessageID")) {
        return DataApplication.Messaging.Recipients(FormParams["syverexMessageID"].AsLongInt);
      }
      else {
        return null;
      }
    }
     
    /// <summary>
    /// When paramName is null or empty the pick form opens without parameters; otherwise it
    /// receives that one value. A cancelled dialog, a form without data-form support or an empty
    /// selection adds nothing, and the pick form is hidden in every case.
    /// </summary>
    void CreateNewItems(Type catalogType, string paramName, long paramValue) {
      IPlugInForm form = ExtensibleForms.GetForm(catalogType.ToString(), true);
      try {
        PlugInFormParams formParams = null;
        if (!string.IsNullOrEmpty(paramName)) {
          formParams = new PlugInFormParams();
          formParams[paramName].Value = paramValue;
        }
        form.OpenForm(formParams);
        if (form.ShowDialog() == PlugInFormShowResult.Ok) {
          IPlugInDataForm dataForm = form as IPlugInDataForm;
          if (dataForm == null) return;
          BizObject[] items = dataForm.SelectedItems;
          // Bulk path: each pick is looked up by ID among the current rows and added only if
          // missing. Picking 3 people of whom 1 is already a recipient adds 2 rows.
          if (items.Length > 1) {
            ExtensibleApplication.SetWaitCursor(true);
            try {
              try {
                // Quick mode stays on for the whole loop. The finally turns it off and saves all
                // rows once, even when the early return or an exception leaves the block.
                DataSource.QuickMode = true;
                foreach (BizObject item in items) {
                  BizObject[] foundItems = DataSource.QuickSearch(new String[] { "syverexMessageRecipientID" }, 
                    new Object[] { item[PropertyRole.ID].AsLongInt }, 1);
                  if ((foundItems == null) || (foundItems.Length == 0)) {
                    BizObject rcpItem = DataSource.AddNew();
                    rcpItem["syverexMessageRecipientID"].AsLongInt = item[PropertyRole.ID].AsLongInt;
                  }
                }
                return;
              }
              finally {
                DataSource.QuickMode = false;
                DataSource.SaveAll();
              }
            }
            finally {
              ExtensibleApplication.SetWaitCursor(false);
            }
          }
          else 
          if (items.Length == 1) {
            BizObject rcpItem = DataSource.AddNew();
            rcpItem["syverexMessageRecipientID"].AsLongInt = items[0][PropertyRole.ID].AsLongInt;
            ShowItemEditDlg(rcpItem);
          }
        }
      }
      finally {
        form.HideForm();
      }
    }

    protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e) {
      CreateNewItems(typeof(EmployeesGridForm), null, -1);
    }  

    void barBtnNewDivision_ItemClick(object sender, ActionExecuteEventArgs e) {
      CreateNewItems(typeof(DivisionGridForm), null, -1);
    }

    void barBtnNewRole_ItemClick(object sender, ActionExecuteEventArgs e) {
      CreateNewItems(typeof(RolesGridForm), null, -1);
    }

    /// <summary>
    /// Works in two steps: the user picks an entry from the second staff list, and its ID goes as
    /// OwnerID to the worker pick form. Nothing happens if that first pick is cancelled or has no
    /// current item.
    /// </summary>
    void barBtnNewWorker_ItemClick(object sender, ActionExecuteEventArgs e) {
      IPlugInForm form = ExtensibleForms.GetForm(typeof(DivisionGridForm).ToString(), true);
      try {
        form.OpenForm(null);
        if (form.ShowDialog() == PlugInFormShowResult.Ok) {
          BizObject item = ((IPlugInDataForm)form).CurrentItem;
          if (item != null) {
            CreateNewItems(typeof(StaffGridForm), "OwnerID", item[PropertyRole.ID].AsLongInt);
          }
        }
      }
      finally {
        form.HideForm();
      }
    }
    
    protected override void DataSource_Deleted(BizObject item) {
      base.DataSource_Deleted(item);
      NotifyMasterForm();
    }

    protected override void DataSource_Saved(BizObject item) {
      base.DataSource_Saved(item);
      NotifyMasterForm();
    }

    /// <summary>
    /// Climbs the owner chain to the first MessagesGridForm. If none is found the same Custom
    /// event, with NotifyText set to true, is still raised to this form's own listeners.
    /// </summary>
    void NotifyMasterForm() {
      IPlugInForm masterForm = ((IPlugInForm)this).OwnerForm;
      while (masterForm != null) {
        if (masterForm is MessagesGridForm) break;
        masterForm = masterForm.OwnerForm;
      }

      PlugInFormEventArgs notifyArgs = new PlugInFormEventArgsCode(PlugInFormEventType.Custom);
      notifyArgs.FormParams["NotifyText"].Value = true;
      if (masterForm != null) {
        (masterForm as IPlugInFormEvents).NotifyPlugInForm(this, notifyArgs); 
      }
      RaiseNotifyEvent(this, notifyArgs);
    }
  }
}
