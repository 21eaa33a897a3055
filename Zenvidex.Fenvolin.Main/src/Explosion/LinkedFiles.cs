/*
 * Lists the linked files of one owner component, loaded by a recursive CTE query, and carries out
 * file operations by passing them to one file store per distinct FileOwnerID among the loaded
 * rows. The stores are built lazily from the current rows. Every operation ends with Refresh,
 * which reloads the rows and drops the stores so they are rebuilt from fresh data. Checkout locks
 * and then writes the files to the working folder, and CheckIn reads them back and then unlocks
 * them. OpenFile writes the files out before launching a shell verb on the chosen one.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using QB = Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB.Schema.Views;
namespace Zenvidex.Fenvolin.Main.Explosion
{
	[Caption(nameof(Zenvidex.Fenvolin.Properties.Strings.Fenvolin_Files_Files))]
	[Param(nameof(Sys.OwnerID), ParamType.LongInt, -1, PropertyRole.OwnerID)]
	class LinkedFiles: DataObjectList<LinkedFile>, IFiles, IFileStore
	{
		/// <summary>
		/// One store per distinct FileOwnerID; null until CheckFileStore builds it and again after
		/// every Refresh.
		/// </summary>
		List<IFileStore> _files;
		/// <summary>
		/// Kept without a trailing separator; null or empty means the getter falls back to the
		/// application path.
		/// </summary>
		string _workingFolder;
		public LinkedFiles(Application app,long ownerId)
		{
			SetCreateParams(app,null);
			Params[Sys.OwnerID].AsLongInt = ownerId;
		}
		public IFile ActiveFile
		{
			// Returns the first row whose IsActive is true, or null when no row is active or the
			// list is empty.
			get
			{
				for(int i = 0;i < Count;i ++)
				{
					if(this[i].IsActive.AsBoolean)
						return this[i];
				}
				return null;
			}
		}
		public string WorkingFolder
		{
			get
			{
				if(String.IsNullOrEmpty(_workingFolder))
					return Application.FilePath.TrimEnd(Path.DirectorySeparatorChar);
				return _workingFolder;
			}
			set
			{
				string workingFolder = value;
				// An empty value skips the existence check and is stored as is, so clearing the
				// property brings back the application-path default; a missing folder throws
				// before any state changes.
				if(!String.IsNullOrEmpty(value))
				{
					DirectoryInfo dir = new DirectoryInfo(value);
					if(!dir.Exists)
						throw new DirectoryNotFoundException();
					workingFolder = value.TrimEnd(Path.DirectorySeparatorChar);
				}
				// Two checks: the raw value first, then the trimmed one, so setting "C:\Work\"
				// while "C:\Work" is stored passes here but stops at the next test without a
				// refresh.
				if(_workingFolder == value)
					return;
				if(workingFolder != _workingFolder)
				{
					// Refresh sits in finally, so the list reloads and the stores are dropped even
					// if a store rejects the new folder; rebuilt stores then pick up the new
					// WorkingFolder.
					try
					{
						_workingFolder = workingFolder;
						if(_files != null)
						{
							foreach(IFileStore fs in _files)
							{
								fs.WorkingFolder = workingFolder;
							}
						}
					}
					finally
					{
						Refresh();
					}
				}
			}
		}
		public void OpenFile(IFile file,string verb)
		{
			// A null file falls back to ActiveFile; with no active row the call does nothing.
			if(file == null)
				file = ActiveFile;
			if(file == null)
				return;
			// Only rows owned by this list are accepted; an IFile that is not a BizObject makes
			// the cast throw InvalidCastException.
			if(((BizObject)file).Owner != this)
				throw new NotSupportedException();
			string workingFolder = WorkingFolder.TrimEnd(Path.DirectorySeparatorChar);
			FileInfo fi = new FileInfo(workingFolder + Path.DirectorySeparatorChar + file.Name.AsString);
			// The verb must be registered for the file's extension, and this is checked before
			// anything is locked or written.
			if(!fi.Extension.GetFileExtension().Verbs.Exists(verb))
				throw new NotSupportedException();
			// Checks out when any store allows locking, otherwise only writes copies; either way
			// the files of every store are written, not just the chosen one.
			if(AllowCheckout())
				Checkout();
			else
				SaveToDisk();
			ProcessStartInfo info = new ProcessStartInfo();
			info.Verb = verb;
			info.FileName = fi.FullName;
			// Verb is honoured only through the shell, so UseShellExecute must be true.
			info.UseShellExecute = true;
			info.WorkingDirectory = WorkingFolder;
			Process.Start(info)?.Dispose();
		}
		public void SaveToDisk()
		{
			// Builds _files from the current rows if it was cleared, so the loop below never sees
			// null.
			CheckFileStore();
			foreach(IFileStore fs in _files)
			{
				fs.SaveToDisk();
			}
			Refresh();
		}
		public void LoadFromDisk()
		{
			CheckFileStore();
			foreach(IFileStore fs in _files)
				fs.LoadFromDisk();
			Refresh();
		}
		public bool AllowLock()
		{
			// True as soon as one store allows it, so a mix of locked and free files still counts
			// as allowed.
			CheckFileStore();
			foreach(IFileStore fs in _files)
			{
				if(fs.AllowLock())
					return true;
			}
			return false;
		}
		public bool AllowUnlock()
		{
			CheckFileStore();
			foreach(IFileStore fs in _files)
			{
				if(fs.AllowUnlock())
					return true;
			}
			return false;
		}
		public void Lock()
		{
			CheckFileStore();
			foreach(IFileStore fs in _files)
			{
				// Stores that cannot be locked are skipped rather than failing the whole call.
				if(fs.AllowLock())
					fs.Lock();
			}
			Refresh();
		}
		public void Unlock()
		{
			CheckFileStore();
			foreach(IFileStore fs in _files)
			{
				if(fs.AllowUnlock())
					fs.Unlock();
			}
			Refresh();
		}
		public bool AllowCheckIn()
		{
			return AllowUnlock();
		}
		public bool AllowCheckout()
		{
			return AllowLock();
		}
		public void CheckIn()
		{
			// Reads the files back while they are still locked, then releases the locks.
			LoadFromDisk();
			Unlock();
		}
		public void Checkout()
		{
			// Takes the locks before writing, so the written copies belong to the current locker.
			Lock();
			SaveToDisk();
		}
		protected override void BuildQuery()
		{
			// The anchor member of the CTE "Root" selects the owner component at Level 0; the
			// second member joins Components to Root rows and adds 1 to Level, combined with UNION
			// ALL.
			base.BuildQuery();
			var q = QB.SqlQuery.CreateWithQuery();
			var ownerID = q.Parameters.Add(Sys.OwnerID,PropertyType.LongInt);
			var cte = q.With.Add("Root");
			var queryDef = cte.CreateQueryDef();
			var components = queryDef.From.AddView<QB.Schema.Views.Components>();
			queryDef.Columns.Add(components.ID);
			queryDef.Columns.Add(components.SourceComponentID);
			queryDef.Columns.Add(0,Sys.Level);
			queryDef.Where.EqualTo(components.ID,ownerID);
			cte.Add(queryDef);
			queryDef = cte.CreateQueryDef();
			components = queryDef.From.AddView<QB.Schema.Views.Components>();
			var LevelCores = queryDef.From.AddCte(cte, cte.Name);
			queryDef.Joins.Add(
				components.InnerJoin(
					LevelCores,
					new QB.Condition().EqualTo(LevelCores.Columns["SourceComponentID"],components.ID)
				)
			);
			queryDef.Columns.Add(components.ID);
			queryDef.Columns.Add(components.SourceComponentID);
			queryDef.Columns.Add(LevelCores.Columns[Sys.Level] + 1);
			cte.Add(queryDef,QB.UnionType.UnionAll);
			var sq = q.FirstQuery;
			var links = sq.From.AddCte(cte, cte.Name);
			var linkedFiles = sq.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.LinkedFiles>();
			var fileComponents = sq.From.AddView<QB.Schema.Views.Components>();
			var fileCollections = sq.From.AddView<QB.Schema.Views.ComponentCollections>();
			// Inner joins keep only Root rows that have linked files and whose component and
			// collection exist; the collection is found through the component's OwnerID.
			sq.Joins.Add(
				links.InnerJoin(
					linkedFiles,
					new QB.Condition().EqualTo(links.Columns["ID"],linkedFiles.OwnerID)
				).InnerJoin(
					fileComponents,
					new QB.Condition().EqualTo(fileComponents.ID,links.Columns["ID"])
				).InnerJoin(
					fileCollections,
					new QB.Condition().EqualTo(fileCollections.ID,fileComponents.OwnerID)
				)
			);
			var LinkID = linkedFiles.ID;
			var LinkOwnerID = linkedFiles.FileOwnerID;
			var LinkFileID = linkedFiles.FileID;
			var LinkFileName = linkedFiles.FileName;
			var LinkFileDate = linkedFiles.FileDate;
			var LinkFileSize = linkedFiles.FileSize;
			var LinkFileAttributes = linkedFiles.FileAttributes;
			var LinkedFilePath = linkedFiles.FilePath;
			var LinkIsFile = QB.Expression.Cast(
				QB.Expression.SearchedCase(
					new QB.Condition[] { new QB.Condition().IsNull(LinkedFilePath) },
					new QB.Expression[] { 0, 1 }
				),
				PropertyType.Boolean
			);
			var LinkIsActive = linkedFiles.IsActive;
			var LinkLockerID = linkedFiles.LockerID;
			var LinkLockerName = linkedFiles.LockerName;
			var LinkLockDate = linkedFiles.LockDate;
			var LinkTypeID = linkedFiles.LinkTypeID;
			var LinkTypeNotation = linkedFiles.LinkTypeNotation;
			var LinkTypeComment = linkedFiles.LinkTypeComment;
			var LinkTypeUID = linkedFiles.LinkTypeUID;
			// Color and IsOto are empty strings and Sequence is -1 on every row; OwnerID is the
			// requested owner as a constant, so every row reports it rather than the component the
			// file hangs on.
			QB.Expression FileColor = "";
			QB.Expression FileIsOto = "";
			QB.Expression LinkSequence = -1;
			QB.Expression OwnerID = (double)Params[Sys.OwnerID].AsLongInt;
			var FileID = fileComponents.ID;
			var FileNumber = fileComponents.Number;
			var FileNomenclatureID = fileComponents.NomenclatureID;
			var FileNomenclatureNotation = fileComponents.NomenclatureNotation;
			var FileNomenclatureName = fileComponents.NomenclatureName;
			var CollectionID = fileCollections.ID;
			var CollectionNotation = fileCollections.Notation;
			var CollectionName = fileCollections.Name;
			var CollectionNomenclatureID = fileCollections.NomenclatureID;
			var CollectionNomenclatureNotation = fileCollections.NomenclatureNotation;
			var CollectionNomenclatureName = fileCollections.NomenclatureName;
			sq.Columns.Add(LinkID);//B.ID.Column
			sq.Columns.Add(LinkFileID);//B.FileID.Column
			sq.Columns.Add(LinkOwnerID);//B.FileOwnerID.Column
			sq.Columns.Add(LinkFileName);//B.FileName.Column
			sq.Columns.Add(LinkFileDate);//B.FileDate.Column
			sq.Columns.Add(LinkFileSize);//B.FileSize.Column
			sq.Columns.Add(LinkFileAttributes);//B.FileAttributes.Column
			sq.Columns.Add(Zenvidex.Fenvolin.QB.Expression.Null,Sys.AbsolutePath);//null as AbsolutePath
			sq.Columns.Add(LinkIsFile,Sys.IsFile);//case when B.FilePath is null then 0 else 1 end as IsFile
			sq.Columns.Add(LinkedFilePath);//B.FilePath.Column
			sq.Columns.Add(LinkIsActive);//B.IsActive.Column
			sq.Columns.Add(LinkLockerID);//B.LockerID.Column
			sq.Columns.Add(LinkLockerName);//B.LockerName.Column
			sq.Columns.Add(LinkLockDate);//B.LockDate.Column
			sq.Columns.Add(LinkTypeID);//B.LinkTypeID.Column
			sq.Columns.Add(LinkTypeNotation);//B.LinkTypeNotation.Column
			sq.Columns.Add(LinkTypeComment);//B.LinkTypeComment.Column
			sq.Columns.Add(LinkTypeUID);//B.LinkTypeUID.Column
			sq.Columns.Add(FileColor,Sys.Color);//"" as Color
			sq.Columns.Add(FileIsOto,Sys.IsOto);//"" as IsOto
			sq.Columns.Add(LinkSequence,Sys.Sequence);//-1 as Sequence,
			sq.Columns.Add(OwnerID,Sys.OwnerID);//:OwnerID as OwnerID
			sq.Columns.Add(FileID,Sys.ComponentID);//D.ID as ComponentID
			sq.Columns.Add(FileNumber,Sys.Number);//D.Number as Number
			sq.Columns.Add(FileNomenclatureID);
			sq.Columns.Add(FileNomenclatureNotation);
			sq.Columns.Add(FileNomenclatureName);
			sq.Columns.Add(CollectionID,Sys.CollectionID);//E.ID as CollectionID
			sq.Columns.Add(CollectionNotation,Sys.CollectionNotation);//E.Notation as CollectionNotation
			sq.Columns.Add(CollectionName,Sys.CollectionName);//E.Name as CollectionName
			sq.Columns.Add(CollectionNomenclatureID,Sys.NomenclatureID);
			sq.Columns.Add(CollectionNomenclatureNotation,Sys.NomenclatureNotation);
			sq.Columns.Add(CollectionNomenclatureName,Sys.NomenclatureName);
			// Rows are ordered by component ID, then Level, then file name.
			q.OrderBy.Add(links.Columns["ID"]);
			q.OrderBy.Add(links.Columns[Sys.Level]);
			q.OrderBy.Add(LinkFileName);
			SelectSqlQuery = q;
		}
		void CheckFileStore()
		{
			// Stores are cached; they are rebuilt only after ClearFileStore has reset _files to
			// null.
			if(_files != null)
				return;
			_files = new List<IFileStore>();
			List<long> filesOwnerId = new List<long>();
			for(int i = 0;i < Count;i ++)
			{
				long ownerId = this[i].FileOwnerID.AsLongInt;
				// Deduplicates owners: rows with owners 7, 7 and 9 give two stores, for 7 and 9,
				// each set to the current WorkingFolder.
				if(!filesOwnerId.Contains(ownerId))
				{
					filesOwnerId.Add(ownerId);
					var fs = Application.General.Files(ownerId);
					fs.WorkingFolder = WorkingFolder;
					_files.Add(fs);
				}
			}
		}
		void ClearFileStore()
		{
			if(_files != null)
			{
				_files.Clear();
				_files = null;
			}
		}
		public override void Refresh()
		{
			// Reloads the rows first, then drops the stores so the next operation builds them from
			// the new rows.
			base.Refresh();
			ClearFileStore();
		}
		#region IFilesStore
		/// <summary>
		/// Adding external files is not supported by this list.
		/// </summary>
		IFile IFiles.AddExternal(string filePath)
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
