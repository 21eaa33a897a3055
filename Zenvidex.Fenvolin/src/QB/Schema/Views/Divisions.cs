/*
 * Describes the divisions view as a query source with four columns: an Identifier key and three
 * Text columns. The constructor hands owner and alias to ViewBase first, then registers each
 * column once and keeps it in a readonly field that its property returns.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// 1.5.3. Подразделения
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Zenvidex.Fenvolin.QB.ViewId(Zenvidex.Fenvolin.QB.Views.Divisions)]
	public sealed class Divisions : ViewBase
	{
		/// <summary>
		/// Assigned only in the constructor from AddColumn; the getters never create columns.
		/// </summary>
		readonly SourceColumn _iD;
		readonly SourceColumn _notation;
		readonly SourceColumn _name;
		readonly SourceColumn _comment;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Divisions(SelectQueryBase owner, System.String alias) : base(owner, alias)
		{
			// Only _iD is Identifier; notation, name and comment are all Text.
			_iD = AddColumn(N.@id      , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_notation = AddColumn(N.@notation, Zenvidex.Fenvolin.Data.PropertyType.Text);
			_name = AddColumn(N.@name    , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_comment = AddColumn(N.@comment , Zenvidex.Fenvolin.Data.PropertyType.Text);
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
		/// Наименование
		/// </summary>
		public SourceColumn Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _name;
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
				// Returns the stored column, so every read gives the same instance.
				return _comment;
			}
		}
	}

}
