/*
 * Defines the smallest view here, ribbon tabs, with only an identifier, a text name and a GUID;
 * the other ribbon views carry a RibbonTabID column whose name comes from a different key.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Views {
  [ComVisible(false)]
  [ViewId(Zenvidex.Fenvolin.QB.Views.RibbonTabs)]
  public sealed class RibbonTabs : ViewBase {
    private readonly SourceColumn idColumn;
    private readonly SourceColumn nameColumn;
    private readonly SourceColumn uidColumn;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public RibbonTabs(SelectQueryBase owner, string alias) : base(owner, alias) {
      RuntimeProtection.Initialize();
      // Keys 31818, 34760 and 34800 are the same ones the other ribbon views pass for their ID,
      // Name and UID columns.
      idColumn = AddColumn(StringDecryptor.Decrypt(31818), PropertyType.Identifier);
      nameColumn = AddColumn(StringDecryptor.Decrypt(34760), PropertyType.Text);
      uidColumn = AddColumn(StringDecryptor.Decrypt(34800), PropertyType.GUID);
    }

    public SourceColumn ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return idColumn;
      }
    }

    public SourceColumn Name {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return nameColumn;
      }
    }

    /// <summary>
    /// Returns the GUID column, the last one registered in the constructor.
    /// </summary>
    public SourceColumn UID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return uidColumn;
      }
    }
  }
}
