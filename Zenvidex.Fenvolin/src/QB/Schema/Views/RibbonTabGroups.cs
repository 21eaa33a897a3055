/*
 * Describes ribbon tab groups for the query builder. The constructor registers an identifier, the
 * owning tab's identifier, a text name and a GUID, and the properties return those registered
 * columns unchanged.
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
  [ViewId(Zenvidex.Fenvolin.QB.Views.RibbonTabGroups)]
  public sealed class RibbonTabGroups : ViewBase {
    private readonly SourceColumn idColumn;
    private readonly SourceColumn ribbonTabIdColumn;
    private readonly SourceColumn nameColumn;
    private readonly SourceColumn uidColumn;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public RibbonTabGroups(SelectQueryBase owner, string alias) : base(owner, alias) {
      RuntimeProtection.Initialize();
      idColumn = AddColumn(StringDecryptor.Decrypt(31818), PropertyType.Identifier);
      // This column uses the same key, 41668, as RibbonTabConfigurations.RibbonTabID, so groups
      // and tab configurations of one tab can be matched on one column name.
      ribbonTabIdColumn = AddColumn(StringDecryptor.Decrypt(41668), PropertyType.Identifier);
      nameColumn = AddColumn(StringDecryptor.Decrypt(34760), PropertyType.Text);
      uidColumn = AddColumn(StringDecryptor.Decrypt(34800), PropertyType.GUID);
    }

    public SourceColumn ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return idColumn;
      }
    }

    public SourceColumn RibbonTabID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ribbonTabIdColumn;
      }
    }

    public SourceColumn Name {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return nameColumn;
      }
    }

    public SourceColumn UID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return uidColumn;
      }
    }
  }
}
