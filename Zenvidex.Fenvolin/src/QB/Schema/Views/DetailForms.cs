/*
 * Describes the detail-forms view as a sealed query source with sixteen typed columns. The
 * constructor passes the owning select query and the alias to ViewBase, then registers each column
 * through AddColumn and keeps the returned SourceColumn in a readonly field. Every property
 * returns its stored field, so a query builder gets the same column instance on each read and can
 * use it in selects. The ViewId attribute ties the class to the DetailForms entry of Views.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// 3.1.1.2.8. Формы детализации
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Zenvidex.Fenvolin.QB.ViewId(Zenvidex.Fenvolin.QB.Views.DetailForms)]
	public sealed class DetailForms : ViewBase
	{
		/// <summary>
		/// Column fields are readonly and assigned only in the constructor, so each holds exactly
		/// the SourceColumn that AddColumn returned for it.
		/// </summary>
		readonly SourceColumn _iD;
		readonly SourceColumn _queryID;
		readonly SourceColumn _caption;
		readonly SourceColumn _visible;
		readonly SourceColumn _docStyle;
		readonly SourceColumn _iconID;
		readonly SourceColumn _imageIndex;
		/// <summary>
		/// Typed GUID, unlike the Identifier-typed _iD, _queryID and _iconID, so this view carries
		/// two separately typed keys.
		/// </summary>
		readonly SourceColumn _uID;
		readonly SourceColumn _beginGroup;
		readonly SourceColumn _masterFormClassName;
		readonly SourceColumn _formClassName;
		readonly SourceColumn _queryNotation;
		readonly SourceColumn _queryName;
		/// <summary>
		/// The three master-query fields mirror _queryID, _queryNotation and _queryName with the
		/// same types: Identifier, then Text, then Text.
		/// </summary>
		readonly SourceColumn _masterQueryID;
		readonly SourceColumn _masterQueryNotation;
		readonly SourceColumn _masterQueryName;

		/// <summary>
		/// NoInlining keeps the constructor a separate call under the JIT; every column getter in
		/// this class carries the same attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public DetailForms(SelectQueryBase owner, System.String alias) : base(owner, alias)
		{
			// The base constructor has already run with owner and alias when these calls start, so
			// AddColumn works on an initialised ViewBase; each call pairs a member of N with a
			// PropertyType, and the result goes straight into the matching field.
			_iD = AddColumn(N.@id                       , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_queryID = AddColumn(N.@queryID                  , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_caption = AddColumn(N.@caption                  , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_visible = AddColumn(N.@visible                  , Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			// DocStyle and ImageIndex are Integer and Visible and BeginGroup are Boolean; the
			// PropertyType passed here is the only type information this class gives for each
			// column.
			_docStyle = AddColumn(N.@docStyle                , Zenvidex.Fenvolin.Data.PropertyType.Integer);
			_iconID = AddColumn(N.@iconID                   , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_imageIndex = AddColumn(N.@imageIndex              , Zenvidex.Fenvolin.Data.PropertyType.Integer);
			_uID = AddColumn(N.@uID                      , Zenvidex.Fenvolin.Data.PropertyType.GUID);
			_beginGroup = AddColumn(N.@beginGroup              , Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			// Both class-name columns are Text, as are the notation and name columns of the query
			// and master query.
			_masterFormClassName = AddColumn(N.@masterFormClassName    , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_formClassName = AddColumn(N.@formClassName          , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_queryNotation = AddColumn(N.@queryNotation          , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_queryName = AddColumn(N.@queryName               , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_masterQueryID = AddColumn(N.@masterQueryID          , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_masterQueryNotation = AddColumn(N.@masterQueryNotation   , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_masterQueryName = AddColumn(N.@masterQueryName        , Zenvidex.Fenvolin.Data.PropertyType.Text);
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
				// Returns the stored field rather than calling AddColumn again, so repeated reads
				// yield the same SourceColumn instance.
				return _iD;
			}
		}

		/// <summary>
		/// Идентификатор запроса
		/// </summary>
		public SourceColumn QueryID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _queryID;
			}
		}

		/// <summary>
		/// Заголовок
		/// </summary>
		public SourceColumn Caption
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _caption;
			}
		}

		/// <summary>
		/// Отображается
		/// </summary>
		public SourceColumn Visible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _visible;
			}
		}

		/// <summary>
		/// Стиль документа
		/// </summary>
		public SourceColumn DocStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _docStyle;
			}
		}

		/// <summary>
		/// Идентификатор иконки
		/// </summary>
		public SourceColumn IconID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _iconID;
			}
		}

		/// <summary>
		/// Индекс изображения
		/// </summary>
		public SourceColumn ImageIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _imageIndex;
			}
		}

		/// <summary>
		/// UID has no summary of its own; it exposes the GUID-typed column registered from N.@uID.
		/// </summary>
		public SourceColumn UID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _uID;
			}
		}

		/// <summary>
		/// Начинать группу перед
		/// </summary>
		public SourceColumn BeginGroup
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _beginGroup;
			}
		}

		/// <summary>
		/// Имя класса мастер-формы
		/// </summary>
		public SourceColumn MasterFormClassName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _masterFormClassName;
			}
		}

		/// <summary>
		/// Имя класса формы
		/// </summary>
		public SourceColumn FormClassName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _formClassName;
			}
		}

		/// <summary>
		/// Код запроса
		/// </summary>
		public SourceColumn QueryNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _queryNotation;
			}
		}

		/// <summary>
		/// Имя запроса
		/// </summary>
		public SourceColumn QueryName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _queryName;
			}
		}

		/// <summary>
		/// Идентификатор мастер-запроса
		/// </summary>
		public SourceColumn MasterQueryID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns an Identifier column, the same PropertyType as QueryID.
				return _masterQueryID;
			}
		}

		/// <summary>
		/// Код мастер-запроса
		/// </summary>
		public SourceColumn MasterQueryNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _masterQueryNotation;
			}
		}

		/// <summary>
		/// Имя мастер-запроса
		/// </summary>
		public SourceColumn MasterQueryName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Last of the sixteen getters; adding a column means a new readonly field, an
				// AddColumn call in the constructor and a getter like this one.
				return _masterQueryName;
			}
		}
	}

}
