using System;
using System.IO;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using Application = Zenvidex.Fenvolin.Forms.Application;
namespace Main.Tests {
public class DbgForm : ShowParameterFormTypesGridForm {
  public static System.Text.StringBuilder Log = new System.Text.StringBuilder();
  public DbgForm(IExtensibleApplication app) : base(app) {}
  protected override void AddFormSettings() { Log.Append("AFS\n"); try { base.AddFormSettings(); var bf = System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance; Log.Append("after: grid=" + typeof(DataViewForm).GetField("_gridDataControlSettings", bf).GetValue(this) + " allowed=" + typeof(DataViewForm).GetField("_allowedDataControlStyle", bf).GetValue(this) + "\n"); } catch (Exception e) { Log.Append("THROWN " + e + "\n"); throw; } }
}
public class DebugTmp {
  [Fact] public void Dbg() {
    var mgr = Application.PlugInMgr; mgr.LoadPlugIns(false);
    IExtensibleApplication app = null;
    for (int i = 0; i < mgr.Count; i++) if (mgr[i].Assembly.GetName().Name == "Zenvidex.Fenvolin.Main") { mgr.ConnectPlugIn(mgr[i]); app = (IExtensibleApplication)mgr[i]; }
    try { var f = new DbgForm(app); var bf = System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance; DbgForm.Log.Append("end: grid=" + typeof(DataViewForm).GetField("_gridDataControlSettings", bf).GetValue(f)+"\n"); } catch (Exception e) { DbgForm.Log.Append("OUT " + e); }
    File.WriteAllText("/tmp/mt3_dbg.txt", DbgForm.Log.ToString());
  }
}}
