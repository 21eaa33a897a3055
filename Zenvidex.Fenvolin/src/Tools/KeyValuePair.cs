/*
 * Holds a fixed key and a changeable value, and names itself in an ObjectList by the string form
 * of its key.
 */
using System;

namespace Zenvidex.Fenvolin.Tools
{
  [System.Runtime.InteropServices.ComVisible(false)]
  public sealed class KeyValuePair : MarshalByRefObject, IObjectListItem
  {

    private readonly object _key;
    private object _value;

    public KeyValuePair(object key, object value)
    {
      _key = key;
      Value = value;
    }

    public object Key
    {
      get { return _key; }
    }

    public object Value
    {
      get { return _value; }
      set { _value = value; }
    }

    #region IObjectListItem

    string IObjectListItem.HashCode
    {
      // Key is readonly, so this name stays stable after the pair is mapped. A null key fails
      // here.
      get { return _key.ToString(); }
    }

    #endregion
  }
}
