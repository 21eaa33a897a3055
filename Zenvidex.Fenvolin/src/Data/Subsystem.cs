/*
 * Base for subsystems that share one instance of each business object list type. Lists are cached
 * under their type name behind weak references, so an unused list can be collected and is rebuilt
 * on the next request. ClearData invalidates every list still alive and drops the cache, which is
 * then rebuilt lazily.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
  using System;
  using Zenvidex.Fenvolin.Tools;

  [ComVisible(false)]
  public class Subsystem : MarshalByRefObject, ISubsystem, IObjectListItem
  {
    /// <summary>
    /// Created on first request and set back to null by ClearData; each item pairs a weak reference
    /// with the list type's name.
    /// </summary>
    private ObjectList<WeakReferenceItem> _singleBizObjectLists;
    private readonly Application _app;

    protected internal Subsystem(Application app)
    {
      _app = app;
    }

    protected Application Application
    {
      get { return _app; }
    }

    protected BizObjectList GetSingleBizObjectList(Type type)
    {
      return this.GetSingleBizObjectList(type, null);
    }

    /// <summary>
    /// Only checks for a cache entry; the list it points to may already be collected or disposed.
    /// </summary>
    protected bool SingleBizObjectListExists(Type type)
    {
      if (type != null)
      {
        return _singleBizObjectLists != null && _singleBizObjectLists.Contains(type.ToString());
      }

      throw new ArgumentNullException("type");
    }

    protected BizObjectList GetSingleBizObjectList(Type bizObjectListType, BizObjectList owner)
    {
      if (bizObjectListType == null)
      {
        throw new ArgumentNullException("bizObjectListType");
      }

      // Accepts only strict subclasses, so BizObjectList itself is rejected as well.
      if (!bizObjectListType.IsSubclassOf(typeof(BizObjectList)))
      {
        throw new NotSupportedException();
      }

      if (_singleBizObjectLists == null)
      {
        _singleBizObjectLists = new ObjectList<WeakReferenceItem>();
      }

      WeakReference weakReference = null;
      BizObjectList bizObjectList;
      if (_singleBizObjectLists.Contains(bizObjectListType.ToString()))
      {
        weakReference = _singleBizObjectLists[bizObjectListType.ToString()].WeakReference;
        bizObjectList = (BizObjectList)weakReference.Target;
        // A cached list is returned as is, whatever owner is passed; owner only affects newly
        // created lists.
        if (bizObjectList != null && !bizObjectList.IsDisposed)
        {
          return bizObjectList;
        }
      }

      bizObjectList = (BizObjectList)FastActivator.CreateInstance(bizObjectListType);
      bizObjectList.SetCreateParams(this.Application, owner);
      // A stale entry keeps its weak reference and is only retargeted, so the cache never holds
      // two items for one type.
      if (weakReference == null)
      {
        weakReference = new System.WeakReference(bizObjectList);
        _singleBizObjectLists.Add(new WeakReferenceItem(weakReference, bizObjectListType.ToString()));
      }
      else
      {
        weakReference.Target = bizObjectList;
      }

      return bizObjectList;
    }

    /// <summary>
    /// Prepares a caller-supplied list for a catalog folder without caching it, setting the folder
    /// id and two flags derived from the catalog options.
    /// </summary>
    internal BizObjectList SetObjectCatalogParams(long folderId, CatalogOptions catalogOptions, BizObjectList baseObjectList)
    {
      if (baseObjectList == null)
      {
        throw new ArgumentNullException("baseObjectList");
      }

      baseObjectList.SetCreateParams(this.Application, null);
      baseObjectList.Params["FolderId"].AsLongInt = folderId;
      baseObjectList.Params["Recursive"].AsBoolean = GeneralSystem.IsShowItemsRecursive(catalogOptions);
      baseObjectList.Params["ShowAllFolderFields"].AsBoolean = GeneralSystem.ShowAllFolderFields(catalogOptions);
      return baseObjectList;
    }

    /// <summary>
    /// The finally block nulls the cache even if Invalidate throws, so the next request starts from
    /// an empty cache.
    /// </summary>
    protected internal virtual void ClearData()
    {
      try
      {
        if (_singleBizObjectLists != null)
        {
          foreach (var t in _singleBizObjectLists)
          {
            BizObjectList bizObjectList = t.WeakReference.Target as BizObjectList;
            if (bizObjectList != null)
            {
              bizObjectList.Invalidate();
            }
          }

          _singleBizObjectLists.Clear();
        }
      }
      finally
      {
        _singleBizObjectLists = null;
      }
    }

    string IObjectListItem.HashCode
    {
      get { return this.GetType().ToString(); }
    }

    private class WeakReferenceItem : IObjectListItem
    {
      private readonly WeakReference _weakReference;
      private readonly string _hashCode;

      /// <summary>
      /// The key has to be the same type-name string that GetSingleBizObjectList looks items up by.
      /// </summary>
      public WeakReferenceItem(WeakReference wref, string key)
      {
        _weakReference = wref;
        _hashCode = key;
      }

      public WeakReference WeakReference
      {
        get { return _weakReference; }
      }

      public string HashCode
      {
        get { return _hashCode; }
      }
    }
  }
}
