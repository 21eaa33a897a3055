/*
 * Describes a view of principals to the query builder. Its constructor calls QbTable.OnCreate(),
 * then registers six typed columns through AddColumn and stores each result in a readonly field.
 * Getter-only properties return those same SourceColumn objects for use in select queries. Its
 * Obsolete message says to create it through From.AddView<T>(alias).
 */
#pragma warning disable 1591

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Data;


	[SuppressMessage( "ReSharper", "AutoPropertyCanBeMadeGetOnly.Global" )]
	[SuppressMessage( "ReSharper", "PropertyCanBeMadeInitOnly.Global" )]
	[ViewId( QB.Views.Principals )]
	[System.Runtime.InteropServices.ComVisible( false )]
	public sealed class Principals : ViewBase
	{
		/// <summary>
		/// A direct constructor call compiles with an Obsolete warning pointing to
		/// From.AddView&lt;T&gt;(alias).
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		[Obsolete( @"Don't use it directly, replace with *.From.AddView<T>(alias)" )]
		public Principals( SelectQueryBase owner, string alias ) : base( owner, alias )
		{
			QbTable.OnCreate();

			// The key column uses the shared QbNames.ID name. The other names come from
			// Schema.Views.Principals constants.
			_ID = AddColumn( QbNames.ID, PropertyType.Identifier );
			_Name = AddColumn( ViewColumns.Principals.Name, PropertyType.Text );
			_IconID = AddColumn( ViewColumns.Principals.IconID, PropertyType.Identifier );
			// IconNumber is an Integer, stored alongside the Identifier IconID.
			_IconNumber = AddColumn( ViewColumns.Principals.IconNumber, PropertyType.Integer );
			_ObjectTypeID = AddColumn( ViewColumns.Principals.ObjectTypeID, PropertyType.Identifier );
			_ObjectTypeName = AddColumn( ViewColumns.Principals.ObjectTypeName, PropertyType.Text );
		}

		/// <summary>
		/// Each field is set once in the constructor and returned by the property of matching name.
		/// </summary>
		private readonly SourceColumn _ID;
		private readonly SourceColumn _Name;
		private readonly SourceColumn _IconID;
		private readonly SourceColumn _IconNumber;
		private readonly SourceColumn _ObjectTypeID;
		private readonly SourceColumn _ObjectTypeName;

		public SourceColumn ID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ID;
			}
		}

		public SourceColumn Name
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _Name;
			}
		}

		public SourceColumn IconID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _IconID;
			}
		}

		public SourceColumn IconNumber
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _IconNumber;
			}
		}

		public SourceColumn ObjectTypeID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ObjectTypeID;
			}
		}

		public SourceColumn ObjectTypeName
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ObjectTypeName;
			}
		}
	}
}
