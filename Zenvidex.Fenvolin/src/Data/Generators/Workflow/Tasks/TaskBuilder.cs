/*
 * Holds one new task record that is later written as a table row, starting from values that
 * TaskGenerator.AddTask has already checked. Each Set method validates its new value, mostly
 * through the owning generator's sets of known ids, and returns the same builder so calls can be
 * chained. A failing check throws before any field is assigned, so the builder keeps its previous
 * values.
 */
namespace Zenvidex.Fenvolin.Data.Generators.Workflow.Tasks {
	using System;
	using Zenvidex.Fenvolin.Data.Generators.Core;

	internal sealed class TaskBuilder : DictionaryObjectBuilderBase, ITaskBuilder {
		private readonly TaskGenerator _taskGenerator;

		/// <summary>
		/// Does no validation of its own, so callers must pass values that are already checked, as
		/// AddTask does. Comment starts out null.
		/// </summary>
		internal TaskBuilder(TaskGenerator taskGenerator, long id, string notation, long linkTypeId, DateTime startDate, DateTime finishDate, long executorId, ResidenceType executorType, long stateId)
			: base(id) {
			this._taskGenerator = taskGenerator;
			this.Notation = notation;
			this.LinkTypeId = linkTypeId;
			this.StartDate = startDate;
			this.FinishDate = finishDate;
			this.ExecutorId = executorId;
			this.ExecutorType = executorType;
			this.StateId = stateId;
		}

		public string Notation { get; private set; }
		public string Comment { get; private set; }
		public long LinkTypeId { get; private set; }
		public DateTime StartDate { get; private set; }
		public DateTime FinishDate { get; private set; }
		public long ExecutorId { get; private set; }
		public ResidenceType ExecutorType { get; private set; }
		public long StateId { get; private set; }

		public ITaskBuilder SetNotation(string notation) {
			if (string.IsNullOrEmpty(notation)) {
				throw new ArgumentException();
			}

			this.Notation = notation;
			return this;
		}
		public ITaskBuilder SetLinkType(long linkTypeId) {
			((ITaskGeneratorInternals)this._taskGenerator).CheckLinkTypeId(linkTypeId);
			this.LinkTypeId = linkTypeId;
			return this;
		}
		public ITaskBuilder SetDates(DateTime startDate, DateTime finishDate) {
			// Equal dates pass; only a start later than the finish is rejected.
			if (startDate > finishDate) {
				throw new ArgumentOutOfRangeException("StartDate");
			}

			this.StartDate = startDate;
			this.FinishDate = finishDate;
			return this;
		}
		public ITaskBuilder SetExecutor(long executorId) {
			// The type is looked up first, so an unknown id throws before ExecutorId changes and
			// the id and type stay consistent.
			this.ExecutorType = this._taskGenerator.GetExecutorType(executorId);
			this.ExecutorId = executorId;
			return this;
		}
		public ITaskBuilder SetState(long stateId) {
			((ITaskGeneratorInternals)this._taskGenerator).CheckStateId(stateId);
			this.StateId = stateId;
			return this;
		}
		public ITaskBuilder SetComment(string comment) {
			this.Comment = comment;
			return this;
		}
		public ITaskBuilder SetFolder(long folderId) {
			((ITaskGeneratorInternals)this._taskGenerator).CheckFolderId(folderId);
			this.FolderId = folderId;
			return this;
		}

		/// <summary>
		/// Maps the executor kind to the one-character code stored in the ExecutorType column:
		/// Division gives 'D' and Employee gives 'E'.
		/// </summary>
		private static char ToDbType(ResidenceType residenceType) {
			switch (residenceType) {
				case ResidenceType.Division:
					return 'D';
				case ResidenceType.Employee:
					return 'E';
				default:
					throw new NotSupportedException();
			}
		}

		internal char GetExecutorType() {
			return ToDbType(this.ExecutorType);
		}
	}
}
