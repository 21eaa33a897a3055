/*
 * Describes a fixed set of typed columns that a select query can reach through one alias. The
 * constructor passes the owning query and the alias to the base view. It then registers every
 * column once through AddColumn, in a set order, and keeps each returned SourceColumn in a
 * readonly field. The public properties only hand back those stored objects, so repeated reads of,
 * say, SortOrder give the same instance made at construction. Nothing changes after the
 * constructor returns, and the view holds no other state.
 */
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// ComVisible(false) keeps this type out of COM type libraries, and ViewId attaches the
	/// BasePlannedSteps view identifier to the class as metadata; sealed means no subclass can
	/// register more columns.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.BasePlannedSteps)]
	public sealed class BasePlannedSteps: ViewBase
	{
	    /// <summary>
	    /// Every field below is readonly and assigned exactly once in the constructor, so each
	    /// keeps the object AddColumn returned for its column name for the whole life of the view.
	    /// </summary>
	    private readonly SourceColumn _id;
	    /// <summary>
	    /// FinishedStepID and PlannedStepID are separate identifier columns next to ID, so queries
	    /// can select or filter each one on its own.
	    /// </summary>
	    private readonly SourceColumn _finishedStepId;
	    private readonly SourceColumn _plannedStepId;
	    private readonly SourceColumn _taskId;
	    private readonly SourceColumn _sortOrder;
	    /// <summary>
	    /// The fields from here through _componentNumber describe the component side of a step: its
	    /// collection, link type, nomenclature, measure, quantity and number. Each is split into an
	    /// identifier column and text columns for notation or name.
	    /// </summary>
	    private readonly SourceColumn _componentId;
	    private readonly SourceColumn _collectionId;
	    private readonly SourceColumn _collectionNotation;
	    private readonly SourceColumn _collectionName;
	    private readonly SourceColumn _linkTypeId;
	    private readonly SourceColumn _linkTypeNotation;
	    private readonly SourceColumn _componentNomenclatureId;
	    private readonly SourceColumn _componentNomenclatureNotation;
	    private readonly SourceColumn _componentNomenclatureName;
	    private readonly SourceColumn _componentMeasureId;
	    private readonly SourceColumn _componentMeasureNotation;
	    private readonly SourceColumn _componentMeasureName;
	    private readonly SourceColumn _componentQuantity;
	    private readonly SourceColumn _componentNumber;
	    /// <summary>
	    /// The nomenclature and measure fields repeat that pattern for the step itself, but the
	    /// step measure has only a notation column and no name column, unlike the component
	    /// measure.
	    /// </summary>
	    private readonly SourceColumn _nomenclatureId;
	    private readonly SourceColumn _nomenclatureNotation;
	    private readonly SourceColumn _nomenclatureName;
	    private readonly SourceColumn _stepMeasureId;
	    private readonly SourceColumn _stepMeasureNotation;
	    private readonly SourceColumn _stepQuantity;
	    /// <summary>
	    /// Batch and serial number each come as three columns: an identifier, a text number and a
	    /// text comment.
	    /// </summary>
	    private readonly SourceColumn _nomenclatureBatchId;
	    private readonly SourceColumn _nomenclatureBatchNumber;
	    private readonly SourceColumn _nomenclatureBatchComment;
	    private readonly SourceColumn _serialNumberId;
	    private readonly SourceColumn _serialNumber;
	    private readonly SourceColumn _serialNumberComment;
	    private readonly SourceColumn _comment;
	    private readonly SourceColumn _startDate;
	    private readonly SourceColumn _finishDate;
	    /// <summary>
	    /// Kept as a Boolean column, so a filter on it can split steps into only two groups.
	    /// </summary>
	    private readonly SourceColumn _stepType;

		/// <summary>
		/// NoInlining stops the JIT from inlining this constructor into callers, and Obsolete makes
		/// any direct call compile with a warning that carries the message pointing to
		/// From.AddView&lt;T&gt;(alias).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public BasePlannedSteps(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Each call pairs a column name string with a PropertyType. The field name and the
			// string are independent, so renaming a field or property leaves the column name
			// unchanged, while editing the string changes which column is meant.
			_id = AddColumn("ID", PropertyType.Identifier);
			_finishedStepId = AddColumn("FinishedStepID", PropertyType.Identifier);
			_plannedStepId = AddColumn("PlannedStepID", PropertyType.Identifier);
			_taskId = AddColumn("TaskID", PropertyType.Identifier);
			// SortOrder is the only Integer column, so ordering on it compares numbers rather than
			// text.
			_sortOrder = AddColumn("SortOrder", PropertyType.Integer);
			_componentId = AddColumn("ComponentID", PropertyType.Identifier);
			_collectionId = AddColumn("CollectionID", PropertyType.Identifier);
			_collectionNotation = AddColumn("CollectionNotation", PropertyType.Text);
			_collectionName = AddColumn("CollectionName", PropertyType.Text);
			_linkTypeId = AddColumn("LinkTypeID", PropertyType.Identifier);
			_linkTypeNotation = AddColumn("LinkTypeNotation", PropertyType.Text);
			_componentNomenclatureId = AddColumn("ComponentNomenclatureID", PropertyType.Identifier);
			_componentNomenclatureNotation = AddColumn("ComponentNomenclatureNotation", PropertyType.Text);
			_componentNomenclatureName = AddColumn("ComponentNomenclatureName", PropertyType.Text);
			_componentMeasureId = AddColumn("ComponentMeasureID", PropertyType.Identifier);
			_componentMeasureNotation = AddColumn("ComponentMeasureNotation", PropertyType.Text);
			_componentMeasureName = AddColumn("ComponentMeasureName", PropertyType.Text);
			// Quantities are Float, so a value such as 2.5 keeps its fraction. ComponentNumber is
			// Text, so when compared as text "10" sorts before "9".
			_componentQuantity = AddColumn("ComponentQuantity", PropertyType.Float);
			_componentNumber = AddColumn("ComponentNumber", PropertyType.Text);
			_nomenclatureId = AddColumn("NomenclatureID", PropertyType.Identifier);
			_nomenclatureNotation = AddColumn("NomenclatureNotation", PropertyType.Text);
			_nomenclatureName = AddColumn("NomenclatureName", PropertyType.Text);
			_stepMeasureId = AddColumn("StepMeasureID", PropertyType.Identifier);
			_stepMeasureNotation = AddColumn("StepMeasureNotation", PropertyType.Text);
			// StepQuantity is a second Float quantity next to ComponentQuantity; nothing in this
			// view converts between the step measure and the component measure.
			_stepQuantity = AddColumn("StepQuantity", PropertyType.Float);
			_nomenclatureBatchId = AddColumn("NomenclatureBatchID", PropertyType.Identifier);
			_nomenclatureBatchNumber = AddColumn("NomenclatureBatchNumber", PropertyType.Text);
			_nomenclatureBatchComment = AddColumn("NomenclatureBatchComment", PropertyType.Text);
			_serialNumberId = AddColumn("SerialNumberID", PropertyType.Identifier);
			_serialNumber = AddColumn("SerialNumber", PropertyType.Text);
			_serialNumberComment = AddColumn("SerialNumberComment", PropertyType.Text);
			_comment = AddColumn("Comment", PropertyType.Text);
			// Both dates are DateTime columns, and the view itself never checks that FinishDate
			// comes after StartDate.
			_startDate = AddColumn("StartDate", PropertyType.DateTime);
			_finishDate = AddColumn("FinishDate", PropertyType.DateTime);
			_stepType = AddColumn("StepType", PropertyType.Boolean);
		}

        /// <summary>
        /// Each property returns the field set in the constructor and never builds a new
        /// SourceColumn, so two reads of ID give the same reference; NoInlining keeps each getter
        /// from being inlined.
        /// </summary>
        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _id; }
        }

        public SourceColumn FinishedStepID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _finishedStepId; }
        }

        public SourceColumn PlannedStepID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _plannedStepId; }
        }
        /// <summary>
        /// TaskID is the identifier column that links a step row to its task.
        /// </summary>
        public SourceColumn TaskID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _taskId; }
        }
	    public SourceColumn SortOrder {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sortOrder; }
        }
        public SourceColumn ComponentID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentId; }
        }
	    public SourceColumn CollectionID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _collectionId; }
        }
	    public SourceColumn CollectionNotation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _collectionNotation; }
        }
	    public SourceColumn CollectionName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _collectionName; }
        }
	    public SourceColumn LinkTypeID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _linkTypeId; }
        }
	    public SourceColumn LinkTypeNotation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _linkTypeNotation; }
        }
	    public SourceColumn ComponentNomenclatureID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentNomenclatureId; }
        }
	    public SourceColumn ComponentNomenclatureNotation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentNomenclatureNotation; }
        }
	    public SourceColumn ComponentNomenclatureName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentNomenclatureName; }
        }
	    public SourceColumn ComponentMeasureID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentMeasureId; }
        }
	    public SourceColumn ComponentMeasureNotation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentMeasureNotation; }
        }
	    public SourceColumn ComponentMeasureName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentMeasureName; }
        }
	    /// <summary>
	    /// The number has no unit of its own; the unit comes from the component measure columns
	    /// above.
	    /// </summary>
	    public SourceColumn ComponentQuantity {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentQuantity; }
        }
	    public SourceColumn ComponentNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentNumber; }
        }
	    public SourceColumn NomenclatureID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nomenclatureId; }
        }
	    public SourceColumn NomenclatureNotation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nomenclatureNotation; }
        }
	    public SourceColumn NomenclatureName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nomenclatureName; }
        }
	    public SourceColumn StepMeasureID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stepMeasureId; }
        }
	    public SourceColumn StepMeasureNotation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stepMeasureNotation; }
        }
	    /// <summary>
	    /// Read this with StepMeasureID or StepMeasureNotation to know its unit, because the view
	    /// pairs them by name only.
	    /// </summary>
	    public SourceColumn StepQuantity {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stepQuantity; }
        }
	    public SourceColumn NomenclatureBatchID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nomenclatureBatchId; }
        }
	    public SourceColumn NomenclatureBatchNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nomenclatureBatchNumber; }
        }
	    public SourceColumn NomenclatureBatchComment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nomenclatureBatchComment; }
        }
	    public SourceColumn SerialNumberID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _serialNumberId; }
        }
	    public SourceColumn SerialNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _serialNumber; }
        }
	    public SourceColumn SerialNumberComment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _serialNumberComment; }
        }
	    public SourceColumn Comment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _comment; }
        }
	    public SourceColumn StartDate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _startDate; }
        }
	    public SourceColumn FinishDate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _finishDate; }
        }
	    /// <summary>
	    /// Gives the Boolean step kind column; like the other getters it only returns the stored
	    /// field and does no work of its own.
	    /// </summary>
	    public SourceColumn StepType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stepType; }
        }
    }
}
