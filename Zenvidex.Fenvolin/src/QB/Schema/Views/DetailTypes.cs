/*
 * Describes the object-types view as a query source with six columns, two typed Identifier and
 * four typed Text. The constructor passes owner and alias to ViewBase, then registers each column
 * once and stores the returned SourceColumn in a readonly field that its property hands back
 * unchanged.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// 3.1.1.2.15. Типы объектов
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Zenvidex.Fenvolin.QB.ViewId(Zenvidex.Fenvolin.QB.Views.DetailTypes)]
	public sealed class DetailTypes : ViewBase
	{
		/// <summary>
		/// Set once in the constructor and never reassigned, so each property always returns the
		/// same column.
		/// </summary>
		readonly SourceColumn _iD;
		readonly SourceColumn _objectTypeID;
		readonly SourceColumn _notation;
		readonly SourceColumn _comment;
		readonly SourceColumn _internalName;
		readonly SourceColumn _objectTypeName;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public DetailTypes(SelectQueryBase owner, System.String alias) : base(owner, alias)
		{
			// Each call pairs a member of N with its PropertyType; _iD and _objectTypeID are the
			// Identifier columns, and the rest are Text.
			_iD = AddColumn(N.@id           , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_objectTypeID = AddColumn(N.@objectTypeID  , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_notation = AddColumn(N.@notation       , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_comment = AddColumn(N.@comment        , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_internalName = AddColumn(N.@internalName   , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_objectTypeName = AddColumn(N.@objectTypeName , Zenvidex.Fenvolin.Data.PropertyType.Text);
		}

		/* columns */

		/// <summary>
		/// Идентификатор
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _iD;
			}
		}

		/// <summary>
		/// Идентификатор типа объекта
		/// </summary>
		public SourceColumn ObjectTypeID
		{
			// NoInlining keeps this getter a separate call under the JIT, as on every getter in
			// this class.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _objectTypeID;
			}
		}

		/// <summary>
		/// Код
		/// </summary>
		public SourceColumn Notation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _notation;
			}
		}

		/// <summary>
		/// Примечания
		/// </summary>
		public SourceColumn Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _comment;
			}
		}

		/// <summary>
		/// Внутренее имя (ACS)
		/// </summary>
		public SourceColumn InternalName
		{
			// Registered as Text, like Notation and Comment.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _internalName;
			}
		}

		/// <summary>
		/// Тип объекта
		/// </summary>
		public SourceColumn ObjectTypeName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Text counterpart of the Identifier column that ObjectTypeID returns; like every
				// getter here, it never creates a column.
				return _objectTypeName;
			}
		}
	}

}
