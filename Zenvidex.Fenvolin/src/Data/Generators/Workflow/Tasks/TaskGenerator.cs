/*
 * Creates and registers builders for new tasks in a bulk insert, validating each value against the
 * sets of known ids it holds. ITaskGeneratorInternals exposes the same checks, so later Set calls
 * on builders are validated against the same data. GetTableVarColumns fixes the row layout.
 */
namespace Zenvidex.Fenvolin.Data.Generators.Workflow.Tasks {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Zenvidex.Fenvolin.Data.Generators.Core;
	using Zenvidex.Fenvolin.Data.Generators.Common;

	internal sealed class TaskGenerator : BulkGenerator<TaskBuilder, ITaskBuilder>, ITaskGenerator, ITaskGeneratorInternals {
		/// <summary>
		/// Known ids used for lookups; an executor id is classified by which of the first two sets
		/// contains it.
		/// </summary>
		private readonly ISet<long> _divisions;
		private readonly ISet<long> _employees;
		private readonly ISet<long> _folders;
		private readonly ISet<long> _linkTypes;
		private readonly ISet<long> _statuses;

		internal TaskGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy)
			: base(app, newIdGenerationStrategy, "TasksTableType", "@Tasks", "procTasksInsert") {
			this._divisions = new HashSet<long>(ObjectRepository.GetDivisions(app));
			this._employees = new HashSet<long>(ObjectRepository.GetEmployees(app));
			this._folders = new HashSet<long>(ObjectRepository.GetTaskFolders(app));
			this._linkTypes = new HashSet<long>(ObjectRepository.GetLinkTypes(app));
			this._statuses = new HashSet<long>(ObjectRepository.GetStatuses(app));
		}

		public ITaskBuilder AddTask(string notation, long linkTypeId, DateTime startDate, DateTime finishDate, long executorId, long stateId) {
			if (string.IsNullOrEmpty(notation)) {
				throw new ArgumentException("notation", String.Empty);
			}
			((ITaskGeneratorInternals)this).CheckLinkTypeId(linkTypeId);
			((ITaskGeneratorInternals)this).CheckStateId(stateId);
			if (startDate > finishDate) {
				throw new ArgumentOutOfRangeException("StartDate");
			}

			var executorType = this.GetExecutorType(executorId);

			// Every check runs before an id is taken, so rejected input uses up no id and
			// registers nothing.
			var id = ((IBulkGeneratorInternals<TaskBuilder>)this).GetNewId();
			var taskBuilder = new TaskBuilder(this, id, notation, linkTypeId, startDate, finishDate, executorId, executorType, stateId);

			((IBulkGeneratorInternals<TaskBuilder>)this).RegisterNew(taskBuilder);

			return taskBuilder;
		}

		internal ResidenceType GetExecutorType(long executorId) {
			// Divisions are checked first, so an id found in both sets counts as a division; an id
			// in neither set throws NotSupportedException.
			if (this._divisions.Contains(executorId)) {
				return ResidenceType.Division;
			} else if (this._employees.Contains(executorId)) {
				return ResidenceType.Employee;
			}
			throw new NotSupportedException();
		}

		/// <summary>
		/// These column names match the ones TaskUpdateBuilder.Post writes, and ExecutorType is
		/// stored as the 'D' or 'E' code rather than the enum.
		/// </summary>
		protected override TableVarColumn<TaskBuilder>[] GetTableVarColumns() {
			return new TableVarColumnBuilder<TaskBuilder>()
				.Add<long>("TaskId"           , t => t.Id)
				.Add<string>("Notation"       , t => t.Notation)
				.Add<string>("Comment"        , t => t.Comment)
				.Add<long>("LinkType"         , t => t.LinkTypeId)
				.Add<DateTime>("StartTime"    , t => t.StartDate)
				.Add<DateTime>("FinishTime"   , t => t.FinishDate)
				.Add<long>("Executor"         , t => t.ExecutorId)
				.Add<char>("ExecutorType"     , t => t.GetExecutorType())
				.Add<long>("State"            , t => t.StateId)
				.Add<long>("FolderId"         , t => t.FolderId)
				.ToArray();
		}

		protected override string GetSortKey(ITaskBuilder item) {
			// The key is the decimal text of Id, for example "42"; in ordinal comparison "10"
			// sorts before "9".
			return item.Id.ToString();
		}

		void ITaskGeneratorInternals.CheckLinkTypeId(long linkTypeId) {
			if (!this._linkTypes.Contains(linkTypeId)) {
				throw new ArgumentException("linkTypeId", String.Empty);
			}
		}

		void ITaskGeneratorInternals.CheckStateId(long stateId) {
			if (!this._statuses.Contains(stateId)) {
				throw new ArgumentException("statusId", String.Empty);
			}
		}

		void ITaskGeneratorInternals.CheckFolderId(long folderId) {
			// -1 is accepted without a lookup in the folder set, while any other id must be known.
			if (folderId == -1L) {
				return;
			}
			if (!this._folders.Contains(folderId)) {
				throw new ArgumentException("folderId", String.Empty);
			}
		}
	}
}
