/*
 * Represents one link between a file extension and a viewer, with a Position that orders the
 * viewers of that extension. New rows get an ID from a generator on insert. Number is a 1-based
 * display counter taken from the row's Index. MoveUp and MoveDown change the stored order through
 * stored procedures and then reload the owning list.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data {
  [Caption("Fenvolin_ExtViewers_ViewerByExtension")]
  [ComVisible(false)]
  public sealed class ExtViewer: DataObject, IExtViewer {
    private readonly IdentityFieldProperty _id;
    private readonly IdFieldProperty _extensionID;
    private readonly StringFieldProperty _description;
    private readonly GUIDFieldProperty _viewerId;
    private readonly IntFieldProperty _position;
    private readonly LongProperty _number;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ExtViewer():base() {
      this._id=new IdentityFieldProperty(this);
      this._description=new StringFieldProperty(this);
      this._extensionID=new IdFieldProperty(this);
      this._viewerId=new GUIDFieldProperty(this);
      this._position=new IntFieldProperty(this);
      this._number=new LongProperty(this);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void InitializeInternal() {
      base.InitializeInternal();
      // Index is 0-based, so the first row shows Number 1 and the fifth shows 5; Number has no
      // FieldName, unlike the stored properties.
      this.Number.DirectValue=this.Index+1;
    }

    [PropertyAccessAttribute(PropertyAccess.Insert)]
    [IsRequired]
    [ObjectTypeAttribute(SystemObjectTypes.ExtViewers)]
    [PropertyRoleAttribute(PropertyRole.ID)]
    [Generator("object_gen")]
    [FieldName("ID")]
    [Caption("Fenvolin_IDSTRING")]
    [Description("Fenvolin_IDSTRING")]

    public IdentityFieldProperty ID  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _id; } }

    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [Description("Fenvolin_ExtViewers_ExtensionID")]
    [ObjectTypeAttribute(SystemObjectTypes.Extensions)]
    [Caption("Fenvolin_ExtViewers_ExtensionID")]
    [FieldName("ExtensionID")]
    [PropertyRoleAttribute(PropertyRole.ID)]
    [IsRequired]

    public IdFieldProperty ExtensionID  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _extensionID; } }

    /// <summary>
    /// Description is read from and written to the Comment field.
    /// </summary>
    [Description("Fenvolin_ExtViewers_Description")]
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [IsRequired]
    [FieldName("Comment")]
    [PropertyRoleAttribute(PropertyRole.Caption)]
    [Caption("Fenvolin_ExtViewers_Description")]

    public StringFieldProperty Description  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _description; } }

    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [IsRequired]
    [Description("Fenvolin_ExtViewers_ViewerIdDescription")]
    [FieldName("ViewerId")]
    [Caption("Fenvolin_ExtViewers_ViewerId")]

    public GUIDFieldProperty ViewerId  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _viewerId; } }

    /// <summary>
    /// Position is the column the owning list sorts by.
    /// </summary>
    [Description("Fenvolin_ObjectParameters_SortOrderDescription")]
    [IsRequired]
    [Caption("Fenvolin_SortOrder")]
    [FieldName("Position")]
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]

    public IntFieldProperty Position  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _position; } }

    [PropertyAccessAttribute(PropertyAccess.None)]
    [Description("Fenvolin_Number")]
    [Caption("Fenvolin_ExtViewers_Number")]
    public LongProperty Number  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _number; } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExecMoveProc(string procName) {
      // A new row has no stored ID for the procedure to act on, so moving it is refused.
      if(this.IsNewItem)
        throw new System.NotSupportedException();
      // The procedure gets the row ID under the name ExtViewerID and reports back through an
      // OperationSuccess value.
      KeyValueList result=this.Application.ProcQuery(procName,true,new Object[]{"ExtViewerID",this.ID.AsLongInt});
      // The owning list is reloaded only on a reported success, so positions in memory match the
      // stored ones; an empty result or a false flag changes nothing.
      if(result.Count>0 && Converter.ToBoolean(result["OperationSuccess"].Value))
          this.Owner.Refresh();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void MoveUp() {
      // Both directions share ExecMoveProc and differ only in procedure name.
      this.ExecMoveProc("spEXT_VIEWERS_MOVE_UP");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void MoveDown() {
      this.ExecMoveProc("spEXT_VIEWERS_MOVE_DOWN");
    }
  }
}
