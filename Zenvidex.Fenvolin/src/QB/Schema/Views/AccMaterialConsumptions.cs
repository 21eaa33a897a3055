/*
 * Describes a query view of materials consumed in a product, so that queries can select and filter
 * its columns through typed properties. The constructor passes the owning query and alias to
 * ViewBase, registers twenty columns through AddColumn and stores each result in a readonly field
 * that a property returns. Identifier columns for the specification, nomenclature, measures, batch
 * and serial number sit beside Text columns for their notations, names, numbers and comments. The
 * view also carries two Float quantities. The ViewId attribute ties the sealed class to the
 * AccMaterialConsumptions view identifier, and callers are directed to From.AddView<T>(alias)
 * instead of this constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Представление данных "Материалы, расходуемые в изделии"
	/// </summary>
	[ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.AccMaterialConsumptions)]
	public sealed class AccMaterialConsumptions : ViewBase
	{
		/// <summary>
		/// NoInlining here and on every getter keeps each member a separate call rather than
		/// letting the JIT fold it into the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public AccMaterialConsumptions(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Column names come from nameof of the matching property, so a property and its column
			// always share a name, and renaming a property changes what AddColumn receives. Each
			// field is assigned exactly once, in the order shown.
			id = AddColumn(nameof(ID), PropertyType.Identifier);
			accSpecificationId = AddColumn(nameof(AccSpecificationID), PropertyType.Identifier);
			resourceMeasureId = AddColumn(nameof(ResourceMeasureID), PropertyType.Identifier);
			// ResourceQuantity and Quantity are separate Float columns, each registered next to
			// its own measure identifier, ResourceMeasureID and MeasureID. The notations and names
			// of those two measures arrive as separate Text columns further down.
			resourceQuantity = AddColumn(nameof(ResourceQuantity), PropertyType.Float);
			nomenclatureId = AddColumn(nameof(NomenclatureID), PropertyType.Identifier);
			measureId = AddColumn(nameof(MeasureID), PropertyType.Identifier);
			quantity = AddColumn(nameof(Quantity), PropertyType.Float);
			// The batch and serial number are referenced here by Identifier columns. Their
			// readable BatchNumber and SerialNumber values and their comments are registered later
			// as separate Text columns.
			nomenclatureBatchId = AddColumn(nameof(NomenclatureBatchID), PropertyType.Identifier);
			serialNumberId = AddColumn(nameof(SerialNumberID), PropertyType.Identifier);
			comment = AddColumn(nameof(Comment), PropertyType.Text);
			nomenclatureNotation = AddColumn(nameof(NomenclatureNotation), PropertyType.Text);
			nomenclatureName = AddColumn(nameof(NomenclatureName), PropertyType.Text);
			measureNotation = AddColumn(nameof(MeasureNotation), PropertyType.Text);
			measureName = AddColumn(nameof(MeasureName), PropertyType.Text);
			resourceMeasureNotation = AddColumn(nameof(ResourceMeasureNotation), PropertyType.Text);
			resourceMeasureName = AddColumn(nameof(ResourceMeasureName), PropertyType.Text);
			batchNumber = AddColumn(nameof(BatchNumber), PropertyType.Text);
			batchComment = AddColumn(nameof(BatchComment), PropertyType.Text);
			serialNumber = AddColumn(nameof(SerialNumber), PropertyType.Text);
			serialNumberComment = AddColumn(nameof(SerialNumberComment), PropertyType.Text);
		}
		/// <summary>
		/// Readonly, so each SourceColumn reference is fixed once the constructor finishes and
		/// cannot be swapped by later code.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn accSpecificationId;
		private readonly SourceColumn resourceMeasureId;
		private readonly SourceColumn resourceQuantity;
		private readonly SourceColumn nomenclatureId;
		private readonly SourceColumn measureId;
		private readonly SourceColumn quantity;
		private readonly SourceColumn nomenclatureBatchId;
		private readonly SourceColumn serialNumberId;
		private readonly SourceColumn comment;
		private readonly SourceColumn nomenclatureNotation;
		private readonly SourceColumn nomenclatureName;
		private readonly SourceColumn measureNotation;
		private readonly SourceColumn measureName;
		private readonly SourceColumn resourceMeasureNotation;
		private readonly SourceColumn resourceMeasureName;
		private readonly SourceColumn batchNumber;
		private readonly SourceColumn batchComment;
		private readonly SourceColumn serialNumber;
		private readonly SourceColumn serialNumberComment;

		/// <summary>
		/// Each property below only hands back the field assigned in the constructor, so every read
		/// returns the same SourceColumn instance.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return id; }
		}

		public SourceColumn AccSpecificationID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return accSpecificationId; }
		}

		public SourceColumn ResourceMeasureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return resourceMeasureId; }
		}

		public SourceColumn ResourceQuantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return resourceQuantity; }
		}

		public SourceColumn NomenclatureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return nomenclatureId; }
		}

		public SourceColumn MeasureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return measureId; }
		}

		public SourceColumn Quantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return quantity; }
		}

		public SourceColumn NomenclatureBatchID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return nomenclatureBatchId; }
		}

		public SourceColumn SerialNumberID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return serialNumberId; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return comment; }
		}

		public SourceColumn NomenclatureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return nomenclatureNotation; }
		}

		public SourceColumn NomenclatureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return nomenclatureName; }
		}

		public SourceColumn MeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return measureNotation; }
		}

		public SourceColumn MeasureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return measureName; }
		}

		public SourceColumn ResourceMeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return resourceMeasureNotation; }
		}

		public SourceColumn ResourceMeasureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return resourceMeasureName; }
		}

		public SourceColumn BatchNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return batchNumber; }
		}

		public SourceColumn BatchComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return batchComment; }
		}

		public SourceColumn SerialNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return serialNumber; }
		}

		public SourceColumn SerialNumberComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return serialNumberComment; }
		}
	}
}
