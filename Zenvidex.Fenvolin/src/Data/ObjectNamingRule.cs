namespace Zenvidex.Fenvolin.Data {
	using Tools;
	using Zenvidex.Fenvolin.Tools;

	/// <summary>
	/// Способ контролирования уникальности наименования и обозначения
	/// </summary>
	public enum ObjectNamingRule {
		/// <summary>
		/// Пустое наименование недопустимо, <br />
		/// Пустое обозначение интерпретируется системой как [Объект. <нового Id>].<нового Id>
		/// </summary>
		ControlNotationOrNameAssignedControlNotationUnique = 0,
		/// <summary>
		/// Пустое обозначение недопустимо, <br />
		/// Пустое наименование интерпретируется системой как [Нет данных] + [<новый Id>]
		/// </summary>
		ControlNotationAssignedControlNotationUnique = 1,
		/// <summary>
		/// Обозначение и наименование проверяются на уникальность, но пустые данные допустимы
		/// </summary>
		ControlNotationOrNameAssignedDoNotControlUnique = 2,
		/// <summary>
		/// Обозначение и наименование не проверяется на уникальность, пустые данные допустимы
		/// </summary>
		DoNotControlAnyValues = 3,
		/// <summary>
		/// Обозначение обязательная к заполнению, но уникальность не проверяется,<br />
		/// Пустое наименование интерпретируется системой как [Нет данных] + [<новый Id>]
		/// </summary>
		ControlNotationAssigned = 4
	}
}
