/*
 * Lists the stored extension records and names the stored procedures used to insert, update and
 * delete them once the list is created.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;


namespace Zenvidex.Fenvolin.Data {
  [ObjectTypeAttribute(SystemObjectTypes.Extensions)]
  [ComVisible(false)]
  [DataSource(Zenvidex.Fenvolin.QB.Views.Extensions)]
  public sealed class Extensions: BaseObjectList<Extension>, IExtensions {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Created() {
      base.Created();
      this.InsertSQL="spEXTENSIONS_INSERT";
      this.UpdateSQL="spEXTENSIONS_UPDATE";
      this.DeleteSQL="spEXTENSIONS_DELETE";
    }
                          
    /// <summary>
    /// These look up property definitions by the field names declared on ExtensionBase, so a
    /// renamed FieldName must change here too.
    /// </summary>
    public FieldPropertyDef Comment {[MethodImpl(MethodImplOptions.NoInlining)] get {return (FieldPropertyDef)PropertyDefs["Comment"];} }
    public FieldPropertyDef Name {[MethodImpl(MethodImplOptions.NoInlining)] get {return (FieldPropertyDef)PropertyDefs["Name"];} }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Extensions():base() {
    }
  }
}
