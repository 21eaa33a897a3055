/*
 * Lists the files linked to one owner record (or one link when the ID parameter is positive) and
 * acts on them through per-owner file stores. BuildQuery shapes the rows and the SQL texts set in
 * Created write the link table. Every bulk action (save, load, lock, unlock, check-in, checkout)
 * runs the same way: CheckFileStore builds one IFileStore for each distinct FileOwnerID, the
 * action runs on every store, and Refresh reloads the rows and drops the cached stores.
 * WorkingFolder is shared with every cached store and falls back to the application's FilePath
 * setting. OpenFile ties these together: it checks out or saves the files, then starts the shell
 * verb on the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
  /// <summary>
  /// Список файлов
  /// </summary>
  [ComVisible(false)]
  [Caption("Fenvolin_Files_Files")]
  [Param("OwnerID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
  [Param("ID", ParamType.LongInt, -1)]
  public sealed partial class LinkedFiles: DataObjectList<LinkedFile>, IFiles, IFileStore, ICreateSingleObject
  {
    /// <summary>
    /// Each PropertyDef accessor below looks up a column definition by name in PropertyDefs. The
    /// names match the column names that BuildQuery adds to the select.
    /// </summary>
    public PropertyDef ID
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["ID"]; } 
			#endregion
    }
    
    public PropertyDef OwnerID
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["OwnerID"]; } 
			#endregion
    }
    
    public PropertyDef FileName
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["FileName"]; } 
			#endregion
    }
    
    public PropertyDef FileID
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["FileID"]; } 
			#endregion
    }
    
    public PropertyDef FileOwnerID
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["FileOwnerID"]; } 
			#endregion
    }
    
    public PropertyDef FileType
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["FileType"]; } 
			#endregion
    }
    
    public PropertyDef ImageIndex
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["ImageIndex"]; } 
			#endregion
    }
    
    public PropertyDef FileDate
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["FileDate"]; } 
			#endregion
    }
    
    public PropertyDef FileSize
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["FileSize"]; } 
			#endregion
    }
    
    public PropertyDef FileData
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["FileData"]; } 
			#endregion
    }
    
    public PropertyDef Storage
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["Storage"]; } 
			#endregion
    }
    
    public PropertyDef FilePath
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["FilePath"]; } 
			#endregion
    }
    
    public PropertyDef IsActive
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["IsActive"]; } 
			#endregion
    }
    
    public PropertyDef LinkTypeID
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["LinkTypeID"]; } 
			#endregion
    }
    
    public PropertyDef LinkTypeNotation
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["LinkTypeNotation"]; } 
			#endregion
    }
    
    public PropertyDef LinkTypeComment
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["LinkTypeComment"]; } 
			#endregion
    }
    
    public PropertyDef LinkTypeUID
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["LinkTypeUID"]; } 
			#endregion
    }
    
    public PropertyDef LockerID
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["LockerID"]; } 
			#endregion
    }
    
    public PropertyDef LockerName
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["LockerName"]; } 
			#endregion
    }
    
    public PropertyDef LockDate
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["LockDate"]; } 
			#endregion
    }
    
    public PropertyDef Actuality
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["Actuality"]; } 
			#endregion
    }
    
    public PropertyDef Comment
    {
      #region DNA
      
			[MethodImpl(MethodImplOptions.NoInlining)]
						get { return PropertyDefs["Comment"]; } 
			#endregion
    }
    
    #region Internal
    
    /// <summary>
		/// Вызывается после Create
		/// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created() 
		{
      // The base setup runs first; the SQL texts set here replace whatever it may have assigned.
      base.Created();

      // Inserts the link row. SequenceNo is taken as one more than the value read for the current
      // session from Files_Files_HI when a row is found; otherwise it is set to the identity of
      // the newly inserted row.
      InsertSQL = @"
begin
	declare inserted integer;
	
  declare sequenceno integer;
>SQL<
  select LinkedFile_Max_SequenceNo
  from
    Files_Files_HI
  where
    GQDo_Session_ActiveSession =
      SESSION_CONTEXT('FENVOLIN_CURRENT_SESSION_ID')
+<MSSQL
	select LinkedFile_Max_SequenceNo
  from
		Files_Files_HI with (serializable)
  where
    GQDo_Session_ActiveSession =
			cast(session_context(N'FENVOLIN_CURRENT_SESSION_ID') as uniqueidentifier)
>SQL<
	into
	    sequenceno +<MSSQL	@sequenceno =>SQL<@sequenceno>SQL<;
  
  if @@rowcount > 0 then
    delete from Files_Files_HI;
    
    set sequenceno = sequenceno + 1;
  
    insert into Files_Files (
	    SequenceNo,
      OwnerID,
      FileOwnerID,
      FileID)
    values (
      sequenceno,
      :OwnerID,
      :FileOwnerID,
      :FileID) with auto name;
  else
		insert into Files_Files (
      OwnerID,
      FileOwnerID,
      FileID)
    values (
      :OwnerID,
      :FileOwnerID,
      :FileID) with auto name;
    
    set sequenceno = @@identity;
  
    update
      Files_Files
    set
      SequenceNo = @@identity
    where
      ID = @@identity;
    end if; +>MSSQL
end;";
      
      // Updates the link row found by ID. FileName is written here even though the insert text
      // does not set it.
      UpdateSQL = @"
update Files_Files set 
	OwnerID = :OwnerID,
	FileName = :FileName,
	FileOwnerID = :FileOwnerID,
	FileID = :FileID
where
	ID = :ID";

      // Deletes only the link row in Files_Files; nothing in this statement touches the stored
      // file content.
      DeleteSQL = @"delete from Files_Files where ID = :ID";
    }
    #endregion
    
    #region Override
    
    /// <summary>
		/// Создает запрос для BizObject
		/// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery() 
		{
			// The base query is built first, so the select assembled below is what ends up in
			// SelectSqlQuery and RefreshSqlQuery.
			base.BuildQuery();

      SelectQuery qry = SqlQuery.CreateSelectQuery();
      Zenvidex.Fenvolin.QB.Schema.Views.LinkedFiles a = qry.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.LinkedFiles>("f");
      
      qry.Columns.Add(a.ID);
      qry.Columns.Add(a.OwnerID);
      qry.Columns.Add(a.FileOwnerID);
      qry.Columns.Add(a.FileID);
      qry.Columns.Add(a.FileName);
      qry.Columns.Add(a.FileDate);
      qry.Columns.Add(a.FileSize);
      qry.Columns.Add(a.FileAttributes);
      // File content is selected as a typed null, so list rows never carry the binary data.
      qry.Columns.Add(Null.CastAs(PropertyType.Binary), "FileData");
      // Storage is a constant false in every row.
      qry.Columns.Add(0.CastAs(PropertyType.Boolean), "Storage");
      qry.Columns.Add(Case.End(Case.When(a.FileData.IsNull()).Then(0).Else(1)).CastAs(PropertyType.Boolean), "Attachment");
      // ExistsOnDisk is true exactly when FilePath is not null.
      qry.Columns.Add(Case.End(Case.When(a.FilePath.IsNull()).Then(0).Else(1)).CastAs(PropertyType.Boolean), "ExistsOnDisk");
      qry.Columns.Add(a.FilePath);
      qry.Columns.Add(a.IsActive);
      
      // Link type
      qry.Columns.Add(a.LinkTypeID);
      qry.Columns.Add(a.LinkTypeNotation);
      qry.Columns.Add(a.LinkTypeComment);
      qry.Columns.Add(a.LinkTypeUID);
      
      // Locker
      qry.Columns.Add(a.LockerID);
      qry.Columns.Add(a.LockerName);
      qry.Columns.Add(a.LockDate);

      qry.Columns.Add(a.Comment);
      
      // The clone is taken before the list filter below is added, so the refresh query has all
      // columns and filters only by the ID parameter it gets next.
      RefreshSqlQuery = qry.Owner.MainQuery.Clone();
      SelectQuery r = RefreshSqlQuery.TopLevelUnion.FirstQuery;
      r.Where.EqualTo(new Expression(r.From[0].Columns["ID"]), r.Parameters.Add("ID", PropertyType.LongInt));
      
      // ID defaults to -1. A positive ID selects that single link, while any other value lists
      // every link of OwnerID sorted by FileName.
      if (Params["ID"].AsLongInt > 0)
      {
        qry.Where.EqualTo(a.ID, qry.Parameters.Add("ID", PropertyType.LongInt));
      }
      else
      {
        qry.Where.EqualTo(a.OwnerID, qry.Parameters.Add("OwnerID", PropertyType.LongInt));
        
        qry.OrderBy.Add(a.FileName);
      }

      SelectSqlQuery = qry.Owner.MainQuery;
    }
    
    /// <summary>
    /// Признак разрешения вставлять записи
    /// </summary>
    public override bool CanInsert
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // In single-link mode (ID > 0) the list allows no inserts, whatever the base allows.
        if (Params["ID"].AsLongInt > 0)
          return false;
        
        return base.CanInsert;
      }
    }
    
    /// <summary>
    /// Признак разрешения удаления записей
    /// </summary>
    public override bool CanDelete
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Deletes are blocked in single-link mode for the same reason as inserts.
        if (Params["ID"].AsLongInt > 0)
          return false;
        
        return base.CanDelete;
      }
    }
    #endregion
    
    #region Public

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal protected override BizObjectListParam GetParam(PropertyRole fieldType)
    {
      // The OwnerID role maps to the ID parameter only in single-link mode (ID > 0), matching
      // the filter that BuildQuery uses.
      if (fieldType == PropertyRole.OwnerID && Params["ID"].AsLongInt > 0)
        return Params["ID"];
      else
        return base.GetParam(fieldType);
    }

		/// <summary>
		/// Holds the folder without a trailing separator; null or empty means the application's
		/// FilePath setting is used.
		/// </summary>
		private string _workingFolder;

    /// <summary>
    /// Cache of one file store per distinct FileOwnerID. It is null until CheckFileStore builds it
    /// and is cleared again on every Refresh.
    /// </summary>
    private List<IFileStore> _files;
    
    public string WorkingFolder
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // For example, a FilePath setting of "C:\Work\" yields "C:\Work".
        if (string.IsNullOrEmpty(_workingFolder))
          return Application["FilePath"].AsString.TrimEnd(Path.DirectorySeparatorChar);
        
        return _workingFolder;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        string folder = value;
        if (!string.IsNullOrEmpty(value))
        {
          // A non-empty folder must already exist; otherwise DirectoryNotFoundException is thrown
          // before any state changes.
          if (!new DirectoryInfo(value).Exists)
            throw new DirectoryNotFoundException();
          
          folder = value.TrimEnd(Path.DirectorySeparatorChar);
        }
        
        // This compares the raw value, not the trimmed one. For "C:\W\" against a stored "C:\W" it
        // goes on, and the next test then finds nothing changed, so no event is raised.
        if (_workingFolder == value)
          return;
        
        if (folder != _workingFolder)
        {
          try
          {
            _workingFolder = folder;
            // Only stores already cached get the new folder. Stores built later take it in
            // CheckFileStore.
            if (_files != null)
            {
              foreach (IFileStore store in _files)
                store.WorkingFolder = folder;
            }
          }
          finally
          {
            // The Reset notification is raised in finally, so bound views refresh even if a store
            // rejects the folder.
            OnListChangedEvent(System.ComponentModel.ListChangedType.Reset, -1, -1);
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OpenFile(IFile file, string verb)
    {
      // A null file means the row whose IsActive is true. If no row is active, nothing happens.
      if (file == null)
        file = ActiveFile;
      
      if (file == null)
        return;
      
      // The file must be a row of this list; a file from another list gets NotSupportedException.
      if (!ReferenceEquals(((BizObject)file).Owner, this))
        throw new NotSupportedException();
      
      FileInfo fileInfo = new FileInfo(Path.Combine(WorkingFolder, file.Name.AsString));
      
      // The verb must be registered for the file's extension; otherwise NotSupportedException is
      // thrown.
      if (!Zenvidex.Fenvolin.Tools.FileExtensions.GetFileExtension(fileInfo.Extension).Verbs.Exists(verb))
        throw new NotSupportedException();
      
      // These act on every store, not just the chosen file. If any store can be locked, all
      // lockable ones are locked and saved; otherwise all are only saved.
      if (AllowCheckout())
        Checkout();
      else
        SaveToDisk();
      
      // The file must exist in the working folder once it has been written.
      fileInfo.Refresh();
      if (!fileInfo.Exists)
        throw new FileNotFoundException(string.Format((string)(Translate)"File \"{0}\" not found", fileInfo.FullName), fileInfo.FullName);
      
      // Shell execution is required for a verb to take effect; the process starts in the working
      // folder.
      System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
      {
        Verb = verb,
        FileName = fileInfo.FullName,
        UseShellExecute = true,
        WorkingDirectory = WorkingFolder
      });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SaveToDisk()
    {
      // The store cache is rebuilt from the current rows so that stores for every owner present
      // are included.
      CheckFileStore(true);
      foreach (IFileStore store in _files)
        store.SaveToDisk();
      
      // Refresh reloads the rows and drops the store cache, so later calls build fresh stores.
      Refresh();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LoadFromDisk()
    {
      CheckFileStore(true);
      foreach (IFileStore store in _files)
        store.LoadFromDisk();
      
      Refresh();
    }

    public IFile ActiveFile
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Returns the first row flagged IsActive, or null when no row is; later active rows are
        // ignored.
        for (int i = 0; i < Count; i++)
        {
          if (this[i].IsActive.AsBoolean)
            return this[i];
        }
        
        return null;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckFileStore(bool refresh)
    {
      // With refresh false an existing cache is reused; with true it is always rebuilt.
      if (!refresh && _files != null)
        return;
      
      _files = new List<IFileStore>();
      List<long> owners = new List<long>();
      for (int i = 0; i < Count; i++)
      {
        long ownerId = this[i].FileOwnerID.AsLongInt;
        // Rows with FileOwnerID 7, 7, 9 give two stores, for 7 and for 9, in the order they are
        // first seen.
        if (!owners.Contains(ownerId))
        {
          owners.Add(ownerId);
          IFileStore store = Application.General.Files(ownerId);
          // Each new store is given the list's current working folder, including the FilePath
          // fallback.
          store.WorkingFolder = WorkingFolder;
          _files.Add(store);
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ClearFileStore()
    {
      if (_files != null)
      {
        _files.Clear();
        // Setting the field to null makes the next CheckFileStore call rebuild the stores,
        // whatever argument it gets.
        _files = null;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Refresh()
    {
      base.Refresh();
      // The cache is cleared after the rows reload, so stores are never reused against rows they
      // were not built from.
      ClearFileStore();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AllowLock()
    {
      // Uses the cached stores if there are any. The result is true as soon as one store allows
      // locking.
      CheckFileStore(false);
      foreach (IFileStore store in _files)
      {
        if (store.AllowLock())
          return true;
      }
      
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AllowUnlock()
    {
      CheckFileStore(false);
      foreach (IFileStore store in _files)
      {
        if (store.AllowUnlock())
          return true;
      }
      
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Lock()
    {
      // Only stores that report AllowLock are locked; the others are skipped without error.
      CheckFileStore(true);
      foreach (IFileStore store in _files)
      {
        if (store.AllowLock())
          store.Lock();
      }
      
      Refresh();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Unlock()
    {
      CheckFileStore(true);
      foreach (IFileStore store in _files)
      {
        if (store.AllowUnlock())
          store.Unlock();
      }
      
      Refresh();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AllowCheckIn()
    {
      // Check-in is allowed under the same condition as unlocking.
      return AllowUnlock();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AllowCheckout()
    {
      return AllowLock();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CheckIn()
    {
      // Content is loaded back from disk before the lock is released, so it is written while the
      // files are still locked.
      LoadFromDisk();
      Unlock();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Checkout()
    {
      // Locking comes before writing to disk, so the copy on disk is made under the lock. Each
      // step ends with its own Refresh.
      Lock();
      SaveToDisk();
    }
    #endregion
  }
}
