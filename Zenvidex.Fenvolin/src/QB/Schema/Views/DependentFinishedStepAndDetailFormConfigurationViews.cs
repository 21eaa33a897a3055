/*
 * Declares two read-only query-builder views: one for finished work steps with their component,
 * collection, link-type, batch, serial-number and date columns, and one for saved detail-form
 * configurations. Each class receives its owning select query and an alias, hands both to
 * ViewBase, and then registers every column through AddColumn with a name key and a PropertyType.
 * Each SourceColumn that comes back is kept in a readonly field. Public getters return those same
 * objects, so callers can use the columns in the owning query's select list, conditions or joins.
 * The Obsolete message sends construction through From.AddView<T>(alias) on the owning query.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.QB;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Binds this sealed class to the finished-step view identifier through ViewId, and
    /// ComVisible(false) keeps it hidden from COM clients. It adds no query logic of its own: it
    /// only declares the thirty-five columns and exposes them.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.DependentFinishedSteps), ComVisible(false)]
    public sealed class DependentFinishedSteps : ViewBase
    {
        /// <summary>
        /// Every SourceColumn field here is assigned exactly once, in the constructor, from the
        /// AddColumn result, and readonly prevents later reassignment. The getters return these
        /// same instances, so two reads of one property yield the identical column object.
        /// </summary>
        private readonly SourceColumn id;
        /// <summary>
        /// The row exposes a planned-step identifier and a finished-step identifier side by side,
        /// each as its own Identifier column, next to the task identifier.
        /// </summary>
        private readonly SourceColumn plannedStepId;
        private readonly SourceColumn finishedStepId;
        private readonly SourceColumn taskId;
        private readonly SourceColumn sortOrder;
        /// <summary>
        /// The component block starts with the component's own identifier and then the collection
        /// and link type. Each comes as an Identifier column plus Text columns for its readable
        /// values.
        /// </summary>
        private readonly SourceColumn componentId;
        private readonly SourceColumn collectionId;
        private readonly SourceColumn collectionNotation;
        private readonly SourceColumn collectionName;
        private readonly SourceColumn linkTypeId;
        private readonly SourceColumn linkTypeNotation;
        /// <summary>
        /// The component's nomenclature and measure each come as a triple of id, notation and name.
        /// Its quantity and number follow.
        /// </summary>
        private readonly SourceColumn componentNomenclatureId;
        private readonly SourceColumn componentNomenclatureNotation;
        private readonly SourceColumn componentNomenclatureName;
        private readonly SourceColumn componentMeasureId;
        private readonly SourceColumn componentMeasureNotation;
        private readonly SourceColumn componentMeasureName;
        private readonly SourceColumn componentQuantity;
        private readonly SourceColumn componentNumber;
        /// <summary>
        /// The step's own nomenclature is declared separately from the component's, so one row can
        /// carry two nomenclature references. For the step's measure only an id and a notation are
        /// declared, unlike the component measure, which also has a name.
        /// </summary>
        private readonly SourceColumn nomenclatureId;
        private readonly SourceColumn nomenclatureNotation;
        private readonly SourceColumn nomenclatureName;
        private readonly SourceColumn stepMeasureId;
        private readonly SourceColumn stepMeasureNotation;
        private readonly SourceColumn stepQuantity;
        /// <summary>
        /// Batch and serial number follow the same pattern: an Identifier column, a Text value and
        /// a Text comment each.
        /// </summary>
        private readonly SourceColumn nomenclatureBatchId;
        private readonly SourceColumn nomenclatureBatchNumber;
        private readonly SourceColumn nomenclatureBatchComment;
        private readonly SourceColumn serialNumberId;
        private readonly SourceColumn serialNumber;
        private readonly SourceColumn serialNumberComment;
        /// <summary>
        /// The free comment, the start and finish DateTime columns and stepType close the column
        /// list.
        /// </summary>
        private readonly SourceColumn comment;
        private readonly SourceColumn startDate;
        private readonly SourceColumn finishDate;
        /// <summary>
        /// stepType is declared with PropertyType.Boolean, so it holds a true or false value rather
        /// than an integer code like sortOrder.
        /// </summary>
        private readonly SourceColumn stepType;

        /// <summary>
        /// Obsolete without the error flag only produces a compiler warning when this constructor
        /// is called directly, and NoInlining stops the JIT from inlining it. The base constructor
        /// runs first with owner and alias, so the view is attached to its query before any column
        /// is added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public DependentFinishedSteps(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            Obfuscation.Runtime.Initialize();
            // Each AddColumn call pairs a name fetched by numeric key with a PropertyType and
            // returns the SourceColumn stored in the matching field. The id key 0x7C4A and the
            // sortOrder key 0x80E4 are the same keys DetailFormConfigurations passes for its id
            // and sortOrder.
            this.id = base.AddColumn(Obfuscation.Strings.Get(0x7C4A), PropertyType.Identifier);
            this.plannedStepId = base.AddColumn(Obfuscation.Strings.Get(0x8522), PropertyType.Identifier);
            this.finishedStepId = base.AddColumn(Obfuscation.Strings.Get(0x8502), PropertyType.Identifier);
            this.taskId = base.AddColumn(Obfuscation.Strings.Get(0x8540), PropertyType.Identifier);
            // sortOrder is the only Integer column in this view; every other number here is either
            // an Identifier or a Float quantity.
            this.sortOrder = base.AddColumn(Obfuscation.Strings.Get(0x80E4), PropertyType.Integer);
            this.componentId = base.AddColumn(Obfuscation.Strings.Get(0x8550), PropertyType.Identifier);
            this.collectionId = base.AddColumn(Obfuscation.Strings.Get(0x856A), PropertyType.Identifier);
            this.collectionNotation = base.AddColumn(Obfuscation.Strings.Get(0x8586), PropertyType.Text);
            this.collectionName = base.AddColumn(Obfuscation.Strings.Get(0x85AE), PropertyType.Text);
            this.linkTypeId = base.AddColumn(Obfuscation.Strings.Get(0x7C98), PropertyType.Identifier);
            this.linkTypeNotation = base.AddColumn(Obfuscation.Strings.Get(0x7CB0), PropertyType.Text);
            this.componentNomenclatureId = base.AddColumn(Obfuscation.Strings.Get(0x85CE), PropertyType.Identifier);
            this.componentNomenclatureNotation = base.AddColumn(Obfuscation.Strings.Get(0x8600), PropertyType.Text);
            this.componentNomenclatureName = base.AddColumn(Obfuscation.Strings.Get(0x863E), PropertyType.Text);
            this.componentMeasureId = base.AddColumn(Obfuscation.Strings.Get(0x8674), PropertyType.Identifier);
            this.componentMeasureNotation = base.AddColumn(Obfuscation.Strings.Get(0x869C), PropertyType.Text);
            this.componentMeasureName = base.AddColumn(Obfuscation.Strings.Get(0x86D0), PropertyType.Text);
            // componentQuantity and, further down, stepQuantity are declared Float, so both
            // quantities can carry fractional values.
            this.componentQuantity = base.AddColumn(Obfuscation.Strings.Get(0x86FC), PropertyType.Float);
            // componentNumber is declared Text rather than Integer, so its values are handled as
            // strings; for example "007" and "7" stay distinct.
            this.componentNumber = base.AddColumn(Obfuscation.Strings.Get(0x8722), PropertyType.Text);
            this.nomenclatureId = base.AddColumn(Obfuscation.Strings.Get(0x7ED8), PropertyType.Identifier);
            this.nomenclatureNotation = base.AddColumn(Obfuscation.Strings.Get(0x7F6C), PropertyType.Text);
            this.nomenclatureName = base.AddColumn(Obfuscation.Strings.Get(0x7F98), PropertyType.Text);
            this.stepMeasureId = base.AddColumn(Obfuscation.Strings.Get(0x8744), PropertyType.Identifier);
            this.stepMeasureNotation = base.AddColumn(Obfuscation.Strings.Get(0x8762), PropertyType.Text);
            this.stepQuantity = base.AddColumn(Obfuscation.Strings.Get(0x878C), PropertyType.Float);
            this.nomenclatureBatchId = base.AddColumn(Obfuscation.Strings.Get(0x7F22), PropertyType.Identifier);
            this.nomenclatureBatchNumber = base.AddColumn(Obfuscation.Strings.Get(0x849C), PropertyType.Text);
            this.nomenclatureBatchComment = base.AddColumn(Obfuscation.Strings.Get(0x84CE), PropertyType.Text);
            this.serialNumberId = base.AddColumn(Obfuscation.Strings.Get(0x7F4C), PropertyType.Identifier);
            this.serialNumber = base.AddColumn(Obfuscation.Strings.Get(0x808A), PropertyType.Text);
            this.serialNumberComment = base.AddColumn(Obfuscation.Strings.Get(0x80A6), PropertyType.Text);
            this.comment = base.AddColumn(Obfuscation.Strings.Get(0x7C62), PropertyType.Text);
            // startDate and finishDate are separate DateTime columns, so the duration of a step
            // can be derived from the pair within the query.
            this.startDate = base.AddColumn(Obfuscation.Strings.Get(0x8400), PropertyType.DateTime);
            this.finishDate = base.AddColumn(Obfuscation.Strings.Get(0x8416), PropertyType.DateTime);
            this.stepType = base.AddColumn(Obfuscation.Strings.Get(0x87A8), PropertyType.Boolean);
        }

        /// <summary>
        /// The getters are listed alphabetically, while the fields follow the AddColumn order. Each
        /// getter only returns its field, and NoInlining keeps every one of them as a real method
        /// call.
        /// </summary>
        public SourceColumn CollectionID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.collectionId;
        }

        public SourceColumn CollectionName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.collectionName;
        }

        public SourceColumn CollectionNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.collectionNotation;
        }

        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.comment;
        }

        /// <summary>
        /// ComponentID returns the component's own identifier, which is separate from
        /// ComponentNomenclatureID further down.
        /// </summary>
        public SourceColumn ComponentID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentId;
        }

        public SourceColumn ComponentMeasureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentMeasureId;
        }

        public SourceColumn ComponentMeasureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentMeasureName;
        }

        public SourceColumn ComponentMeasureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentMeasureNotation;
        }

        public SourceColumn ComponentNomenclatureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentNomenclatureId;
        }

        public SourceColumn ComponentNomenclatureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentNomenclatureName;
        }

        public SourceColumn ComponentNomenclatureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentNomenclatureNotation;
        }

        public SourceColumn ComponentNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentNumber;
        }

        /// <summary>
        /// ComponentQuantity is measured in the unit given by the ComponentMeasure columns, not the
        /// StepMeasure ones.
        /// </summary>
        public SourceColumn ComponentQuantity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.componentQuantity;
        }

        public SourceColumn FinishDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.finishDate;
        }

        /// <summary>
        /// FinishedStepID and PlannedStepID, further down, are two different columns; selecting the
        /// wrong one links a row to the other kind of step.
        /// </summary>
        public SourceColumn FinishedStepID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.finishedStepId;
        }

        /// <summary>
        /// ID returns the row identifier registered first in the constructor.
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.id;
        }

        public SourceColumn LinkTypeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.linkTypeId;
        }

        public SourceColumn LinkTypeNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.linkTypeNotation;
        }

        public SourceColumn NomenclatureBatchComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.nomenclatureBatchComment;
        }

        public SourceColumn NomenclatureBatchID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.nomenclatureBatchId;
        }

        public SourceColumn NomenclatureBatchNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.nomenclatureBatchNumber;
        }

        /// <summary>
        /// NomenclatureID refers to the step's nomenclature, not to the component's nomenclature
        /// exposed by ComponentNomenclatureID.
        /// </summary>
        public SourceColumn NomenclatureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.nomenclatureId;
        }

        public SourceColumn NomenclatureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.nomenclatureName;
        }

        public SourceColumn NomenclatureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.nomenclatureNotation;
        }

        public SourceColumn PlannedStepID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.plannedStepId;
        }

        public SourceColumn SerialNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.serialNumber;
        }

        public SourceColumn SerialNumberComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.serialNumberComment;
        }

        public SourceColumn SerialNumberID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.serialNumberId;
        }

        /// <summary>
        /// SortOrder is the Integer column, so ordering by it is numeric; for example 2 sorts
        /// before 10.
        /// </summary>
        public SourceColumn SortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.sortOrder;
        }

        public SourceColumn StartDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.startDate;
        }

        public SourceColumn StepMeasureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.stepMeasureId;
        }

        public SourceColumn StepMeasureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.stepMeasureNotation;
        }

        /// <summary>
        /// StepQuantity pairs with StepMeasureID and StepMeasureNotation in the same way that
        /// ComponentQuantity pairs with the component measure columns.
        /// </summary>
        public SourceColumn StepQuantity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.stepQuantity;
        }

        /// <summary>
        /// StepType returns the Boolean column, so a condition on it compares against true or
        /// false.
        /// </summary>
        public SourceColumn StepType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.stepType;
        }

        /// <summary>
        /// TaskID is the last getter in alphabetical order, and it returns the fourth column
        /// registered in the constructor.
        /// </summary>
        public SourceColumn TaskID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.taskId;
        }
    }

    /// <summary>
    /// Binds the configuration view identifier to this sealed class, with the same COM visibility
    /// and construction rules as DependentFinishedSteps. It declares only seven columns.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.DetailFormConfigurations), ComVisible(false)]
    public sealed class DetailFormConfigurations : ViewBase
    {
        /// <summary>
        /// These seven fields are set once from AddColumn in the constructor, and the getters
        /// return them unchanged.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn detailFormId;
        private readonly SourceColumn configurationId;
        private readonly SourceColumn configurationNotation;
        private readonly SourceColumn configurationComment;
        private readonly SourceColumn isPersonalConfiguration;
        private readonly SourceColumn sortOrder;

        /// <summary>
        /// As in the other view, direct calls only raise an Obsolete warning. The base constructor
        /// attaches the view to owner under alias before the seven columns are registered.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public DetailFormConfigurations(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            Obfuscation.Runtime.Initialize();
            // The id key and the sortOrder key are shared with DependentFinishedSteps. Keys unique
            // to this view are in the 0x8D range, except the personal flag, which uses 0x8B16.
            this.id = base.AddColumn(Obfuscation.Strings.Get(0x7C4A), PropertyType.Identifier);
            // detailFormId and configurationId are two separate Identifier columns. A row links
            // one detail form to one configuration, and the notation and comment describe the
            // configuration side.
            this.detailFormId = base.AddColumn(Obfuscation.Strings.Get(0x8D22), PropertyType.Identifier);
            this.configurationId = base.AddColumn(Obfuscation.Strings.Get(0x8D3E), PropertyType.Identifier);
            this.configurationNotation = base.AddColumn(Obfuscation.Strings.Get(0x8D60), PropertyType.Text);
            this.configurationComment = base.AddColumn(Obfuscation.Strings.Get(0x8D8E), PropertyType.Text);
            // isPersonalConfiguration is Boolean. To get only personal or only non-personal
            // configurations, a caller filters on this column.
            this.isPersonalConfiguration = base.AddColumn(Obfuscation.Strings.Get(0x8B16), PropertyType.Boolean);
            // sortOrder is Integer here as well, so configurations order numerically; for example
            // 3 precedes 12.
            this.sortOrder = base.AddColumn(Obfuscation.Strings.Get(0x80E4), PropertyType.Integer);
        }

        /// <summary>
        /// ConfigurationComment and ConfigurationNotation, below, are both Text columns describing
        /// the configuration identified by ConfigurationID.
        /// </summary>
        public SourceColumn ConfigurationComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.configurationComment;
        }

        public SourceColumn ConfigurationID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.configurationId;
        }

        public SourceColumn ConfigurationNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.configurationNotation;
        }

        /// <summary>
        /// DetailFormID is the column to filter on when listing the configurations of one detail
        /// form.
        /// </summary>
        public SourceColumn DetailFormID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.detailFormId;
        }

        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.id;
        }

        /// <summary>
        /// IsPersonalConfiguration returns the Boolean flag column, so a condition on it compares
        /// against true or false.
        /// </summary>
        public SourceColumn IsPersonalConfiguration
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.isPersonalConfiguration;
        }

        /// <summary>
        /// SortOrder is the last getter and returns the Integer column registered last in the
        /// constructor.
        /// </summary>
        public SourceColumn SortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => 
                this.sortOrder;
        }
    }
}
