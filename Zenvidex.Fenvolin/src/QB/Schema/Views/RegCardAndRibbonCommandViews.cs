/*
 * Declares three typed column sets for database views, so query code can refer to view columns
 * through properties instead of string literals. Each class is built with an owning query and an
 * alias and passes both to ViewBase. Its constructor then calls AddColumn once per column with the
 * column's name and PropertyType, and keeps each returned SourceColumn in a readonly field. Each
 * public property returns its stored instance unchanged. Besides that constructor work, the
 * classes hold no state and need no particular order of calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// Column set for the RegCards view, tied to it by the ViewId constant. It is sealed and kept
    /// out of COM, so only .NET code inside the query layer reaches it.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.RegCards)]
    [ComVisible(false)]
    public sealed class RegCards : ViewBase
    {
        /// <summary>
        /// Each field is readonly, so the constructor sets it once and it is never replaced. Every
        /// read of the matching property, for the life of the instance, returns the very object
        /// that AddColumn produced.
        /// </summary>
        readonly SourceColumn id;
        readonly SourceColumn nomenclatureId;
        readonly SourceColumn nomenclatureNotation;
        readonly SourceColumn nomenclatureName;
        readonly SourceColumn warehouseId;
        readonly SourceColumn warehouseNotation;
        readonly SourceColumn warehouseName;
        readonly SourceColumn number;
        readonly SourceColumn comment;
        /// <summary>
        /// Cost is declared Float, unlike the Identifier and Text columns around it, so comparisons
        /// or sums on it must use numeric values.
        /// </summary>
        readonly SourceColumn cost;
        /// <summary>
        /// Closed (Boolean) and CloseDate (DateTime) are two separate columns. Nothing here links
        /// them, so a filter on one does not imply any condition on the other.
        /// </summary>
        readonly SourceColumn closed;
        readonly SourceColumn closeDate;
        readonly SourceColumn measureId;
        readonly SourceColumn measureNotation;
        readonly SourceColumn measureName;
        readonly SourceColumn nomenclatureBatchId;
        readonly SourceColumn nomenclatureBatchNumber;
        readonly SourceColumn nomenclatureBatchComment;
        readonly SourceColumn serialNumberId;
        readonly SourceColumn serialNumberNumber;
        readonly SourceColumn serialNumberComment;
        /// <summary>
        /// Stock and StockSum are both Float. They are distinct columns, so selecting one does not
        /// pull in the other.
        /// </summary>
        readonly SourceColumn stock;
        readonly SourceColumn stockSum;
        /// <summary>
        /// WarehouseType is typed Text rather than Identifier, so compare it with strings, not with
        /// IDs.
        /// </summary>
        readonly SourceColumn warehouseType;

        /// <summary>
        /// The Obsolete attribute makes any direct call a compiler warning whose message points
        /// callers to From.AddView&lt;T&gt;(alias). NoInlining keeps the JIT from folding this
        /// constructor into its callers. The owner and alias go to ViewBase before any column is
        /// added.
        /// </summary>
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RegCards(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // Each step pairs a view column name with its PropertyType, for example
            // "NomenclatureID" with Identifier, and stores the result. A wrong name string or type
            // here changes what every later query sees through the matching property, and the
            // compiler cannot catch it.
            id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            nomenclatureId = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            nomenclatureNotation = AddColumn("NomenclatureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            nomenclatureName = AddColumn("NomenclatureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            warehouseId = AddColumn("WarehouseID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            warehouseNotation = AddColumn("WarehouseNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            warehouseName = AddColumn("WarehouseName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            number = AddColumn("Number", Zenvidex.Fenvolin.Data.PropertyType.Text);
            comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // Float columns in this view are Cost, Stock and StockSum. A type changed here changes
            // how every query built on this view treats that value.
            cost = AddColumn("Cost", Zenvidex.Fenvolin.Data.PropertyType.Float);
            // Closed is added as Boolean and CloseDate as DateTime, one call each, in the same
            // order as the field list.
            closed = AddColumn("Closed", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            closeDate = AddColumn("CloseDate", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            measureId = AddColumn("MeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            measureNotation = AddColumn("MeasureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            measureName = AddColumn("MeasureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // The batch group (ID, Number, Comment) and the serial number group below it follow
            // the same pattern: one Identifier and two Text columns each.
            nomenclatureBatchId = AddColumn("NomenclatureBatchID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            nomenclatureBatchNumber = AddColumn("NomenclatureBatchNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
            nomenclatureBatchComment = AddColumn("NomenclatureBatchComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            serialNumberId = AddColumn("SerialNumberID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            serialNumberNumber = AddColumn("SerialNumberNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
            serialNumberComment = AddColumn("SerialNumberComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // Stock and StockSum are added one after the other, both as Float.
            stock = AddColumn("Stock", Zenvidex.Fenvolin.Data.PropertyType.Float);
            stockSum = AddColumn("StockSum", Zenvidex.Fenvolin.Data.PropertyType.Float);
            // Last AddColumn call. A new column needs three matching edits: a field, one call here
            // and a getter property.
            warehouseType = AddColumn("WarehouseType", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        /// <summary>
        /// Every getter is marked NoInlining, so the JIT keeps it as a real call. It returns the
        /// field set in the constructor, so repeated reads give the same SourceColumn instance.
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return id;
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

        public SourceColumn WarehouseID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return warehouseId;
            }
        }

        public SourceColumn WarehouseNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return warehouseNotation;
            }
        }

        public SourceColumn WarehouseName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return warehouseName;
            }
        }

        public SourceColumn Number
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return number;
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

        public SourceColumn Cost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return cost;
            }
        }

        /// <summary>
        /// Exposes the Boolean Closed column.
        /// </summary>
        public SourceColumn Closed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return closed;
            }
        }

        /// <summary>
        /// Exposes the DateTime CloseDate column. It is a separate column from Closed.
        /// </summary>
        public SourceColumn CloseDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return closeDate;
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

        public SourceColumn MeasureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return measureName;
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

        public SourceColumn NomenclatureBatchComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return nomenclatureBatchComment;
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

        public SourceColumn SerialNumberNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return serialNumberNumber;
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

        /// <summary>
        /// Exposes the Float Stock column. StockSum, just below, is a different column.
        /// </summary>
        public SourceColumn Stock
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return stock;
            }
        }

        public SourceColumn StockSum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return stockSum;
            }
        }

        /// <summary>
        /// Last accessor of RegCards. It returns the Text-typed WarehouseType column.
        /// </summary>
        public SourceColumn WarehouseType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return warehouseType;
            }
        }
    }

    /// <summary>
    /// Column set for the RibbonCommandConfigurations view, tied to it by its ViewId constant and
    /// hidden from COM. Seven of its columns share name and type with RibbonCommands, so code
    /// joining or switching between the two views gets matching types.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.RibbonCommandConfigurations)]
    [ComVisible(false)]
    public sealed class RibbonCommandConfigurations : ViewBase
    {
        /// <summary>
        /// Fifteen readonly fields, each filled once by the constructor from AddColumn.
        /// </summary>
        readonly SourceColumn id;
        readonly SourceColumn ribbonCommandId;
        readonly SourceColumn ribbonTabGroupConfigurationId;
        /// <summary>
        /// SortOrder and ImageIndex are the only Integer columns in this class. Give them
        /// whole-number values, not Float or Text.
        /// </summary>
        readonly SourceColumn sortOrder;
        readonly SourceColumn formClassName;
        readonly SourceColumn queryId;
        readonly SourceColumn customObjectId;
        readonly SourceColumn showAsDialog;
        readonly SourceColumn beginGroup;
        readonly SourceColumn largeIcon;
        /// <summary>
        /// UID is typed GUID, which differs from the Identifier type used for ID. The two must not
        /// be compared or swapped.
        /// </summary>
        readonly SourceColumn uid;
        readonly SourceColumn customObjectTypeName;
        readonly SourceColumn imageIndex;
        readonly SourceColumn queryNotation;
        readonly SourceColumn configurationId;

        /// <summary>
        /// Same construction rules as RegCards: the Obsolete warning steers callers to
        /// From.AddView&lt;T&gt;(alias), and NoInlining keeps the constructor a separate call. The
        /// base constructor receives owner and alias before the columns are added.
        /// </summary>
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RibbonCommandConfigurations(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // RibbonCommandID and RibbonTabGroupConfigurationID are both Identifier columns.
            // ConfigurationID, added last, is a third Identifier column of its own.
            ribbonCommandId = AddColumn("RibbonCommandID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            ribbonTabGroupConfigurationId = AddColumn("RibbonTabGroupConfigurationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // SortOrder is added as Integer, so it orders numerically rather than as text.
            sortOrder = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
            // FormClassName is Text, and QueryID and CustomObjectID on the next two lines are
            // Identifier. These match the same-named columns in RibbonCommands.
            formClassName = AddColumn("FormClassName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            queryId = AddColumn("QueryID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            customObjectId = AddColumn("CustomObjectID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // ShowAsDialog, BeginGroup and LargeIcon are three separate Boolean columns, added in
            // the same order as the fields.
            showAsDialog = AddColumn("ShowAsDialog", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            beginGroup = AddColumn("BeginGroup", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            largeIcon = AddColumn("LargeIcon", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            // UID is added with PropertyType.GUID. It is the only GUID column in this view.
            uid = AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.GUID);
            customObjectTypeName = AddColumn("CustomObjectTypeName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // ImageIndex is Integer, like SortOrder.
            imageIndex = AddColumn("ImageIndex", Zenvidex.Fenvolin.Data.PropertyType.Integer);
            queryNotation = AddColumn("QueryNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // ConfigurationID has no counterpart in RibbonCommands. That view carries
            // UseInSystemConfiguration instead.
            configurationId = AddColumn("ConfigurationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
        }

        /// <summary>
        /// The accessors mirror the field list. Each one returns its stored SourceColumn, so
        /// identity is stable across reads.
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return id;
            }
        }

        public SourceColumn RibbonCommandID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return ribbonCommandId;
            }
        }

        public SourceColumn RibbonTabGroupConfigurationID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return ribbonTabGroupConfigurationId;
            }
        }

        /// <summary>
        /// Exposes the Integer SortOrder column.
        /// </summary>
        public SourceColumn SortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return sortOrder;
            }
        }

        public SourceColumn FormClassName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return formClassName;
            }
        }

        public SourceColumn QueryID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return queryId;
            }
        }

        public SourceColumn CustomObjectID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return customObjectId;
            }
        }

        public SourceColumn ShowAsDialog
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return showAsDialog;
            }
        }

        public SourceColumn BeginGroup
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return beginGroup;
            }
        }

        public SourceColumn LargeIcon
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return largeIcon;
            }
        }

        /// <summary>
        /// Exposes the GUID-typed UID column, distinct from the Identifier-typed ID.
        /// </summary>
        public SourceColumn UID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return uid;
            }
        }

        public SourceColumn CustomObjectTypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return customObjectTypeName;
            }
        }

        /// <summary>
        /// Exposes the Integer ImageIndex column.
        /// </summary>
        public SourceColumn ImageIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return imageIndex;
            }
        }

        public SourceColumn QueryNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return queryNotation;
            }
        }

        /// <summary>
        /// Last accessor of this class. It returns the ConfigurationID column created by the final
        /// AddColumn call.
        /// </summary>
        public SourceColumn ConfigurationID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return configurationId;
            }
        }
    }

    /// <summary>
    /// Column set for the RibbonCommands view. Its attributes are listed in the other order, ViewId
    /// second, which makes no difference in C#. It shares seven columns with
    /// RibbonCommandConfigurations by name and type, but has no SortOrder, image or grouping
    /// columns.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [ViewId(Zenvidex.Fenvolin.QB.Views.RibbonCommands)]
    public sealed class RibbonCommands : ViewBase
    {
        /// <summary>
        /// Nine readonly fields, each set once in the constructor.
        /// </summary>
        readonly SourceColumn id;
        readonly SourceColumn queryId;
        readonly SourceColumn customObjectId;
        readonly SourceColumn uid;
        readonly SourceColumn showAsDialog;
        readonly SourceColumn formClassName;
        readonly SourceColumn customObjectTypeName;
        readonly SourceColumn queryNotation;
        /// <summary>
        /// UseInSystemConfiguration exists only in this view, not in RibbonCommandConfigurations.
        /// </summary>
        readonly SourceColumn useInSystemConfiguration;

        /// <summary>
        /// Same rules as the other two constructors: a warning on direct use, no inlining, and
        /// owner and alias passed to ViewBase first.
        /// </summary>
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RibbonCommands(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // ID, QueryID and CustomObjectID are Identifier columns. UID, on the fourth line, is
            // GUID.
            id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            queryId = AddColumn("QueryID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            customObjectId = AddColumn("CustomObjectID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // UID is typed GUID, the same as in RibbonCommandConfigurations, so values from the
            // two views can be compared directly.
            uid = AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.GUID);
            showAsDialog = AddColumn("ShowAsDialog", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            // FormClassName, CustomObjectTypeName and QueryNotation are all Text.
            formClassName = AddColumn("FormClassName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            customObjectTypeName = AddColumn("CustomObjectTypeName", Zenvidex.Fenvolin.Data.PropertyType.Text);
            queryNotation = AddColumn("QueryNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // Final AddColumn call, for the Boolean UseInSystemConfiguration column.
            useInSystemConfiguration = AddColumn("UseInSystemConfiguration", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
        }

        /// <summary>
        /// Accessors follow the constructor order. Each returns the SourceColumn stored there,
        /// never a new one.
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return id;
            }
        }

        public SourceColumn QueryID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return queryId;
            }
        }

        public SourceColumn CustomObjectID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return customObjectId;
            }
        }

        /// <summary>
        /// Exposes the GUID-typed UID column.
        /// </summary>
        public SourceColumn UID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return uid;
            }
        }

        public SourceColumn ShowAsDialog
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return showAsDialog;
            }
        }

        public SourceColumn FormClassName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return formClassName;
            }
        }

        public SourceColumn CustomObjectTypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return customObjectTypeName;
            }
        }

        public SourceColumn QueryNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return queryNotation;
            }
        }

        /// <summary>
        /// Last accessor in the file. It returns the Boolean UseInSystemConfiguration column.
        /// </summary>
        public SourceColumn UseInSystemConfiguration
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                return useInSystemConfiguration;
            }
        }
    }
}
