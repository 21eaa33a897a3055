namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Подсистема общих объектов учета
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("79BAF1E9-9330-4c61-862E-DE6A0A9ACBD0")]
	[ComVisible(true)]
	public interface IGeneralSystem : ISubsystem {

		/// <summary>
		/// Номенклатурный справочник
		/// </summary>
		INomenclature			Nomenclature (object folderId, CatalogOptions catalogOptions);
		/// <summary>
		/// Справочник параметров
		/// </summary>
		IParameters				Parameters (object folderId, CatalogOptions recursive);
		/// <summary>
		/// Систематика мер
		/// </summary>
		IMeasures				Measures (object folderId, CatalogOptions recursive);
		/// <summary>
		/// Типы параметров
		/// </summary>
		IParameterTypes			ParameterTypes { get; }
		/// <summary>
		/// Элементы параметра
		/// </summary>
		IParameterItems			ParameterItems (object parameterId);
		/// <summary>
		/// Подразделения предприятия
		/// </summary>
		IDivisions				Divisions (object folderId, CatalogOptions recursive);
		/// <summary>
		/// Серийные номера
		/// </summary>
		ISerialNumbers			SerialNumbers (object nomenclatureId);
		/// <summary>
		/// Партии позиций номенклатуры
		/// </summary>
		INomenclatureBatches	NomenclatureBatches (object nomenclatureId);
		/// <summary>
		/// Комплектации
		/// </summary>
		IComponentCollections	ComponentCollections (object objectId);
		/// <summary>
		/// Пересчётные значения для базовой единицы измерения
		/// </summary>
		ITranslationCoefficients	TranslationCoefficients (long nomenclatureId);
		/// <summary>
		/// Категории простых объектов
		/// </summary>
		IObjectCategories			ObjectCategories (long objectId);
	}
}
