/*
 * Represents one approval signature row, with each column exposed as a field property object that
 * the constructor creates and binds to this instance. Once Signed is true, editing is locked: only
 * the employee whose ID matches the current user may change anything, and then only Comment.
 * Signing and withdrawing do not go through ordinary saves but through server procedures. Sign and
 * UnSign accept only a stored, unmodified object, pass its ID and a comment, then reload it.
 * Attributes map each property to its column and mark the key, owner and required fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
  [ComVisible(false)]
  [Caption("Vogbit_Workflow_Signature")]
  public sealed class Signature : DataObject, ISignature
  {
    /// <summary>
    /// Each field is created once in the constructor and only read afterwards, so the public
    /// getters always hand back the same property object for the life of the signature.
    /// </summary>
    readonly IdentityFieldProperty id;
    readonly IdFieldProperty ownerId;
    readonly EmployeeLookupProperty employeeId;
    readonly StringFieldProperty employeeRegCode;
    readonly StringFieldProperty employeeName;
    readonly DivisionLookupProperty divisionId;
    readonly StringFieldProperty divisionNotation;
    readonly StringFieldProperty divisionName;
    readonly RoleLookupProperty roleId;
    readonly StringFieldProperty roleName;
    readonly StringFieldProperty roleUid;
    readonly DateTimeFieldProperty dateSigned;
    readonly BoolFieldProperty signed;
    readonly StringFieldProperty comment;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Signature() : base()
    {
      // Every property object receives this signature as its owner, which is how reads and writes
      // on a field reach this instance.
      id = new IdentityFieldProperty(this);
      ownerId = new IdFieldProperty(this);
      employeeId = new EmployeeLookupProperty(this);
      employeeRegCode = new StringFieldProperty(this);
      employeeName = new StringFieldProperty(this);
      divisionId = new DivisionLookupProperty(this);
      divisionNotation = new StringFieldProperty(this);
      divisionName = new StringFieldProperty(this);
      roleId = new RoleLookupProperty(this);
      roleName = new StringFieldProperty(this);
      roleUid = new StringFieldProperty(this);
      dateSigned = new DateTimeFieldProperty(this);
      signed = new BoolFieldProperty(this);
      comment = new StringFieldProperty(this);
    }
    [IsKeyProperty]
    [Caption("Vogbit_IDSTRING")]
    [Description("Vogbit_IDSTRING")]
    [PropertyRole(PropertyRole.ID)]
    [IsRequired]
    [Generator("object_gen")]
    [FieldName("ID")]
    [ObjectType(SystemObjectTypes.Signatures)]
    public IdentityFieldProperty ID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.id; } }
    [Caption("Vogbit_OwnerID")]
    [BindParam("@CollectionID")]
    [Description("Vogbit_OwnerID")]
    [IsRequired]
    [ObjectType(SystemObjectTypes.ComponentCollections)]
    [FieldName("OwnerID")]
    public IdFieldProperty OwnerID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.ownerId; } }
    /// <summary>
    /// EmployeeID is what InternalPropAllowEdit compares with the current user, so it decides who
    /// may still edit Comment after signing.
    /// </summary>
    [FieldName("EmployeeID")]
    [IsRequired]
    [Description("Vogbit_Security_EmployeeID")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [Caption("Vogbit_Security_EmployeeID")]
    public EmployeeLookupProperty EmployeeID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.employeeId; } }
    [FieldName("EmployeeRegCode")]
    [Caption("Vogbit_Security_EmployeeRegCode")]
    [Description("Vogbit_Security_EmployeeRegCode")]
    public StringFieldProperty EmployeeRegCode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.employeeRegCode; } }
    [FieldName("EmployeeName")]
    [Caption("Vogbit_Security_EmployeeName")]
    [Description("Vogbit_Security_EmployeeName")]
    [IsRequired]
    public StringFieldProperty EmployeeName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.employeeName; } }
    [FieldName("DivisionID")]
    [IsRequired]
    [Caption("Vogbit_Security_DivisionID")]
    [Description("Vogbit_Security_DivisionID")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    public DivisionLookupProperty DivisionID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.divisionId; } }
    [FieldName("DivisionNotation")]
    [Caption("Vogbit_Security_DivisionNotation")]
    [Description("Vogbit_Security_DivisionNotation")]
    [IsRequired]
    public StringFieldProperty DivisionNotation { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.divisionNotation; } }
    [FieldName("DivisionName")]
    [Caption("Vogbit_Security_DivisionName")]
    [Description("Vogbit_Security_DivisionName")]
    public StringFieldProperty DivisionName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.divisionName; } }
    [FieldName("RoleID")]
    [Caption("Vogbit_Security_RoleID")]
    [Description("Vogbit_Security_RoleID")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [IsRequired]
    public RoleLookupProperty RoleID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.roleId; } }
    [FieldName("RoleName")]
    [Caption("Vogbit_Security_RoleName")]
    [Description("Vogbit_Security_RoleName")]
    public StringFieldProperty RoleName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.roleName; } }
    [IsRequired]
    [FieldName("RoleUID")]
    [Caption("Vogbit_Security_RoleUID")]
    [Description("Vogbit_Security_RoleUID")]
    public StringFieldProperty RoleUID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.roleUid; } }
    [FieldName("DateSigned")]
    [Caption("Vogbit_Workflow_DateSigned")]
    [Description("Vogbit_Workflow_DateSigned")]
    public DateTimeFieldProperty DateSigned { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.dateSigned; } }
    /// <summary>
    /// Defaults to false, so a new signature starts unsigned and editing follows the base rules
    /// until the value becomes true.
    /// </summary>
    [FieldName("Signed")]
    [DefaultValue(false)]
    [IsRequired]
    [Caption("Vogbit_Workflow_Signed")]
    [Description("Vogbit_Workflow_Signed")]
    public BoolFieldProperty Signed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.signed; } }
    [FieldName("Comment")]
    [Caption("Vogbit_Comment")]
    [Description("Vogbit_Comment")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    public StringFieldProperty Comment { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.comment; } }

    /// <summary>
    /// When the signature is signed, this decides editability itself; otherwise it defers to the
    /// base rules with the incoming allow flag. Example: Signed true, EmployeeID 7, current user 7
    /// gives Comment true and every other property false; current user 8 gives false for every
    /// property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
    {
      if (this.Signed.AsBoolean)
      {
        // Any user other than the signer is refused before the property is even checked.
        if (this.EmployeeID.AsLongInt != this.Application.CurrentUserId)
        {
          return false;
        }
        if (prop == this.Comment)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      return base.InternalPropAllowEdit(prop, allow);
    }
    /// <summary>
    /// Refuses new items and items with pending changes with NotSupportedException. The procedure
    /// receives only the stored ID and the comment, so unsaved local values would never reach it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Sign(string comment)
    {
      if (this.IsNewItem || this.Modified)
      {
        throw new NotSupportedException();
      }
      // The comment travels as a procedure argument rather than through the Comment property.
      this.Application.ProcExec("sp_vogbit_object_signature_sign", true, "@$id", this.ID.AsLongInt, "@$comment", comment);
      // Reloads the object so that it shows the row as the procedure left it.
      this.Refresh();
    }
    /// <summary>
    /// Mirrors Sign with the same guards, but calls the withdrawal procedure and then reloads.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void UnSign(string comment)
    {
      if (this.IsNewItem || this.Modified)
      {
        throw new NotSupportedException();
      }
      this.Application.ProcExec("sp_vogbit_object_signature_unsign", true, "@$id", this.ID.AsLongInt, "@$comment", comment);
      this.Refresh();
    }
  }

}
