/*
 * Loads the specification lines of one accounting document in ascending sort order. When a
 * positive CalculatedSpecificationID parameter is given, it keeps only the lines that match that
 * calculated specification item. BuildQuery assembles the select and refresh queries. OpenInternal
 * first reads the owning document's consumer, supplier and posted flag, then the nomenclature of
 * the calculated specification item, and only then opens the list. The posted flag gates CanEdit,
 * CanDelete and CanInsert, the consumer and supplier IDs are left to derived classes, and the
 * nomenclature ID is exposed through IAccountingSpecificationInfo.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;
	using Zenvidex.Fenvolin.Tools;

	/// <summary>
	/// Both parameters default to -1, and the calculated specification filter is applied only for
	/// values above zero.
	/// </summary>
	[Param("CalculatedSpecificationID", ParamType.LongInt, -1)]
	[System.Runtime.InteropServices.ComVisible(false)]
	[Param("AccDocID", ParamType.LongInt, -1)]
	public abstract class AccountingSpecificationBase<T> : BaseObjectList<T>, IAccountingSpecification, IAccountingSpecificationInfo where T : AccountingSpecificationItemBase, new() {

		/// <summary>
		/// Holds the nomenclature of the calculated specification item named by the
		/// CalculatedSpecificationID parameter, or -1 when that parameter is not positive or the
		/// item is not found; SetClSpecNomenclatureId sets it again on every open.
		/// </summary>
		private long _clSpecNomenclatureId = -1;

		/// <summary>
		/// Конструктор класса
		/// </summary>
		protected AccountingSpecificationBase() : base() {}

		/// <summary>
		/// Вызывается в момент создания объекта. Здесь можно выполнить дополнительную инициализацию
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created() {

			base.Created();

			// A line is deleted by its ID alone, so the only guard against deleting lines of a
			// posted document is the CanDelete check.
			DeleteSQL = @"DELETE FROM AccountingSpecificationItems WHERE ID = @ID";
		}

		/// <summary>
		/// Построение запроса
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery() {

			//выборка
			SelectSqlQuery = new SqlQuery();

			// One select over the configured data source view; asi is the alias that the filters,
			// joins and ordering below all refer to.
			SelectQuery q = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(q);

			var asi = q.From.AddView(DataSourceEnum, DataSource);

			q.Columns.AddAllColumns(asi);
			
			//обновление
			SqlQuery sqlC = SelectSqlQuery.Clone();

			// The refresh query is cloned before the AccDocID filter and the optional joins are
			// added, so refreshing a line filters by its ID only and is not narrowed by the
			// calculated specification filter.
			var refreshParamID = sqlC.Parameters.Add("ID", PropertyType.Identifier);

			sqlC.FirstQuery.Where.EqualTo(sqlC.FirstQuery.From[DataSource].Columns["ID"], refreshParamID);

			RefreshSqlQuery = sqlC;

			// The select is always limited to the lines of the document given by AccDocID.
			var accDocFilter = SelectSqlQuery.Parameters.Add("AccDocID", PropertyType.LongInt);

			q.Where.EqualTo(asi.Columns["AccDocID"], accDocFilter);
			
			// With a positive ID, for example 42, two inner joins keep only the lines whose
			// document DependentAccDocs lists under the calculated document that owns
			// specification item 42 and whose NomenclatureID equals that item's NomenclatureID;
			// with 0 or -1 no join or extra parameter is added.
			if(Params["CalculatedSpecificationID"].AsLongInt > 0) {

				var dep = q.From.AddView<DependentAccDocs>();

				var cls = q.From.AddView<CalculatedSpecificationItems>();

				q.Joins.Add(
					asi.InnerJoin(dep)
						.On(asi.Columns["AccDocID"]
						.EqualTo(dep.AccDocID))
					.InnerJoin(cls)
						.On(
						dep.OwnerID.EqualTo(cls.ClDocID).And(
							asi.Columns["NomenclatureID"].EqualTo(cls.NomenclatureID)
							)));
				
				// This parameter is registered only when the joins exist, so only the filtered
				// select takes it.
				var calculatedSpecificationFilter = SelectSqlQuery.Parameters.Add("CalculatedSpecificationID", PropertyType.LongInt);

				q.Where.EqualTo(cls.ID, calculatedSpecificationFilter);

			}

			q.OrderBy.Add(asi.Columns["SortOrder"], Zenvidex.Fenvolin.QB.SortOrder.Ascending);

		}
		/// <summary>
		/// Открытие объекта
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OpenInternal() {

			// Both lookups run before base.OpenInternal, so the posted flag, the consumer and
			// supplier IDs and the nomenclature ID are already current when the base open
			// proceeds.
			SetDocValues();

			SetClSpecNomenclatureId();

			base.OpenInternal();
		}

		/// <summary>
		/// Устанавливает значения внутренних переменных
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetDocValues() {

			KeyValueList documentObject;

			//если объект
			if(IsSingleObject) {

				// For a single object the document is looked up through the line given by the ID
				// parameter, otherwise by AccDocID.
				documentObject = Application.SqlQuery(
					"SELECT ConsumerID, SupplierID, IsAccepted FROM AccountingDocs WHERE ID = (SELECT AccDocID FROM AccountingSpecificationItems WHERE ID = @ID)",
					false,
					"ID",
					Params["ID"].AsLongInt);

			}
			else {

				documentObject = Application.SqlQuery(
					"SELECT ConsumerID, SupplierID, IsAccepted FROM AccountingDocs WHERE ID = @AccDocID",
					false,
					"AccDocID",
					Params["AccDocID"].AsLongInt);

			}

			// Values are read by position, so they must stay in the select-list order ConsumerID,
			// SupplierID, IsAccepted.
			if(documentObject.Count > 0) {

				CurrentConsumerID = documentObject[0].Value.ToLongInt();
				CurrentSupplierID = documentObject[1].Value.ToLongInt();
				IsAccepted = documentObject[2].Value.ToBoolean();

				return;
			}

			// When no document row is found, both IDs become -1 and IsAccepted becomes true, so
			// CanEdit, CanDelete and CanInsert all return false for a missing document.
			CurrentConsumerID = -1;
			CurrentSupplierID = -1;
			IsAccepted = true;

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetClSpecNomenclatureId() {

			// A non-positive parameter or an item that is not found both fall through to -1 below.
			if(Params["CalculatedSpecificationID"].AsLongInt > 0) {

				var cls = Application.SqlQuery(
					"SELECT NomenclatureID FROM CalculatedSpecificationItems WHERE ID = @CalculatedSpecificationID",
					false,
					"CalculatedSpecificationID",
					Params["CalculatedSpecificationID"].AsLongInt);

				if(cls.Count > 0) {

					_clSpecNomenclatureId = cls[0].Value.ToLongInt();

					return;
				}

			}

			_clSpecNomenclatureId = -1;

		}

		long IAccountingSpecificationInfo.CounteragentID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return GetCounteragentID();
			}
		}

		long IAccountingSpecificationInfo.CalculatedSpecificationNomenclatureId {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _clSpecNomenclatureId;
			}
		}

		/// <summary>
		/// Derived classes decide which counterparty ID the IAccountingSpecificationInfo view
		/// returns; they can use CurrentConsumerID and CurrentSupplierID, which are filled on open.
		/// </summary>
		protected abstract long GetCounteragentID();

		/// <summary>
		/// Внутренняя переменная
		/// </summary>
		protected long CurrentSupplierID { get; private set; }

		/// <summary>
		/// Внутренняя переменная
		/// </summary>
		protected long CurrentConsumerID { get; private set; }

		/// <summary>
		/// Проведён ли объект
		/// </summary>
		private bool IsAccepted { get; set; }

		/// <summary>
		/// Идентификатор документа
		/// </summary>
		public PropertyDef AccDocID {
			// Each PropertyDef accessor below finds its definition in PropertyDefs by a literal
			// name, so the string key is the only link to that definition.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["AccDocID"];
			}
		}

		/// <summary>
		/// Идентификатор позиции согласованной номенклатуры
		/// </summary>
		public PropertyDef NomenclatureID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["NomenclatureID"];
			}
		}

		/// <summary>
		/// Единица измерения согласованной номенклатуры
		/// </summary>
		public PropertyDef NomenclatureNotation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["NomenclatureNotation"];
			}
		}

		/// <summary>
		/// Наименование согласованной номенклатуры
		/// </summary>
		public PropertyDef NomenclatureName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["NomenclatureName"];
			}
		}

		/// <summary>
		/// Кол-во согласованной номенклатуры
		/// </summary>
		public PropertyDef Quantity {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["Quantity"];
			}
		}
		/// <summary>
		/// Сумма согласованной номенклатуры
		/// </summary>
		public PropertyDef Sum {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["Sum"];
			}
		}

		/// <summary>
		/// Комментарий согласованной номенклатуры
		/// </summary>
		public PropertyDef Comment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["Comment"];
			}
		}
		/// <summary>
		/// Идентификатор регистрационной карты согласованной номенклатуры
		/// </summary>
		public PropertyDef RegCardID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["RegCardID"];
			}
		}

		/// <summary>
		/// Наименование регистрационной карты согласованной номенклатуры
		/// </summary>
		public PropertyDef RegCardNumber {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["RegCardNumber"];
			}
		}

		/// <summary>
		/// Комментарий регистрационной карты согласованной номенклатуры
		/// </summary>
		public PropertyDef RegCardComment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["RegCardComment"];
			}
		}

		/// <summary>
		/// Стоимость регистрационной карты согласованной номенклатуры
		/// </summary>
		public PropertyDef RegCardCost {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["RegCardCost"];
			}
		}

		/// <summary>
		/// Обозначение единицы измерения согласованной номенклатуры
		/// </summary>
		public PropertyDef MeasureNotation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["MeasureNotation"];
			}
		}

		/// <summary>
		/// Наименование единицы измерения согласованной номенклатуры
		/// </summary>
		public PropertyDef MeasureName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["MeasureName"];
			}
		}

		/// <summary>
		/// Номер партии согласованной номенклатуры
		/// </summary>
		public PropertyDef BatchNumber {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["BatchNumber"];
			}
		}

		/// <summary>
		/// Комментарий партии согласованной номенклатуры
		/// </summary>
		public PropertyDef BatchComment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["BatchComment"];
			}
		}

		/// <summary>
		/// Номер серии согласованной номенклатуры
		/// </summary>
		public PropertyDef SerialNumber {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["SerialNumber"];
			}
		}

		/// <summary>
		/// Комментарий серии согласованной номенклатуры
		/// </summary>
		public PropertyDef SerialNumberComment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["SerialNumberComment"];
			}
		}
		/// <summary>
		/// Holds the column that BuildQuery orders the lines by.
		/// </summary>
		public PropertyDef SortOrder {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["SortOrder"];
			}
		}

		/// <summary>
		/// Идетификатор склада согласованной номенклатуры
		/// </summary>
		public PropertyDef WarehouseID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["WarehouseID"];
			}
		}

		/// <summary>
		/// Тип получателя согласованной номенклатуры
		/// </summary>
		public PropertyDef CounteragentType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["CounteragentType"];
			}
		}
		/// <summary>
		/// Идентификатор получателя согласованной номенклатуры
		/// </summary>
		public PropertyDef CounteragentID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return PropertyDefs["CounteragentID"];
			}
		}
		/// <summary>
		/// Определяет, позволено ли удалять объект
		/// </summary>
		public override bool CanDelete {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// Deletion needs both an unposted document and the base permission; when
				// IsAccepted is true, for example because the document was not found, it is
				// refused whatever the base allows.
				return !IsAccepted && base.CanDelete;
			}
		}

		/// <summary>
		/// Определяет, позволено ли изменять объект
		/// </summary>
		public override bool CanEdit {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// Follows the same rule as CanDelete: a posted or missing document blocks editing.
				return !IsAccepted && base.CanEdit;
			}
		}

		/// <summary>
		/// Определяет, позволено ли вставлять объект
		/// </summary>
		public override bool CanInsert {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// Follows the same rule as CanDelete: no lines can be added to a posted or missing
				// document.
				return !IsAccepted && base.CanInsert;
			}
		}

	}

}
