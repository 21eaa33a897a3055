/*
 * Turns a record's blob field into a file in the temporary folder and caches one FileSource per
 * record id, so that a viewer can open the document by its path. GetFileName resolves the id,
 * creates the FileSource and lets its FileName write the blob on first use; the IViewerSource path
 * reuses an entry that is already cached. Switching to a different data source object deletes
 * every cached temp file. Files that cannot be deleted are appended to undeleted_files.dat in the
 * temp folder, and each new FileSource tries again to delete them when it is constructed.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using File = System.IO.File;

namespace Zenvidex.Fenvolin.Forms
{
	public class BaseViewerSource : IViewerSource
	{
		/// <summary>
		/// Names of the blob field that holds the data and of the field that holds the template
		/// name the temp file takes its name from. Both must be set through a constructor or
		/// SetFieldsName before any files are created.
		/// </summary>
		protected string fieldName;
		protected string templateFileNameFieldName;
					
		//Временная папка, в которую сохраняются данные.
		private string _tempDir;
		private object _dataSource;
		
		/// <summary>
		/// Temp files keyed by record id; an entry may be null, and ClearCache removes both the
		/// files and the entries.
		/// </summary>
		protected Dictionary<long, FileSource> unloadedFiles;

		public BaseViewerSource(Zenvidex.Fenvolin.Data.Application app)
		{
			_tempDir = app.TempPath;
			unloadedFiles = new Dictionary<long, FileSource>();
			_app = app;
		}

		public BaseViewerSource(Zenvidex.Fenvolin.Data.Application app, string dataFieldName, string nameFieldName)
			: this(app)
		{
			fieldName = dataFieldName;
			templateFileNameFieldName = nameFieldName;
		}

		internal void SetFieldsName(string dataFieldName, string nameFieldName)
		{
			fieldName = dataFieldName;
			templateFileNameFieldName = nameFieldName;
		}

		/// <summary>
		/// Создает экземпляр класса <see cref="FileSource"/>, используя переданный объект.
		/// </summary>
		/// <param name="bizObject">Экземпляр класса <see cref="BizObject"/>, представляющий запись в таблице.</param>
		/// <param name="id">Первичный ключ.</param>
		/// <returns>Созданный экземпляр класса <see cref="FileSource"/>.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual FileSource CreateFileSource(IBizObject bizObject, long id)
		{
			string templateFileName = bizObject[templateFileNameFieldName].AsString;
			BlobFieldProperty data = (BlobFieldProperty)(bizObject[fieldName]);
			return CreateFileSource(id, templateFileName, data);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected FileSource CreateFileSource(long id, string templateName, BlobFieldProperty data)
		{
			return new FileSource(id, templateName, data, _tempDir);
		}

		public virtual string GetFileName(int index, BizObjectList dataSource, long ownerId)
		{
			// A different list object clears the cache before the lookup, so ids cached for an old
			// list never return that list's files.
			DataSourceChangeAction(dataSource);
			long current_id = GetId(index, dataSource, ownerId);
			FileSource fs = CreateFileSource(dataSource[index], current_id);
			// Dictionary.Add throws when the id is already cached; the IViewerSource path checks
			// with ContainsKey first and only calls here on a miss.
			unloadedFiles.Add(current_id, fs);
			// Can be null when the blob is null or no usable template name exists. The file is
			// written to disk here, not when the FileSource is created.
			return fs.FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DataSourceChangeAction(object dataSource)
		{
			if (_dataSource != dataSource)
			{
				_dataSource = dataSource;
				ClearCache();
			}
			
		}

		/// <summary>
		/// Определяет идентификатор объекта, даже если он не имеет собственного первичного ключа и его нужно брать из списка-владельца.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual long GetId(int index, BizObjectList list, long ownerId)
		{
			// Any ownerId other than -1 replaces the row's own key. So every row under master 42
			// maps to id 42 and shares one cached file.
			if (ownerId != -1)
			{
				return ownerId;
			}
			return list[index][PropertyRole.ID].AsLongInt;
		}

		/// <summary>
		/// Метод очищает список временных файлов.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearCache()
		{
			// Deletion failures inside RemoveTempFile are recorded in the undeleted list rather
			// than thrown, so the loop always reaches Clear.
			foreach (FileSource fileSource in unloadedFiles.Values)
			{
				if (fileSource != null)
				{
					fileSource.RemoveTempFile();
				}
			}
			unloadedFiles.Clear();
		}

		#region IViewerSource
		string IViewerSource.GetFileName(int index, BizObjectList dataSource, long ownerId)
		{
			DataSourceChangeAction(dataSource);
			long id = GetId(index, dataSource, ownerId);
			if (!unloadedFiles.ContainsKey(id))
			{
				return GetFileName(index, dataSource, ownerId);
			}
			// A cached entry returns its existing path; FileName writes the blob only if that has
			// not happened yet.
			return unloadedFiles[id] != null ? unloadedFiles[id].FileName : "";
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IViewerSource.ClearCache()
		{
			ClearCache();
		}
		#endregion
		private Zenvidex.Fenvolin.Data.Application _app;
		protected Zenvidex.Fenvolin.Data.Application Application
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _app; }
		}

		protected class FileSource : IDisposable
		{
			private BlobFieldProperty _data;
			private long _id;
			private string _templateName;
			private string _unloadedFileName;
			private string _temp;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal FileSource(long id, string templateName, BlobFieldProperty data, string tempDir)
			{
				_data = data;
				_templateName = templateName;
				_id = id;
				_temp = tempDir;

				// Ensures a trailing backslash so that names can be appended directly; for
				// example, C:\Temp becomes C:\Temp\.
				if (_temp.LastIndexOf('\\') != _temp.Length - 1)
				{
					_temp += "\\";
				}
				// Every construction tries again to delete earlier leftovers before this source
				// writes anything.
				DeleteTemp();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void DeleteTemp()
			{
				string undeletedFile = _temp + @"undeleted_files.dat";
				if (!File.Exists(undeletedFile)) return;
				StringCollection stillUndeleted = new StringCollection();
				using (StreamReader streamReader = new StreamReader(undeletedFile))
				{
					// Every listed path gets another delete attempt, and those that still fail are
					// kept and written back, so the list shrinks only as deletions succeed. An
					// empty file yields a null line, which counts as deleted.
					do
					{
						string fileName = streamReader.ReadLine();
						if (!RemoveFile(fileName))
						{
							stillUndeleted.Add(fileName);
						}
					} while (!streamReader.EndOfStream);
				}
				// The list is recreated from scratch, and it is left empty when everything was
				// deleted.
				File.Delete(undeletedFile);
				using (StreamWriter writer = new StreamWriter(undeletedFile, true))
				{
					foreach (string fName in stillUndeleted)
					{
						writer.WriteLine(fName);
					}
					writer.Flush();
				}
			}

			internal string FileName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Null when there is no blob data, when there is no template name, or when the
					// template ends in a separator and has no file-name part.
					if (_data.IsNull) return null;

					if (string.IsNullOrEmpty(_templateName)) return null;
					if (string.IsNullOrEmpty(_unloadedFileName))
					{
						string name = Path.GetFileName(_templateName);
						if (string.IsNullOrEmpty(name)) return null;
						_unloadedFileName = _temp + name;
						int counter = 0;
						// Finds a free name by adding a counter in front: if a.doc exists, the
						// next tries are 0a.doc, then 1a.doc, and so on.
						while (File.Exists(_unloadedFileName))
						{
							_unloadedFileName = _temp + counter.ToString() + name;
							counter++;
						}
						// Written only once; later reads return the stored path without touching
						// the blob.
						_data.SaveToFile(_unloadedFileName);
					}
					return _unloadedFileName;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool RemoveFile(string filename)
			{
				try
				{
					// A null, empty or missing path counts as removed and returns true; any
					// exception returns false.
					if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
					{
						// Clears attributes such as read-only that would make the delete fail.
						File.SetAttributes(filename, FileAttributes.Normal);
						File.Delete(filename);
					}
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				catch (IOException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}
				return true;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void RemoveTempFile()
			{
				if (!RemoveFile(_unloadedFileName))
				{
					StoreToUndeleted(_unloadedFileName);
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void StoreToUndeleted(string _unloadedFileName)
			{
				try
				{
					// Appends to the shared list in the temp folder. A failure to write is
					// ignored, and the path then goes unrecorded.
					using (StreamWriter streamWriter = new StreamWriter(_temp + @"undeleted_files.dat", true))
					{
						streamWriter.WriteLine(_unloadedFileName);
						streamWriter.Flush();
					}
				}
				catch
				{
					return;
				}
			}

			private bool disposed;
			/// <summary>
			/// Реализует интерфейс <see cref="IDisposable"/> для освобождения использованных ресурсов.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose()
			{
				// The disposed flag stops a second Dispose from trying the delete again.
				if (!disposed)
					RemoveTempFile();
				disposed = true;
				GC.SuppressFinalize(this);
			}
		}
	}
}
