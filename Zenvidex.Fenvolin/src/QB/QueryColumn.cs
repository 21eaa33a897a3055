/*
 * Represents one column of a select list: an expression, an optional alias, and the select query
 * that owns it. The column's Name is the alias when one is set, otherwise the name of the single
 * source column that the expression was found to use. Setting Alias renames the column's entry in
 * the owner's Columns collection, so lookups by name stay in step with the new name. ToString
 * renders the column as SQL text, and ToXml stores the owner, the expression and the alias.
 */
using System;
using System.Text;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
  public class QueryColumn : MarshalByRefObject, IColumn, INamed, IOwned<SelectQueryBase>, IXmlAware
  {
    private readonly SelectQueryBase _owner;
    private readonly Expression      _expression;

    private SourceColumn _sourceColumn;
    private string       _alias;

    internal QueryColumn(Expression expression, string alias, SelectQueryBase owner)
    {
      if (expression == null)
        throw new ArgumentNullException("expression", (string)(Translate)"Expression is null reference.");
      if (owner == null)
        throw new ArgumentNullException("owner", (string)(Translate)"Owner is null referance.");
      
      _owner = owner;

      _expression = expression;
      // An empty alias is stored as null, so Name falls back to the source column and ToString
      // adds no AS clause.
      _alias = string.IsNullOrEmpty(alias) ? null : alias;

      // A source column is recorded only when the expression reports exactly one, and it is the
      // first one in the list.
      if (_expression.SourceColumns.Count > 0 && expression.IsSingleSourceColumn)
        _sourceColumn = expression.SourceColumns[0];
    }

    /// <summary>Column expression.</summary>
    internal QueryColumn(XmlInfo info)
    {
      // Read back under the keys ToXml writes; the source column is found again as in the
      // normal constructor.
      info.AddToDictionary(this);
      _owner = (SelectQueryBase)info.GetValue("owner");
      _expression = (Expression)info.GetValue("expression");
      _alias = info.GetString("alias");
      if (_expression.SourceColumns.Count > 0 && _expression.IsSingleSourceColumn)
        _sourceColumn = _expression.SourceColumns[0];
    }

    public Expression Expression
    {
      get { return _expression; }
    }

    /// <summary>Column alias.</summary>
    public string Alias
    {
      get { return _alias; }
      set
      {
        // The rename has to run before _alias changes, because Name still returns the old key
        // here; a column not yet in the collection only updates the field.
        if(Owner.Columns.Contains(this))
          Owner.Columns.RenameItem(Name, value);

        _alias = value;
      }
    }

    /// <summary>
    /// Unlike the Alias setter, this leaves the owner's collection untouched and turns an empty
    /// value into null.
    /// </summary>
    internal void SetAlias(string value)
    {
      _alias = string.IsNullOrEmpty(value) ? null : value;
    }

    public string Name
    {
      get { return _alias != null ? _alias : _sourceColumn.Name; }
    }

    public PropertyType PropType
    {
      get { return _expression.PropType; }
    }


    public SourceColumn SourceColumn
    {
      get { return _sourceColumn; }
    }

    public override string ToString()
    {
      var query = new StringBuilder(_expression.ToString());

      // For alias "Total" the output is the expression text followed by " AS [Total]".
      if (!String.IsNullOrEmpty(_alias))
        query.AppendFormat(" AS [{0}]", _alias);

      return query.ToString();
    }

    public SelectQueryBase Owner
    {
      get { return _owner; }
    }

    void IXmlAware.ToXml(XmlInfo info)
    {
      info.AddValue(_owner, "owner");
      info.AddValue(_expression, "expression");
      info.AddString(_alias, "alias");
    }
  }
}
