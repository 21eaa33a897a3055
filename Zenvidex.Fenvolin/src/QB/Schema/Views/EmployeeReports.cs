/*
 * Describes the employees' reports view as a query source. The constructor hands owner and alias
 * to ViewBase, then registers ten typed columns and stores each returned SourceColumn in a
 * readonly field, which its property returns on every read. The row, employee, report and
 * report-type keys are typed Identifier, the descriptions are Text, and two columns, sort order
 * and new format, are Integer.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// 2.4.6. Отчёты сотрудников
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Zenvidex.Fenvolin.QB.ViewId(Zenvidex.Fenvolin.QB.Views.EmployeeReports)]
	public sealed class EmployeeReports : ViewBase
	{
		/// <summary>
		/// Set once in the constructor and never reassigned.
		/// </summary>
		readonly SourceColumn _iD;
		readonly SourceColumn _sortOrder;
		readonly SourceColumn _employeeID;
		readonly SourceColumn _reportID;
		readonly SourceColumn _name;
		readonly SourceColumn _comment;
		readonly SourceColumn _reportTypeID;
		readonly SourceColumn _reportType;
		readonly SourceColumn _formNotation;
		readonly SourceColumn _newFormat;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public EmployeeReports(SelectQueryBase owner, System.String alias) : base(owner, alias)
		{
			// AddColumn runs after the base constructor, once per column, and each result goes
			// straight into its field.
			_iD = AddColumn(N.@id           , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// _sortOrder and _newFormat are the Integer columns; everything else is Identifier or
			// Text.
			_sortOrder = AddColumn(N.@sortOrder    , Zenvidex.Fenvolin.Data.PropertyType.Integer);
			_employeeID = AddColumn(N.@employeeID   , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_reportID = AddColumn(N.@reportID     , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_name = AddColumn(N.@name         , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_comment = AddColumn(N.@comment      , Zenvidex.Fenvolin.Data.PropertyType.Text);
			// _reportTypeID and _reportType share a summary but differ in type: the first is
			// Identifier, the second Text.
			_reportTypeID = AddColumn(N.@reportTypeID , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_reportType = AddColumn(N.@reportType   , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_formNotation = AddColumn(N.@formNotation , Zenvidex.Fenvolin.Data.PropertyType.Text);
			// _newFormat is typed Integer rather than Boolean, so conditions on it work with
			// integer values.
			_newFormat = AddColumn(N.@newFormat    , Zenvidex.Fenvolin.Data.PropertyType.Integer);
		}

		/* columns */

		/// <summary>
		/// Идентификатор записи
		/// </summary>
		public SourceColumn ID
		{
			// NoInlining keeps every getter here a separate call under the JIT.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _iD;
			}
		}

		/// <summary>
		/// Порядок сортировки
		/// </summary>
		public SourceColumn SortOrder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _sortOrder;
			}
		}

		/// <summary>
		/// Идентификатор сотрудника
		/// </summary>
		public SourceColumn EmployeeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _employeeID;
			}
		}

		/// <summary>
		/// Идентификатор отчёта
		/// </summary>
		public SourceColumn ReportID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The Identifier of the report itself, separate from the row key that ID returns.
				return _reportID;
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
				return _comment;
			}
		}

		/// <summary>
		/// Тип отчёта
		/// </summary>
		public SourceColumn ReportTypeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the Identifier form of the report type; ReportType below returns the
				// Text form.
				return _reportTypeID;
			}
		}

		/// <summary>
		/// Тип отчёта
		/// </summary>
		public SourceColumn ReportType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _reportType;
			}
		}

		/// <summary>
		/// Обозначение формы отчёта
		/// </summary>
		public SourceColumn FormNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _formNotation;
			}
		}

		/// <summary>
		/// Новый формат
		/// </summary>
		public SourceColumn NewFormat
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Last getter; a new column needs a readonly field, an AddColumn call in the
				// constructor and a getter like this one.
				return _newFormat;
			}
		}
	}

}
