/*
 * Holds one selectable connection as four string properties: name, server, database and version.
 * The Connections list fills these properties while it loads.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
  [Caption("Fenvolin_Forms_Connections_Connection")]
  internal class Connection : BizObject
  {
    public Connection()
    {
      // Each property object receives this instance as its owner.
      _name = new StringProperty(this);
      _server = new StringProperty(this);
      _database = new StringProperty(this);
      _version = new StringProperty(this);
    }

    #region PropertyObjects

    #region Property Name

    private readonly StringProperty _name;

    [Description("Friendly name")]
    [Caption("Name")]
    public StringProperty Name
    {
      get
      {
        return _name;
      }
    }

    #endregion

    #region Property Server

    private readonly StringProperty _server;

    [Description("Server name")]
    [Caption("Server")]
    public StringProperty Server
    {
      get
      {
        return _server;
      }
    }

    #endregion

    #region Property Database

    private readonly StringProperty _database;

    [Caption("Database")]
    [Description("Database name")]
    public StringProperty Database
    {
      get
      {
        return _database;
      }
    }

    #endregion

    #region Property Version

    private readonly StringProperty _version;

    [Description("Database version")]
    [Caption("Version")]
    public StringProperty Version
    {
      get
      {
        return _version;
      }
    }

    #endregion

    #endregion

    protected override Boolean InternalPropAllowEdit(Property prop, Boolean allow)
    {
      // Editing is allowed whenever the owning list is loading, so the list can fill the fields.
      // Otherwise the base rule decides. The owner must be a Connections, or the cast throws.
      return ((Connections)Owner).Loading || base.InternalPropAllowEdit(prop, allow);
    }
  }
}
