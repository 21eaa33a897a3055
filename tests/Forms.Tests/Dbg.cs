using System;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Application = Zenvidex.Fenvolin.Forms.Application;
namespace Forms.Tests {
public class Dbg {
  [Fact] public void DbgDup() {
    var m = Application.MainForm;
    IExtensibleForms forms = Application.PlugInMgr[0];
    var a = forms.GetForm(typeof(Zenvidex.Fenvolin.Forms.XtraForm).FullName, true); forms.ShowForm(a);
    var b = forms.GetForm(typeof(Zenvidex.Fenvolin.Forms.XtraForm).FullName, true); forms.ShowForm(b);
    ITabPageManager t = m; IWindowManager w = m;
    Console.WriteLine($"tabs={t.GetTabPageCount()} same={a==b}");
    Console.WriteLine("close=" + w.CloseAllForms(b) + $" tabs={t.GetTabPageCount()} a={a.FormState}");

  }
}}
