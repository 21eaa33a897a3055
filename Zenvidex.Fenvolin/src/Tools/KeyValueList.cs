/*
 * Provides an ordered list of KeyValuePair items built on ObjectList, with the culture passed to
 * the base list. Reading by name never fails: an unknown name is added with a null value first.
 * Keys and Values return fresh arrays in list order.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Tools
{
	/// <summary>
	/// KeyValuePair List class.
	/// </summary>
	[ComVisible(false)]
	public sealed class KeyValueList
		: ObjectList<KeyValuePair>
	{
		/// <summary>
		/// Create ordered key/value dictionaty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KeyValueList(System.Globalization.CultureInfo cultureInfo) : base(cultureInfo)
		{
		}

		public KeyValueList() : this(System.Globalization.CultureInfo.CurrentCulture)
		{
		}

		/// <summary>
		/// Get Value by the Key.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <returns>Returns value.</returns>
		public KeyValuePair this[string name]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A read has a side effect. For example, on an empty list, list["Color"] adds
				// ("Color", null), and Count becomes 1.
				if (!Contains(name))
					Add(new KeyValuePair(name, null));
				return base[name];
			}
		}

		/// <summary>
		/// Convenience method for adding KeyValuePair object.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="value">Value.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Add(object key, object value)
		{
			// Wraps the pair so callers need not construct KeyValuePair themselves.
			Add(new KeyValuePair(key, value));
		}

		/// <summary>
		/// Return keys as a generic object array.
		/// </summary>
		public object[] Keys
		{
			// Returns a snapshot array, so changes made to the list afterwards are not reflected
			// in it.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(this, kv => kv.Key)); }
		}

		/// <summary>
		/// Return values as a generic object array.
		/// </summary>
		public object[] Values
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(this, kv => kv.Value)); }
		}
	}


}
