/*
 * Lists tasks from the Tasks data source, using CreateTask for inserts and EditTask for updates. A
 * positive ExecutorID parameter narrows the base select to that executor's tasks; otherwise all
 * tasks are listed. GetExecutorType is called by new Task items to turn an executor's object ID
 * into its object type code, or to reject it.
 */
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    using System.Runtime.InteropServices;


    [ObjectType(SystemObjectTypes.Tasks)]
    [DataSource(Zenvidex.Fenvolin.QB.Views.Tasks)]
    [ComVisible(false)]
    [Caption("Fenvolin_Task_Tasks")]
    [Param("ExecutorID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    public sealed class Tasks : BaseTasks<Task>, ITasks
    {
        protected override void Created()
        {
            base.Created();
            base.InsertSQL = "CreateTask";
            base.UpdateSQL = "EditTask"; 
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();

            // Only positive IDs filter, so the default -1 and 0 leave the list unfiltered.
            if (this.Params["ExecutorID"].AsLongInt > 0L)
            {
                var query = this.SelectSqlQuery.FirstQuery;
                var param = this.SelectSqlQuery.Parameters.Add("ExecutorID", PropertyType.LongInt);
                // Adds the condition to the first query, on the ExecutorID column of the data
                // source's alias.
                query.Where.EqualTo(query.From[this.DataSourceAlias()].Columns["ExecutorID"], param);
            }
        }


        internal string GetExecutorType(long executorId)
        {
            string objectCode = "";
            // Reads the type code of the object instance with this ID, passing the ID as the @ID
            // parameter.
            var sourceImageInfo = this.Application.SqlQuery("SELECT [ot].[Code] FROM [dbo].[ObjectInstances] [o] INNER JOIN [dbo].[ObjectTypes] [ot] ON [ot].[ID]=[o].[TypeID] WHERE [o].[ID] = @ID",
          false, new object[] { "@ID", executorId });

            // With no matching row, objectCode stays empty and the check below throws.
            if (sourceImageInfo.Count > 0)
            {
                objectCode = Converter.ToString(sourceImageInfo[0].Value);
            }

            // Rejects both an empty code and the literal UnknownObject with a translated error.
            // For example, an executor ID with no ObjectInstances row fails here.
            if (string.IsNullOrEmpty(objectCode) || objectCode == "UnknownObject")
            {
                throw new BaseObjectListException(this, (string)(Translate)"Fenvolin_Task_UnknownExecutor");
            }

            return objectCode;
        }
    }

}
