/*
 * Defines a query-builder view over finished material resources linked to planned ones, as a fixed
 * set of typed columns that a select query can reference under the view's alias. The constructor
 * registers twenty-one columns with the base view and stores each returned SourceColumn in a
 * readonly field. The properties return those same objects, so expressions built from them stay
 * bound to this view instance. The first nine columns follow the labour view's layout, with
 * material rather than labour resource identifiers. The rest describe the item, its quantity and
 * unit, its serial number and its batch.
 */
using System;
using System.Data;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{

	/// <summary>
	/// The ViewId attribute ties this class to its entry in Views; the class is sealed, so the
	/// twenty-one columns below are the whole view.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.DependentFinishedMaterialResources)]
	public sealed class DependentFinishedMaterialResources : ViewBase
	{
		/// <summary>
		/// Every field holds the column object from AddColumn; all are readonly and set only in the
		/// constructor, so repeated reads of a property give the same instance.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn plannedMaterialResourceId;
		private readonly SourceColumn finishedMaterialResourceId;
		private readonly SourceColumn objectId;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn linkTypeId;
		private readonly SourceColumn linkTypeNotation;
		private readonly SourceColumn linkTypeComment;
		private readonly SourceColumn linkTypeUid;
		private readonly SourceColumn nomenclatureId;
		private readonly SourceColumn nomenclatureNotation;
		private readonly SourceColumn nomenclatureName;
		private readonly SourceColumn quantity;
		private readonly SourceColumn measureId;
		private readonly SourceColumn measureNotation;
		private readonly SourceColumn serialNumberId;
		private readonly SourceColumn serialNumber;
		private readonly SourceColumn serialNumberComment;
		private readonly SourceColumn nomenclatureBatchId;
		private readonly SourceColumn nomenclatureBatchNumber;
		private readonly SourceColumn nomenclatureBatchComment;

		/// <summary>
		/// NoInlining stops the JIT from inlining this constructor and each getter; Obsolete makes
		/// direct construction a compiler warning and directs callers to
		/// From.AddView&lt;T&gt;(alias).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public DependentFinishedMaterialResources(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// This call comes before any StringTable.Decoder lookup, so it has completed before
			// the first column name is read.
			RuntimeSupport.Initializer.Run();
			// Column names are looked up in StringTable.Decoder by fixed index; apart from the two
			// resource identifiers, the first nine indices match the labour view, so those shared
			// columns carry the same names in both.
			id = AddColumn(StringTable.Decoder.GetString(31818), PropertyType.Identifier);
			// These two identifiers are the ends of the link between a planned and a finished
			// material resource; their indices differ from the labour view's pair.
			plannedMaterialResourceId = AddColumn(StringTable.Decoder.GetString(33838), PropertyType.Identifier);
			finishedMaterialResourceId = AddColumn(StringTable.Decoder.GetString(33892), PropertyType.Identifier);
			objectId = AddColumn(StringTable.Decoder.GetString(33236), PropertyType.Identifier);
			// SortOrder is the only Integer column in this view.
			sortOrder = AddColumn(StringTable.Decoder.GetString(32996), PropertyType.Integer);
			// The link type takes four columns: an identifier and three text columns for notation,
			// comment and UID.
			linkTypeId = AddColumn(StringTable.Decoder.GetString(31896), PropertyType.Identifier);
			linkTypeNotation = AddColumn(StringTable.Decoder.GetString(31920), PropertyType.Text);
			linkTypeComment = AddColumn(StringTable.Decoder.GetString(33676), PropertyType.Text);
			linkTypeUid = AddColumn(StringTable.Decoder.GetString(31956), PropertyType.Text);
			// The item is given by an identifier plus notation and name text, so a query can
			// display it without another join.
			nomenclatureId = AddColumn(StringTable.Decoder.GetString(32472), PropertyType.Identifier);
			nomenclatureNotation = AddColumn(StringTable.Decoder.GetString(32620), PropertyType.Text);
			nomenclatureName = AddColumn(StringTable.Decoder.GetString(32664), PropertyType.Text);
			// Quantity is the one Float column here and is registered just ahead of the identifier
			// and notation of its measure.
			quantity = AddColumn(StringTable.Decoder.GetString(32526), PropertyType.Float);
			measureId = AddColumn(StringTable.Decoder.GetString(32504), PropertyType.Identifier);
			measureNotation = AddColumn(StringTable.Decoder.GetString(32700), PropertyType.Text);
			// Serial number and batch each follow the same pattern: an identifier, a text number
			// and a text comment.
			serialNumberId = AddColumn(StringTable.Decoder.GetString(32588), PropertyType.Identifier);
			serialNumber = AddColumn(StringTable.Decoder.GetString(32906), PropertyType.Text);
			serialNumberComment = AddColumn(StringTable.Decoder.GetString(32934), PropertyType.Text);
			// Batch columns come last, after the serial number group.
			nomenclatureBatchId = AddColumn(StringTable.Decoder.GetString(32546), PropertyType.Identifier);
			nomenclatureBatchNumber = AddColumn(StringTable.Decoder.GetString(33948), PropertyType.Text);
			nomenclatureBatchComment = AddColumn(StringTable.Decoder.GetString(33998), PropertyType.Text);
		}

		/// <summary>
		/// Each getter only returns the field set in the constructor and never builds a new column.
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
		}

		public SourceColumn PlannedMaterialResourceID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return plannedMaterialResourceId;
			}
		}

		public SourceColumn FinishedMaterialResourceID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return finishedMaterialResourceId;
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

		public SourceColumn NomenclatureID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureId;
			}
		}

		public SourceColumn NomenclatureNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureNotation;
			}
		}

		public SourceColumn NomenclatureName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureName;
			}
		}

		public SourceColumn Quantity
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return quantity;
			}
		}

		public SourceColumn MeasureID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return measureId;
			}
		}

		public SourceColumn MeasureNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return measureNotation;
			}
		}

		public SourceColumn SerialNumberID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return serialNumberId;
			}
		}

		public SourceColumn SerialNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return serialNumber;
			}
		}

		public SourceColumn SerialNumberComment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return serialNumberComment;
			}
		}

		public SourceColumn NomenclatureBatchID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureBatchId;
			}
		}

		public SourceColumn NomenclatureBatchNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureBatchNumber;
			}
		}

		/// <summary>
		/// This getter closes the class and returns the batch comment column, the last one
		/// registered.
		/// </summary>
		public SourceColumn NomenclatureBatchComment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureBatchComment;
			}
		}
	}
}
