/*
 * Records a partial change to an existing task: each field is wrapped in Updatable, which tracks
 * whether it was set, and Post copies only the set fields into a DataRow. Set methods validate
 * through the owning TaskUpdateGenerator in the same way as new-task builders, so unknown link
 * types, states or executors are rejected before anything is stored. Reading a field that was
 * never set throws, and the folder can be neither read nor changed.
 */
namespace Zenvidex.Fenvolin.Data.Generators.Workflow.Tasks {
	using System;
	using System.Data;

	using Zenvidex.Fenvolin.Data.Generators.Core;

	internal sealed class TaskUpdateBuilder : ITaskBuilder {
		private readonly TaskUpdateGenerator _taskGenerator;

		public TaskUpdateBuilder(long taskId, TaskUpdateGenerator generator) {
			this.Id = taskId;
			this._taskGenerator = generator;
		}
		public long Id { get; private set; }
		public long FolderId { 
			get {
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// These are mutable struct fields and must not be made readonly or copied, because setting
		/// Value on a readonly field or a copy changes only a temporary and the assignment is lost.
		/// </summary>
		private Updatable<string> _notation;
		private Updatable<string> _comment;
		private Updatable<long> _linkTypeId;
		private Updatable<DateTime> _startDate;
		private Updatable<DateTime> _finishDate;
		private Updatable<long> _executorId;
		private Updatable<ResidenceType> _executorType;
		private Updatable<long> _stateId;

		/// <summary>
		/// Starts unassigned by default. Assigning Value marks it as assigned even when the value
		/// is null or default, so a comment explicitly set to null is still written.
		/// </summary>
		private struct Updatable<TValue> {
			private bool _isAssigned;
			private TValue _value;

			public TValue Value {
				get {
					if (this._isAssigned) {
						return this._value;
					} else {
						throw new NotSupportedException();
					}
				}
				set {
					this._value = value;
					this._isAssigned = true;
				}
			}

			public void Post(DataRow dataRow, string columnName, Func<TValue, object> converter) {
				if (!this._isAssigned) {
					return;
				}
				// With no converter the raw value goes into the column. An unassigned field
				// returns early and leaves the row's existing value unchanged.
				dataRow[columnName] = (converter == null) ? this._value : converter(this._value);
			}
			public void Post(DataRow dataRow, string columnName) {
				this.Post(dataRow, columnName, null);
			}
		}

		public string Notation {
			get { return this._notation.Value; }
		}
		public string Comment {
			get { return this._comment.Value; }
		}
		public long LinkTypeId {
			get { return this._linkTypeId.Value; }
		}
		public DateTime StartDate {
			get { return this._startDate.Value; }
		}
		public DateTime FinishDate {
			get { return this._finishDate.Value; }
		}
		public long ExecutorId {
			get { return this._executorId.Value; }
		}
		public ResidenceType ExecutorType {
			get { return this._executorType.Value; }
		}
		public long StateId {
			get { return this._stateId.Value; }
		}

		public ITaskBuilder SetNotation(string notation) {
			if (string.IsNullOrEmpty(notation)) {
				throw new ArgumentException();
			}
			this._notation.Value = notation;
			return this;
		}
		public ITaskBuilder SetComment(string comment) {
			this._comment.Value = comment;
			return this;
		}
		public ITaskBuilder SetLinkType(long linkTypeId) {
			((ITaskGeneratorInternals)this._taskGenerator).CheckLinkTypeId(linkTypeId);
			this._linkTypeId.Value = linkTypeId;
			return this;
		}
		public ITaskBuilder SetDates(DateTime startDate, DateTime finishDate) {
			if (startDate > finishDate) {
				throw new ArgumentOutOfRangeException("StartDate");
			}

			this._startDate.Value = startDate;
			this._finishDate.Value = finishDate;
			return this;
		}
		public ITaskBuilder SetExecutor(long executorId) {
			// The executor type and id are always set together, so Post writes both of their
			// columns or neither.
			this._executorType.Value = this._taskGenerator.GetExecutorType(executorId);
			this._executorId.Value = executorId;
			return this;
		}
		public ITaskBuilder SetState(long stateId) {
			((ITaskGeneratorInternals)this._taskGenerator).CheckStateId(stateId);
			this._stateId.Value = stateId;
			return this;
		}
		public ITaskBuilder SetFolder(long folderId) {
			throw new NotSupportedException();
		}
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

		/// <summary>
		/// Example: after only SetState(5), only the State column of the row is written. After
		/// SetExecutor with a division id, Executor gets that id and ExecutorType gets 'D'.
		/// </summary>
		internal void Post(DataRow dataRow) {
			this._notation.Post(dataRow, "Notation");
			this._comment.Post(dataRow, "Comment");
			this._linkTypeId.Post(dataRow, "LinkType");
			this._startDate.Post(dataRow, "StartTime");
			this._finishDate.Post(dataRow, "FinishTime");
			this._executorId.Post(dataRow, "Executor");
			this._executorType.Post(dataRow, "ExecutorType", t => ToDbType(t));
			this._stateId.Post(dataRow, "State");
		}
	}
}
