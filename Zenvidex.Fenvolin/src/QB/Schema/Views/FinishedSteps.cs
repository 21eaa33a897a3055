/*
 * Describes a finished-steps database view to the query builder as a fixed set of 33 typed
 * columns, under one alias within one owning select query. The constructor hands owner and alias
 * to ViewBase, calls AddColumn once per column with a name argument and a PropertyType, and keeps
 * each returned SourceColumn in a readonly field. The public properties only hand back those
 * stored objects, so a query refers to a column through a property instead of a name string. The
 * class carries a ViewId tag of Views.FinishedSteps. Its constructor's Obsolete message points
 * callers to From.AddView<T>(alias).
 */
using static Zenvidex.Fenvolin.QB.ViewColumnNames;
namespace Zenvidex.Fenvolin.QB.Schema.Views {

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// Represents the database view FinishedSteps.
	/// </summary>
	[ViewId(QB.Views.FinishedSteps)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class FinishedSteps: Zenvidex.Fenvolin.QB.ViewBase {
	
		/// <summary>
		/// Each of these readonly fields can only be assigned in the constructor, and nothing else
		/// writes them, so every property returns the same instance for the life of the view.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn taskId;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn componentId;
		private readonly SourceColumn collectionId;
		private readonly SourceColumn collectionNotation;
		private readonly SourceColumn collectionName;
		private readonly SourceColumn linkTypeId;
		private readonly SourceColumn linkTypeNotation;
		/// <summary>
		/// The component's nomenclature and measure each come as one Identifier column plus Text
		/// columns for notation and name.
		/// </summary>
		private readonly SourceColumn componentNomenclatureId;
		private readonly SourceColumn componentNomenclatureNotation;
		private readonly SourceColumn componentNomenclatureName;
		private readonly SourceColumn componentMeasureId;
		private readonly SourceColumn componentMeasureNotation;
		private readonly SourceColumn componentMeasureName;
		private readonly SourceColumn componentQuantity;
		private readonly SourceColumn componentNumber;
		private readonly SourceColumn nomenclatureId;
		private readonly SourceColumn nomenclatureNotation;
		private readonly SourceColumn nomenclatureName;
		/// <summary>
		/// The step's measure has only an ID and a Notation, with no Name column, unlike the
		/// component's measure above.
		/// </summary>
		private readonly SourceColumn stepMeasureId;
		private readonly SourceColumn stepMeasureNotation;
		private readonly SourceColumn stepQuantity;
		/// <summary>
		/// The batch and the serial number each come as one Identifier and two Text columns.
		/// </summary>
		private readonly SourceColumn nomenclatureBatchId;
		private readonly SourceColumn nomenclatureBatchNumber;
		private readonly SourceColumn nomenclatureBatchComment;
		private readonly SourceColumn serialNumberId;
		private readonly SourceColumn serialNumber;
		private readonly SourceColumn serialNumberComment;
		private readonly SourceColumn comment;
		private readonly SourceColumn startDate;
		private readonly SourceColumn finishDate;
		/// <summary>
		/// Registered as a Boolean column, so it holds a two-state value, not an identifier or a
		/// number.
		/// </summary>
		private readonly SourceColumn stepType;

		/// <summary>
		/// NoInlining keeps the JIT from inlining this constructor into its callers. Obsolete makes
		/// any direct call compile with a warning. The base constructor runs first with owner and
		/// alias, so every AddColumn call below works on an initialized ViewBase.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public FinishedSteps(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : base(owner, alias) {
			// Columns are registered in the order written here: 11 Identifier, 16 Text, 2 Float, 2
			// DateTime, 1 Integer and 1 Boolean, 33 in all. When adding or removing one, keep its
			// field, its AddColumn call and its property together.
			id = AddColumn(ID_BD203D8A, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// The taskId field, exposed as TaskID, is the column added under the name argument
			// StepID_8457D029, so filtering on TaskID filters on that column.
			taskId = AddColumn(StepID_8457D029, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// SortOrder_B3B374B7 is the same name argument that Folders passes for its SortOrder.
			// It is Integer in both views.
			sortOrder = AddColumn(SortOrder_B3B374B7, Zenvidex.Fenvolin.Data.PropertyType.Integer);
			componentId = AddColumn(ComponentID_BFC383B8, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			collectionId = AddColumn(CollectionID_33BB72F8, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			collectionNotation = AddColumn(CollectionNotation_6779B8C7, Zenvidex.Fenvolin.Data.PropertyType.Text);
			collectionName = AddColumn(CollectionName_1E4D596F, Zenvidex.Fenvolin.Data.PropertyType.Text);
			linkTypeId = AddColumn(LinkTypeID_BF7C9D56, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			linkTypeNotation = AddColumn(LinkTypeNotation_0EE450C1, Zenvidex.Fenvolin.Data.PropertyType.Text);
			componentNomenclatureId = AddColumn(ComponentNomenclatureID_DA456EBD, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			componentNomenclatureNotation = AddColumn(ComponentNomenclatureNotation_1D1B0619, Zenvidex.Fenvolin.Data.PropertyType.Text);
			componentNomenclatureName = AddColumn(ComponentNomenclatureName_B6471B06, Zenvidex.Fenvolin.Data.PropertyType.Text);
			componentMeasureId = AddColumn(ComponentMeasureID_263C8F12, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			componentMeasureNotation = AddColumn(ComponentMeasureNotation_71144331, Zenvidex.Fenvolin.Data.PropertyType.Text);
			componentMeasureName = AddColumn(ComponentMeasureName_C2E2AFBA, Zenvidex.Fenvolin.Data.PropertyType.Text);
			// ComponentQuantity and StepQuantity are the view's only Float columns.
			componentQuantity = AddColumn(ComponentQuantity_FF61EA3C, Zenvidex.Fenvolin.Data.PropertyType.Float);
			// ComponentNumber is Text, so comparisons and sorting on it work on strings, where
			// "10" sorts before "9".
			componentNumber = AddColumn(ComponentNumber_FB8B7F6E, Zenvidex.Fenvolin.Data.PropertyType.Text);
			nomenclatureId = AddColumn(NomenclatureID_59C83C97, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			nomenclatureNotation = AddColumn(NomenclatureNotation_5B963127, Zenvidex.Fenvolin.Data.PropertyType.Text);
			nomenclatureName = AddColumn(NomenclatureName_8D752BB3, Zenvidex.Fenvolin.Data.PropertyType.Text);
			stepMeasureId = AddColumn(StepMeasureID_C727C87C, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			stepMeasureNotation = AddColumn(StepMeasureNotation_B8C50236, Zenvidex.Fenvolin.Data.PropertyType.Text);
			stepQuantity = AddColumn(StepQuantity_FE8CE5F5, Zenvidex.Fenvolin.Data.PropertyType.Float);
			nomenclatureBatchId = AddColumn(NomenclatureBatchID_6B0B4D54, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			nomenclatureBatchNumber = AddColumn(NomenclatureBatchNumber_62A8061E, Zenvidex.Fenvolin.Data.PropertyType.Text);
			nomenclatureBatchComment = AddColumn(NomenclatureBatchComment_3DEB3DFE, Zenvidex.Fenvolin.Data.PropertyType.Text);
			serialNumberId = AddColumn(SerialNumberID_59E71F18, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			serialNumber = AddColumn(SerialNumber_EBBE96DD, Zenvidex.Fenvolin.Data.PropertyType.Text);
			serialNumberComment = AddColumn(SerialNumberComment_30057C2E, Zenvidex.Fenvolin.Data.PropertyType.Text);
			comment = AddColumn(Comment_B9A3DA69, Zenvidex.Fenvolin.Data.PropertyType.Text);
			// StartDate and FinishDate are the only DateTime columns in this view.
			startDate = AddColumn(StartDate_C10864F3, Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			finishDate = AddColumn(FinishDate_FE950715, Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			stepType = AddColumn(StepType_C81D3CCF, Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}

		/// <summary>
		/// Every property below is a plain getter over its readonly field. NoInlining keeps each
		/// getter a separate call. No property creates or changes a column.
		/// </summary>
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Returns the same SourceColumn object on every call, so two uses of ID in one
				// query refer to one column object.
				return id;
			}
		}

		/// <summary>
		/// Named TaskID, but it returns the column that was added with StepID_8457D029.
		/// </summary>
		public SourceColumn TaskID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return taskId;
			}
		}

		public SourceColumn SortOrder {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return sortOrder;
			}
		}

		public SourceColumn ComponentID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentId;
			}
		}

		public SourceColumn CollectionID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return collectionId;
			}
		}

		public SourceColumn CollectionNotation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return collectionNotation;
			}
		}

		public SourceColumn CollectionName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return collectionName;
			}
		}

		public SourceColumn LinkTypeID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return linkTypeId;
			}
		}

		public SourceColumn LinkTypeNotation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return linkTypeNotation;
			}
		}

		public SourceColumn ComponentNomenclatureID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentNomenclatureId;
			}
		}

		public SourceColumn ComponentNomenclatureNotation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentNomenclatureNotation;
			}
		}

		public SourceColumn ComponentNomenclatureName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentNomenclatureName;
			}
		}

		public SourceColumn ComponentMeasureID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentMeasureId;
			}
		}

		public SourceColumn ComponentMeasureNotation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentMeasureNotation;
			}
		}

		public SourceColumn ComponentMeasureName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentMeasureName;
			}
		}

		/// <summary>
		/// Backed by a Float column, so values need not be whole numbers.
		/// </summary>
		public SourceColumn ComponentQuantity {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentQuantity;
			}
		}

		public SourceColumn ComponentNumber {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return componentNumber;
			}
		}

		public SourceColumn NomenclatureID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return nomenclatureId;
			}
		}

		public SourceColumn NomenclatureNotation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return nomenclatureNotation;
			}
		}

		public SourceColumn NomenclatureName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return nomenclatureName;
			}
		}

		public SourceColumn StepMeasureID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return stepMeasureId;
			}
		}

		public SourceColumn StepMeasureNotation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return stepMeasureNotation;
			}
		}

		public SourceColumn StepQuantity {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return stepQuantity;
			}
		}

		public SourceColumn NomenclatureBatchID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return nomenclatureBatchId;
			}
		}

		public SourceColumn NomenclatureBatchNumber {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return nomenclatureBatchNumber;
			}
		}

		public SourceColumn NomenclatureBatchComment {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return nomenclatureBatchComment;
			}
		}

		public SourceColumn SerialNumberID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return serialNumberId;
			}
		}

		public SourceColumn SerialNumber {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return serialNumber;
			}
		}

		public SourceColumn SerialNumberComment {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return serialNumberComment;
			}
		}

		public SourceColumn Comment {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return comment;
			}
		}

		public SourceColumn StartDate {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return startDate;
			}
		}

		public SourceColumn FinishDate {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return finishDate;
			}
		}

		/// <summary>
		/// Returns the Boolean column, so conditions on it compare against true or false.
		/// </summary>
		public SourceColumn StepType {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Last of the 33 properties. The properties follow the same order as the AddColumn
				// calls in the constructor.
				return stepType;
			}
		}
	}

}
