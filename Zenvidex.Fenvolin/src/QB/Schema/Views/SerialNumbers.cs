/*
 * Defines the serial numbers view, which pairs each serial number with its nomenclature item and a
 * stock figure. The constructor registers eight columns: identifiers for the row and the item, the
 * item's notation and name as text, an integer sort order, the number and a comment as text, and
 * stock as a Float. The properties return those columns, so a query can filter or sort serial
 * numbers by item, number or stock.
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
  [ViewId(Zenvidex.Fenvolin.QB.Views.SerialNumbers)]
  public sealed class SerialNumbers : ViewBase {
    private readonly SourceColumn idColumn;
    private readonly SourceColumn nomenclatureIdColumn;
    private readonly SourceColumn nomenclatureNotationColumn;
    private readonly SourceColumn nomenclatureNameColumn;
    private readonly SourceColumn sortOrderColumn;
    private readonly SourceColumn numberColumn;
    private readonly SourceColumn commentColumn;
    private readonly SourceColumn stockColumn;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public SerialNumbers(SelectQueryBase owner, string alias) : base(owner, alias) {
      RuntimeProtection.Initialize();
      idColumn = AddColumn(StringDecryptor.Decrypt(31818), PropertyType.Identifier);
      // This column holds the nomenclature item's identifier, and the item's notation and name
      // follow as text columns, so a query can show the item from this view alone.
      nomenclatureIdColumn = AddColumn(StringDecryptor.Decrypt(32472), PropertyType.Identifier);
      nomenclatureNotationColumn = AddColumn(StringDecryptor.Decrypt(32620), PropertyType.Text);
      nomenclatureNameColumn = AddColumn(StringDecryptor.Decrypt(32664), PropertyType.Text);
      // SortOrder uses the same key, 32996, as the SortOrder columns of the ribbon configuration
      // views, and is likewise an Integer.
      sortOrderColumn = AddColumn(StringDecryptor.Decrypt(32996), PropertyType.Integer);
      // Number is registered as Text, so serial numbers compare in text order: "10" sorts before
      // "9".
      numberColumn = AddColumn(StringDecryptor.Decrypt(31826), PropertyType.Text);
      commentColumn = AddColumn(StringDecryptor.Decrypt(31842), PropertyType.Text);
      // Stock is the only Float column in these views, so it can hold fractional quantities such
      // as 2.5.
      stockColumn = AddColumn(StringDecryptor.Decrypt(39110), PropertyType.Float);
    }

    public SourceColumn ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return idColumn;
      }
    }

    public SourceColumn NomenclatureID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return nomenclatureIdColumn;
      }
    }

    public SourceColumn NomenclatureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return nomenclatureNotationColumn;
      }
    }

    public SourceColumn NomenclatureName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return nomenclatureNameColumn;
      }
    }

    public SourceColumn SortOrder {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return sortOrderColumn;
      }
    }

    public SourceColumn Number {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return numberColumn;
      }
    }

    public SourceColumn Comment {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return commentColumn;
      }
    }

    public SourceColumn Stock {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return stockColumn;
      }
    }
  }
}
