/*
 * Maps one property name to a field name within a FieldMappingList. PropertyName is computed on
 * each read and adds the mapping prefix of the list's owner when this mapping asks for it. The
 * IObjectListItem key uses the bare name instead.
 */
using System;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Сопоставление.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class FieldMapping : IObjectListItem
	{
		private readonly FieldMappingList _owner;
		private readonly string _propName;
		private readonly string _mappingName;
		private readonly bool _usePrefix;

		/// <summary>
		/// Создает экземпляр класса <see cref="Zenvidex.Vogbit.Data.FieldMapping"/>
		/// </summary>
		/// <param name="owner">Владелец.</param>
		/// <param name="propName">Сопоставляемое имя.</param>
		/// <param name="mappingName">Сопоставляемое поле.</param>
		/// <param name="usePrefix">Признак того, что будет добавлен префикс к наименованию.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FieldMapping(FieldMappingList owner, string propName, string mappingName, bool usePrefix)
		{
			_owner = owner;
			_propName = propName;
			_mappingName = mappingName;
			_usePrefix = usePrefix;
		}

		/// <summary>
		/// Сопоставляемое имя.
		/// </summary>
		public string PropertyName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{
				// The prefix is added only when requested and non-empty: with prefix "Doc" and
				// name "Code" the result is "DocCode", while a null or empty prefix returns
				// "Code". Because this is read each time, changing the owner's prefix changes the
				// value.
				if(_usePrefix && !string.IsNullOrEmpty(_owner.Owner.MappingPrefix))
					return _owner.Owner.MappingPrefix + _propName;
				else
					return _propName;
			}
		}
		/// <summary>
		/// Сопоставляемое поле.
		/// </summary>
		public string MappingName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				return _mappingName;
			}
		}
		/// <summary>
		/// Признак того, что будет добавлен префикс к наименованию.
		/// </summary>
		internal bool UsePrefix
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{
				return _usePrefix;
			}
		}

		#region IObjectListItem Members

		/// <summary>
		/// The key is the lowercase name without the prefix, so names that differ only by case or
		/// by prefix give the same key.
		/// </summary>
		string IObjectListItem.HashCode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _propName.ToLower(); }
		}
        #endregion
    }
}
