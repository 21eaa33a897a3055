/*
 * Declares the report's support types. CharDictionary holds the per-character widths that
 * GetCharCount reads when wrapping text. Connection and Connections hold the blank's named OleDb
 * connections and save them to XML. ConnectionItem carries the live connection that user queries
 * run on. ElementList is the collection of a row's elements, bound to its blank.
 */
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Reporter
{
  /// <summary>
  /// The keys are printable ASCII 32 to 126 plus the upper- and lowercase Cyrillic letters, and
  /// every width starts at 0.0F. Dictionary.Add throws on a duplicate key, so each character may
  /// appear only once. GetCharCount falls back to the entry for 'w', so that key must remain.
  /// </summary>
  [ComVisible(false)]
  class CharDictionary
  {
    public Dictionary<char, float> Charset;

    public CharDictionary()
    {
      Charset = new Dictionary<char, float>();
      for (int i = 32; i <= 126; i++)
        Charset.Add((char)i, 0.0F);

      Charset.Add('Ё', 0.0F);
      Charset.Add('Й', 0.0F);
      Charset.Add('Ц', 0.0F);
      Charset.Add('У', 0.0F);
      Charset.Add('К', 0.0F);
      Charset.Add('Е', 0.0F);
      Charset.Add('Н', 0.0F);
      Charset.Add('Г', 0.0F);
      Charset.Add('Ш', 0.0F);
      Charset.Add('Щ', 0.0F);
      Charset.Add('З', 0.0F);
      Charset.Add('Х', 0.0F);
      Charset.Add('Ъ', 0.0F);
      Charset.Add('Ф', 0.0F);
      Charset.Add('Ы', 0.0F);
      Charset.Add('В', 0.0F);
      Charset.Add('А', 0.0F);
      Charset.Add('П', 0.0F);
      Charset.Add('Р', 0.0F);
      Charset.Add('О', 0.0F);
      Charset.Add('Л', 0.0F);
      Charset.Add('Д', 0.0F);
      Charset.Add('Ж', 0.0F);
      Charset.Add('Э', 0.0F);
      Charset.Add('Я', 0.0F);
      Charset.Add('Ч', 0.0F);
      Charset.Add('С', 0.0F);
      Charset.Add('М', 0.0F);
      Charset.Add('И', 0.0F);
      Charset.Add('Т', 0.0F);
      Charset.Add('Ь', 0.0F);
      Charset.Add('Б', 0.0F);
      Charset.Add('Ю', 0.0F);
      Charset.Add('ё', 0.0F);
      Charset.Add('й', 0.0F);
      Charset.Add('ц', 0.0F);
      Charset.Add('у', 0.0F);
      Charset.Add('к', 0.0F);
      Charset.Add('е', 0.0F);
      Charset.Add('н', 0.0F);
      Charset.Add('г', 0.0F);
      Charset.Add('ш', 0.0F);
      Charset.Add('щ', 0.0F);
      Charset.Add('з', 0.0F);
      Charset.Add('х', 0.0F);
      Charset.Add('ъ', 0.0F);
      Charset.Add('ф', 0.0F);
      Charset.Add('ы', 0.0F);
      Charset.Add('в', 0.0F);
      Charset.Add('а', 0.0F);
      Charset.Add('п', 0.0F);
      Charset.Add('р', 0.0F);
      Charset.Add('о', 0.0F);
      Charset.Add('л', 0.0F);
      Charset.Add('д', 0.0F);
      Charset.Add('ж', 0.0F);
      Charset.Add('э', 0.0F);
      Charset.Add('я', 0.0F);
      Charset.Add('ч', 0.0F);
      Charset.Add('с', 0.0F);
      Charset.Add('м', 0.0F);
      Charset.Add('и', 0.0F);
      Charset.Add('т', 0.0F);
      Charset.Add('ь', 0.0F);
      Charset.Add('б', 0.0F);
      Charset.Add('ю', 0.0F);
    }
  }

  [ComVisible(false)]
  class ConnectionList : List<ConnectionItem>
  {
  }

  [ComVisible(false)]
  class ConnectionItem
  {
    public System.Data.OleDb.OleDbConnection Connection;
    public string ConnectionString;
  }

  [ComVisible(false)]
  class Connections : BaseCollection<Connection>
  {
    public Connections()
    {
    }

    private Connections(XmlInfo info)
      : base(info)
    {
    }
  }

  /// <summary>
  /// Only Name and ConnectionString are read from and written to XML; Connect is not saved.
  /// </summary>
  [ComVisible(false)]
  class Connection : IXmlAware
  {
    public string Name;
    public string ConnectionString;

    /// <summary>
    /// GetDataConsource_UserQuery builds its OleDb adapter over Connect.Connection for the
    /// connection whose Name matches.
    /// </summary>
    public ConnectionItem Connect;
    public Connection()
    {
    }

    private Connection(XmlInfo info)
    {
      Name = info.GetString(ConstRpt.ATTRIBUTE_Name);
      ConnectionString = info.GetString(ConstRpt.ATTRIBUTE_ConnectionString);
    }

    void IXmlAware.ToXml(XmlInfo info)
    {
      info.AddString(Name, ConstRpt.ATTRIBUTE_Name);
      info.AddString(ConnectionString, ConstRpt.ATTRIBUTE_ConnectionString);
    }
  }

  [ComVisible(false)]
  sealed class ConstRpt
  {
    public const string ATTRIBUTE_Name = "Name";
    public const string ATTRIBUTE_ConnectionString = "ConnectionString";
    /// <summary>
    /// The single parameter name that asks for the values on a form.
    /// </summary>
    public const string PARAM_Form = "%formsquery%";
  }

  /// <summary>
  /// The list is tied to the blank passed to its base collection.
  /// </summary>
  [ComVisible(false)]
  class ElementList : BaseCollection<ElementItem>
  {
    public ElementList(BlankItem blank)
      : base(blank)
    {
    }

    private ElementList(XmlInfo info)
      : base(info)
    {
    }
  }
}
