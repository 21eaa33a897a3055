/*
 * Lists the folders a document is filed in, together with each folder's category, as a read-only
 * tree. UseInCategoriesForm is the detail shell, and UseInCategoriesGridForm is its master. The
 * grid pulls rows from UseInCategoriesBizObjectList when an "ObjectID" parameter is set. It adds
 * the category Name column and strips the create, edit and delete commands.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Folders = Zenvidex.Fenvolin.QB.Schema.Views.Folders;

namespace Zenvidex.Fenvolin.Forms
{
	[ObjectTypeAttribute(SystemObjectTypes.Objects)]
	[ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged)]
	[MasterForm(typeof(UseInCategoriesGridForm))]
	[DetailForm]
	[DetailFormParameter("ObjectID", PropertyType.Integer)]
	[Caption("Vogbit_Forms_LangId_UseInCategories")]
	[IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "UseInCategories")]
	[LargeIconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "UseInCategories32")]
	public class UseInCategoriesForm : PlugInForm
	{
		#region Constructors

		public UseInCategoriesForm(IExtensibleApplication app)
			: base(app)
		{ }
		
		#endregion
	}
	
	internal static class UseInCategoriesBizObjectList
	{
    		/// <summary>
    		/// Returns one row per folder link of the object, holding FolderID, ObjectID, the
    		/// category name and CategoryID.
    		/// </summary>
    		internal static BizObjectList GetUseInCategories(Data.Application dataApplication, Int64 objectId)
		{
			SelectQuery query = SqlQuery.CreateSelectQuery();
			FolderObjects fos = query.From.AddView<FolderObjects>("FolderObjectsView");
			Folders folders = query.From.AddView<Folders>("FoldersView");
			Folders categories = query.From.AddView<Folders>("CategoriesView");
			// Categories come from a second alias of the Folders view, joined on the folder's
			// CategoryID. The inner joins drop links whose folder has no matching category row.
			query.Joins.Add(fos.InnerJoin(folders, fos.FolderID.EqualTo(folders.ID)).InnerJoin(categories, folders.CategoryID.EqualTo(categories.ID)));
			query.Columns.Add(fos.FolderID);
			query.Columns.Add(fos.ObjectID);
			query.Columns.Add(categories.Name);
			query.Columns.Add(folders.CategoryID);
			// The id is bound as a query parameter rather than written into the condition.
			QueryParameter p = query.Parameters.Add("ObjectID", Data.PropertyType.Integer);
			p.Value = objectId;
			query.Where.EqualTo(fos.ObjectID, p);
			
      			return dataApplication.ExecuteQuery(query);
		}   
	}
	
	[Caption("Vogbit_Forms_LangId_UseInCategories")]
	[IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Folders")]
	[DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
	public class UseInCategoriesGridForm : ObjectDataViewForm
	{
		#region Constructors

		public UseInCategoriesGridForm(IExtensibleApplication app)
			: base(app)
		{}
		
		#endregion
		
		#region Methods
		
		protected override void InitializeColumns(Data.BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			// The list's category Name is added after the base columns.
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
		}
		
		protected override Data.BizObjectList GetDataSource()
		{
			// Without an ObjectID, the base data source is used unchanged.
			if (FormParams.NotAssigned("ObjectID"))
				return base.GetDataSource();
			
			return UseInCategoriesBizObjectList.GetUseInCategories(DataApplication, FormParams["ObjectID"].AsLongInt);
		}
		
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			// Removing these commands leaves the list without create, edit or delete actions.
			BarCommands.RemoveCommand("CommandCreateNewForm");
			BarCommands.RemoveCommand("CommandEditUsingForm");
			BarCommands.RemoveCommand("CommandDeleteObjects");
			BarCommands.RemoveCommand("CommandDeleteObjects");
		}
		
		#endregion
	}
}
