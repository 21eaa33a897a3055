/*
 * Keeps a process-wide cache of FileExtension objects, creating each one, and so reading the
 * registry, only on its first request. The list is created lazily by the string lookup. Until that
 * first lookup, the index lookup returns null and Count returns 0. The same list is handed to each
 * new FileExtension, so its ImageIndex reflects its position in this cache.
 */
namespace Zenvidex.Fenvolin.Tools
{

	/// <summary>
	/// File extensions IO class.
	/// </summary>
	public static class FileExtensions
	{
		static ObjectList<FileExtension> _extensions;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FileExtension GetFileExtension(this string fileExtension)
		{
			// Only this method creates the list; the other members treat a null list as empty.
			if (_extensions == null)
			{
				_extensions = new ObjectList<FileExtension>();
			}
			FileExtension item;
			// A cache hit returns the existing object without reading the registry again.
			if (_extensions.TryGetValue(fileExtension, out item))
			{
				return item;
			}
			// The constructor loads the registry data before the object is added to the list.
			var e = new FileExtension(_extensions, fileExtension);
			_extensions.Add(e);
			return e;
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FileExtension GetFileExtension(int index)
		{
			if (_extensions == null)
				return null;
			return _extensions[index];
		}

		/// <summary>
		///
		/// </summary>
		public static int Count
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (_extensions == null)
					return 0;
				return _extensions.Count;
			}
		}


	}
}
