/*
 * Acts as the workflow subsystem's entry point, handing out catalogs of document approval states,
 * signatures, tasks, planned and actual resources and steps, plus generators for task, object-task
 * and planned-step data. Most catalog factories follow one pattern: check through
 * Application.General.IsInstanceOfObjectTypeOrNewObject that the given id belongs to an expected
 * object type, return null if it does not, otherwise create the catalog, call SetCreateParams with
 * Application and no dictionary, and only then write the id into one named parameter as a long
 * integer. The two folder-based catalogs go through the inherited SetObjectCatalogParams instead,
 * and CreateNewTask goes through Application.General.CreateNewObject. The only state all members
 * share is the Application given to the constructor, and the explicit IWorkflowSystem members at
 * the end just forward to the public ones.
 */
using Zenvidex.Fenvolin.Data.Generators.Workflow.ObjectTasks;
using Zenvidex.Fenvolin.Data.Generators.Workflow.PlannedSteps;
using Zenvidex.Fenvolin.Data.Generators.Workflow.Tasks;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Подсистема "Бизнес-процессы\Workflow".
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class WorkflowSystem : Subsystem, IWorkflowSystem
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WorkflowSystem(Application app) : base(app)
        {
            // The Application handed in goes to the Subsystem base, and every factory below reads
            // it back as Application; this body stores nothing of its own.
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
        }

        /// <summary>
        /// Возвращает справочник "Состояния согласования документов".
        /// </summary>
        /// <param name="folderId">Папка. <see langword="Null"/>&#160;- корень справочника.</param>
        /// <param name="catalogOptions">Параметры отображения.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Statuses Statuses(long folderId, CatalogOptions catalogOptions)
        {
            // The folder id and display options are applied by the inherited
            // SetObjectCatalogParams, and its return value is cast to Statuses; the explicit cast
            // throws InvalidCastException if that value is a non-null object of another type.
            return (Statuses)SetObjectCatalogParams(folderId, catalogOptions, new Statuses());
        }

        /// <summary>
        /// Builds the signature catalog for one owner. Unlike the other factories here it makes no
        /// object-type check, so any ownerId, including zero or a negative value, yields a catalog
        /// rather than null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Signatures Signatures(long ownerId)
        {
            var result = new Signatures();

            // SetCreateParams runs first and the owner id is written into Params afterwards, the
            // order every factory in this class keeps.
            result.SetCreateParams(Application, null);
            result.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34154)].AsLongInt = ownerId;
        
            return result;
        }

        /// <summary>
        /// Возвращает справочник "Задачи".
        /// </summary>
        /// <param name="folderId">Папка. <see langword="Null"/>&#160;- корень справочника.</param>
        /// <param name="catalogOptions">Параметры отображения.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Tasks Tasks(long folderId, CatalogOptions catalogOptions)
        {
            return (Tasks)SetObjectCatalogParams(folderId, catalogOptions, new Tasks());
        }
        
        /// <summary>
        /// Возвращает справочник "Задачи".
        /// </summary>
        /// <param name="executorId">ID исполнителя задачи.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Tasks Tasks(long executorId)
        {
            // Returns null unless executorId passes the check for type code 22 or for type code 1;
            // because && short-circuits, the type-1 check runs only when the type-22 check fails.
            // Callers, including the explicit ITasks overload below, must handle a null catalog.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(executorId, 22L) && !Application.General.IsInstanceOfObjectTypeOrNewObject(executorId, 1L))
                return null;
            Tasks tasks = new Tasks();
            tasks.SetCreateParams(Application, null);
            // The executor id is written under its own parameter key, whereas the folder-based
            // overload passes its folder through SetObjectCatalogParams instead.
            tasks.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40086)].AsLongInt = executorId;
            return tasks;
        }

        /// <summary>
        /// Создать объект "Задача".
        /// </summary>
        /// <param name="folderId">ID папки объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Task CreateNewTask(long folderId = -1L)
        {
            // The dictionary stays null unless a positive folder id is given, so zero and the
            // default -1 both reach CreateNewObject with no creation values. For folderId 15 it
            // holds two entries under two fixed keys: the folder id boxed as a long and the
            // boolean false.
            IDictionary<string, object> dictionary = null;
            if (folderId > 0L)
                dictionary = new Dictionary<string, object>()
            {
                {j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636), (object) folderId},
                {j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(87316), (object) false}
            };
            // Type code 57 selects what to create, the same code PlannedSteps and FinishedSteps
            // check task ids against; the explicit cast throws InvalidCastException if the created
            // object is a non-null object other than a Task.
            return (Task)this.Application.General.CreateNewObject(57L, dictionary);
        }
        
        /// <summary>
        /// Возвращает справочник "Планируемые материальные ресурсы".
        /// </summary>
        /// <param name="objectId">ID родительского объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PlannedMaterialResources PlannedMaterialResources(long objectId)
        {
            // The id must pass the check for type code 98, the code also used by
            // FinishedMaterialResources, both labour-resource factories and ObjectTasks; any other
            // id yields null, not an empty catalog.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(objectId, 98L))
                return null;
            PlannedMaterialResources materialResources = new PlannedMaterialResources();
            materialResources.SetCreateParams(Application, null);
            // This parameter key is shared with FinishedMaterialResources, PlannedLabourResources
            // and FinishedLabourResources, so all four catalogs receive their parent id under one
            // parameter name.
            materialResources.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236)].AsLongInt = objectId;
            return materialResources;
        }
        /// <summary>
        /// Возвращает справочник "Фактические материальные ресурсы".
        /// </summary>
        /// <param name="objectId">ID родительского объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FinishedMaterialResources FinishedMaterialResources(
          long objectId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(objectId, 98L))
                return null;
            // Same type-98 check and same parameter key as PlannedMaterialResources; only the
            // catalog class differs.
            FinishedMaterialResources materialResources = new FinishedMaterialResources();
            materialResources.SetCreateParams(Application, null);
            materialResources.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236)].AsLongInt = objectId;
            return materialResources;
        }


        /// <summary>
        /// Возвращает справочник "Фактические привязанные к мероприятиям материальные ресурсы".
        /// </summary>
        /// <param name="plannedMaterialResourceId">ID планируемого материального ресурса.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DependentFinishedMaterialResources DependentFinishedMaterialResources(
          long plannedMaterialResourceId)
        {
            // The planned-resource id must pass the check for type code 78;
            // BasePlannedMaterialResources is built the same way from the other side, checking the
            // actual-resource id against type code 95 and using its own parameter key.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(plannedMaterialResourceId, 78L))
                return null;
            DependentFinishedMaterialResources materialResources = new DependentFinishedMaterialResources();
            materialResources.SetCreateParams(Application, null);
            materialResources.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33838)].AsLongInt = plannedMaterialResourceId;
            return materialResources;
        }

        /// <summary>
        /// Возвращает справочник "Планируемые привязанные к мероприятиям материальные ресурсы".
        /// </summary>
        /// <param name="finishedMaterialResourceId">ID фактического материального ресурса.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BasePlannedMaterialResources BasePlannedMaterialResources(
          long finishedMaterialResourceId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(finishedMaterialResourceId, 95L))
                return null;
            BasePlannedMaterialResources materialResources = new BasePlannedMaterialResources();
            materialResources.SetCreateParams(Application, null);
            // The parameter key here differs from the one DependentFinishedMaterialResources uses,
            // so each direction of the link has its own parameter.
            materialResources.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33892)].AsLongInt = finishedMaterialResourceId;
            return materialResources;
        }

        /// <summary>
        /// Возвращает справочник "Фактические привязанные к мероприятиям трудовые ресурсы".
        /// </summary>
        /// <param name="plannedLabourResourceId">ID планируемого трудового ресурса.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DependentFinishedLabourResources DependentFinishedLabourResources(
          long plannedLabourResourceId)
        {
            // Labour counterpart of DependentFinishedMaterialResources: the planned id is checked
            // against type code 77 and written under its own key, while BasePlannedLabourResources
            // checks the actual id against type code 96.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(plannedLabourResourceId, 77L))
                return null;
            DependentFinishedLabourResources labourResources = new DependentFinishedLabourResources();
            labourResources.SetCreateParams(Application, null);
            labourResources.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33574)].AsLongInt = plannedLabourResourceId;
            return labourResources;
        }

        /// <summary>
        /// Возвращает справочник "Планируемые привязанные к мероприятиям трудовые ресурсы".
        /// </summary>
        /// <param name="finishedLabourResourceId">ID фактического трудового ресурса.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BasePlannedLabourResources BasePlannedLabourResources(
          long finishedLabourResourceId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(finishedLabourResourceId, 96L))
                return null;
            BasePlannedLabourResources labourResources = new BasePlannedLabourResources();
            labourResources.SetCreateParams(Application, null);
            labourResources.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33624)].AsLongInt = finishedLabourResourceId;
            return labourResources;
        }

        /// <summary>
        /// Возвращает справочник "Планируемые трудовые ресурсы".
        /// </summary>
        /// <param name="objectId">ID родительского объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PlannedLabourResources PlannedLabourResources(long objectId)
        {
            // Identical in check and parameter key to PlannedMaterialResources; a null result
            // means the id failed the type-98 check.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(objectId, 98L))
                return null;
            PlannedLabourResources plannedLabourResources = new PlannedLabourResources();
            plannedLabourResources.SetCreateParams(Application, null);
            plannedLabourResources.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236)].AsLongInt = objectId;
            return plannedLabourResources;
        }
        /// <summary>
        /// Возвращает справочник "Фактические трудовые ресурсы".
        /// </summary>
        /// <param name="objectId">ID родительского объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FinishedLabourResources FinishedLabourResources(long objectId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(objectId, 98L))
                return null;
            FinishedLabourResources finishedLabourResources = new FinishedLabourResources();
            finishedLabourResources.SetCreateParams(Application, null);
            finishedLabourResources.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236)].AsLongInt = objectId;
            return finishedLabourResources;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PlannedSteps PlannedSteps(long taskId)
        {
            // Task ids are checked against type code 57, the code CreateNewTask creates objects
            // with; FinishedSteps uses the same check and the same parameter key, so both step
            // catalogs for one task get the same id.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(taskId, 57L))
                return null;
            PlannedSteps plannedSteps = new PlannedSteps();
            plannedSteps.SetCreateParams(Application, null);
            plannedSteps.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34112)].AsLongInt = taskId;
            return plannedSteps;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FinishedSteps FinishedSteps(long taskId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(taskId, 57L))
                return null;
            FinishedSteps finishedSteps = new FinishedSteps();
            finishedSteps.SetCreateParams(Application, null);
            finishedSteps.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34112)].AsLongInt = taskId;
            return finishedSteps;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BasePlannedSteps BasePlannedSteps(long finishedStepId)
        {
            // The step links run both ways: this method takes an actual step id checked against
            // type code 72, DependentFinishedSteps takes a planned step id checked against type
            // code 71, and each writes under its own parameter key.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(finishedStepId, 72L))
                return null;
            BasePlannedSteps plannedSteps = new BasePlannedSteps();
            plannedSteps.SetCreateParams(Application, null);
            plannedSteps.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34050)].AsLongInt = finishedStepId;
            return plannedSteps;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DependentFinishedSteps DependentFinishedSteps(long plannedStepId)
        {
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(plannedStepId, 71L))
                return null;
            DependentFinishedSteps dependentFinishedSteps = new DependentFinishedSteps();
            dependentFinishedSteps.SetCreateParams(Application, null);
            dependentFinishedSteps.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34082)].AsLongInt = plannedStepId;
            return dependentFinishedSteps;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectTasks ObjectTasks(long ownerId)
        {
            // Checks the owner against type code 98 like the resource catalogs, but writes it
            // under a different parameter key than they do.
            if (!Application.General.IsInstanceOfObjectTypeOrNewObject(ownerId, 98L))
                return null;
            ObjectTasks objectTasks = new ObjectTasks();
            objectTasks.SetCreateParams(Application, null);
            objectTasks.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33268)].AsLongInt = ownerId;
            return objectTasks;
        }

        /// <summary>
        /// Получить генератор справочника "Задания" с указанной стратегией генерации идентификаторов.
        /// </summary>
        /// <param name="newIdGenerationStrategy">Стратегия генерации идентификаторов.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ITaskGenerator GetTaskGenerator(INewIdGenerationStrategy newIdGenerationStrategy)
        {
            // Each call builds a new generator bound to Application and the given strategy;
            // nothing is cached, so two calls give two independent generators.
            return new TaskGenerator(Application, newIdGenerationStrategy);
        }

        /// <summary>
        /// Получить объект для правки загрузочных данных справочника "Задания".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ITaskUpdateGenerator GetTaskUpdateGenerator()
        {
            // Unlike the other generators this one takes no id generation strategy, only
            // Application.
            return new TaskUpdateGenerator(Application);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectTaskGenerator GetObjectTaskGenerator(INewIdGenerationStrategy newIdGenerationStrategy)
        {
            // Built like GetTaskGenerator: a new instance per call, sharing only Application and
            // the strategy passed in.
            return new ObjectTaskGenerator(Application, newIdGenerationStrategy);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IPlannedStepGenerator GetPlannedStepGenerator(INewIdGenerationStrategy newIdGenerationStrategy)
        {
            // Same construction as the other generators, with a fresh instance on every call.
            return new PlannedStepGenerator(Application, newIdGenerationStrategy);
        }

        #region Явная реализация подсистем

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ITasks IWorkflowSystem.Tasks(long folderID, CatalogOptions catalogOptions)
        {
            // The explicit members only forward to the public methods and cast the result, so a
            // null from a failed type check passes through as a null interface reference.
            return Tasks(folderID, catalogOptions);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ITasks IWorkflowSystem.Tasks(long executorId)
        {
            return Tasks(executorId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IPlannedMaterialResources IWorkflowSystem.PlannedMaterialResources(long workId)
        {
            return this.PlannedMaterialResources(workId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IPlannedLabourResources IWorkflowSystem.PlannedLabourResources(long workId)
        {
            return this.PlannedLabourResources(workId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IFinishedMaterialResources IWorkflowSystem.FinishedMaterialResources(long workId)
        {
            return this.FinishedMaterialResources(workId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IFinishedLabourResources IWorkflowSystem.FinishedLabourResources(long workId)
        {
            return this.FinishedLabourResources(workId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IPlannedSteps IWorkflowSystem.PlannedSteps(long taskId)
        {
            // Forwards the task id, so the type-57 check of the public PlannedSteps decides
            // between a catalog and null.
            return this.PlannedSteps(taskId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IFinishedSteps IWorkflowSystem.FinishedSteps(long taskId)
        {
            return this.FinishedSteps(taskId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IObjectTasks IWorkflowSystem.ObjectTasks(long objectId)
        {
            return this.ObjectTasks(objectId);
        }

        #endregion
    }
}
