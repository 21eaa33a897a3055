/*
 * A task item that, when new, takes its executor from the owning Tasks list's ExecutorID
 * parameter. It resolves that executor's object type through Tasks.GetExecutorType, which throws
 * for unknown executors, and sets the start and finish dates to the current time. While the owner
 * is filtered by a positive ExecutorID, the executor fields cannot be edited.
 */
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    using System.Runtime.InteropServices;


    [ComVisible(false)]
    [Caption("Fenvolin_Task_Task")]
    public sealed class Task : BaseTask, ITask
    {
        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
             
            if (this.IsNewItem)
            {
                long executorId = (this.Owner.Params["ExecutorID"].AsLongInt);
                // -1 is the parameter's declared default and means no executor, so the executor
                // fields stay unset. Any other value, including 0, is looked up.
                if (executorId != -1L)
                {
                    // The owner is cast to Tasks. The type is resolved before the ID is stored, so
                    // if the lookup throws, ExecutorID is never set.
                    this.ExecutorType.DirectValue = ((Tasks)this.Owner).GetExecutorType(executorId);
                    this.ExecutorID.DirectValue = executorId;
                }
                             
                this.StartDate.DirectValue = System.DateTime.Now;
                this.FinishDate.DirectValue = System.DateTime.Now;
            }
        }

        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            if (prop == this.ExecutorID || prop == this.ExecutorType)
            {
                // Locks both executor fields only when the owner holds a positive ExecutorID.
                if (CheckParamValue("ExecutorID"))
                    return false;
            }
            
            return base.InternalPropAllowEdit(prop, allow);
        }

        private bool CheckParamValue(string paramName)
        {
            // A task with no owner is not locked by this rule.
            if(this.Owner == null)
                return false;

            return this.Owner.Params.Contains(paramName) && this.Owner.Params[paramName].AsLongInt > 0L; 
        }
    }

}
