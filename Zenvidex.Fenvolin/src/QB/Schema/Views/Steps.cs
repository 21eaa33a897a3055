/*
 * Defines the query-builder source for the manufacturing steps view. The constructor hands the
 * owning query and alias to the base class, then calls AddColumn once for each of the 32 columns,
 * giving each a column name and a value type. The column objects that AddColumn returns are kept
 * in readonly fields, and the public getters expose them unchanged. All columns exist as soon as
 * construction finishes, and no later call adds, replaces or removes any of them.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using qb = Zenvidex.Fenvolin.QB;

    /// <summary>
    /// ComVisible(false) hides the class from COM clients. The qb:: alias qualifier is needed
    /// inside ViewId: this code sits in the Schema.Views namespace, so a bare Views would bind to
    /// that namespace, and Views.Steps would name this class instead of the identifier defined
    /// under Zenvidex.Fenvolin.QB.
    /// </summary>
    [ComVisible(false)]
    [ViewId(qb::Views.Steps)]
    public sealed class Steps : ViewBase
    {
        /// <summary>
        /// Each field holds the column object that AddColumn returns in the constructor. Because
        /// the fields are readonly, nothing outside the constructor can reassign them. Adding a
        /// column takes three matching edits: a field here, an AddColumn call, and a getter.
        /// </summary>
        private readonly SourceColumn
            id,
            taskId,
            sortOrder,
            componentId,
            collectionId,
            collectionNotation,
            collectionName,
            linkTypeId,
            linkTypeComment,
            componentNomenclatureId,
            componentNomenclatureNotation,
            componentNomenclatureName,
            componentMeasureId,
            componentMeasureNotation,
            componentMeasureName,
            componentQuantity,
            componentNumber,
            nomenclatureId,
            nomenclatureNotation,
            nomenclatureName,
            stepMeasureId,
            stepMeasureNotation,
            stepQuantity,
            nomenclatureBatchId,
            nomenclatureBatchNumber,
            nomenclatureBatchComment,
            serialNumberId,
            serialNumber,
            serialNumberComment,
            comment,
            startDate,
            finishDate;

        /// <summary>
        /// NoInlining stops the JIT from inlining the constructor. The Obsolete attribute has no
        /// error flag, so calling the constructor directly compiles with a warning, not an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public Steps(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            // The first argument is the column name exactly as the view exposes it. The second is
            // its value type: Identifier is used for every key column, such as ID, TaskID and the
            // other *ID columns below.
            this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.taskId = AddColumn("TaskID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // SortOrder is the only column registered as Integer.
            this.sortOrder = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
            this.componentId = AddColumn("ComponentID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.collectionId = AddColumn("CollectionID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.collectionNotation = AddColumn("CollectionNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.collectionName = AddColumn("CollectionName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // The link type has only an identifier and a comment column, with no notation or name
            // column.
            this.linkTypeId = AddColumn("LinkTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.linkTypeComment = AddColumn("LinkTypeComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.componentNomenclatureId = AddColumn("ComponentNomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.componentNomenclatureNotation = AddColumn("ComponentNomenclatureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.componentNomenclatureName = AddColumn("ComponentNomenclatureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // The component's unit of measure gets identifier, notation and name columns. The
            // step's own measure further down gets only identifier and notation.
            this.componentMeasureId = AddColumn("ComponentMeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.componentMeasureNotation = AddColumn("ComponentMeasureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.componentMeasureName = AddColumn("ComponentMeasureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // ComponentQuantity and StepQuantity are the only Float columns. Each pairs with its
            // own measure columns, so a component quantity and a step quantity can be in different
            // units.
            this.componentQuantity = AddColumn("ComponentQuantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
            // ComponentNumber is registered as Text, unlike the Float quantity above it, so its
            // values are treated as strings, not numbers.
            this.componentNumber = AddColumn("ComponentNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.nomenclatureId = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.nomenclatureNotation = AddColumn("NomenclatureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.nomenclatureName = AddColumn("NomenclatureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.stepMeasureId = AddColumn("StepMeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.stepMeasureNotation = AddColumn("StepMeasureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.stepQuantity = AddColumn("StepQuantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
            // The batch and serial-number groups both follow the same pattern: one Identifier
            // column plus Text columns for the number and the comment.
            this.nomenclatureBatchId = AddColumn("NomenclatureBatchID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.nomenclatureBatchNumber = AddColumn("NomenclatureBatchNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.nomenclatureBatchComment = AddColumn("NomenclatureBatchComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.serialNumberId = AddColumn("SerialNumberID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.serialNumber = AddColumn("SerialNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.serialNumberComment = AddColumn("SerialNumberComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // StartDate and FinishDate are the only DateTime columns.
            this.startDate = AddColumn("StartDate", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            this.finishDate = AddColumn("FinishDate", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
        }

        /// <summary>
        /// Each getter returns the field filled in by the constructor, so repeated reads give the
        /// same column object, for example ID always yields the column registered as "ID".
        /// NoInlining keeps each getter a separate call at run time.
        /// </summary>
        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.id; }
        }

        public SourceColumn TaskID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.taskId; }
        }

        public SourceColumn SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sortOrder; }
        }

        public SourceColumn ComponentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentId; }
        }

        public SourceColumn CollectionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.collectionId; }
        }

        public SourceColumn CollectionNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.collectionNotation; }
        }

        public SourceColumn CollectionName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.collectionName; }
        }

        public SourceColumn LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.linkTypeId; }
        }

        public SourceColumn LinkTypeComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.linkTypeComment; }
        }

        /// <summary>
        /// The ComponentNomenclature* getters return the component's item columns. The
        /// Nomenclature* getters further down return the step's own item columns, which are
        /// registered separately.
        /// </summary>
        public SourceColumn ComponentNomenclatureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentNomenclatureId; }
        }

        public SourceColumn ComponentNomenclatureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentNomenclatureNotation; }
        }

        public SourceColumn ComponentNomenclatureName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentNomenclatureName; }
        }

        public SourceColumn ComponentMeasureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentMeasureId; }
        }

        public SourceColumn ComponentMeasureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentMeasureNotation; }
        }

        public SourceColumn ComponentMeasureName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentMeasureName; }
        }

        /// <summary>
        /// The number a quantity column holds only means something together with the measure
        /// columns of the same group.
        /// </summary>
        public SourceColumn ComponentQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentQuantity; }
        }

        public SourceColumn ComponentNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.componentNumber; }
        }

        public SourceColumn NomenclatureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nomenclatureId; }
        }

        public SourceColumn NomenclatureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nomenclatureNotation; }
        }

        public SourceColumn NomenclatureName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nomenclatureName; }
        }

        public SourceColumn StepMeasureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.stepMeasureId; }
        }

        public SourceColumn StepMeasureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.stepMeasureNotation; }
        }

        /// <summary>
        /// StepQuantity is the Float column in the step group; it pairs with StepMeasureID and
        /// StepMeasureNotation.
        /// </summary>
        public SourceColumn StepQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.stepQuantity; }
        }

        public SourceColumn NomenclatureBatchID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nomenclatureBatchId; }
        }

        public SourceColumn NomenclatureBatchNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nomenclatureBatchNumber; }
        }

        public SourceColumn NomenclatureBatchComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nomenclatureBatchComment; }
        }

        public SourceColumn SerialNumberID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.serialNumberId; }
        }

        public SourceColumn SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.serialNumber; }
        }

        public SourceColumn SerialNumberComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.serialNumberComment; }
        }

        /// <summary>
        /// Comment is the step-level comment, separate from LinkTypeComment,
        /// NomenclatureBatchComment and SerialNumberComment, which each belong to their own group.
        /// </summary>
        public SourceColumn Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.comment; }
        }

        public SourceColumn StartDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.startDate; }
        }

        /// <summary>
        /// FinishDate is the last column registered in the constructor, and this is the last
        /// getter.
        /// </summary>
        public SourceColumn FinishDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.finishDate; }
        }

    }

}
