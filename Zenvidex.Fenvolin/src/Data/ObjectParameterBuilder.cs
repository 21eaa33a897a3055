namespace Zenvidex.Fenvolin.Data {

	/// <summary>
	/// Создатель параметра
	/// </summary>
	public interface IObjectParameterBuilder : IHierarchicalObjectBuilder<IObjectParameterBuilder> {

		/// <summary>
		/// Id параметра
		/// </summary>
		long ParameterId { get; }
		/// <summary>
		/// Значение
		/// </summary>
		object Value { get; }
		/// <summary>
		/// Минимальное значение
		/// </summary>
		object MinValue { get; }
		/// <summary>
		/// Максимальное значение
		/// </summary>
		object MaxValue { get; }
		/// <summary>
		/// Комментарий
		/// </summary>
		string Comment { get; }

		/// <summary>
		/// Указать значение
		/// </summary>
		IObjectParameterBuilder SetValue (object value);
		/// <summary>
		/// Указать значения
		/// </summary>
		IObjectParameterBuilder SetValue (object value, object minValue, object maxValue);
		/// <summary>
		/// Указать минимальное значение
		/// </summary>
		IObjectParameterBuilder SetMinValue (object minValue);
		/// <summary>
		/// Указать максимальное значение
		/// </summary>
		IObjectParameterBuilder SetMaxValue (object maxValue);
		/// <summary>
		/// Указать комментарий
		/// </summary>
		IObjectParameterBuilder SetComment (string comment);
		/// <summary>
		/// Добавить дочерний параметр
		/// </summary>
		IObjectParameterBuilder AddChildParameter (long parameterId, object value);
		/// <summary>
		/// Добавить дочерний параметр
		/// </summary>
		IObjectParameterBuilder AddChildParameter (long parameterId, object value, object minValue, object maxValue);
	}

	/// <summary>
	/// Создатель параметров
	/// </summary>
	public interface IObjectParameterGenerator : IBulkGenerator<IObjectParameterBuilder> {
		
		/// <summary>
		/// Добавить параметр
		/// </summary>
		IObjectParameterBuilder AddParameter (long ownerId, long parameterId, object value);
		/// <summary>
		/// Добавить параметр
		/// </summary>
		IObjectParameterBuilder AddParameter (long ownerId, long parameterId, object value, object minValue, object maxValue);
	}
}
