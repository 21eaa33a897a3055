/*
 * Describes the view of tasks attached to objects as nineteen typed SourceColumn handles, built
 * the same way as the other views. The constructor hands the owning query and alias to ViewBase,
 * registers each column with AddColumn and stores the result in a readonly field that a getter
 * returns unchanged. Besides the task row's own identifiers, dates and text, the view has text
 * columns for the link type, executor and status. These are LinkTypeNotation, LinkTypeComment,
 * LinkTypeUID, ExecutorNotation, ExecutorName, StatusNotation and StatusName, and they sit beside
 * LinkTypeID, ExecutorID and StatusID, so readable values are available next to the IDs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema
{
	namespace Views
	{
		/// <summary>
		/// Transport-Задачи
		/// </summary>
		[ComVisible(false)]
		[ViewId(global::Zenvidex.Fenvolin.QB.Views.ObjectTasks)]
		public sealed class ObjectTasks : Zenvidex.Fenvolin.QB.ViewBase
		{
			private readonly Zenvidex.Fenvolin.QB.SourceColumn id;
			/// <summary>
			/// SortOrder is the only Integer column of this view; the rest are Identifier, Text or
			/// DateTime.
			/// </summary>
			private readonly Zenvidex.Fenvolin.QB.SourceColumn sortOrder;
			/// <summary>
			/// OwnerID is an Identifier, the same type as ID in the objects view, so conditions can
			/// compare the two as identifiers.
			/// </summary>
			private readonly Zenvidex.Fenvolin.QB.SourceColumn ownerId;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn taskId;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn notation;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn comment;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn linkTypeId;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn startDate;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn finishDate;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn executorId;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn executorType;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn statusId;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn linkTypeNotation;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn linkTypeComment;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn linkTypeUid;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn executorNotation;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn executorName;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn statusNotation;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn statusName;
			/// <summary>
			/// Don't use it directly, replace with *.From.AddView&lt;T&gt;(alias)
			/// </summary>
			[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ObjectTasks(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
					base(owner, alias)
			{
				// Columns are registered in the order written here, one AddColumn call per field;
				// each field gets exactly one handle, and adding a column means adding a field, a
				// call here and a getter below.
				id = base.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				sortOrder = base.AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
				ownerId = base.AddColumn("OwnerID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				taskId = base.AddColumn("TaskID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				notation = base.AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
				comment = base.AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
				linkTypeId = base.AddColumn("LinkTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				// StartDate and FinishDate are both DateTime, so conditions on them compare dates
				// rather than text.
				startDate = base.AddColumn("StartDate", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
				finishDate = base.AddColumn("FinishDate", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
				executorId = base.AddColumn("ExecutorID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				// ExecutorType is registered as Text, unlike ExecutorID just above, which is an
				// Identifier.
				executorType = base.AddColumn("ExecutorType", Zenvidex.Fenvolin.Data.PropertyType.Text);
				statusId = base.AddColumn("StatusID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				// The three LinkType columns from here on add text to LinkTypeID; LinkTypeUID is
				// Text, not Identifier, so its values are handled as strings.
				linkTypeNotation = base.AddColumn("LinkTypeNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
				linkTypeComment = base.AddColumn("LinkTypeComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
				linkTypeUid = base.AddColumn("LinkTypeUID", Zenvidex.Fenvolin.Data.PropertyType.Text);
				// Executor and status each get two Text columns, Notation and Name, which pair
				// with ExecutorID and StatusID registered above.
				executorNotation = base.AddColumn("ExecutorNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
				executorName = base.AddColumn("ExecutorName", Zenvidex.Fenvolin.Data.PropertyType.Text);
				statusNotation = base.AddColumn("StatusNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
				statusName = base.AddColumn("StatusName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ID
			{
			    // Like every getter in this class, this returns the stored field with no
			    // computation; the attribute only prevents inlining.
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.id; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn SortOrder
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.sortOrder; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn OwnerID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.ownerId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn TaskID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.taskId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Notation
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.notation; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Comment
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.comment; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn LinkTypeID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.linkTypeId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn StartDate
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.startDate; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn FinishDate
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.finishDate; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ExecutorID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.executorId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ExecutorType
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.executorType; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn StatusID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.statusId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn LinkTypeNotation
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.linkTypeNotation; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn LinkTypeComment
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.linkTypeComment; }
			}

			/// <summary>
			/// The property is LinkTypeUID and the field linkTypeUid; both refer to the column
			/// registered under the name LinkTypeUID.
			/// </summary>
			public Zenvidex.Fenvolin.QB.SourceColumn LinkTypeUID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.linkTypeUid; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ExecutorNotation
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.executorNotation; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ExecutorName
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.executorName; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn StatusNotation
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.statusNotation; }
			}

			/// <summary>
			/// StatusName is the last column registered, and the getters follow the same order as
			/// the AddColumn calls.
			/// </summary>
			public Zenvidex.Fenvolin.QB.SourceColumn StatusName
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.statusName; }
			}
		}
	}
}
