/*
 * Defines four query-builder tables for stock data: resources consumed per specification, links
 * between stock documents, stock registration cards, and turnover per card. Each class derives
 * from TableBase and takes the owning SelectQueryBase and an alias, which go to the base
 * constructor before any column is added. Every column is created once, in the constructor, by
 * AddColumn. AddColumn gets a name looked up in StringTable by a fixed numeric key and a
 * Data.PropertyType, and the column is then kept in a readonly field. Read-only properties hand
 * out those same SourceColumn instances so callers can reference them while building a query.
 * Nothing in these classes runs a query or holds row data.
 */
using System;
using System.Xml.Serialization;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Stock
{
    /// <summary>
    /// Consumed resources table: each row links an entry under ClSpecificationID to a nomenclature
    /// item, with serial number, batch and measure identifiers and a Float quantity.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class ConsumedResources: TableBase 
    {
        /// <summary>
        /// The column fields are assigned only in the constructor and are readonly, so each
        /// property returns the same SourceColumn instance for the whole life of this table object.
        /// </summary>
        private readonly SourceColumn idColumn;
        private readonly SourceColumn clSpecificationIdColumn;
        private readonly SourceColumn nomenclatureIdColumn;
        private readonly SourceColumn serialNumberIdColumn;
        private readonly SourceColumn nomenclatureBatchIdColumn;
        private readonly SourceColumn quantityColumn;
        private readonly SourceColumn measureIdColumn;
        
        /// <summary>
        /// TableBase receives the owner and alias before the body runs, so the columns are added to
        /// an already initialised base table. Each column name is then resolved through
        /// StringTable.Get with a fixed key.
        /// </summary>
        public ConsumedResources(SelectQueryBase owner, string alias): base(owner, alias)
        {
            // Key 31818 is also used for the ID column of every other table in these schemas
            // except Turnover, so the identifier column has one shared name.
            this.idColumn = this.AddColumn(StringTable.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.clSpecificationIdColumn = this.AddColumn(StringTable.Get(34810), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Keys 32472, 32588, 32546 and 32504 appear again in RegCards for its nomenclature,
            // serial number, batch and measure columns, so both tables give these columns the same
            // names.
            this.nomenclatureIdColumn = this.AddColumn(StringTable.Get(32472), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.serialNumberIdColumn = this.AddColumn(StringTable.Get(32588), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.nomenclatureBatchIdColumn = this.AddColumn(StringTable.Get(32546), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Quantity is the only measure here and is typed Float, so fractional amounts such as
            // 2.5 can be held. Every other column in this table is an Identifier.
            this.quantityColumn = this.AddColumn(StringTable.Get(32526), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.measureIdColumn = this.AddColumn(StringTable.Get(32504), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
        }
        
        /// <summary>
        /// The getters carry DebuggerStepThrough, so stepping through query construction in a
        /// debugger passes over these one-line accessors.
        /// </summary>
        public SourceColumn ID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.idColumn;
            }
        }
        
        public SourceColumn ClSpecificationID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.clSpecificationIdColumn;
            }
        }
        
        public SourceColumn NomenclatureID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.nomenclatureIdColumn;
            }
        }
        
        public SourceColumn SerialNumberID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.serialNumberIdColumn;
            }
        }
        
        public SourceColumn NomenclatureBatchID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.nomenclatureBatchIdColumn;
            }
        }
        
        /// <summary>
        /// The Quantity column holds a plain number, and the unit it is measured in sits in the
        /// separate MeasureID column.
        /// </summary>
        public SourceColumn Quantity 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.quantityColumn;
            }
        }
        
        public SourceColumn MeasureID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.measureIdColumn;
            }
        }
    }

    /// <summary>
    /// Link table: each row relates an ObjectID to an OwnerID under a LinkTypeID, plus an Integer
    /// SortOrder. Four of its five columns are identifiers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class LinkedStockDocuments: TableBase 
    {
        private readonly SourceColumn idColumn;
        private readonly SourceColumn objectIdColumn;
        private readonly SourceColumn ownerIdColumn;
        private readonly SourceColumn linkTypeIdColumn;
        private readonly SourceColumn sortOrderColumn;
        
        /// <summary>
        /// Like the other tables, the constructor only registers columns. The owner and alias
        /// decide which query this instance belongs to and how it is aliased there.
        /// </summary>
        public LinkedStockDocuments(SelectQueryBase owner, string alias): base(owner, alias)
        {
            this.idColumn = this.AddColumn(StringTable.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Keys 31818 and 33236 are the same keys that ACL uses for its ID and ObjectID
            // columns, so these columns are named alike in both tables.
            this.objectIdColumn = this.AddColumn(StringTable.Get(33236), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.ownerIdColumn = this.AddColumn(StringTable.Get(33268), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.linkTypeIdColumn = this.AddColumn(StringTable.Get(31896), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // SortOrder is the only Integer column in the stock tables. Comparisons on it are
            // numeric, so 10 sorts after 9.
            this.sortOrderColumn = this.AddColumn(StringTable.Get(32996), Zenvidex.Fenvolin.Data.PropertyType.Integer);
        }
        
        public SourceColumn ID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.idColumn;
            }
        }
        
        public SourceColumn ObjectID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.objectIdColumn;
            }
        }
        
        public SourceColumn OwnerID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.ownerIdColumn;
            }
        }
        
        public SourceColumn LinkTypeID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.linkTypeIdColumn;
            }
        }
        
        public SourceColumn SortOrder 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.sortOrderColumn;
            }
        }
    }

    /// <summary>
    /// Stock registration card table: one row per card, holding identifiers for nomenclature,
    /// warehouse, measure, serial number, batch, division and employee. It also holds close state,
    /// cost, stock quantity and stock sum, plus Text number and comment columns.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class RegCards: TableBase 
    {
        private readonly SourceColumn idColumn;
        private readonly SourceColumn nomenclatureIdColumn;
        private readonly SourceColumn warehouseIdColumn;
        private readonly SourceColumn measureIdColumn;
        private readonly SourceColumn serialNumberIdColumn;
        private readonly SourceColumn nomenclatureBatchIdColumn;
        private readonly SourceColumn closeDateColumn;
        private readonly SourceColumn closedColumn;
        private readonly SourceColumn costColumn;
        private readonly SourceColumn divisionIdColumn;
        private readonly SourceColumn employeeIdColumn;
        private readonly SourceColumn stockColumn;
        private readonly SourceColumn stockSumColumn;
        private readonly SourceColumn numberColumn;
        private readonly SourceColumn commentColumn;
        
        /// <summary>
        /// Fifteen columns are added here, the most of any table in these schemas. The ID,
        /// nomenclature, measure, serial number and batch columns reuse the StringTable keys used
        /// by ConsumedResources.
        /// </summary>
        public RegCards(SelectQueryBase owner, string alias): base(owner, alias)
        {
            this.idColumn = this.AddColumn(StringTable.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.nomenclatureIdColumn = this.AddColumn(StringTable.Get(32472), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Warehouse, close date, closed and stock sum use keys that no other table in these
            // schemas uses.
            this.warehouseIdColumn = this.AddColumn(StringTable.Get(41172), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.measureIdColumn = this.AddColumn(StringTable.Get(32504), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.serialNumberIdColumn = this.AddColumn(StringTable.Get(32588), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.nomenclatureBatchIdColumn = this.AddColumn(StringTable.Get(32546), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Closing is described by two separate columns: CloseDate, typed DateTime, and Closed,
            // typed Boolean. The schema does not tie one to the other, so a query must filter on
            // the one it means.
            this.closeDateColumn = this.AddColumn(StringTable.Get(41282), Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            this.closedColumn = this.AddColumn(StringTable.Get(41266), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            // Cost is a Float column alongside Stock and StockSum, so all three money and quantity
            // values are fractional numbers.
            this.costColumn = this.AddColumn(StringTable.Get(34748), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.divisionIdColumn = this.AddColumn(StringTable.Get(38658), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.employeeIdColumn = this.AddColumn(StringTable.Get(33710), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Stock and StockSum pair a quantity with an amount. Turnover pairs each of its
            // quantity columns with a _Sum column in the same way.
            this.stockColumn = this.AddColumn(StringTable.Get(39110), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.stockSumColumn = this.AddColumn(StringTable.Get(41344), Zenvidex.Fenvolin.Data.PropertyType.Float);
            // Number is typed Text, not Integer, so comparisons on it follow text rules: for
            // example "10" sorts before "9".
            this.numberColumn = this.AddColumn(StringTable.Get(31826), Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.commentColumn = this.AddColumn(StringTable.Get(31842), Zenvidex.Fenvolin.Data.PropertyType.Text);
        }
        
        public SourceColumn ID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.idColumn;
            }
        }
        
        public SourceColumn NomenclatureID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.nomenclatureIdColumn;
            }
        }
        
        public SourceColumn WarehouseID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.warehouseIdColumn;
            }
        }
        
        public SourceColumn MeasureID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.measureIdColumn;
            }
        }
        
        public SourceColumn SerialNumberID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.serialNumberIdColumn;
            }
        }
        
        public SourceColumn NomenclatureBatchID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.nomenclatureBatchIdColumn;
            }
        }
        
        public SourceColumn CloseDate 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.closeDateColumn;
            }
        }
        
        public SourceColumn Closed 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.closedColumn;
            }
        }
        
        public SourceColumn Cost 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.costColumn;
            }
        }
        
        public SourceColumn DivisionID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.divisionIdColumn;
            }
        }
        
        public SourceColumn EmployeeID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.employeeIdColumn;
            }
        }
        
        /// <summary>
        /// Returns the stock quantity column registered as Float in the constructor.
        /// </summary>
        public SourceColumn Stock 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.stockColumn;
            }
        }
        
        /// <summary>
        /// Unlike the Turnover properties, this property name has no underscore before Sum.
        /// </summary>
        public SourceColumn StockSum 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.stockSumColumn;
            }
        }
        
        public SourceColumn Number 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.numberColumn;
            }
        }
        
        public SourceColumn Comment 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.commentColumn;
            }
        }
    }

    /// <summary>
    /// Turnover
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class Turnover: TableBase 
    {
        /// <summary>
        /// Turnover is the only table in these schemas with no ID column. RegCardID and Date are
        /// its only non-Float columns, and the other eight columns are all Float.
        /// </summary>
        private readonly SourceColumn regCardIdColumn;
        private readonly SourceColumn dateColumn;
        private readonly SourceColumn receiptColumn;
        private readonly SourceColumn receiptSumColumn;
        private readonly SourceColumn outputColumn;
        private readonly SourceColumn outputSumColumn;
        private readonly SourceColumn openingBalanceColumn;
        private readonly SourceColumn openingBalanceSumColumn;
        private readonly SourceColumn closingBalanceColumn;
        private readonly SourceColumn closingBalanceSumColumn;
        
        /// <summary>
        /// Columns are added in consecutive pairs of a quantity and its sum: receipt, output,
        /// opening balance and closing balance, each followed by its _Sum column.
        /// </summary>
        public Turnover(SelectQueryBase owner, string alias): base(owner, alias)
        {
            this.regCardIdColumn = this.AddColumn(StringTable.Get(33028), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Date is a DateTime column, so range filters on it compare date and time values, not
            // text.
            this.dateColumn = this.AddColumn(StringTable.Get(31860), Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            this.receiptColumn = this.AddColumn(StringTable.Get(42370), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.receiptSumColumn = this.AddColumn(StringTable.Get(42388), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.outputColumn = this.AddColumn(StringTable.Get(42414), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.outputSumColumn = this.AddColumn(StringTable.Get(42430), Zenvidex.Fenvolin.Data.PropertyType.Float);
            // The opening and closing balances are stored as their own columns instead of being
            // computed here, so a query reads them directly and does not add receipts and outputs.
            this.openingBalanceColumn = this.AddColumn(StringTable.Get(42454), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.openingBalanceSumColumn = this.AddColumn(StringTable.Get(42486), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.closingBalanceColumn = this.AddColumn(StringTable.Get(42526), Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.closingBalanceSumColumn = this.AddColumn(StringTable.Get(42558), Zenvidex.Fenvolin.Data.PropertyType.Float);
        }
        
        public SourceColumn RegCardID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.regCardIdColumn;
            }
        }
        
        public SourceColumn Date 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.dateColumn;
            }
        }
        
        public SourceColumn Receipt 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.receiptColumn;
            }
        }
        
        /// <summary>
        /// Public names here put an underscore before Sum, while the backing fields and
        /// RegCards.StockSum do not. Callers must use the exact property names.
        /// </summary>
        public SourceColumn Receipt_Sum 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.receiptSumColumn;
            }
        }
        
        public SourceColumn Output 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.outputColumn;
            }
        }
        
        public SourceColumn Output_Sum 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.outputSumColumn;
            }
        }
        
        public SourceColumn OpeningBalance 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.openingBalanceColumn;
            }
        }
        
        public SourceColumn OpeningBalance_Sum 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.openingBalanceSumColumn;
            }
        }
        
        public SourceColumn ClosingBalance 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.closingBalanceColumn;
            }
        }
        
        public SourceColumn ClosingBalance_Sum 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.closingBalanceSumColumn;
            }
        }
    }
}
