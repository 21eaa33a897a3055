/*
 * Finds the file name for a row in a linked-files viewer. It queries the active files linked to an
 * owner and passes the first match to the base viewer source. The query is built once and then
 * reused, with only the owner parameter changing per call. The owner id kept in _id is what GetId
 * reports for query results.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Forms;
using SchemaV = Zenvidex.Fenvolin.QB.Schema.Views.LinkedFiles;

namespace Zenvidex.Fenvolin.Main
{
	public class LinkedFilesViewerSource: BaseViewerSource
	{

		//Private fields declaration
		private long _id;
		private SelectQuery _selectQuery;

		public LinkedFilesViewerSource(Zenvidex.Fenvolin.Data.Application app)
			: base(app)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetOwnerId(BizObject item)
		{
			return item[PropertyRole.ID].AsLongInt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetFileName(int index, BizObjectList dataSource, long ownerId)
		{
			// Calls the base directly, because this class's own override does nothing.
			base.DataSourceChangeAction(dataSource);

			BizObject item = dataSource[index];
			// An ownerId of -1 means none was given, so the row's master key is used instead.
			if (ownerId == -1)
			{
				_id = item[PropertyRole.ID].AsLongInt;
			}
			else
			{
				_id = ownerId;
			}
			if (_selectQuery == null)
			{
				_selectQuery = SqlQuery.CreateSelectQuery();
				SchemaV v = _selectQuery.From.AddView<SchemaV>(null);
				_selectQuery.Columns.Add(v.IsActive);
				_selectQuery.Columns.Add(v.OwnerID);
				_selectQuery.Columns.Add(v.FileName);
				_selectQuery.Columns.Add(v.FileData);

				_selectQuery.Where.EqualTo(v.IsActive, true);
				QueryParameter q = _selectQuery.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7704), PropertyType.LongInt);
				Condition c = new Condition();
				c.EqualTo(q, v.OwnerID);
				_selectQuery.Where.And(c);
			}
			// Parameters[0] is the owner parameter added when the query was built.
			_selectQuery.Parameters[0].Value = _id;
			BizObjectList parameters = Application.ExecuteQuery(_selectQuery);
			// When there is no active file, the id is recorded in unloadedFiles and an empty name
			// is returned.
			if (parameters.Count == 0)
			{
				unloadedFiles.Add(_id, null);
				return "";
			}
			else
			{
				return base.GetFileName(0, parameters, ownerId);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DataSourceChangeAction(object dataSource)
		{
			// do nothing
		}

		/// <summary>
		/// For the QueryData result of GetFileName, the owner id saved there replaces the row's own
		/// id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override long GetId(int index, BizObjectList list, long ownerId)
		{
			if (list is QueryData)
			{
				return _id;
			}
			else
			{
				return base.GetId(index, list, ownerId);
			}
		}
	}
}
