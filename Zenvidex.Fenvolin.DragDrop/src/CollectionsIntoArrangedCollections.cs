/*
 * Adds dropped component collections to the current folder of a Collections list. Only non-Cut
 * drops of Collection objects onto an insertable list of exactly that type pass Accept. Execute
 * creates one target row for each collection not already in the folder and saves it immediately. A
 * failed save is reported and the loop goes on, and the source form is notified in finally.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.DragDrop
{
    /// <summary>
    /// 过程方法：将构件集对象拷贝到当前目录中
    /// </summary>
    [Caption("Fenvolin_DragDrop_PasteComponentCollectionsToTheCurrentFolder")]
    [Description("Fenvolin_DragDrop_PasteComponentCollectionsToTheCurrentFolder")]
    [ID("18BAA882-775F-4854-8324-9BFF54A1D2E9")]
    public class CollectionsIntoArrangedCollections : DragMethodBase
    {
        /// <summary>
        /// 比较类是否一致
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        private static bool CompareClassName(BizObjectList dataSource, string className)
        {
            return (dataSource.CanInsert)
                && (dataSource.GetType() == typeof(ArrangedComponentCollections))
                && (className == typeof(ComponentCollections).ToString());
        }
        /// <summary>
        /// 判断对象是否符合某种拖放操作
        /// </summary>
        /// <param name="dragContext">拖放操作的上下文环境</param>
        /// <param name="dragObject">拖放对象</param>
        /// <returns></returns>
        public override bool Accept(IDragContext dragContext, IDragObject dragObject)
        {
            // Cut drops are refused, so this handler only ever adds references and never takes
            // items out of their source.
            if (dragObject.Info.Action == DragAction.Cut)
                return false;
            if ((dragContext.DataSource != null) && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName))
                return true;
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
            BizObjectList target = null;
            if (dragContext.DataSource != null)
                target = dragContext.DataSource;
            if (target == null)
                return false;
            if (dragContext.ExtApplication != null)
            {
                dragContext.ExtApplication.SetWaitCursor(true);
                dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_Project_Message_AssociatedComponents"));
            }
            target.QuickMode = true;
            try
            {
                foreach (BizObject sourceObject in dragObject.DataSource)
                {
                    // Membership is checked through IMultiArrangedObjects, so the target must
                    // implement it; otherwise the cast throws outside the inner try and ends the
                    // loop. An item already in the current folder is skipped.
                    if (!dragContext.DataApplication.General.CheckObjectInCategory(sourceObject[PropertyRole.ID].AsLongInt, ((IMultiArrangedObjects)dragContext.DataSource).CurrentFolderId))
                    {
                        try
                        {
                            BizObject targetObject = target.AddNew();
                            // The new row is given the dragged object's ID, which ties it to the
                            // existing collection.
                            targetObject[PropertyRole.ID].AsLongInt = sourceObject[PropertyRole.ID].AsLongInt;
                            targetObject.Save();
                        }
                        catch (Exception e)
                        {
                            target.CancelAll() ;
                            System.Windows.Forms.Application.OnThreadException(e);
                        }
                    }
                }
                return true;
            }
            finally
            {
                // Cleanup and the source notification run even if the cast or the enumeration
                // throws.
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
