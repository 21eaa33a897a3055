/*
 * Shows and edits which roles are allowed or denied rights on one object, as a banded grid with
 * one row per role. GetDataSource loads the permission list for the ObjectID form parameter. The
 * DataSource setter then rebuilds the bands from that list's dynamic properties, and cell painting
 * colours each allowed/denied pair. Adding roles goes through a role picker dialog, and the new
 * rows are saved at once rather than waiting for the Save command.
 */
namespace Zenvidex.Fenvolin.Main
{
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Forms;
  using System;
  using System.Drawing;

  [Caption("Fenvolin_Main_ObjectPermissionsForm_ObjectPermissions")]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Permission")]
  [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
  public class ObjectPermissionsGridForm : DataViewForm
  {
    public ObjectPermissionsGridForm()
    {
    }

    public ObjectPermissionsGridForm(IExtensibleApplication app) : base(app)
    {
    }

    /// <summary>
    /// Pairs each AsAllowed column with its AsDenied partner by swapping that fragment in the name
    /// and looking the result up on the same owner, so both cells of a pair get the same colour.
    /// </summary>
    protected override void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
    {
      base.DataControl_GetCellParams(sender, e);
      Property asAllowed = null;
      Property asDenied = null;
      if (e.Property.Name.Contains("AsAllowed"))
      {
        asAllowed = e.Property;
        asDenied = e.Property.Owner[e.Property.Name.Replace("AsAllowed", "AsDenied")];
      }
      else if (e.Property.Name.Contains("AsDenied"))
      {
        asDenied = e.Property;
        asAllowed = e.Property.Owner[e.Property.Name.Replace("AsDenied", "AsAllowed")];
      }
      if ((asAllowed != null) && (asDenied != null))
      {
        // Allowed takes precedence: green when the allowed flag is set, coral when only the denied
        // flag is set, and no colour change when neither is set.
        if (asAllowed.AsBoolean)
        {
          e.BackColor = Color.LightGreen;
        }
        else if (asDenied.AsBoolean)
        {
          e.BackColor = Color.LightCoral;
        }
        // Set for every paired cell, including cells left uncoloured because both flags are false.
        e.Handled = true;
      }
    }

    protected override void InitializeDataControl()
    {
      base.InitializeDataControl();
      // Turns on in-place editing so the permission flags can be changed directly in the grid
      // cells.
      base.EditInPlace = true;
    }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);
      // The cast requires a banded data control; the bands and columns laid out by the base call
      // are discarded and rebuilt.
      IBandedGridControl dataControl = (IBandedGridControl)base.DataControl;
      dataControl.Bands.Clear();
      base.DataControl.Columns.Clear();
      // Role Name comes first in its own band. Each dynamic property then goes into the band named
      // by its BandName parameter, and GetOrAddBand puts properties that share a BandName into one
      // band, keeping the caption from the first of them.
      dataControl.AddBand("PrincipalID", "Role Name").AddColumn(bizObjectList.PropertyDefs["RoleName"], "Caption");
      foreach (PropertyDef def in ((ObjectPermissions)bizObjectList).PropertyDefs)
      {
        if (def.IsDynamic)
        {
          string bandName = (string)def.Params["BandName"].Value;
          string bandCaption = (string)def.Params["BandCaption"].Value;
          dataControl.GetOrAddBand(bandName, bandCaption).AddColumn(def, def.Caption);
        }
      }
    }

    public override BizObjectList DataSource
    {
      get => 
        base.DataSource;
      set
      {
        // Columns are rebuilt on every non-null assignment because the dynamic properties, and so
        // the bands, come from the list itself; assigning null leaves the previous layout in
        // place.
        base.DataSource = value;
        if (value != null)
        {
          this.InitializeColumns(value);
        }
      }
    }

    protected override bool CanInsert =>
      ((base.DataSource != null) && base.DataSource.CanInsert);

    protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e)
    {
      this.CreateNewItems();
    }

    /// <summary>
    /// Same rule as SaveCommand_Update: enabled only for a modified current row, and hidden when
    /// the list cannot be edited.
    /// </summary>
    protected override void CancelCommand_Update(object sender, ActionUpdateEventArgs e)
    {
      e.Action.Enabled = (base.CurrentItem != null) && base.CurrentItem.Modified;
      e.Action.Visible = (base.DataSource != null) && base.DataSource.CanEdit;
    }

    protected override void SaveCommand_Update(object sender, ActionUpdateEventArgs e)
    {
      e.Action.Enabled = (base.CurrentItem != null) && base.CurrentItem.Modified;
      e.Action.Visible = (base.DataSource != null) && base.DataSource.CanEdit;
    }

    /// <summary>
    /// Opens the role selection form as a modal dialog and, on OK, adds one Permission per selected
    /// role, with PrincipalID set to that role's key, then saves them all together. The finally
    /// block restores the cursor and calls CancelAll whether SaveAll succeeded or threw. Any result
    /// other than OK changes nothing.
    /// </summary>
    private void CreateNewItems()
    {
      IPlugInForm form = base.ExtensibleForms.GetForm(typeof(Roles).ToString(), true);
      form.OpenForm((IPlugInFormParams)null);
      if (form.ShowDialog() == PlugInFormShowResult.Ok)
      {
        ObjectPermissions dataSource = (ObjectPermissions)base.DataSource;
        try
        {
          base.ExtensibleApplication.SetWaitCursor(true);
          foreach (BizObject role in ((IPlugInDataForm)form).SelectedItems)
          {
            Permission permission = (Permission)dataSource.AddNew();
            permission.PrincipalID.AsLongInt = role[PropertyRole.ID].AsLongInt;
          }
          dataSource.SaveAll();
        }
        finally
        {
          base.ExtensibleApplication.SetWaitCursor(false);
          dataSource.CancelAll();
        }
      }
    }

    protected override BizObjectList GetDataSource()
    {
      if (base.FormParams.NotAssigned("ObjectID"))
      {
        return null;
      }
      // PrincipalID is optional and -1 is passed when it is absent; ObjectID is required, so
      // without it the form gets no list and no columns are built.
      long receiverID = -1L;
      if (!base.FormParams.NotAssigned("PrincipalID"))
      {
        receiverID = base.FormParams["PrincipalID"].AsLongInt;
      }
      return base.DataApplication.Security.ObjectPermissions(base.FormParams["ObjectID"].AsLongInt, receiverID);
    }
  }
}
