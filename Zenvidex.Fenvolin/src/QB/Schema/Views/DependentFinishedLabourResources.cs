/*
 * Defines a query-builder view over finished labour resources linked to planned ones, as a fixed
 * set of typed columns that a select query can reference under the view's alias. The constructor
 * runs when a query adds the view. It registers fifteen columns with the base view and keeps each
 * returned SourceColumn in a readonly field. Each property hands back that same column object, so
 * expressions built from it stay bound to this view instance and its alias. Nothing is added or
 * replaced after construction, so every instance exposes the same column set.
 */
using System;
using System.Data;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{

	/// <summary>
	/// The ViewId attribute ties this class to its entry in Views, and sealing it keeps the column
	/// set from being extended by a subclass.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.DependentFinishedLabourResources)]
	public sealed class DependentFinishedLabourResources : ViewBase
	{
		/// <summary>
		/// Every field holds the column object that AddColumn returned; all are readonly and
		/// assigned only in the constructor, so each getter returns one unchanging instance for the
		/// life of the view.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn plannedLabourResourceId;
		private readonly SourceColumn finishedLabourResourceId;
		private readonly SourceColumn objectId;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn linkTypeId;
		private readonly SourceColumn linkTypeNotation;
		private readonly SourceColumn linkTypeComment;
		private readonly SourceColumn linkTypeUid;
		private readonly SourceColumn employeeId;
		private readonly SourceColumn employeeName;
		private readonly SourceColumn standardHours;
		private readonly SourceColumn comment;
		private readonly SourceColumn startDate;
		private readonly SourceColumn finishDate;

		/// <summary>
		/// NoInlining keeps the JIT from inlining this constructor, as it does for every getter
		/// below; Obsolete turns direct construction into a compiler warning and points callers to
		/// From.AddView&lt;T&gt;(alias), which supplies the owner and alias.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public DependentFinishedLabourResources(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// This call comes before the first StringTable.Decoder lookup, so it has finished
			// before any column name is read.
			RuntimeSupport.Initializer.Run();
			// Column names are read from StringTable.Decoder by fixed index; id, objectId,
			// sortOrder and the four link-type columns use the same indices in the material view,
			// so editing one of them here alone makes the two views name a shared column
			// differently.
			id = AddColumn(StringTable.Decoder.GetString(31818), PropertyType.Identifier);
			// The planned and finished labour resource identifiers are the two ends of the link
			// each row describes.
			plannedLabourResourceId = AddColumn(StringTable.Decoder.GetString(33574), PropertyType.Identifier);
			finishedLabourResourceId = AddColumn(StringTable.Decoder.GetString(33624), PropertyType.Identifier);
			objectId = AddColumn(StringTable.Decoder.GetString(33236), PropertyType.Identifier);
			// SortOrder is the only Integer column; the other columns are identifiers, text, a
			// float or dates.
			sortOrder = AddColumn(StringTable.Decoder.GetString(32996), PropertyType.Integer);
			// The link type is spread over four columns: its identifier plus its notation, comment
			// and UID, all three as text.
			linkTypeId = AddColumn(StringTable.Decoder.GetString(31896), PropertyType.Identifier);
			linkTypeNotation = AddColumn(StringTable.Decoder.GetString(31920), PropertyType.Text);
			linkTypeComment = AddColumn(StringTable.Decoder.GetString(33676), PropertyType.Text);
			linkTypeUid = AddColumn(StringTable.Decoder.GetString(31956), PropertyType.Text);
			// The employee appears as both identifier and name, so a query can show the name
			// without joining another view.
			employeeId = AddColumn(StringTable.Decoder.GetString(33710), PropertyType.Identifier);
			employeeName = AddColumn(StringTable.Decoder.GetString(33734), PropertyType.Text);
			// StandardHours is the one Float column in this view.
			standardHours = AddColumn(StringTable.Decoder.GetString(33762), PropertyType.Float);
			comment = AddColumn(StringTable.Decoder.GetString(31842), PropertyType.Text);
			// Start and finish are separate DateTime columns.
			startDate = AddColumn(StringTable.Decoder.GetString(33792), PropertyType.DateTime);
			finishDate = AddColumn(StringTable.Decoder.GetString(33814), PropertyType.DateTime);
		}

		/// <summary>
		/// Each getter only returns the field set in the constructor.
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
		}

		public SourceColumn PlannedLabourResourceID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return plannedLabourResourceId;
			}
		}

		public SourceColumn FinishedLabourResourceID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return finishedLabourResourceId;
			}
		}

		public SourceColumn ObjectID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return objectId;
			}
		}

		public SourceColumn SortOrder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return sortOrder;
			}
		}

		public SourceColumn LinkTypeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeId;
			}
		}

		public SourceColumn LinkTypeNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeNotation;
			}
		}

		public SourceColumn LinkTypeComment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeComment;
			}
		}

		public SourceColumn LinkTypeUID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeUid;
			}
		}

		public SourceColumn EmployeeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return employeeId;
			}
		}

		public SourceColumn EmployeeName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return employeeName;
			}
		}

		public SourceColumn StandardHours
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return standardHours;
			}
		}

		public SourceColumn Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return comment;
			}
		}

		public SourceColumn StartDate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return startDate;
			}
		}

		public SourceColumn FinishDate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return finishDate;
			}
		}
	}
}
