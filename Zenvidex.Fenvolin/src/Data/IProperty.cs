namespace Zenvidex.Fenvolin.Data {
	using System;
	using System.Runtime.InteropServices;
	using Tools;

	/// <summary>
	/// Свойство
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	[Guid("CD9C39C5-2C41-4885-8214-534249501692")]
	public interface IProperty {
		/// <summary>
		/// Имя
		/// </summary>
		[DispId(1025)]
		string Name { get; }
		/// <summary>
		/// Заголовок
		/// </summary>
		[DispId(1026)]
		string Caption { get; }
		/// <summary>
		/// Значение
		/// </summary>
		[DispId(1027)]
		object Value { get; set; }
		/// <summary>
		/// Строковое значение
		/// </summary>
		[DispId(1028)]
		string AsString { get; set; }
		/// <summary>
		/// Целочисленое значение
		/// </summary>
		[DispId(1029)]
		int AsInteger { get; set; }
		/// <summary>
		/// Длинное целочисленое значение
		/// </summary>
		[DispId(1030)]
		long AsLongInt { get; set; }
		/// <summary>
		/// Вещественное значение
		/// </summary>
		[DispId(1031)]
		double AsDouble { get; set; }
		/// <summary>
		/// Логическое значение
		/// </summary>
		[DispId(1032)]
		bool AsBoolean { get; set; }
		/// <summary>
		/// Значение типа Дата и время
		/// </summary>
		[DispId(1033)]
		DateTime AsDateTime { get; set; }
		/// <summary>
		/// Уникальный идентификатор системы
		/// </summary>
		[DispId(1034)]
		Guid AsGuid { get; set; }
		/// <summary>
		/// Тип хранения свойства
		/// </summary>
		[DispId(1035)]
		PropertyType PropType { get; }
		/// <summary>
		/// Доступность свойства
		/// </summary>
		[DispId(1036)]
		PropertyAccess PropAccess { get; }
		/// <summary>
		/// Пусто
		/// </summary>
		[DispId(1037)]
		bool IsNull { get; }
		/// <summary>
		/// Установить NULL
		/// </summary>
		[DispId(1038)]
		void SetNull ();
		/// <summary>
		/// Сброс в первоначальное состояние
		/// </summary>
		[DispId(1039)]
		void Reset ();
		/// <summary>
		/// Старое значение
		/// </summary>
		[DispId(1040)]
		object OldValue { get; }
		/// <summary>
		/// Значение по умолчанию
		/// </summary>
		[DispId(1041)]
		object DefaultValue { get; }
	}
}
