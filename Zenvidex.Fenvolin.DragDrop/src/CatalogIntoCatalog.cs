/*
 * Links catalogue items dropped from one list into the current folder of another arranged list.
 * Accept rejects drops onto the list they came from, compared by hash code, and targets whose
 * current folder is -1. Execute adds a folder reference for each item that is not yet in that
 * folder. On a Cut drop whose source rows carry ciID, the item is also taken out of that ciID
 * category. The source form is notified in finally, whether or not the loop completes.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.DragDrop
{
    /// <summary>
    /// 过程方法：将目录对象链接到1个目录中
    /// </summary>
    [Caption("Fenvolin_DragDrop_CatalogIntoCatalog_LinkCatalogItemToCurrentFolder")]
    [Description("Fenvolin_DragDrop_CatalogIntoCatalog_LinkCatalogItemToCurrentFolder")]
    [ID("{078CD7D3-F865-4f2f-8679-E60BDCE66DD2}")]
    public class CatalogIntoCatalog : DragMethodBase
    {
        /// <summary>
        /// 比较类是否一致
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        private static bool CompareClassName(BizObjectList dataSource, string className)
        {
            // Unlike the other handlers, this one requires the target's own runtime type name to
            // equal the dragged class name, so items only link between lists of the same type.
            return (dataSource.CanInsert) && (dataSource.GetType().ToString() == className);
        }
        /// <summary>
        /// 判断对象是否符合某种拖放操作
        /// </summary>
        /// <param name="dragContext">拖放操作的上下文环境</param>
        /// <param name="dragObject">拖放对象</param>
        /// <returns></returns>
        public override bool Accept(IDragContext dragContext, IDragObject dragObject)
        {
            if ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName))
            {
                if (dragContext.DataSource.GetHashCode() == dragObject.Info.DataSourceHashCode)
                    return false;

                // The target must implement IArrangedObjects and have a current folder other than
                // -1; otherwise the drop is refused.
                IArrangedObjects arrangedObjects = dragContext.DataSource as IArrangedObjects;
                if (arrangedObjects != null && arrangedObjects.CurrentFolderId != -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 执行拖放操作
        /// </summary>
        /// <param name="dragContext">拖放操作的上下文环境</param>
        /// <param name="dragObject">拖放对象</param>
        /// <returns></returns>
        public override bool Execute(IDragContext dragContext, IDragObject dragObject)
        {
            BizObjectList target = dragContext.DataSource;
            if (target == null)
                return false;

            // Execute repeats the same-list check from Accept, so a direct call cannot link a list
            // into itself.
            if (target.GetHashCode() == dragObject.Info.DataSourceHashCode)
                return false;

            if (dragContext.ExtApplication != null)
            {
                dragContext.ExtApplication.SetWaitCursor(true);
                dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_Project_Message_AssociatedDirectory"));
            }

            target.QuickMode = true;

            try
            {
                foreach (BizObject sourceObject in dragObject.DataSource)
                {
                    // sourceData is the drop target, not the drag source. An item whose ciID
                    // equals the target's current folder is skipped. When the ciID category's ID
                    // equals the target's folder root, the item is removed from it before the add.
                    // Otherwise the removal waits until after the add below.
                    if (dragObject.Info.Action == DragAction.Cut && dragObject.DataSource.PropertyDefs.Contains("ciID"))
                    {
                        IArrangedObjects sourceData = (IArrangedObjects)dragContext.DataSource;
                        if (sourceData.CurrentFolderId == sourceObject["ciID"].AsLongInt)
                            continue;
                        if (sourceData.FolderRootId == dragContext.DataApplication.General.GetCategoryID(sourceObject["ciID"].AsLongInt))
                            dragContext.DataApplication.General.RemoveFromCategory(sourceObject[PropertyRole.ID].AsLongInt, sourceObject["ciID"].AsLongInt);
                    }

                    // Items already in the current folder are left alone, so repeating a drop adds
                    // no duplicate references. A failed save cancels pending changes on the target
                    // and is reported, then the loop goes on.
                    if (!dragContext.DataApplication.General.CheckObjectInCategory(sourceObject[PropertyRole.ID].AsLongInt, ((IArrangedObjects)dragContext.DataSource).CurrentFolderId))
                    {
                        try
                        {
                            ((IArrangedObjects)target).AddReference(sourceObject[PropertyRole.ID].AsLongInt).Save();
                        }
                        catch (Exception e)
                        {
                            target.CancelAll();
                            System.Windows.Forms.Application.OnThreadException(e);
                            continue;
                        }

                        // This removal runs only when the save above succeeded, because the catch
                        // skips past it.
                        if (dragObject.Info.Action == DragAction.Cut && dragObject.DataSource.PropertyDefs.Contains("ciID"))
                        {
                            if (((IArrangedObjects)dragContext.DataSource).FolderRootId != dragContext.DataApplication.General.GetCategoryID(sourceObject["ciID"].AsLongInt))
                                dragContext.DataApplication.General.RemoveFromCategory(sourceObject[PropertyRole.ID].AsLongInt, sourceObject["ciID"].AsLongInt);
                        }

                    }
                }
                return true;
            }
            finally
            {
                target.QuickMode = false;
                if (dragContext.ExtApplication != null)
                {
                    dragContext.ExtApplication.SetWaitCursor(false);
                    dragContext.ExtApplication.SetStatusText("");
                }
                NotifySourceForm(dragContext, dragObject);
            }
        }
    }
}
