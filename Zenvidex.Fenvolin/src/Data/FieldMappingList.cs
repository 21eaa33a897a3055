/*
 * Holds the field mappings of one IdFieldPropertyDef and finds them by position, by mapping name
 * or by property name. Public Add runs the owner's dynamic checks before storing a new
 * FieldMapping, while the internal overload stores it without checks. The name indexer removes the
 * owner's MappingPrefix first, so prefixed and bare names reach the same entry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	public class FieldMappingList
	{
		internal FieldMappingList(IdFieldPropertyDef owner)
		{
			_owner = owner;
			_mapping = new ObjectList<FieldMapping>();
		}

		public void Add(string propName, string mappingName, bool usePrefix)
		{
			_owner.CheckDynamic();
			_owner.Owner.CheckDynamicPropertyOperationsAllowed();
			Add(new FieldMapping(this, propName, mappingName, usePrefix));
		}

		public void Add(string propName, string mappingName)
		{
			Add(propName, mappingName, true);
		}

		internal void Add(FieldMapping fieldMapping)
		{
			_mapping.Add(fieldMapping);
		}

		internal FieldMapping this[string name]
		{
			get
			{
				// The prefix match is ordinal: with prefix "lk_", the name "lk_Code" looks up
				// "Code". A null or empty prefix uses the name as given.
				if (!String.IsNullOrEmpty(Owner.MappingPrefix) && name.StartsWith(Owner.MappingPrefix, StringComparison.Ordinal))
					return _mapping[name.Substring(Owner.MappingPrefix.Length)];
				else
					return _mapping[name];
			}
		}

		public FieldMapping this[int index]
		{
			get
			{
				return _mapping[index];
			}
		}

		public int Count
		{
			get { return _mapping.Count; }
		}

		public FieldMapping ByPropName(string propName)
		{
			// A linear scan returns the first mapping whose PropertyName matches exactly, or null
			// when none does.
			for (int i = 0; i < Count; i++)
			{
				FieldMapping fm = this[i];
				if (fm.PropertyName == propName)
					return fm;
			}
			return null;
		}

		internal IdFieldPropertyDef Owner
		{
			get { return _owner; }
		}

		private readonly ObjectList<FieldMapping> _mapping;
		private readonly IdFieldPropertyDef _owner;
	}
}
