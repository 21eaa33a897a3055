/*
 * Two view schemas for the query builder: ribbon tab configurations and ribbon tab group
 * configurations. Each constructor registers its columns with AddColumn in a fixed order. Each
 * column gets a name looked up by a numeric key and a PropertyType, and the returned SourceColumn
 * is kept in a readonly field. The properties only return those fields, so a query selects,
 * filters or joins on the same column objects the view registered. The group view adds link
 * columns for a tab group and a tab configuration, so the two views can be combined in one query.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
namespace Zenvidex.Fenvolin.QB.Schema.Views {
  /// <summary>
  /// ComVisible(false) hides the class from COM, and ViewId links it to the Views entry of the same
  /// name, so the builder can tell which view it stands for.
  /// </summary>
  [ComVisible(false)]
  [ViewId(Zenvidex.Fenvolin.QB.Views.RibbonTabConfigurations)]
  public sealed class RibbonTabConfigurations : ViewBase {
    private readonly SourceColumn idColumn;
    private readonly SourceColumn ribbonTabIdColumn;
    private readonly SourceColumn sortOrderColumn;
    private readonly SourceColumn configurationIdColumn;
    private readonly SourceColumn nameColumn;
    private readonly SourceColumn uidColumn;

    /// <summary>
    /// The Obsolete attribute makes direct construction raise a compiler warning. Its message
    /// points callers to From.AddView&lt;T&gt;(alias), and the owner and alias given here are
    /// passed on to the base class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public RibbonTabConfigurations(SelectQueryBase owner, string alias) : base(owner, alias) {
      // This call runs before any AddColumn call, so whatever it sets up is in place when the
      // columns are registered.
      RuntimeProtection.Initialize();
      // Key 31818 is the one every view in these files passes for its ID column, so the identifier
      // columns of all these views are registered under a shared name.
      idColumn = AddColumn(StringDecryptor.Decrypt(31818), PropertyType.Identifier);
      // RibbonTabGroups passes the same key, 41668, for its RibbonTabID, so tab configurations and
      // tab groups can be matched on this column.
      ribbonTabIdColumn = AddColumn(StringDecryptor.Decrypt(41668), PropertyType.Identifier);
      // SortOrder is registered as Integer, so sorting and comparisons on it are numeric.
      sortOrderColumn = AddColumn(StringDecryptor.Decrypt(32996), PropertyType.Integer);
      configurationIdColumn = AddColumn(StringDecryptor.Decrypt(36158), PropertyType.Identifier);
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

    public SourceColumn SortOrder {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return sortOrderColumn;
      }
    }

    public SourceColumn ConfigurationID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return configurationIdColumn;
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

  /// <summary>
  /// This class follows the same pattern as RibbonTabConfigurations but adds two identifier links,
  /// one to a tab group and one to a tab configuration.
  /// </summary>
  [ComVisible(false)]
  [ViewId(Zenvidex.Fenvolin.QB.Views.RibbonTabGroupConfigurations)]
  public sealed class RibbonTabGroupConfigurations : ViewBase {
    private readonly SourceColumn idColumn;
    private readonly SourceColumn ribbonTabGroupIdColumn;
    private readonly SourceColumn ribbonTabConfigurationIdColumn;
    private readonly SourceColumn sortOrderColumn;
    private readonly SourceColumn configurationIdColumn;
    private readonly SourceColumn nameColumn;
    private readonly SourceColumn uidColumn;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public RibbonTabGroupConfigurations(SelectQueryBase owner, string alias) : base(owner, alias) {
      RuntimeProtection.Initialize();
      // ID, SortOrder, ConfigurationID, Name and UID reuse the keys of RibbonTabConfigurations, so
      // both views expose these columns under the same names.
      idColumn = AddColumn(StringDecryptor.Decrypt(31818), PropertyType.Identifier);
      ribbonTabGroupIdColumn = AddColumn(StringDecryptor.Decrypt(41694), PropertyType.Identifier);
      // Key 41730 is used only here; it is the one link column this view does not share by key
      // with another view.
      ribbonTabConfigurationIdColumn = AddColumn(StringDecryptor.Decrypt(41730), PropertyType.Identifier);
      sortOrderColumn = AddColumn(StringDecryptor.Decrypt(32996), PropertyType.Integer);
      configurationIdColumn = AddColumn(StringDecryptor.Decrypt(36158), PropertyType.Identifier);
      nameColumn = AddColumn(StringDecryptor.Decrypt(34760), PropertyType.Text);
      uidColumn = AddColumn(StringDecryptor.Decrypt(34800), PropertyType.GUID);
    }

    /// <summary>
    /// Each getter returns the one SourceColumn built in the constructor, and no column is created
    /// or looked up on access.
    /// </summary>
    public SourceColumn ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return idColumn;
      }
    }

    public SourceColumn RibbonTabGroupID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ribbonTabGroupIdColumn;
      }
    }

    public SourceColumn RibbonTabConfigurationID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ribbonTabConfigurationIdColumn;
      }
    }

    public SourceColumn SortOrder {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return sortOrderColumn;
      }
    }

    public SourceColumn ConfigurationID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return configurationIdColumn;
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
