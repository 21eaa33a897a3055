/*
 * Extends the standard collection change event data with the position of the changed element and a
 * typed view of it.
 */
using System;
using System.ComponentModel;

namespace Zenvidex.Fenvolin.QB
{
  [System.Runtime.InteropServices.ComVisible(false)]
  public class CollectionChangeEventArgs<T> : CollectionChangeEventArgs
  {

    private readonly int _index;

    public CollectionChangeEventArgs(CollectionChangeAction action, int index, T element)
      : base(action, element)
    {
      _index = index;
    }

    public int Index
    {
      get { return _index; }
    }

    public new T Element
    {
      // Casts the element passed to the base constructor back to T.
      get { return (T)base.Element; }
    }
  }
}
