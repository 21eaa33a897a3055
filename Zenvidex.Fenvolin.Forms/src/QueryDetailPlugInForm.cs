/*
 * Opens a query's detail form as the master of a plug-in form and works out which query it shows,
 * so that attached sub-forms can be found and given that query's ID. The ID is fixed in
 * CreateMasterForm before the base class builds the form, and both GetDetailFormsDS and
 * FillAttachDetailFormParams read it.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// QueryDetailPlugInFormForm class.
	/// </summary>
	[MasterForm(typeof(QueryDataForm))] //QUERYDETAIL
	public class QueryDetailPlugInForm : PlugInForm
	{
		private long _masterQueryId;

		/// <summary>
		/// QueryDetailPlugInFormForm creator.
		/// </summary>
		/// <param name="app">App where form resides.</param>
		/// <param name="startParams">Start-up params.</param>
		public QueryDetailPlugInForm(IExtensibleApplication app, IPlugInFormParams startParams) :
			base(app, startParams)
		{
			_masterQueryId = -1; //Means 'new'.
		}

		//Create master form
		protected override void CreateMasterForm(IPlugInFormParams startParams)
		{
			// @QueriesID takes priority: the query is loaded by that ID and passed on as @Query.
			// If no query is found, @Query is left as it was, but the ID is still kept.
			if (startParams.Contains("@QueriesID"))
			{
				_masterQueryId = startParams["@QueriesID"].AsLongInt;
				Queries queries = (Queries) FenvolinApplication.General.GetObjectByID(_masterQueryId);
				if (queries.Count > 0)
					//Pass the modified query to super class
					startParams["@Query"].Value = queries[0];
			}
			else
				if (startParams.Contains("@Query"))
					_masterQueryId = ((Query) startParams["@Query"].Value).ID.AsLongInt;

			//Create form
			base.CreateMasterForm(startParams);
		}

		protected internal override Data.DetailForms GetDetailFormsDS()
		{
			return FenvolinApplication.Configuration.AttachedForms(_masterQueryId, -1);
		}

		protected internal override void FillAttachDetailFormParams(Base.IPlugInFormParams formParams)
		{
			if (MasterForm != null)
				formParams["@QueriesID"].AsLongInt = _masterQueryId;

			base.FillAttachDetailFormParams(formParams);
		}
	}
}
