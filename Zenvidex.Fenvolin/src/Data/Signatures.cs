/*
 * Loads, inserts, updates and deletes Signature rows through a list that works in one of two
 * modes, chosen by its ID parameter. With ID above zero, it selects that single signature and
 * forbids insert and delete. Otherwise it selects every signature whose OwnerID equals the
 * CollectionID parameter. Inserts and updates write to the VOGBIT_WORKFLOW_SIGNS table, while
 * refreshes read from the VOGBIT_WORKFLOW_SIGNSVIEW view. Both parameters default to -1.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.Data
{
  [Param("ID", ParamType.LongInt, -1)]
  [Param("CollectionID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
  [ComVisible(false)]
  [Caption("Vogbit_Workflow_Signatures")]
  public sealed partial class Signatures : DataObjectList<Signature>, ISignatures, ICreateSingleObject
  {
    /// <summary>
    /// Each accessor looks up a property definition by its name as a string, so a name that does
    /// not match a defined property fails only when the accessor is read.
    /// </summary>
    public PropertyDef ID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["ID"]; } }
    public PropertyDef OwnerID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["OwnerID"]; } }
    public PropertyDef EmployeeID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["EmployeeID"]; } }
    public PropertyDef EmployeeRegCode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["EmployeeRegCode"]; } }
    public PropertyDef EmployeeName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["EmployeeName"]; } }
    public PropertyDef DivisionID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["DivisionID"]; } }
    public PropertyDef DivisionNotation { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["DivisionNotation"]; } }
    public PropertyDef DivisionName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["DivisionName"]; } }
    public PropertyDef RoleID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["RoleID"]; } }
    public PropertyDef RoleName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["RoleName"]; } }
    public PropertyDef RoleUID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["RoleUID"]; } }
    public PropertyDef DateSigned { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["DateSigned"]; } }
    public PropertyDef Signed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["Signed"]; } }
    public PropertyDef Comment { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.PropertyDefs["Comment"]; } }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Created()
    {
      base.Created();

      // The trailing SCOPE_IDENTITY select returns the new row's identity as NEWID. The owner is
      // written from @CollectionID into the CollectionID column.
      this.InsertSQL = "insert into [VOGBIT_WORKFLOW_SIGNS] ([CollectionID], [EmployeeID], [EmployeeRegCode], [EmployeeName], [DivisionID], [DivisionNotation], [DivisionName], [RoleID], [RoleName], [RoleUID], [DateSigned], [Signed], [Comment]) values (@CollectionID, @EmployeeID, @EmployeeRegCode, @EmployeeName, @DivisionID, @DivisionNotation, @DivisionName, @RoleID, @RoleName, @RoleUID, @DateSigned, @Signed, @Comment);select SCOPE_IDENTITY() as NEWID";

      // CollectionID is not in the SET list, so saving never moves a signature to another
      // collection; the owner is fixed at insert.
      this.UpdateSQL = "update [VOGBIT_WORKFLOW_SIGNS] set [EmployeeID] = @EmployeeID, [EmployeeRegCode] = @EmployeeRegCode, [EmployeeName] = @EmployeeName, [DivisionID] = @DivisionID, [DivisionNotation] = @DivisionNotation, [DivisionName] = @DivisionName, [RoleID] = @RoleID, [RoleName] = @RoleName, [RoleUID] = @RoleUID, [DateSigned] = @DateSigned, [Signed] = @Signed, [Comment] = @Comment where ID = @ID";

      this.DeleteSQL = "delete from [VOGBIT_WORKFLOW_SIGNS] where ID = @ID";

      // Reads from the view, which supplies the OwnerID column that the Signature property maps
      // to.
      this.RefreshSQL = "select [ID], [OwnerID], [EmployeeID], [EmployeeRegCode], [EmployeeName], [DivisionID], [DivisionNotation], [DivisionName], [RoleID], [RoleName], [RoleUID], [DateSigned], [Signed], [Comment] from [VOGBIT_WORKFLOW_SIGNSVIEW] where ID = @ID";

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void BuildQuery()
    {
      base.BuildQuery();
      // The parameter value is checked while the query is built, so only one of the two filters is
      // ever present in the query.
      SelectQuery q = SqlQuery.CreateSelectQuery();
      // Fully qualified because, inside this class, the bare name Signatures would resolve to the
      // class itself rather than to the schema view.
      Zenvidex.Fenvolin.QB.Schema.Views.Signatures o = q.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Signatures>(null);
      q.Columns.AddAllColumns(o);
      // Example: ID 42 yields WHERE ID = @ID and at most one row. ID -1 with CollectionID 10
      // yields WHERE OwnerID = @CollectionID and every signature of collection 10. With both at
      // their default of -1, the query filters on OwnerID = -1.
      if (this.Params["ID"].AsLongInt > 0)
      {
        q.Where.EqualTo(o.ID, q.Parameters.Add("ID", PropertyType.LongInt));
      }
      else
      {
        q.Where.EqualTo(o.OwnerID, q.Parameters.Add("CollectionID", PropertyType.LongInt));
      }
      this.SelectSqlQuery = (SqlQuery)q;
    }

    /// <summary>
    /// In single-signature mode, the list refuses new rows; the base decides only when ID is 0 or
    /// below.
    /// </summary>
    public override bool CanInsert { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (this.Params["ID"].AsLongInt > 0) { return false; }
        return base.CanInsert; } }

    /// <summary>
    /// Deleting is likewise refused in single-signature mode.
    /// </summary>
    public override bool CanDelete { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (this.Params["ID"].AsLongInt > 0) { return false; }
        return base.CanDelete; } }

    /// <summary>
    /// For the OwnerID role, this returns the ID parameter whenever ID is above 0, and otherwise
    /// falls back to the base lookup. Example: ID 42 returns Params["ID"]; ID 0 or -1 returns
    /// whatever the base resolves for OwnerID.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override BizObjectListParam GetParam(PropertyRole fieldType)
    {
      if (fieldType == PropertyRole.OwnerID && this.Params["ID"].AsLongInt > 0)
      {
        return this.Params["ID"];
      }
      return base.GetParam(fieldType);
    }
  }
}
