/*
 * Defines the roles view. The constructor registers an identifier, a notation, a name, a comment,
 * a system flag and a UID, and each property returns the matching column object. Queries can then
 * list roles or filter them, for example on the system flag.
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
  [ViewId(Zenvidex.Fenvolin.QB.Views.Roles)]
  public sealed class Roles : ViewBase {
    private readonly SourceColumn idColumn;
    private readonly SourceColumn notationColumn;
    private readonly SourceColumn nameColumn;
    private readonly SourceColumn commentColumn;
    private readonly SourceColumn isSystemColumn;
    private readonly SourceColumn uidColumn;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public Roles(SelectQueryBase owner, string alias) : base(owner, alias) {
      RuntimeProtection.Initialize();
      idColumn = AddColumn(StringDecryptor.Decrypt(31818), PropertyType.Identifier);
      // The notation key, 34848, appears only in this view; Name and Comment reuse the keys the
      // other views pass for their columns of those names.
      notationColumn = AddColumn(StringDecryptor.Decrypt(34848), PropertyType.Text);
      nameColumn = AddColumn(StringDecryptor.Decrypt(34760), PropertyType.Text);
      commentColumn = AddColumn(StringDecryptor.Decrypt(31842), PropertyType.Text);
      // This is the only Boolean column in the view, so conditions on it take true or false.
      isSystemColumn = AddColumn(StringDecryptor.Decrypt(36876), PropertyType.Boolean);
      uidColumn = AddColumn(StringDecryptor.Decrypt(34800), PropertyType.GUID);
    }

    /// <summary>
    /// The getters add no logic; they return the fields assigned once in the constructor.
    /// </summary>
    public SourceColumn ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return idColumn;
      }
    }

    public SourceColumn Notation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return notationColumn;
      }
    }

    public SourceColumn Name {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return nameColumn;
      }
    }

    public SourceColumn Comment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return commentColumn;
      }
    }

    public SourceColumn IsSystem {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return isSystemColumn;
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
