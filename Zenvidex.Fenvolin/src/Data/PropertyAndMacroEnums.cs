/*
 * Shared enumerations for the property and macro model. PropertyType and PropertyAccess are
 * COM-visible with fixed Guids; they are what IProperty.PropType, IPropertyDef.PropertyType and
 * both PropAccess members return. PropertyRole, PropertyEventType and QuickModeType are hidden
 * from COM. MacroStatus is what IMacroManager.GetMacroStatus returns, and the remaining enums set
 * proxy mode, logging level and the response to a lost connection. Enums cross COM as integers, so
 * reordering members without explicit values changes what clients receive.
 */
namespace Zenvidex.Fenvolin.Data {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Типы хранения
	/// </summary>
	[Guid("E75A4FBE-CFFA-45d1-A82F-9B55B209363A")]
	[ComVisible(true)]
	public enum PropertyType {
		/// <summary>
		/// Неопределено
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Текст, 255 символов
		/// </summary>
		Text = 1,
		/// <summary>
		/// Короткое целое, 2 байта
		/// </summary>
		SmallInt = 2,
		/// <summary>
		/// Целое, 4 байта
		/// </summary>
		Integer = 3,
		/// <summary>
		/// Длинное целое, 8 байт
		/// </summary>
		LongInt = 4,
		/// <summary>
		/// Вещественное с плавающей точкой
		/// </summary>
		Float = 5,
		/// <summary>
		/// Логическое
		/// </summary>
		Boolean = 6,
		/// <summary>
		/// Дата и время
		/// </summary>
		DateTime = 7,
		/// <summary>
		/// Идентификаторная колонка
		/// </summary>
		Identifier = 8,
		/// <summary>
		/// Список
		/// </summary>
		List = 9,
		/// <summary>
		/// Массив
		/// </summary>
		ObjectList = 16,
		/// <summary>
		/// GUID
		/// </summary>
		GUID = 17,
		/// <summary>
		/// Массив байт
		/// </summary>
		Binary = 18,
		/// <summary>
		/// Вариантный тип
		/// </summary>
		Variant = 19,
		/// <summary>
		/// Values 20 to 24 are explicit like the rest. No member uses 10 to 15 or 27, so casting
		/// those integers gives an unnamed PropertyType.
		/// </summary>
		Date = 20,
		Time = 21,
		Currency = 22,
		Decimal = 23,
		Image = 24,
		/// <summary>
		/// Ярлык - ссылка на объект
		/// </summary>
		Shortcut = 25,
		/// <summary>
		/// Временной интервал
		/// </summary>
		TimeSpan = 26,
		/// <summary>
		/// Табличный тип
		/// </summary>
		Table = 28,
		// Parameter types the query parameter editors list (QueryParametersModule) and the drag engine tests.
		Enumeration = 29, Position = 30, Calculated = 31
	}

	/// <summary>
	/// Hidden from COM. No member has the value 10, so OwnerID is 11 and the roles end at GUID 13.
	/// </summary>
	[ComVisible(false)]
	/// <summary>
	/// Роли свойств
	/// </summary>
	public enum PropertyRole {
		/// <summary>
		/// Обычный
		/// </summary>
		Default = 0,
		/// <summary>
		/// ID
		/// </summary>
		ID = 1,
		/// <summary>
		/// Заголовок
		/// </summary>
		Caption = 2,
		/// <summary>
		/// Родитель
		/// </summary>
		ParentID = 3,
		/// <summary>
		/// Уровень
		/// </summary>
		HierarchyLevel = 4,
		/// <summary>
		/// Сортировка
		/// </summary>
		OrderNumber = 5,
		/// <summary>
		/// Папка
		/// </summary>
		FolderID = 6,
		/// <summary>
		/// Индекс изображения
		/// </summary>
		ImageIndex = 7,
		/// <summary>
		/// Индекс изображения, для выделеного объекта
		/// </summary>
		SelectedIndex = 8,
		/// <summary>
		/// Индекс состояния
		/// </summary>
		StateIndex = 9,
		/// <summary>
		/// Владелец
		/// </summary>
		OwnerID = 11,
		/// <summary>
		/// Обозначение
		/// </summary>
		Notation = 12,
		/// <summary>
		/// Глобальный уникальный идентификатор
		/// </summary>
		GUID = 13,
		// Roles the forms read: TimeStamp and LockIdentity are never copied into a new row (EditDialog), Info is never
		// a column (JoinTypeForm), Summary is a tree's preview field (TreeForm); the component explosion tags its
		// query columns with ColorValue, HintText and SubCaption.
		TimeStamp = 14, LockIdentity = 15, Info = 16, Summary = 17, ColorValue = 18, HintText = 19, SubCaption = 20
	}

	/// <summary>
	/// Hidden from COM. Most names pair a pending and a finished stage, such as Changing 4 with
	/// Changed 5 and Posting 6 with Posted 7. Values 10 to 15 are unused.
	/// </summary>
	[ComVisible(false)]
	/// <summary>
	/// Типы событий свойств
	/// </summary>
	public enum PropertyEventType {
		/// <summary>
		/// Внутренний
		/// </summary>
		Custom = 0,
		/// <summary>
		/// Инициация
		/// </summary>
		Initializing = 1,
		/// <summary>
		/// Проинициализировано
		/// </summary>
		Initialized = 2,
		/// <summary>
		/// Запрашивается
		/// </summary>
		Asking = 3,
		/// <summary>
		/// Изменяется
		/// </summary>
		Changing = 4,
		/// <summary>
		/// Изменилось
		/// </summary>
		Changed = 5,
		/// <summary>
		/// Записывается
		/// </summary>
		Posting = 6,
		/// <summary>
		/// Записано
		/// </summary>
		Posted = 7,
		/// <summary>
		/// Сбрасывается
		/// </summary>
		Resetting = 8,
		/// <summary>
		/// Сброшено
		/// </summary>
		Reset = 9,
		/// <summary>
		/// Вычисление значения
		/// </summary>
		Calculating = 16, 
		/// <summary>
		/// Создание списка объектов
		/// </summary>
		CreatingBizObjectList = 17,
		/// <summary>
		/// Открытие списка объектов
		/// </summary>
		OpeningBizObjectList = 18,
		/// <summary>
		/// Загрузка из файла
		/// </summary>
		LoadingFromFile = 19,
		/// <summary>
		/// Загрузка из файла произведена
		/// </summary>
		LoadedFromFile = 20,
		/// <summary>
		/// Сохранение в файл
		/// </summary>
		SavingToFile = 21,
		/// <summary>
		/// Сохранение в файл выполнено
		/// </summary>
		SavedToFile = 22,
		/// <summary>
		/// Создание списка объектов выполнено
		/// </summary>
		CreatedBizObjectList = 23, 
		/// <summary>
		/// Открытие списка объектов выполнено
		/// </summary>
		ChangedBizObjectList = 24
	}

	/// <summary>
	/// Hidden from COM, with implicit values Default 0, Never 1 and Always 2, so an unset value
	/// means Default.
	/// </summary>
	[ComVisible(false)]
	public enum QuickModeType {
		Default,
		Never,
		Always
	}

	/// <summary>
	/// A flags enum with a fixed COM Guid, so values combine bitwise. InsertEdit equals Insert |
	/// Edit, which is 1 | 2 = 3. A test such as (access &amp; PropertyAccess.Edit) != 0 is true for
	/// both Edit and InsertEdit, and None (0) matches no flag.
	/// </summary>
	[ComVisible(true)]
	[Flags]
	[Guid("4CE6C214-49FE-441d-90E0-F724D1B29F00")]
	/// <summary>
	/// Доступы к свойству
	/// </summary>
	public enum PropertyAccess {
		None = 0,
		Insert = 1,
		Edit = 2,
		InsertEdit = Insert | Edit
	}

	/// <summary>
	/// Values are positional up to the last member, from None 0 to DataSourceDeleted 10.
	/// DataFormAddViewerSource is fixed at 80, so a member inserted earlier renumbers the members
	/// after it but not this one.
	/// </summary>
	public enum MacroEventType {
		None,
		DataSourcePreparing,
		DataSourcePrepared,
		DataSourceOpening,
		DataSourceOpen,
		DataSourceClosing,
		DataSourceClosed,
		DataSourceSaving,
		DataSourceSaved,
		DataSourceDeleting,
		DataSourceDeleted,
		DataFormAddViewerSource = 80
	}


	/// <summary>
	/// Состояние макроса
	/// </summary>
	public enum MacroStatus {
		/// <summary>
		/// Макропроцедура может быть выполнена, так как макропроцедура существует и для нее у текущего пользователя есть необходимые разрешения.
		/// </summary>
		Executable = 0,
		/// <summary>
		/// Макропроцедура не может быть выполнена, так как макропроцедура не существует.
		/// </summary>
		NotFound = 1,
		/// <summary>
		/// Макропроцедура не может быть выполнена, так как для выполнения данной макропроцедуры у текущего пользователя в текущем контексте нет необходимых разрешений.
		/// </summary>
		AccessDenied = 2,
		// The macro's code failed to compile, or its compilation threw (XtraForm's macro commands).
		CompileError = 3,
		CompileException = 4
	}

	/// <summary>
	/// Режим работы прокси-сервера
	/// </summary>
	public enum ProxyMode {
		/// <summary>
		/// Implicit values NoProxy 0, Automatic 1 and Manual 2, so an unset ProxyMode means
		/// NoProxy.
		/// </summary>
		NoProxy,
		Automatic,
		Manual
	}

	///<summary>
	/// Описатель уровня журналирования
	/// </summary>
	public enum LoggingLevel : sbyte {
		/// <summary>
		/// Не пишем в журнал
		/// </summary>
		None = 0,
		/// <summary>
		/// Только сообщения о событиях сервера
		/// </summary>
		EventsOnly = 1,
		/// <summary>
		/// Полное журнирование
		/// </summary>
		Full = 2
	}

	/// <summary>
	/// Implicit values Disconnect 0 and Reconnect 1, so an unset field of this type means
	/// Disconnect.
	/// </summary>
	public enum LostConnectionAction {
		/// <summary>
		/// Отключить данные от сервера
		/// </summary>
		Disconnect,
		/// <summary>
		/// Произвести повторное подключение к серверу
		/// </summary>
		Reconnect
	}
}
