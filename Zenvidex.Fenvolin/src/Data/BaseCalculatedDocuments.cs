/*
 * Lists the calculated documents linked to the object named by the ObjectID parameter, reading
 * them from the BaseClDocs view and writing links with its own insert and update statements. While
 * the query is built it also checks whether that object is an accounting document. CanInsert uses
 * the result to allow at most one link for such an object.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.Tools;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;

	[Caption("Vogbit_BaseCalculatedDocuments_BasedCalculatedDocuments")]
	[Param("ObjectID", ParamType.LongInt, -1)]
	[DataSource(Zenvidex.Fenvolin.QB.Views.BaseClDocs)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class BaseCalculatedDocuments : LinkedCalculatedDocumentsBase<BaseCalculatedDocument>, IBaseCalculatedDocuments {

		/// <summary>
		/// True only when the Objects row for ObjectID has the accounting document type; it is
		/// recomputed on every BuildQuery.
		/// </summary>
		private bool _objectIsAccountingDocument;

		/// <summary>
		/// Конструктор класса
		/// </summary>
		public BaseCalculatedDocuments() : base() {
		}

		/// <summary>
		/// Вызывается в момент создания объекта. Здесь можно выполнить дополнительную инициализацию
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created() {

			// The statements are set after base.Created; on insert, the row's ID column receives
			// the chosen calculated document ID and ObjectID receives the linked object.
			base.Created();

			//добавление
			InsertSQL = @"insert into [BaseClDocs] (ID, ObjectID) values (@ClDocID, @ObjectID)"; 

			//изменение
			UpdateSQL = @"update [BaseClDocs] set ID = @ClDocID, ObjectID = @ObjectID where ID = @old_ClDocID and ObjectID = @old_ObjectID"; 
		}

		/// <summary>
		/// Построение запроса
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery() {

			base.BuildQuery();
		
			//для выборки
			SelectQuery q = SelectSqlQuery.FirstQuery;

			// The cast relies on the base query having added the data source under
			// DataSourceAlias() as a BaseClDocs view; any other type there throws
			// InvalidCastException.
			BaseClDocs bc = (BaseClDocs)q.From[DataSourceAlias()];
			
			var lId = SelectSqlQuery.Parameters.Add("ObjectID", PropertyType.LongInt);

			q.Where.EqualTo(bc.ObjectID, lId);

			// Runs here so that the flag follows the ObjectID used for this query.
			CheckObjectIsAccountingDocument();
		}

		/// <summary>
		/// Проверка, является ли объект документом учета
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckObjectIsAccountingDocument() {

			var lIDs = Application.SqlQuery("select ObjTypeID from Objects where ID = @ID", false, "ID", Params["ObjectID"].AsLongInt);

			// A missing row, for example with the default ObjectID of -1, leaves the flag false.
			if(lIDs.Count > 0 && lIDs[0].Value.ToLongInt() == (long)SystemObjectTypes.AccountingDocuments) {

				_objectIsAccountingDocument = true;
			}
			else {

				_objectIsAccountingDocument = false;
			}

		}




		/// <summary>
		/// Определяет, позволено ли вставлять объект
		/// </summary>
		public override bool CanInsert {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {

				// For an accounting document that already has one link, Count is 1 and insertion
				// is refused; with no links, or for any other object, the base decides.
				if(_objectIsAccountingDocument && Count > 0) {
					return false;
				}

				return base.CanInsert;
			}
		}

	}
}
