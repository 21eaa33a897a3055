/*
 * Loads the files attached to one component and to every component it was derived from, then runs
 * lock, check-out, save, open, load and check-in over them. BuildQuery gathers the rows through a
 * recursive query over the source links. CheckFileStore groups the rows into one IFileStore per
 * distinct FileOwnerID, and the bulk operations go through those stores. Every operation ends in
 * Refresh, which reloads the rows and drops the store cache, so the cache is always rebuilt from
 * the current rows and working folder. WorkingFolder is shared state that is pushed into each
 * store when it is created or changed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB.Schema.Views;
using System.IO;

#pragma warning disable 0675, 0162

namespace Zenvidex.Fenvolin.Main.Explosion
{
  /// <summary>
  /// Lazily built cache of file stores (_files), one per owning component of the listed rows; null
  /// means it is not built yet.
  /// </summary>
  [ComVisible(false)]
  [CaptionAttribute("Fenvolin_Files_Files")]
  [ParamAttribute("OwnerID", ParamType.Integer, -1, PropertyRole.OwnerID)]
  sealed class Files : DataObjectList<File>, IFiles, IFileStore
  { private List<IFileStore> _files;
    /// <summary>
    /// Null or empty means no folder is chosen, and the getter then falls back to the application
    /// path.
    /// </summary>
    private string _workingFolder;


    /// <summary>
    /// Create parameters must be set before OwnerID is assigned, since Params is read right after.
    /// </summary>
    public Files(Application app, long ownerId)
    { SetCreateParams(app, null);

      Params["OwnerID"].AsLongInt = ownerId;
    }

    /// <summary>
    /// Each of these returns the column definition whose name matches a column alias produced by
    /// BuildQuery.
    /// </summary>
    public PropertyDef ID { get { return PropertyDefs["ID"]; } }

    public PropertyDef Name { get { return PropertyDefs["Name"]; } }

    public PropertyDef OwnerID { get { return PropertyDefs["OwnerID"]; } }

    public PropertyDef FileOwnerID { get { return PropertyDefs["FileOwnerID"]; } }

    public PropertyDef FileType { get { return PropertyDefs["FileType"]; } }

    public PropertyDef ImageIndex { get { return PropertyDefs["ImageIndex"]; } }

    public PropertyDef FileDate { get { return PropertyDefs["FileDate"]; } }

    public PropertyDef FileSize { get { return PropertyDefs["FileSize"]; } }

    public PropertyDef FileAttributes { get { return PropertyDefs["FileAttributes"]; } }

    public PropertyDef FileData { get { return PropertyDefs["FileData"]; } }

    public PropertyDef Storage { get { return PropertyDefs["Storage"]; } }

    public PropertyDef FilePath { get { return PropertyDefs["FilePath"]; } }

    public PropertyDef IsActive { get { return PropertyDefs["IsActive"]; } }

    public PropertyDef LinkTypeID { get { return PropertyDefs["LinkTypeID"]; } }

    public PropertyDef LinkTypeNotation { get { return PropertyDefs["LinkTypeNotation"]; } }

    public PropertyDef LinkTypeComment { get { return PropertyDefs["LinkTypeComment"]; } }

    public PropertyDef LinkTypeUID { get { return PropertyDefs["LinkTypeUID"]; } }

    public PropertyDef LockerID { get { return PropertyDefs["LockerID"]; } }

    public PropertyDef LockerName { get { return PropertyDefs["LockerName"]; } }

    public PropertyDef LockDate { get { return PropertyDefs["LockDate"]; } }

    public PropertyDef Actuality { get { return PropertyDefs["Actuality"]; } }

    public PropertyDef ComponentID { get { return PropertyDefs["ComponentID"]; } }

    public PropertyDef ComponentNumber { get { return PropertyDefs["ComponentNumber"]; } }

    public PropertyDef NomenclatureID { get { return PropertyDefs["NomenclatureID"]; } }

    public PropertyDef NomenclatureNotation { get { return PropertyDefs["NomenclatureNotation"]; } }

    public PropertyDef NomenclatureName { get { return PropertyDefs["NomenclatureName"]; } }

    public PropertyDef CollectionID { get { return PropertyDefs["CollectionID"]; } }

    public PropertyDef CollectionNotation { get { return PropertyDefs["CollectionNotation"]; } }

    public PropertyDef CollectionName { get { return PropertyDefs["CollectionName"]; } }

    public PropertyDef OwnerNomenclatureID { get { return PropertyDefs["OwnerNomenclatureID"]; } }

    public PropertyDef OwnerNomenclatureNotation { get { return PropertyDefs["OwnerNomenclatureNotation"]; } }

    public PropertyDef OwnerNomenclatureName { get { return PropertyDefs["OwnerNomenclatureName"]; } }

    public IFile ActiveFile
    { get
      {
        // Returns the first row marked active, or null when no row is.
        for (int i = 0; i < Count; i++)

          if (this[i].IsActive.AsBoolean)

            return this[i];
        return null;
      }
    }


    public string WorkingFolder
    { get
      {
        // Example: an application path of C:\Data\ is returned as C:\Data, so callers can append a
        // separator themselves.
        if (String.IsNullOrEmpty(_workingFolder))

          return Application.FilePath.TrimEnd(Path.DirectorySeparatorChar);
        else

          return _workingFolder;
      }

      set
      { if (!String.IsNullOrEmpty(value))

        { DirectoryInfo folder = new DirectoryInfo(value);

          // Only a non-empty value is checked, and the check throws before any state changes; null
          // or empty clears the folder back to the fallback.
          if (!folder.Exists)

            throw new DirectoryNotFoundException();
        }

        if (_workingFolder != value)
        { string newValue = value;

          if (newValue != null)

            newValue = newValue.TrimEnd(Path.DirectorySeparatorChar);

          // Compared after trimming, so C:\Work\ over a stored C:\Work changes nothing and skips
          // the refresh.
          if (newValue != _workingFolder)
          { try
            { _workingFolder = newValue;

              // Only stores already cached need the new folder; stores built later read
              // WorkingFolder in CheckFileStore.
              if (_files != null)

                foreach (IFileStore filestore in _files)

                  filestore.WorkingFolder = newValue;
            }
            finally
            { Refresh();
            }
          }
        }
      }
    }

    /// <summary>
    /// Delegates to every store, then refreshes so the rows and the cache reflect the new state.
    /// </summary>
    public void SaveToDisk()
    { CheckFileStore();

      foreach (IFileStore filestore in _files)

        filestore.SaveToDisk();

      Refresh();
    }


    public void LoadFromDisk()
    { CheckFileStore();

      foreach (IFileStore filestore in _files)

        filestore.LoadFromDisk();

      Refresh();
    }


    /// <summary>
    /// A null file means the active file; with no active file the call does nothing.
    /// </summary>
    public void OpenFile(IFile file, string verb)
    { if (file == null)

        file = ActiveFile;

      if (file == null)

        return;

      // The file must be a row of this list, since its path is built from this list's working
      // folder.
      if (((BizObject)file).Owner != this)

        throw new NotSupportedException();

      string filePath = WorkingFolder.TrimEnd(Path.DirectorySeparatorChar);
      FileInfo fileInfo = new FileInfo(filePath + Path.DirectorySeparatorChar + file.Name.AsString);

      // The verb must be registered for the file's extension, otherwise NotSupportedException is
      // thrown before anything is locked or saved.
      if (!FileExtensions.GetFileExtension(fileInfo.Extension).Verbs.Exists(verb))

        throw new NotSupportedException();

      // A LockerID of -1 means unlocked. If the file is unlocked or already locked by the current
      // user, all stores are locked and saved; otherwise a copy is only saved. Either path acts on
      // every store, not just this file's.
      if (file.LockerID.AsLongInt == -1 || file.LockerID.AsLongInt == Application.CurrentUserId)

        Checkout();
      else

        SaveToDisk();

      ProcessStartInfo startInfo = new ProcessStartInfo();
      startInfo.Verb = verb;
      startInfo.FileName = fileInfo.FullName;
      // Shell execution is needed for the verb to pick the registered handler.
      startInfo.UseShellExecute = true;
      startInfo.WorkingDirectory = WorkingFolder;

      using (Process.Start(startInfo))
      { }
    }


    public void Lock()
    { CheckFileStore();

      // Stores that refuse the lock are skipped rather than failing the whole operation.
      foreach (IFileStore filestore in _files)

        if (filestore.AllowLock())

          filestore.Lock();

      Refresh();
    }


    public void Unlock()
    { CheckFileStore();

      foreach (IFileStore filestore in _files)

        if (filestore.AllowUnlock())

          filestore.Unlock();

      Refresh();
    }


    /// <summary>
    /// True as soon as any one store allows it; an empty list gives false.
    /// </summary>
    public bool AllowLock()
    { CheckFileStore();

      foreach (IFileStore filestore in _files)

        if (filestore.AllowLock())

          return true;

      return false;
    }


    public bool AllowUnlock()
    { CheckFileStore();

      foreach (IFileStore filestore in _files)

        if (filestore.AllowUnlock())

          return true;

      return false;
    }


    public bool AllowCheckIn()
    { return AllowUnlock();
    }


    public bool AllowCheckout()
    { return AllowLock();
    }


    /// <summary>
    /// Loads the working copies back while still locked, then releases the locks. LoadFromDisk
    /// refreshes and drops the cache, so Unlock rebuilds it.
    /// </summary>
    public void CheckIn()
    { LoadFromDisk();

      Unlock();
    }


    /// <summary>
    /// Locks first and then writes the working copies.
    /// </summary>
    public void Checkout()
    { Lock();

      SaveToDisk();
    }


    /// <summary>
    /// Builds a recursive query. The anchor is the owner component at Level 0, and each recursive
    /// step goes to the component named by the previous SourceComponentID, with Level + 1. Example:
    /// owner 10 derived from 7, derived from 3, gives (10,0), (7,1), (3,2). Recursion stops when
    /// SourceComponentID matches no component.
    /// </summary>
    protected override void BuildQuery()
    { base.BuildQuery();

      SqlQuery sql = SqlQuery.CreateWithQuery();

      QueryParameter paramOwnerId = sql.Parameters.Add(OwnerID.Name, PropertyType.Integer);

      Cte cte = sql.With.Add("vog2_component_ancestor");

      CteQueryDef root = cte.CreateQueryDef();

      var compRoot = root.From.AddView<QB.Schema.Views.Components>("comp_root");

      root.Columns.Add(compRoot.ID);
      root.Columns.Add(compRoot.SourceComponentID);
      root.Columns.Add(0, "Level");

      root.Where.EqualTo(compRoot.ID, paramOwnerId);

      cte.Add(root);

      CteQueryDef query1 = cte.CreateQueryDef();

      var link = query1.From.AddView<QB.Schema.Views.Components>("link");

      CteSource cte2 = query1.From.AddCte(cte, "parents");

      query1.Joins.Add(link.InnerJoin(cte2, new Condition().EqualTo(cte2.Columns["SourceComponentID"], link.ID)));

      query1.Columns.Add(link.ID);
      query1.Columns.Add(link.SourceComponentID);
      query1.Columns.Add(cte2.Columns["Level"] + 1);

      cte.Add(query1, UnionType.UnionAll);

      SelectQuery query2 = sql.FirstQuery;

      CteSource par = query2.From.AddCte(cte, "parent");

      ObjectFiles files = query2.From.AddView<ObjectFiles>("files");
      QB.Schema.Views.Components comp = query2.From.AddView<QB.Schema.Views.Components>("comp");
      QB.Schema.Views.ComponentCollections coll = query2.From.AddView<QB.Schema.Views.ComponentCollections>("coll");


      // Each component in the chain contributes its files, together with its own data and its
      // collection's data; a component without a collection drops out through the inner join.
      query2.Joins.Add(par.InnerJoin(files, new Condition().EqualTo(par.Columns["ID"], files.OwnerID))
                          .InnerJoin(comp, new Condition().EqualTo(comp.ID, par.Columns["ID"]))
                          .InnerJoin(coll, new Condition().EqualTo(coll.ID, comp.OwnerID))
                     );

      query2.Columns.Add(files.ID);
      query2.Columns.Add(files.Name);
      query2.Columns.Add(files.FileDate);
      query2.Columns.Add(files.FileSize);
      query2.Columns.Add(files.FileAttributes);
      query2.Columns.Add(files.FileData);
      // Storage is false when FilePath is null and true otherwise.
      query2.Columns.Add(Expression.Cast(Expression.SearchedCase(new Condition[] { new Condition().IsNull(files.FilePath) }, new Expression[] { 0, 1 }), PropertyType.Boolean), "Storage");
      query2.Columns.Add(files.FilePath);
      query2.Columns.Add(files.IsActive);
      query2.Columns.Add(files.LockerID);
      query2.Columns.Add(files.LockerName);
      query2.Columns.Add(files.LockDate);
      query2.Columns.Add(files.LinkTypeID);
      query2.Columns.Add(files.LinkTypeNotation);
      query2.Columns.Add(files.LinkTypeComment);
      query2.Columns.Add(files.LinkTypeUID);

      // FileType, Actuality and ImageIndex are placeholders to be filled in later on the client.
      query2.Columns.Add("", "FileType");
      query2.Columns.Add("", "Actuality");
      query2.Columns.Add(-1, "ImageIndex");
      // Every row carries the queried owner, while FileOwnerID holds the component the file is
      // actually attached to.
      query2.Columns.Add(query2.Parameters[OwnerID.Name], OwnerID.Name);

      query2.Columns.Add(files.OwnerID, "FileOwnerID");

      query2.Columns.Add(comp.ID, "ComponentID");
      query2.Columns.Add(comp.Number, "ComponentNumber");
      query2.Columns.Add(comp.NomenclatureID);
      query2.Columns.Add(comp.NomenclatureNotation);
      query2.Columns.Add(comp.NomenclatureName);

      query2.Columns.Add(coll.ID, "CollectionID");
      query2.Columns.Add(coll.Notation, "CollectionNotation");
      query2.Columns.Add(coll.Name, "CollectionName");
      query2.Columns.Add(coll.NomenclatureID, "OwnerNomenclatureID");
      query2.Columns.Add(coll.NomenclatureNotation, "OwnerNomenclatureNotation");
      query2.Columns.Add(coll.NomenclatureName, "OwnerNomenclatureName");

      // Sorting by component ID first orders the example as 3, 7, 10, not by level; within one
      // component, files are sorted by name.
      query2.OrderBy.Add(par.Columns["ID"]);
      query2.OrderBy.Add(par.Columns["Level"]);
      query2.OrderBy.Add(files.Name);

      SelectSqlQuery = sql;

      BuildRefreshQuery();
    }


    /// <summary>
    /// Fetches a single file by ID with a direct join instead of the ancestor chain.
    /// </summary>
    private void BuildRefreshQuery()
    {/* В этом запросе просто перечисляются ссылки на конкретный файл*/

      SelectQuery sql = SqlQuery.CreateSelectQuery();

      ObjectFiles files = (ObjectFiles)sql.From.AddView(Views.ObjectFiles);
      QB.Schema.Views.Components comp = (QB.Schema.Views.Components)sql.From.AddView(Views.Components); // Файл может быть присоединен к любому объекту, но воообще говоря мы запрашиваем файлы присоединенные к компоненту
      QB.Schema.Views.ComponentCollections coll = (QB.Schema.Views.ComponentCollections)sql.From.AddView(Views.ComponentCollections);

      sql.Joins.Add(new Join(files, comp, JoinType.Inner, new Condition().EqualTo(comp.ID, files.OwnerID))
                    .InnerJoin(coll, new Condition().EqualTo(coll.ID, comp.OwnerID)));

      sql.Parameters.Add(OwnerID.Name, PropertyType.LongInt);
      sql.Parameters.Add(ID.Name, PropertyType.LongInt);

      sql.Columns.Add(files.ID);
      sql.Columns.Add(files.Name);
      sql.Columns.Add(files.FileDate);
      sql.Columns.Add(files.FileSize);
      sql.Columns.Add(files.FileAttributes);
      sql.Columns.Add(files.FileData);

      sql.Columns.Add(files.IsActive);
      sql.Columns.Add(files.LockerID);
      sql.Columns.Add(files.LockerName);
      sql.Columns.Add(files.LockDate);
      sql.Columns.Add(files.LinkTypeID);
      sql.Columns.Add(files.LinkTypeNotation);
      sql.Columns.Add(files.LinkTypeComment);
      sql.Columns.Add(files.LinkTypeUID);

      sql.Columns.Add("", "FileType");
      sql.Columns.Add("", "Actuality");
      sql.Columns.Add(-1, "ImageIndex");
      // Echoes the OwnerID parameter so a refreshed row keeps the same OwnerID as rows from the
      // main query.
      sql.Columns.Add(sql.Parameters[OwnerID.Name], OwnerID.Name);

      sql.Columns.Add(files.OwnerID, "FileOwnerID");

      sql.Columns.Add(comp.ID, "ComponentID");
      sql.Columns.Add(comp.Number, "ComponentNumber");
      sql.Columns.Add(comp.NomenclatureID);
      sql.Columns.Add(comp.NomenclatureNotation);
      sql.Columns.Add(comp.NomenclatureName);

      sql.Columns.Add(coll.ID, "CollectionID");
      sql.Columns.Add(coll.Notation, "CollectionNotation");
      sql.Columns.Add(coll.Name, "CollectionName");
      sql.Columns.Add(coll.NomenclatureID, "OwnerNomenclatureID");
      sql.Columns.Add(coll.NomenclatureNotation, "OwnerNomenclatureNotation");
      sql.Columns.Add(coll.NomenclatureName, "OwnerNomenclatureName");

      sql.Where.EqualTo(files.ID, sql.Parameters[ID.Name]);

      RefreshSqlQuery = (SqlQuery)sql;

    }


    /// <summary>
    /// Does nothing if the cache already exists, so it can be called at the start of every bulk
    /// operation.
    /// </summary>
    private void CheckFileStore()
    { if (_files != null)

        return;

      _files = new List<IFileStore>();

      List<long> list = new List<long>();

      for (int i = 0; i < Count; i++)
      { long fileId = this[i].FileOwnerID.AsLongInt;

        // Example: rows owned by 10, 10 and 7 produce two stores, for 10 and for 7.
        if (!list.Contains(fileId))
        { list.Add(fileId);

          IFileStore fileStore = Application.General.Files(fileId);

          fileStore.WorkingFolder = WorkingFolder;

          _files.Add(fileStore);
        }
      }
    }


    /// <summary>
    /// Очищает (обнуляет) список объектов FileStore "прикрытых" этим объектом Files.
    /// </summary>
    private void ClearFileStore()
    { if (_files != null)
      { _files.Clear();

        _files = null;
      }
    }


    /// <summary>
    /// Dropping the cache after reloading ensures stores match the new rows on next use.
    /// </summary>
    public override void Refresh()
    { base.Refresh();

      ClearFileStore();
    }


    /// <summary>
    /// Adding an external file is not supported on this list and always throws.
    /// </summary>
    IFile IFiles.AddExternal(string filePath)
    {
      throw new NotSupportedException();
    }
  }
}
