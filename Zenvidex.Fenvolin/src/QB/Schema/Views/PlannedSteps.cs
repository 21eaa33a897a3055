/*
 * Describes one database view to the query builder as a fixed set of typed source columns. Its
 * Obsolete message says to create it through the owning query's From.AddView<T>(alias). The
 * constructor first calls QbTable.OnCreate(). It then registers every column with AddColumn,
 * passing a name and a PropertyType, and keeps each returned SourceColumn in a readonly field. The
 * getter-only properties return those same objects to callers building a select query. All columns
 * exist once the constructor returns, and none is added later. Disabling warning 1591 silences the
 * compiler's missing-XML-comment warnings for the public members.
 */
#pragma warning disable 1591

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Data;


	[SuppressMessage( "ReSharper", "AutoPropertyCanBeMadeGetOnly.Global" )]
	[SuppressMessage( "ReSharper", "PropertyCanBeMadeInitOnly.Global" )]
	[ViewId( QB.Views.PlannedSteps )]
	[System.Runtime.InteropServices.ComVisible( false )]
	public sealed class PlannedSteps : ViewBase
	{
		/// <summary>
		/// NoInlining stops the JIT from inlining the constructor. Obsolete makes any direct new
		/// PlannedSteps(owner, alias) compile with a warning that points to
		/// From.AddView&lt;T&gt;(alias). The owner and alias go unchanged to the ViewBase
		/// constructor before the body runs.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		[Obsolete( @"Don't use it directly, replace with *.From.AddView<T>(alias)" )]
		public PlannedSteps( SelectQueryBase owner, string alias ) : base( owner, alias )
		{
			// Called once per view instance, ahead of every AddColumn call below; moving it after
			// them would change that order.
			QbTable.OnCreate();

			// The key column takes its name from the shared QbNames.ID rather than from this
			// view's own name constants. Like every other column here whose name ends in ID, it is
			// typed Identifier.
			_ID = AddColumn( QbNames.ID, PropertyType.Identifier );
			// The remaining names are read through Schema.Views.PlannedSteps without an instance.
			// That path therefore names a type holding name constants, not this class's instance
			// properties of the same names. Each AddColumn result is stored once, and the readonly
			// field cannot be reassigned afterwards.
			_TaskID = AddColumn( ViewColumns.PlannedSteps.TaskID, PropertyType.Identifier );
			// SortOrder is an Integer, so ordering steps compares whole numbers, such as 1 before
			// 2 before 10, rather than text.
			_SortOrder = AddColumn( ViewColumns.PlannedSteps.SortOrder, PropertyType.Integer );
			_ComponentID = AddColumn( ViewColumns.PlannedSteps.ComponentID, PropertyType.Identifier );
			_CollectionID = AddColumn( ViewColumns.PlannedSteps.CollectionID, PropertyType.Identifier );
			// Each Notation and Name column is Text and sits beside the Identifier column of the
			// same item, as CollectionNotation and CollectionName follow CollectionID.
			_CollectionNotation = AddColumn( ViewColumns.PlannedSteps.CollectionNotation, PropertyType.Text );
			_CollectionName = AddColumn( ViewColumns.PlannedSteps.CollectionName, PropertyType.Text );
			_LinkTypeID = AddColumn( ViewColumns.PlannedSteps.LinkTypeID, PropertyType.Identifier );
			_LinkTypeNotation = AddColumn( ViewColumns.PlannedSteps.LinkTypeNotation, PropertyType.Text );
			_ComponentNomenclatureID = AddColumn( ViewColumns.PlannedSteps.ComponentNomenclatureID, PropertyType.Identifier );
			_ComponentNomenclatureNotation = AddColumn( ViewColumns.PlannedSteps.ComponentNomenclatureNotation, PropertyType.Text );
			_ComponentNomenclatureName = AddColumn( ViewColumns.PlannedSteps.ComponentNomenclatureName, PropertyType.Text );
			_ComponentMeasureID = AddColumn( ViewColumns.PlannedSteps.ComponentMeasureID, PropertyType.Identifier );
			_ComponentMeasureNotation = AddColumn( ViewColumns.PlannedSteps.ComponentMeasureNotation, PropertyType.Text );
			_ComponentMeasureName = AddColumn( ViewColumns.PlannedSteps.ComponentMeasureName, PropertyType.Text );
			// ComponentQuantity is a Float, so it can hold fractional amounts such as 0.25.
			// ComponentNumber on the next line is Text, so it is compared as a string, not as a
			// number.
			_ComponentQuantity = AddColumn( ViewColumns.PlannedSteps.ComponentQuantity, PropertyType.Float );
			_ComponentNumber = AddColumn( ViewColumns.PlannedSteps.ComponentNumber, PropertyType.Text );
			_NomenclatureID = AddColumn( ViewColumns.PlannedSteps.NomenclatureID, PropertyType.Identifier );
			_NomenclatureNotation = AddColumn( ViewColumns.PlannedSteps.NomenclatureNotation, PropertyType.Text );
			_NomenclatureName = AddColumn( ViewColumns.PlannedSteps.NomenclatureName, PropertyType.Text );
			// The step has its own measure and quantity columns, separate from the component's:
			// StepMeasureID is an Identifier and StepQuantity is a Float.
			_StepMeasureID = AddColumn( ViewColumns.PlannedSteps.StepMeasureID, PropertyType.Identifier );
			_StepMeasureNotation = AddColumn( ViewColumns.PlannedSteps.StepMeasureNotation, PropertyType.Text );
			_StepQuantity = AddColumn( ViewColumns.PlannedSteps.StepQuantity, PropertyType.Float );
			// Batch and serial-number data each come as an Identifier plus Text number and comment
			// columns. The serial number itself is Text, so values with leading zeros or letters
			// keep their form.
			_NomenclatureBatchID = AddColumn( ViewColumns.PlannedSteps.NomenclatureBatchID, PropertyType.Identifier );
			_NomenclatureBatchNumber = AddColumn( ViewColumns.PlannedSteps.NomenclatureBatchNumber, PropertyType.Text );
			_NomenclatureBatchComment = AddColumn( ViewColumns.PlannedSteps.NomenclatureBatchComment, PropertyType.Text );
			_SerialNumberID = AddColumn( ViewColumns.PlannedSteps.SerialNumberID, PropertyType.Identifier );
			_SerialNumber = AddColumn( ViewColumns.PlannedSteps.SerialNumber, PropertyType.Text );
			_SerialNumberComment = AddColumn( ViewColumns.PlannedSteps.SerialNumberComment, PropertyType.Text );
			_Comment = AddColumn( ViewColumns.PlannedSteps.Comment, PropertyType.Text );
			// StartDate and FinishDate are both DateTime columns.
			_StartDate = AddColumn( ViewColumns.PlannedSteps.StartDate, PropertyType.DateTime );
			_FinishDate = AddColumn( ViewColumns.PlannedSteps.FinishDate, PropertyType.DateTime );
			// StepType is registered as Boolean, so it carries only true or false.
			_StepType = AddColumn( ViewColumns.PlannedSteps.StepType, PropertyType.Boolean );
		}

		/// <summary>
		/// Each registered column has exactly one readonly field, assigned only in the constructor.
		/// Adding a column to this view takes three matching edits: an AddColumn call in the
		/// constructor, a field here and a getter below.
		/// </summary>
		private readonly SourceColumn _ID;
		private readonly SourceColumn _TaskID;
		private readonly SourceColumn _SortOrder;
		private readonly SourceColumn _ComponentID;
		private readonly SourceColumn _CollectionID;
		private readonly SourceColumn _CollectionNotation;
		private readonly SourceColumn _CollectionName;
		private readonly SourceColumn _LinkTypeID;
		private readonly SourceColumn _LinkTypeNotation;
		private readonly SourceColumn _ComponentNomenclatureID;
		private readonly SourceColumn _ComponentNomenclatureNotation;
		private readonly SourceColumn _ComponentNomenclatureName;
		private readonly SourceColumn _ComponentMeasureID;
		private readonly SourceColumn _ComponentMeasureNotation;
		private readonly SourceColumn _ComponentMeasureName;
		private readonly SourceColumn _ComponentQuantity;
		private readonly SourceColumn _ComponentNumber;
		private readonly SourceColumn _NomenclatureID;
		private readonly SourceColumn _NomenclatureNotation;
		private readonly SourceColumn _NomenclatureName;
		private readonly SourceColumn _StepMeasureID;
		private readonly SourceColumn _StepMeasureNotation;
		private readonly SourceColumn _StepQuantity;
		private readonly SourceColumn _NomenclatureBatchID;
		private readonly SourceColumn _NomenclatureBatchNumber;
		private readonly SourceColumn _NomenclatureBatchComment;
		private readonly SourceColumn _SerialNumberID;
		private readonly SourceColumn _SerialNumber;
		private readonly SourceColumn _SerialNumberComment;
		private readonly SourceColumn _Comment;
		private readonly SourceColumn _StartDate;
		private readonly SourceColumn _FinishDate;
		private readonly SourceColumn _StepType;

		/// <summary>
		/// Each getter returns the SourceColumn that the constructor stored, so repeated reads give
		/// back that same reference. NoInlining stops the JIT from inlining the getter.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ID;
			}
		}

		public SourceColumn TaskID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _TaskID;
			}
		}

		public SourceColumn SortOrder
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _SortOrder;
			}
		}

		public SourceColumn ComponentID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentID;
			}
		}

		public SourceColumn CollectionID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _CollectionID;
			}
		}

		public SourceColumn CollectionNotation
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _CollectionNotation;
			}
		}

		public SourceColumn CollectionName
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _CollectionName;
			}
		}

		public SourceColumn LinkTypeID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _LinkTypeID;
			}
		}

		public SourceColumn LinkTypeNotation
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _LinkTypeNotation;
			}
		}

		public SourceColumn ComponentNomenclatureID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentNomenclatureID;
			}
		}

		public SourceColumn ComponentNomenclatureNotation
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentNomenclatureNotation;
			}
		}

		public SourceColumn ComponentNomenclatureName
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentNomenclatureName;
			}
		}

		public SourceColumn ComponentMeasureID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentMeasureID;
			}
		}

		public SourceColumn ComponentMeasureNotation
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentMeasureNotation;
			}
		}

		public SourceColumn ComponentMeasureName
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentMeasureName;
			}
		}

		/// <summary>
		/// Reads the Float quantity column registered for the component.
		/// </summary>
		public SourceColumn ComponentQuantity
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentQuantity;
			}
		}

		public SourceColumn ComponentNumber
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _ComponentNumber;
			}
		}

		public SourceColumn NomenclatureID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _NomenclatureID;
			}
		}

		public SourceColumn NomenclatureNotation
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _NomenclatureNotation;
			}
		}

		public SourceColumn NomenclatureName
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _NomenclatureName;
			}
		}

		public SourceColumn StepMeasureID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _StepMeasureID;
			}
		}

		public SourceColumn StepMeasureNotation
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _StepMeasureNotation;
			}
		}

		public SourceColumn StepQuantity
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _StepQuantity;
			}
		}

		public SourceColumn NomenclatureBatchID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _NomenclatureBatchID;
			}
		}

		public SourceColumn NomenclatureBatchNumber
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _NomenclatureBatchNumber;
			}
		}

		public SourceColumn NomenclatureBatchComment
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _NomenclatureBatchComment;
			}
		}

		public SourceColumn SerialNumberID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _SerialNumberID;
			}
		}

		public SourceColumn SerialNumber
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _SerialNumber;
			}
		}

		public SourceColumn SerialNumberComment
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _SerialNumberComment;
			}
		}

		public SourceColumn Comment
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _Comment;
			}
		}

		public SourceColumn StartDate
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _StartDate;
			}
		}

		public SourceColumn FinishDate
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _FinishDate;
			}
		}

		/// <summary>
		/// Returns the Boolean StepType column, the last column registered.
		/// </summary>
		public SourceColumn StepType
		{
			[MethodImpl( MethodImplOptions.NoInlining )]

			get
			{
				return _StepType;
			}
		}
	}
}
