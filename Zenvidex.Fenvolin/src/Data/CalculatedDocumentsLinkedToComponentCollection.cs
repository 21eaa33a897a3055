/*
 * Reads the settlement documents attached to one component collection: link rows from the
 * LinkedComponentCollections view are inner-joined to the ClDocs view on the link's OwnerID.
 * Created sets fixed insert and update statements. BuildQuery rebuilds the select on top of the
 * base query, so base.BuildQuery must run first. The main select takes a collection identifier
 * parameter, while a refresh query cloned from it takes a row identifier so a single row can be
 * reloaded. The PropertyDef properties look fields up by the same keys BuildQuery uses as column
 * aliases, so the two must stay in step.
 */
namespace Zenvidex.Fenvolin.Data
{
    
    
    /// <summary>
/// Коллекция связанных расчетных документов с компонентом
/// </summary>
    [global::Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_CalcDocsForLinkedCollection_LinkedCalculatedDocuments")]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class CalculatedDocumentsLinkedToComponentCollection : Zenvidex.Fenvolin.Data.InventoryObjectsLinkedToComponentCollectionBase<Zenvidex.Fenvolin.Data.CalculatedDocumentLinkedToComponentCollection>, ICalculatedDocumentsLinkedToComponentCollection
    {
        
        /// <summary>
    /// Расчетный документ Идентификатор
    /// </summary>
        public PropertyDef ClDocID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Looks the definition up by the key that BuildQuery gives as alias to the ClDocs
                // identifier column, which keeps it apart from the link row's own identifier.
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33378)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Номер
    /// </summary>
        public PropertyDef Number
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31826)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Дата
    /// </summary>
        public PropertyDef Date
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31860)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Утверждено
    /// </summary>
        public PropertyDef IsAccepted
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31872)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Тип контрагента
    /// </summary>
        public PropertyDef CounteragentType
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33168)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Идентификатор контрагента
    /// </summary>
        public PropertyDef CounteragentID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33204)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Обозначение контрагента
    /// </summary>
        public PropertyDef CounteragentNotation
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33396)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Имя контрагента
    /// </summary>
        public PropertyDef CounteragentName
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33440)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Сумма
    /// </summary>
        public PropertyDef Sum
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33018)];
            }
        }
        
        /// <summary>
    /// Расчетный документ Комментарий
    /// </summary>
        public PropertyDef Comment
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31842)];
            }
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            // Base setup runs first, so the two statements assigned after it replace any that the
            // base class set.
            base.Created();
            this.InsertSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(75486);
            this.UpdateSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(75704);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            // The base query must exist before it is rebuilt here, because FirstQuery and its
            // first source view come from it.
            base.BuildQuery();
            Zenvidex.Fenvolin.QB.SelectQuery selectSqlQuery = this.SelectSqlQuery.FirstQuery;
            // Drops every column the base added, so the result set holds only the columns listed
            // below.
            selectSqlQuery.Columns.Clear();
            // Assumes the base placed the LinkedComponentCollections view first in From; any other
            // view in that position makes this cast throw InvalidCastException.
            Zenvidex.Fenvolin.QB.Schema.Views.LinkedComponentCollections viewLinkedComponentCollections = ((Zenvidex.Fenvolin.QB.Schema.Views.LinkedComponentCollections)(selectSqlQuery.From[0]));
            // Link row columns come first under their aliases; the key used here also names the
            // refresh parameter and filter column further down.
            selectSqlQuery.Columns.Add(viewLinkedComponentCollections.ID, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818));
            selectSqlQuery.Columns.Add(viewLinkedComponentCollections.LinkTypeID, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31896));
            selectSqlQuery.Columns.Add(viewLinkedComponentCollections.LinkTypeNotation, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31920));
            selectSqlQuery.Columns.Add(viewLinkedComponentCollections.LinkTypeComment, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33676));
            selectSqlQuery.Columns.Add(viewLinkedComponentCollections.LinkTypeUID, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31956));
            selectSqlQuery.Columns.Add(viewLinkedComponentCollections.CollectionID, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34154));
            selectSqlQuery.Columns.Add(viewLinkedComponentCollections.Comment, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35444));
            // Adds the ClDocs view to the same FROM under its own alias; it is tied to the link
            // rows only by the join below.
            Zenvidex.Fenvolin.QB.Schema.Views.ClDocs viewClDocs = selectSqlQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ClDocs>(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(75922));
            for (int i = 0; (i < viewClDocs.Columns.Count); i = (i + 1))
            {
                string columnName = viewClDocs.Columns[i].Name;
                // The document's own identifier would clash with the link row column already added
                // under this name, so it goes in under the alias that the ClDocID property reads.
                if ((columnName == j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818)))
                {
                    selectSqlQuery.Columns.Add(viewClDocs.Columns[i], j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33378));
                    continue;
                }
                else
                {
                    // Columns whose names match the link-type aliases already added are left out,
                    // so each of those names appears only once in the result.
                    if (((columnName == j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31896)) 
                                || ((columnName == j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31920)) 
                                || (columnName == j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33676)))))
                    {
                        continue;
                    }
                }
                // Every other ClDocs column is added under its own name.
                selectSqlQuery.Columns.Add(viewClDocs.Columns[i]);
            }
            // Because this is an inner join, a link row whose OwnerID has no matching ClDocs row
            // is not returned.
            Zenvidex.Fenvolin.QB.Join join = viewLinkedComponentCollections.InnerJoin(viewClDocs, global::Zenvidex.Fenvolin.QB.ConditionExtensions.EqualTo(viewLinkedComponentCollections.OwnerID, viewClDocs.ID));
            selectSqlQuery.Joins.Add(join);
            // The clone is taken after the join but before the collection filter, so the refresh
            // query shares the columns and join but has no collection condition. Moving this line
            // below the filter would make refresh need a collection parameter too.
            this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
            Zenvidex.Fenvolin.QB.QueryParameter paramID = this.RefreshSqlQuery.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), PropertyType.Identifier);
            // Filters the refresh copy on the column with this key in the view under
            // DataSourceAlias(), returning only rows whose identifier equals the parameter.
            this.RefreshSqlQuery.FirstQuery.Where.EqualTo(this.RefreshSqlQuery.FirstQuery.From[this.DataSourceAlias()].Columns[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818)], paramID);
            // Only the main select gets the collection parameter, typed LongInt.
            Zenvidex.Fenvolin.QB.QueryParameter paramCollectionID = this.SelectSqlQuery.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34154), PropertyType.LongInt);
            // For example, with the parameter set to 42 the list holds the documents linked to
            // rows whose CollectionID is 42. A value that matches no row gives an empty list.
            selectSqlQuery.Where.EqualTo(viewLinkedComponentCollections.CollectionID, paramCollectionID);
        }
        
        /// <summary>
    /// Создает экземпляр класса <see cref="Zenvidex.Fenvolin.Data.CalculatedDocumentsLinkedToComponentCollection"/>
    /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalculatedDocumentsLinkedToComponentCollection()
            : base()
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
        }
    }
}
