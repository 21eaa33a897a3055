/*
 * Represents one shell action (verb) of a file type, as read from the registry. Only
 * FileExtensionVerbs.Add creates instances, while FileExtension reads the registry. Each instance
 * holds the verb name, optional caption, command line and two flags, all fixed at construction.
 * Caption falls back to a translated built-in caption for a few common verbs, or to the raw verb
 * name. In its ObjectList the verb is keyed by its lowercased name.
 */
namespace Zenvidex.Fenvolin.Tools
{
	/// <summary>
	/// File exntension verb class.
	/// </summary>
	public sealed class FileExtensionVerb : IObjectListItem
	{
		/// <summary>
		/// Verb map. Original and caption.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, string> _verbMap = new System.Collections.Generic.Dictionary<string, string>
		{
			{ "edit", "&Edit" },
			{ "open", "&Open" },
			{ "print", "&Print" },
			{ "explore", "&Explore" },
		};

		/// <summary>
		/// Back-reference to the owning collection. FileExtension is reached through it rather than
		/// stored twice.
		/// </summary>
		readonly FileExtensionVerbs _owner;
		readonly string _verb;
		readonly string _caption;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal FileExtensionVerb(FileExtensionVerbs owner, string verb, string caption, string command, bool isDefault, bool extended)
		{
			_owner = owner;
			_verb = verb;
			_caption = caption;
			Command = command;
			Default = isDefault;
			Extended = extended;
		}

		public FileExtension FileExtension
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _owner.FileExtension; }
		}

		/// <summary>
		///
		/// </summary>
		public string Verb
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _verb; }
		}

		/// <summary>
		///
		/// </summary>
		public string Caption
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A missing registry caption falls back in two steps. For example, verb "Open"
				// lowers to "open", which maps to "&Open", and that text is passed to
				// TranslateHelper.GetValue. An unmapped verb such as "runas" is returned exactly
				// as stored.
				if (string.IsNullOrEmpty(_caption))
				{
					// The map keys are lowercase, so the lookup matches "OPEN", "Open" and "open"
					// alike.
					var verb = _verb.ToLower();
					string caption;
					if (_verbMap.TryGetValue(verb, out caption))
					{
						return Zenvidex.Fenvolin.Data.TranslateHelper.GetValue(caption);
					}
					return _verb;
				}
				return _caption;
			}
		}

		/// <summary>
		///
		/// </summary>
		public string Command
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		///
		/// </summary>
		public bool Default
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		///
		/// </summary>
		public bool Extended
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// The lowercased verb serves as the list key, so verbs differing only in case produce the
		/// same key.
		/// </summary>
		string IObjectListItem.HashCode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _verb.ToLower(); }
		}
	}

}
