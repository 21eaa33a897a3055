/*
 * Holds the ordered verbs of a single FileExtension. It is filled only through the internal Add
 * while that extension loads from the registry, and is read-only to callers afterwards. Verbs can
 * be read by position or by verb name. Both lookups, and the Count, delegate to the underlying
 * ObjectList.
 */
namespace Zenvidex.Fenvolin.Tools
{
	/// <summary>
	/// File extension verbs class.
	/// </summary>
	public sealed class FileExtensionVerbs
	{
		/// <summary>
		/// Verbs are kept in the order FileExtension reads the registry subkeys.
		/// </summary>
		readonly ObjectList<FileExtensionVerb> _verbs;
		readonly FileExtension _owner;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal FileExtensionVerbs(FileExtension owner)
		{
			_owner = owner;
			_verbs = new ObjectList<FileExtensionVerb>();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Add(string verb, string caption, string command, bool isDefault, bool extended)
		{
			// Passing this as the owner lets each verb resolve its FileExtension through the
			// collection.
			_verbs.Add(new FileExtensionVerb(this, verb, caption, command, isDefault, extended));
		}

		/// <summary>
		///
		/// </summary>
		public FileExtension FileExtension
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _owner; }
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public FileExtensionVerb this[int index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _verbs[index]; }
		}
		/// <summary>
		///
		/// </summary>
		/// <param name="verb"></param>
		/// <returns></returns>
		public FileExtensionVerb this[string verb]
		{
			// Name lookup goes through the ObjectList, whose keys are the verbs' lowercased names.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _verbs[verb]; }
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="verb"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Exists(string verb)
		{
			// IndexOf returns -1 for an unknown verb, so any index of zero or above means the verb
			// is present.
			return _verbs.IndexOf(verb) > -1;
		}

		/// <summary>
		///
		/// </summary>
		public int Count
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _verbs.Count; }
		}
	}
}
