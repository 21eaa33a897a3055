/*
 * Moves catalogue objects into another folder when they are dropped on a folder node. Accept finds
 * the object type that the target folder holds by looking up the Folders list's category in a
 * cached Categories query. It accepts only when the first dropped object's ID type matches that
 * type, a folder item is under the cursor, and that item is not the object's current folder.
 * Execute removes each object from its old folder and adds a reference to it in the target
 * folder's list. It then notifies the source form and refreshes the target list, and clears the
 * category cache so the next drag queries again.
 */
namespace Zenvidex.Fenvolin.DragDrop
{
	using System;
	using Zenvidex.Fenvolin.Forms;
	using Zenvidex.Fenvolin.Data;
	using Zenvidex.Fenvolin.Base;
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema.Views;
	using Folders = Zenvidex.Fenvolin.Data.Folders;
	using Divisions = Zenvidex.Fenvolin.Data.Divisions;
	using Categories = Zenvidex.Fenvolin.QB.Schema.Views.Categories;

	[Caption("Fenvolin_DragDrop_ItemsIntoFolder_CatalogItemsToFolder")]
	[Description("Fenvolin_DragDrop_ItemsIntoFolder_CatalogItemsToFolderDescription")]
	[ID("{2420CE69-DEFF-4030-8BA4-5FD74C84A62E}")]
	public class ItemsIntoFolder : DragMethodBase
	{
		/// <summary>
		/// This holds the rows of a query over all Categories columns and is reused across Accept
		/// calls while the same Folders list is the target.
		/// </summary>
		private BizObjectList _categories;
		/// <summary>
		/// This is the hash code of the Folders list that the cache was loaded for; a list with a
		/// different hash code triggers a reload.
		/// </summary>
		private int _foldersHashCode;

		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			// A copy drag is rejected because this handler only moves objects.
			if (dragObject.Info.Action == DragAction.Copy)
			{
				return false;
			}
			if (dragContext.DataSource != null)
			{
				// The value -1 means that no folder object type was found. It stays -1 when the
				// target is not a Folders list or the category lookup fails, and then the final
				// check returns false.
				long folderID = -1;
				Folders folders = dragContext.DataSource as Folders;
				if (folders != null)
				{
					if ((_categories == null) || (folders.GetHashCode() != _foldersHashCode))
					{
						_foldersHashCode = folders.GetHashCode();
						SelectQuery selectQuery = SqlQuery.CreateSelectQuery();
						Categories view = selectQuery.From.AddView<Categories>(null);
						selectQuery.Columns.AddAllColumns(view);
						_categories = dragContext.DataApplication.ExecuteQuery(selectQuery);
					}
					long categoryID = folders.Params[Params.CategoryID].AsLongInt;
					// Exactly one category must match the Id, so zero or several matches leave
					// folderID at -1.
					BizObject[] objectArray = _categories.QuickSearch(new string[] { Function.Id }, new object[] { categoryID });
					if (objectArray.Length == 1)
					{
						folderID = objectArray[0][Function.ObjectType].AsLongInt;
					}
				}
				if (dragObject.DataSource.Count > 0)
				{
					BizObject firstItem = dragObject.DataSource[0];
					if (firstItem[PropertyRole.ID] != null)
					{
						// Only the first dropped object is checked. For example, if the folder
						// holds object type 5 and the dragged ID is of type 7, the drop is
						// rejected.
						if ((firstItem[PropertyRole.ID].PropertyDef is IIdPropertyDef) && (((int)(firstItem[PropertyRole.ID].PropertyDef as IIdPropertyDef).ObjectType) != folderID))
						{
							return false;
						}
					}
				}
				if (dragContext.CurrentItem != null)
				{
					if (dragContext.CurrentItem[PropertyRole.ID] != null)
					{
						long id = dragContext.CurrentItem[PropertyRole.ID].AsLongInt;
						if (dragObject.DataSource.Count > 0)
						{
							BizObject firstItem = dragObject.DataSource[0];
							// Dropping an object onto the folder it already belongs to (its
							// MasterID) is rejected.
							if ((firstItem[PropertyRole.FolderID] != null) && (id == firstItem[PropertyRole.FolderID].AsLongInt))
							{
								return false;
							}
						}
					}
				}
				else
				{
					// Without an item under the cursor there is no target folder, so the drag is
					// refused.
					return false;
				}
				return (folderID != -1);
			}
			return false;
		}

		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			// The cache is cleared so that the next drag reloads the categories instead of reusing
			// this drag's query.
			this._categories = null;
			this._foldersHashCode = 0;
			BizObjectList dataSource = null;
			if (dragContext.DataSource != null)
			{
				dataSource = dragContext.DataSource;
			}
			if (dataSource != null)
			{
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(true);
					dragContext.ExtApplication.SetStatusText((string)(Translate)"Please, wait...");
				}
				dataSource.QuickMode = true;
				try
				{
					// The target folder's ID comes from the current item, which Accept requires to
					// be set.
					long id = dragContext.CurrentItem[PropertyRole.ID].AsLongInt;
					foreach (BizObject droppedItem in dragObject.DataSource)
					{
						BizObjectList objects = GetSingleObjectById(dragContext, dragObject, droppedItem[PropertyRole.ID].AsLongInt);
						// The object's list is cloned and reopened with Id set to the target
						// folder and ObjectID set to -1; this reopened clone is the list that
						// receives the new reference.
						BizObjectList folderList = objects.Clone();
						folderList.Params[Params.Id].AsLongInt = id;
						folderList.Params[Params.ObjectID].AsLongInt = -1L;
						folderList.Open();
						// If the lookup finds no object, that dropped item is skipped silently.
						if (objects.Count > 0)
						{
							BizObject foundItem = objects[0];
							// When the dropped row has a MasterID, the object is removed from that
							// folder directly. Otherwise its current folder is found through the
							// target's category, and the removal is skipped when that category is
							// -1.
							if (droppedItem[PropertyRole.FolderID] != null)
							{
								dragContext.DataApplication.General.RemoveFromCategory(foundItem[PropertyRole.ID].AsLongInt, droppedItem[PropertyRole.FolderID].AsLongInt);
							}
							else
							{
								long categoryID = dragContext.DataApplication.General.GetCategoryID(id);
								if (categoryID != -1)
								{
									long objectFolder = dragContext.DataApplication.General.GetObjectFolder(foundItem[PropertyRole.ID].AsLongInt, categoryID);
									dragContext.DataApplication.General.RemoveFromCategory(foundItem[PropertyRole.ID].AsLongInt, objectFolder);
								}
							}
							(folderList as IArrangedObjects).AddReference(foundItem[PropertyRole.ID].AsLongInt).Save();
						}
					}
					return true;
				}
				finally
				{
					dataSource.QuickMode = false;
					if (dragContext.ExtApplication != null)
					{
						dragContext.ExtApplication.SetWaitCursor(false);
						dragContext.ExtApplication.SetStatusText("");
					}
					// There is no catch block, so an exception propagates, but only after the
					// source form is notified and the target list is refreshed.
					base.NotifySourceForm(dragContext, dragObject);
					dragContext.DataSource.Refresh();
				}
			}
			return false;
		}

		private static BizObjectList GetSingleObjectById(IDragContext dragContext, IDragObject dragObject, long id)
		{
			// The dropped class name chooses the lookup: Documents and Departments use a typed
			// lookup, and every other class uses the untyped ID lookup.
			if (dragObject.Info.ClassName == typeof(AccountingDocuments).ToString())
			{
				return dragContext.DataApplication.General.GetObjectByID(typeof(AccountingDocuments), id);
			}
			else if (dragObject.Info.ClassName == typeof(Divisions).ToString())
			{
				return dragContext.DataApplication.General.GetObjectByID(typeof(Divisions), id);
			}
			return dragContext.DataApplication.General.GetObjectByID(id);
		}
	}
}
