namespace Zenvidex.Fenvolin.Data {

	/// <summary>
	/// Создатель партии позиции номенклатуры
	/// </summary>
	public interface INomenclatureBatchBuilder : ISortedObjectBuilder {

		/// <summary>
		/// Номер партии
		/// </summary>
		string Number { get; }
		/// <summary>
		/// Комментарий
		/// </summary>
		string Comment { get; }

		/// <summary>
		/// Указать номер партии
		/// </summary>
		INomenclatureBatchBuilder SetNumber (string number);
		/// <summary>
		/// Указать комментарий
		/// </summary>
		INomenclatureBatchBuilder SetComment (string comment);
	}

	/// <summary>
	/// Создатель партий позиций номенклатуры
	/// </summary>
	public interface INomenclatureBatchGenerator : IBulkGenerator<INomenclatureBatchBuilder> {
		/// <summary>
		/// Создать такую же партию позиции номенклатуры
		/// </summary>
		INomenclatureBatchBuilder AddBatch (long ownerId, string number);
	}
}
