/*
 * Adds dragged tasks to an object's task list, skipping any task whose object ID the list already
 * holds. Accept admits only non-Copy drags of CollectionTask or ObjectTaskList items onto an
 * insertable ObjectTaskList. Execute then adds rows in quick mode and saves them all at once. On
 * any exception it cancels every pending row and passes the error to the Windows Forms thread
 * exception handler.
 */
using System;

using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Application = System.Windows.Forms.Application;

namespace Zenvidex.Fenvolin.DragDrop
{
    /// <summary>
    /// Вставка задач в задачи объекта.
    /// </summary>
    [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_DragDrop_TasksIntoObjectTasks_PasteTasks")]
    [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_DragDrop_TasksIntoObjectTasks_PasteTasks")]
    [Zenvidex.Fenvolin.Forms.IDAttribute("36494D12-06BB-4188-9F8C-DB389396198C")]
    public class TasksIntoObjectTasks : Zenvidex.Fenvolin.Forms.DragMethodBase
    {
        /// <summary>
        /// True only when three things hold: the target list allows inserts, it is exactly an
        /// ObjectTaskList, and the dragged class name is the full type name of CollectionTask or
        /// ObjectTaskList. A subclass of ObjectTaskList fails the GetType comparison.
        /// </summary>
        private static bool CompareClassName(Zenvidex.Fenvolin.Data.BizObjectList dataSource, string className)
        {
            return (dataSource.CanInsert && (dataSource.GetType() == typeof(Zenvidex.Fenvolin.Data.ObjectTasks)) && (className == typeof(Zenvidex.Fenvolin.Data.Tasks).ToString() || className == typeof(Zenvidex.Fenvolin.Data.ObjectTasks).ToString()));
        }

        public override bool Accept(IDragContext dragContext, IDragObject dragObject)
        {
            bool result = false;
            // A drag whose action is Copy is always refused; any other action goes on to the
            // target and class checks.
            if (dragObject.Info.Action != DragAction.Copy)
            {
                if (dragContext.DataSource != null)
                    if (CompareClassName(dragContext.DataSource, dragObject.Info.ClassName))
                        result = true;
            }
            return result;
        }

        public override bool Execute(IDragContext dragContext, IDragObject dragObject)
        {
            BizObjectList list = null;
            if (dragContext.DataSource != null)
                list = dragContext.DataSource;
            if (list == null)
                return false;
            if (dragContext.ExtApplication != null)
            {
                dragContext.ExtApplication.SetWaitCursor(true);
                dragContext.ExtApplication.SetStatusText((string)(Translate)"Fenvolin_Common_Copying");
            }
            list.QuickMode = true;
            try
            {
                // The ID to match depends on the source. A CollectionTask row supplies its own ID,
                // while an ObjectTaskList row supplies its ObjectID field, so both kinds end up as
                // an object ID.
                foreach (Zenvidex.Fenvolin.Data.BizObject task in dragObject.DataSource)
                {
                    // The search looks for at most one row with that ObjectID, and a row is added
                    // only when none is found. Dropping a task already in the list, or the same
                    // task twice, adds nothing.
                    if (list.QuickSearch(new string[] { "TaskID" }, new object[] { (dragObject.Info.ClassName == typeof(Tasks).ToString()) ? task[PropertyRole.ID].AsLongInt : task["TaskID"].AsLongInt }, 1).Length == 0)
                    {
                        BizObject objTask = list.AddNew();
                        objTask["TaskID"].AsLongInt = (dragObject.Info.ClassName == typeof(Tasks).ToString()) ? task[PropertyRole.ID].AsLongInt : task["TaskID"].AsLongInt;
                    }
                }
                list.SaveAll();
                return true;
            }
            catch (Exception ex)
            {
                // Cancelling undoes every row added so far, so a failure on one task leaves none
                // of the dragged tasks in the list.
                list.CancelAll();
                Application.OnThreadException(ex);
                return false;
            }
            finally
            {
                // Runs on success and failure alike, so quick mode, the wait cursor and the status
                // text are always reset.
                list.QuickMode = false;
                if (dragContext.ExtApplication != null)
                {
                    dragContext.ExtApplication.SetWaitCursor(false);
                    dragContext.ExtApplication.SetStatusText("");
                }
            }
        }
    }
}
