namespace Zenvidex.Fenvolin.Data
{
	using QB;
	using Schema;
	using Schema.Views;

	/// <summary>Базовый класс для объекта регистра "Карточки учета".</summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class BaseRegistrationCards : MultiArrangedObjects<RegistrationCard>
	{
		/// <summary>ID номенклатуры.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект номенклатурной позиции.</remarks>
		public PropertyDef NomenclatureID { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32472)]; } }
		
		/// <summary>Артикул номенклатуры.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект номенклатурной позиции.</remarks>
		public PropertyDef NomenclatureNotation { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32620)]; } }
		
		/// <summary>Название номенклатуры.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект номенклатурной позиции.</remarks>
		public PropertyDef NomenclatureName { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32664)]; } }
		
		/// <summary>Тип склада.</summary>
		/// <remarks>Это свойство хранит информацию о типе склада.</remarks>
		public PropertyDef WarehouseType { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41364)]; } }
		
		/// <summary>ID склада.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект склада.</remarks>
		public PropertyDef WarehouseID { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41172)]; } }
		
		/// <summary>Номер склада.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект склада.</remarks>
		public PropertyDef WarehouseNotation { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41198)]; } }
		
		/// <summary>Название склада.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект склада.</remarks>
		public PropertyDef WarehouseName { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41236)]; } }
		
		/// <summary>Номер документа.</summary>
		/// <remarks>Это свойство хранит информацию о номере документа.</remarks>
		public PropertyDef Number { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31826)]; } }
		
		/// <summary>Комментарий.</summary>
		/// <remarks>Это свойство хранит информацию об комментарии.</remarks>
		public PropertyDef Comment { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31842)]; } }
		
		/// <summary>Себестоимость.</summary>
		/// <remarks>Это свойство хранит информацию об учетной цене.</remarks>
		public PropertyDef Cost { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34748)]; } }
		
		/// <summary>Статус.</summary>
		/// <remarks>Это свойство хранит информацию о статусе позиции.</remarks>
		public PropertyDef Closed { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41266)]; } }
		
		/// <summary>Дата открытия.</summary>
		/// <remarks>Это свойство хранит информацию о дате открытия записи.</remarks>
		public PropertyDef OpenDate { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(122346)]; } }
		
		/// <summary>ID ЕИ номенклатуры.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект единицы измерения.</remarks>
		public PropertyDef MeasureID { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32504)]; } }
		
		/// <summary>Сокращение ЕИ номенклатуры.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект единицы измерения.</remarks>
		public PropertyDef MeasureNotation { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32700)]; } }
		
		/// <summary>Название ЕИ номенклатуры.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект единицы измерения.</remarks>
		public PropertyDef MeasureName { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32734)]; } }
		
		/// <summary>ID партии.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект партии номенклатурной позиции.</remarks>
		public PropertyDef NomenclatureBatchID { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32546)]; } }
		
		/// <summary>Номер партии номенклатуры.</summary>
		/// <remarks>Это свойство хранит информацию о номере партии.</remarks>
		public PropertyDef NomenclatureBatchNumber { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33948)]; } }
		
		/// <summary>Комментарий партии номенклатуры.</summary>
		/// <remarks>Это свойство хранит информацию о комментарии партии.</remarks>
		public PropertyDef NomenclatureBatchComment { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33998)]; } }
		
		/// <summary>ID серийного номера партии.</summary>
		/// <remarks>Это свойство хранит информацию о ссылке на объект серийного номера партии.</remarks>
		public PropertyDef SerialNumberID { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32588)]; } }
		
		/// <summary>Номер серийного номера партии.</summary>
		/// <remarks>Это свойство хранит информацию о номере серийного номера партии.</remarks>
		public PropertyDef SerialNumberNumber { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41304)]; } }
		
		/// <summary>Комментарий серийного номера партии.</summary>
		/// <remarks>Это свойство хранит информацию о номере комментарии серийного номера партии.</remarks>
		public PropertyDef SerialNumberComment { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32934)]; } }
		
		/// <summary>Количество.</summary>
		/// <remarks>Это свойство хранит информацию о количестве по остатку.</remarks>
		public PropertyDef Stock { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(39110)]; } }
		
		/// <summary>Сумма.</summary>
		/// <remarks>Это свойство хранит информацию об учетной сумме.</remarks>
		public PropertyDef StockSum { get { return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41344)]; } }
		
		#region Constructor, Destructor
		
		/// <summary>Базовый конструктор.</summary>
		protected BaseRegistrationCards()
			: base()
		{
		}
		
		#endregion
	}
}
