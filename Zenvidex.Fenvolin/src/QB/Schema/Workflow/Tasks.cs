/*
 * Describes a task table to a query builder. The constructor hands the owning query and alias to
 * TableBase, then registers nine columns through AddColumn, each with its stored name and a
 * PropertyType. Every returned SourceColumn is kept in a readonly field, and the public getters
 * only hand those fields back. Nothing is shared between instances, because each new Tasks calls
 * AddColumn again for its own alias.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Workflow
{
	/// <summary>
	/// ComVisible(false) keeps this type out of what COM clients can see, even if the assembly
	/// itself is exposed to COM.
	/// </summary>
	[ComVisible(false)]
	public sealed class Tasks : TableBase
	{
		/// <summary>
		/// Each column field is readonly and set once in the constructor, so a getter returns the
		/// same column object for the whole life of the table.
		/// </summary>
		private readonly SourceColumn idColumn;

		private readonly SourceColumn notationColumn;

		private readonly SourceColumn commentColumn;

		private readonly SourceColumn linkTypeIdColumn;

		private readonly SourceColumn startDateColumn;

		private readonly SourceColumn finishDateColumn;

		private readonly SourceColumn executorIdColumn;

		private readonly SourceColumn executorTypeColumn;

		private readonly SourceColumn stateIdColumn;

		public SourceColumn ExecutorID
		{
			// NoInlining keeps every getter a real call instead of letting the JIT inline it, and
			// the same applies to every member in these tables.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return executorIdColumn;
			}
		}

		public SourceColumn ExecutorType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return executorTypeColumn;
			}
		}

		public SourceColumn FinishDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return finishDateColumn;
			}
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return idColumn;
			}
		}

		public SourceColumn LinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeIdColumn;
			}
		}

		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return notationColumn;
			}
		}

		public SourceColumn StartDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return startDateColumn;
			}
		}

		public SourceColumn StateID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return stateIdColumn;
			}
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return commentColumn;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Tasks(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Registration order is ID, Notation, Comment, LinkTypeID, StartDate, FinishDate,
			// ExecutorID, ExecutorType, StateID, which gives four Identifier, three Text and two
			// DateTime columns. The order of the properties above has no effect on it.
			idColumn = AddColumn("ID", PropertyType.Identifier);

			notationColumn = AddColumn("Notation", PropertyType.Text);

			commentColumn = AddColumn("Comment", PropertyType.Text);

			linkTypeIdColumn = AddColumn("LinkTypeID", PropertyType.Identifier);

			startDateColumn = AddColumn("StartDate", PropertyType.DateTime);

			finishDateColumn = AddColumn("FinishDate", PropertyType.DateTime);

			executorIdColumn = AddColumn("ExecutorID", PropertyType.Identifier);

			executorTypeColumn = AddColumn("ExecutorType", PropertyType.Text);

			stateIdColumn = AddColumn("StateID", PropertyType.Identifier);

		}
	}
}
