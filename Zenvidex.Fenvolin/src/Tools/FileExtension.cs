/*
 * Describes how Windows associates one file extension, loaded once from the registry when the
 * object is constructed. The extension key's default value names an application class. That class
 * key's default value gives the display name, and its "shell" subkeys give the verbs. A small icon
 * is fetched from the shell and copied into a managed Icon. Any missing key ends loading early,
 * leaving later data empty: names then fall back to the extension, Icon is null and no verbs
 * exist.
 */
namespace Zenvidex.Fenvolin.Tools
{
	/// <summary>
	/// File extension class.
	/// </summary>
	public sealed class FileExtension : IObjectListItem
	{
		/// <summary>
		/// Shell call filling SHFILEINFO; only hIcon is used afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("Shell32.dll")]
		static extern System.IntPtr SHGetFileInfo(string pszPath,
								uint dwFileAttributes,
								ref SHFILEINFO psfi,
								uint cbSizeFileInfo,
								uint uFlags);

		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		static extern bool DestroyIcon(System.IntPtr handle);

		enum IconSize : uint
		{
			Small = 1,
		}

		/// <summary>
		/// Laid out to match the native structure, with fixed-length inline strings of 260 and 80
		/// characters.
		/// </summary>
		struct SHFILEINFO
		{
			public System.IntPtr hIcon;
			public System.IntPtr iIcon;
			public uint dwAttributes;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		/// <summary>
		/// The shared list this extension belongs to; ImageIndex is its position there.
		/// </summary>
		readonly ObjectList<FileExtension> _owner;
		readonly string _fileExt;
		string _appClass;
		string _appName;
		System.Drawing.Icon _icon;
		readonly FileExtensionVerbs _verbs;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal FileExtension(ObjectList<FileExtension> owner, string fileExt)
		{
			_owner = owner;
			_fileExt = fileExt;
			_verbs = new FileExtensionVerbs(this);
			// All registry and shell access happens here, once; later property reads never touch
			// the registry.
			LoadFromRegistry();
		}

		/// <summary>
		///
		/// </summary>
		public string Extension
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _fileExt; }
		}

		/// <summary>
		///
		/// </summary>
		public string ApplicationClass
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// For example, an extension with no registry key reports ".xyz" as both class and
				// name.
				if (string.IsNullOrEmpty(_appClass))
					return _fileExt;
				return _appClass;
			}
		}

		/// <summary>
		///
		/// </summary>
		public string ApplicationName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (string.IsNullOrEmpty(_appName))
					return _fileExt;
				return _appName;
			}
		}

		/// <summary>
		///
		/// </summary>
		public FileExtensionVerbs Verbs
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _verbs; }
		}

		/// <summary>
		///
		/// </summary>
		public FileExtensionVerb DefaultVerb
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The first verb marked Default wins. That flag is set by an exact, case-sensitive
				// comparison with the shell key's default value. So an empty default value, or one
				// differing in case from every subkey name, yields null.
				for (int i = 0; i < _verbs.Count; i++)
				{
					if (_verbs[i].Default)
						return _verbs[i];
				}
				return null;
			}
		}

		/// <summary>
		///
		/// </summary>
		public System.Drawing.Icon Icon
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _icon; }
		}

		/// <summary>
		///
		/// </summary>
		public int ImageIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _owner.IndexOf(this); }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void LoadFromRegistry()
		{
			// For example, ".txt" opens HKEY_CLASSES_ROOT\.txt, and its default value becomes the
			// class key to open next.
			var keyClasses = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(_fileExt);
			if (keyClasses == null)
				return;
			var appClass = Converter.ToString(keyClasses.GetValue(""));
			keyClasses.Close();
			if (string.IsNullOrEmpty(appClass))
				return;
			_appClass = appClass;
			// Open application class.
			var keyAppClass = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(appClass);
			// The class name is kept even when its key is missing, so ApplicationClass stays
			// meaningful while the name, icon and verbs remain empty.
			if (keyAppClass == null)
				return;
			_appName = Converter.ToString(keyAppClass.GetValue(""));
			// Declared outside the try so the finally block can release the native handle.
			System.Drawing.Icon icon = null;
			// Read file icon.
			try
			{
				var shfi = new SHFILEINFO();
				SHGetFileInfo(_fileExt,
							   0,
							   ref shfi,
							   (uint)System.Runtime.InteropServices.Marshal.SizeOf(shfi),
							   0x100
							   | 0x10
							   | (uint)IconSize.Small // Get small icon
							   );
				icon = System.Drawing.Icon.FromHandle(shfi.hIcon);
				// Icon.FromHandle does not take ownership of the handle. The clone is what gets
				// stored, so the shell's handle can be destroyed below.
				_icon = (System.Drawing.Icon)icon.Clone();
			}
			catch (System.Exception)
			{
				// An icon failure only leaves Icon null; verb loading continues.
				_icon = null;
			}
			finally
			{
				// The handle is released only if FromHandle succeeded.
				if (icon != null)
					DestroyIcon(icon.Handle);
			}
			// Open verbs key.
			var keyVerbs = keyAppClass.OpenSubKey("shell");
			keyAppClass.Close();
			// A class without a "shell" subkey ends up with no verbs.
			if (keyVerbs == null)
				return;
			// Read default verb.
			var verb = Converter.ToString(keyVerbs.GetValue(""));
			// Get all verbs list.
			var verbList = keyVerbs.GetSubKeyNames();
			// Go through all verbs and get information about verbs.
			foreach (var verbItem in verbList)
			{
				// Read caption.
				string caption = null;
				// Read command.
				string command = null;
				// Remember default.
				var isDefault = (verbItem == verb);
				// Remember Extended.
				var isExtended = false;

				// A verb whose subkey cannot be opened is still added, with a null caption and
				// command.
				var keyVerb = keyVerbs.OpenSubKey(verbItem);
				if (keyVerb != null)
				{
					caption = Converter.ToString(keyVerb.GetValue(""));
					var subKeyNames = keyVerb.GetValueNames();
					foreach (var item in subKeyNames)
					{
						// Only the presence of a value named Extended, in any case, counts; its
						// data is ignored.
						if (string.Compare(item, "Extended", System.StringComparison.OrdinalIgnoreCase) == 0)
						{
							isExtended = true;
							break;
						}
					}
					var commandSubKey = keyVerb.OpenSubKey("command");
					if (commandSubKey != null)
					{
						command = Converter.ToString(commandSubKey.GetValue(""));
						commandSubKey.Close();
					}
					keyVerb.Close();
				}
				// Verbs are added in the order GetSubKeyNames returned them.
				_verbs.Add(verbItem, caption, command, isDefault, isExtended);
			}
			keyVerbs.Close();
		}

		/// <summary>
		///
		/// </summary>
		public string HashCode
		{
			// Lowercased, so ".TXT" and ".txt" both give the key ".txt".
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _fileExt.ToLower(); }
		}

	}
}
