/*
 * Describes the view that links employees to report variants as a query source. The constructor
 * passes owner and alias to ViewBase, then registers eight columns and keeps each returned
 * SourceColumn in a readonly field; the properties return these fields unchanged. Three Identifier
 * columns hold the row, employee and configuration keys, four Text columns carry configuration and
 * employee details, and one Boolean column holds the personal flag.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// 1.5.17. Варианты отчётов сотрудников
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Zenvidex.Fenvolin.QB.ViewId(Zenvidex.Fenvolin.QB.Views.EmployeeConfigurations)]
	public sealed class EmployeeConfigurations : ViewBase
	{
		/// <summary>
		/// Readonly and set once in the constructor, so each getter returns the same column for the
		/// life of the view object.
		/// </summary>
		readonly SourceColumn _iD;
		readonly SourceColumn _employeeID;
		readonly SourceColumn _configurationID;
		readonly SourceColumn _configurationNotation;
		readonly SourceColumn _configurationComment;
		readonly SourceColumn _employeeRegCode;
		readonly SourceColumn _employeeName;
		readonly SourceColumn _isPersonalConfiguration;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public EmployeeConfigurations(SelectQueryBase owner, System.String alias) : base(owner, alias)
		{
			// The row key, the employee key and the configuration key are the three Identifier
			// columns and are added first.
			_iD = AddColumn(N.@id                      , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_employeeID = AddColumn(N.@employeeID              , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			_configurationID = AddColumn(N.@configurationID         , Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// Configuration notation and comment, then employee reg code and name, are all
			// registered as Text.
			_configurationNotation = AddColumn(N.@configurationNotation   , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_configurationComment = AddColumn(N.@configurationComment    , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_employeeRegCode = AddColumn(N.@employeeRegCode          , Zenvidex.Fenvolin.Data.PropertyType.Text);
			_employeeName = AddColumn(N.@employeeName               , Zenvidex.Fenvolin.Data.PropertyType.Text);
			// _isPersonalConfiguration is the only Boolean column of this view.
			_isPersonalConfiguration = AddColumn(N.@isPersonalConfiguration   , Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}

		/* columns */

		/// <summary>
		/// Сотрудник - вариант отчёта
		/// </summary>
		public SourceColumn ID
		{
			// NoInlining keeps each getter here a separate call under the JIT.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _iD;
			}
		}

		/// <summary>
		/// Сотрудник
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
		/// Вариант отчёта
		/// </summary>
		public SourceColumn ConfigurationID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Holds the Identifier column, while ConfigurationNotation and
				// ConfigurationComment give the Text details of the same configuration.
				return _configurationID;
			}
		}

		/// <summary>
		/// Код конфигурации
		/// </summary>
		public SourceColumn ConfigurationNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _configurationNotation;
			}
		}

		/// <summary>
		/// Комментарии конфигурации
		/// </summary>
		public SourceColumn ConfigurationComment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _configurationComment;
			}
		}

		/// <summary>
		/// Код фамилии сотрудника
		/// </summary>
		public SourceColumn EmployeeRegCode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _employeeRegCode;
			}
		}

		/// <summary>
		/// Имя сотрудника
		/// </summary>
		public SourceColumn EmployeeName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _employeeName;
			}
		}

		/// <summary>
		/// Личная конфигурация
		/// </summary>
		public SourceColumn IsPersonalConfiguration
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the Boolean column; like the other getters, it never calls AddColumn.
				return _isPersonalConfiguration;
			}
		}
	}

}
