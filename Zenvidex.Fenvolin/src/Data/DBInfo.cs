/*
 * Reads the database's version, comment and collation through the QueryInfo procedure and compares
 * that version with the client's. Every getter and CheckVersion call Refresh first, so the first
 * access runs the query and later ones reuse the cached fields.
 */
namespace Zenvidex.Fenvolin.Data
{
  using System;
  using Zenvidex.Fenvolin.Tools;

  internal class DBInfo
  {
    private readonly Application _app;
    private string _collation;
    private string _comment;
    private Version _version;

    internal DBInfo(Application app)
    {
      _app = app;
    }

    protected internal Version Version
    {
      get
      {
        this.Refresh();
        return _version;
      }
    }

    protected internal string Comment
    {
      get
      {
        this.Refresh();
        return _comment;
      }
    }

    protected internal string Collation
    {
      get
      {
        this.Refresh();
        return _collation;
      }
    }

    internal void Refresh()
    {
      // A non-null version marks the fields as loaded, and nothing here resets it, so later
      // changes in the database are not picked up.
      if (_version != null)
      {
        return;
      }

      var param = _app.ProcQuery("QueryInfo", false, new object[0]);
      _version = new Version(Converter.ToInt32(param["MajorVersion"].Value),
                             Converter.ToInt32(param["MinorVersion"].Value),
                             Converter.ToInt32(param["BuildNumber"].Value),
                             Converter.ToInt32(param["Revision"].Value));
      _comment = Converter.ToString(param["Comment"].Value);
      _collation = Converter.ToString(param["Collation"].Value);
    }

    internal void CheckVersion(Version clientVersion)
    {
      this.Refresh();
      if (_version.Major != clientVersion.Major
          || _version.Minor != clientVersion.Minor
          || _version.Build != clientVersion.Build)
      {
        throw new DatabaseVersionException(this, clientVersion, _version);
      }
    }
  }
}
