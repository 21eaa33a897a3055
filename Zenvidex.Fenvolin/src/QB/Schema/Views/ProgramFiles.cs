/*
 * Describes a view of stored program files to the query builder. Its constructor calls
 * QbTable.OnCreate(), then registers ten typed columns through AddColumn and keeps each returned
 * SourceColumn in a readonly field. Getter-only properties return those same objects when a select
 * query is built. The columns cover the file's folder, name, description, version, binary content,
 * system flag, size, modification time and checksum. Its Obsolete message says to create it
 * through From.AddView<T>(alias).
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
	[ViewId( QB.Views.ProgramFiles )]
	[System.Runtime.InteropServices.ComVisible( false )]
	public sealed class ProgramFiles : ViewBase
	{
		[MethodImpl( MethodImplOptions.NoInlining )]
		[Obsolete( @"Don't use it directly, replace with *.From.AddView<T>(alias)" )]
		public ProgramFiles( SelectQueryBase owner, string alias ) : base( owner, alias )
		{
			QbTable.OnCreate();

			// The key column uses the shared QbNames.ID name, while the other names come from
			// Schema.Views.ProgramFiles constants.
			_ID = AddColumn( QbNames.ID, PropertyType.Identifier );
			_Folder = AddColumn( ViewColumns.ProgramFiles.Folder, PropertyType.Text );
			_Name = AddColumn( ViewColumns.ProgramFiles.Name, PropertyType.Text );
			_Description = AddColumn( ViewColumns.ProgramFiles.Description, PropertyType.Text );
			// Version is Text, so comparing it orders values as strings, not by numeric parts.
			_Version = AddColumn( ViewColumns.ProgramFiles.Version, PropertyType.Text );
			// Data is the only Binary column and holds the file content. Leave it out of a query's
			// selected columns when only metadata is needed.
			_Data = AddColumn( ViewColumns.ProgramFiles.Data, PropertyType.Binary );
			_IsSystem = AddColumn( ViewColumns.ProgramFiles.IsSystem, PropertyType.Boolean );
			// FileSize is an Integer, stored separately from the Binary Data column beside it.
			_FileSize = AddColumn( ViewColumns.ProgramFiles.FileSize, PropertyType.Integer );
			_DateModified = AddColumn( ViewColumns.ProgramFiles.DateModified, PropertyType.DateTime );
			// MD5Sum is stored as Text, not Binary, so it is compared as a string.
			_MD5Sum = AddColumn( ViewColumns.ProgramFiles.MD5Sum, PropertyType.Text );
		}

		private readonly SourceColumn _ID;
		private readonly SourceColumn _Folder;
		private readonly SourceColumn _Name;
		private readonly SourceColumn _Description;
		private readonly SourceColumn _Version;
		private readonly SourceColumn _Data;
		private readonly SourceColumn _IsSystem;
		private readonly SourceColumn _FileSize;
		private readonly SourceColumn _DateModified;
		private readonly SourceColumn _MD5Sum;

		/// <summary>
		/// Each getter returns the SourceColumn stored in the constructor. NoInlining stops the JIT
		/// from inlining it.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ID;
			}
		}

		public SourceColumn Folder
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _Folder;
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

		public SourceColumn Description
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _Description;
			}
		}

		public SourceColumn Version
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _Version;
			}
		}

		public SourceColumn Data
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _Data;
			}
		}

		public SourceColumn IsSystem
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _IsSystem;
			}
		}

		public SourceColumn FileSize
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _FileSize;
			}
		}

		public SourceColumn DateModified
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _DateModified;
			}
		}

		public SourceColumn MD5Sum
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _MD5Sum;
			}
		}
	}
}
