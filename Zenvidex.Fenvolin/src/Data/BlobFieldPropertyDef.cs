/*
 * Holds the metadata of a binary field property that can be loaded by its own SQL statement
 * instead of the owning object's standard select. The statement text and the names of two helper
 * columns, a modified flag and a null flag, come from custom attributes. PreprocessAttributes
 * first resets them to the attribute defaults, then ProcessAttribute overwrites each one it meets
 * and passes every other attribute to the base class. UseSingleQuery turns the separate-query mode
 * on whenever a statement is set, and ISingleProperty hands that statement out as SingleSelectSQL.
 * StringBlobFieldProperty reads ModifiedFieldName to flag changes in the owner's data row.
 */
using System.ComponentModel;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Класс содержит мета-информацию о свойстве БО типа BlobFieldProperty.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BlobFieldPropertyDef : FieldPropertyDef, ISingleProperty
    {
        #region SingleQuery Support

        /// <summary>
        /// Set from attributes or through the RefreshSQL setter. A null or empty value means no
        /// single query is used.
        /// </summary>
        string _refreshSQL;
        /// <summary>
        /// Name of the result column that flags modified data. StringBlobFieldProperty sets that
        /// column of the owner's data row to true on every assignment while a single query is in
        /// use.
        /// </summary>
        string _modifiedFieldName;
        /// <summary>
        /// Name of the result column that flags an empty value.
        /// </summary>
        string _isNullFieldName;


        /// <summary>
        /// Создает экземпляр класса BlobFieldPropertyDef.
        /// </summary>
        /// <param name="owner">Список BlobFieldPropertyDef, владеющий данным BlobFieldPropertyDef.</param>
        /// <param name="isDynamic">Если значение равно True, то BlobFieldPropertyDef создается для динамического БО.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BlobFieldPropertyDef(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic)
        {
        }

        /// <summary>
        /// SQL запрос для получения бинарных данных.
        /// </summary>
        /// <value>
        /// SQL запрос для получения бинарных данных.
        /// </value>
        /// <remarks>
        /// Одиночный запрос позволяет выполнить один отдельный запрос и загрузить результат в БО вместо стандартного запроса объекта (SelectQuery).
        /// SQL запрос должен иметь 1 параметр - идентификатор объекта и вернуть 1 результат - бинарные данные.
        /// В SQL запросе можно настроить автоматическое заполнение следующих дополнительных полей
        /// <list type="table">
        /// <item><term><b>ModifiedField</b></term><description>Признак модификации данных.</description></item>
        /// <item><term><b>IsNullField</b></term><description>Признак отсутствия данных (пустое значение).</description></item>
        /// </list>
        /// </remarks>
        internal string RefreshSQL
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _refreshSQL;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Both checks run before the field changes, so if either rejects the edit the
                // stored statement keeps its old value. Every setter in this class uses the same
                // order.
                CheckDynamic();
                Owner.CheckDynamicPropertyOperationsAllowed();
                if (_refreshSQL != value)
                {
                    _refreshSQL = value;
                }
            }
        }

        /// <summary>
        /// Имя связанного поля признака модификации данных БО.
        /// </summary>
        /// <value>
        /// Имя связанного поля признака модификации данных БО.
        /// </value>
        /// <remarks>
        /// <para>
        /// Служит для автоматического обновления (в случае модификации) данных в одиночном запросе к базе данных.
        /// </para>
        /// <para>
        /// Анонимный SQL запрос:
        /// <ins>
        /// <code>
        /// SELECT TBlob = b.Body
        ///      , ModifiedField = ... -- 1 Признак модификации данных
        ///      , IsNullField = CAST(CASE WHEN b.Body IS NULL THEN 1 ELSE 0 END AS BIT)
        ///   FROM [ref].Blobs b (NOLOCK)
        ///  WHERE b.ObjectID = @ObjectID
        /// </code>
        /// </ins>
        /// </para>
        /// </remarks>
        internal string ModifiedFieldName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _modifiedFieldName;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                CheckDynamic();
                Owner.CheckDynamicPropertyOperationsAllowed();
                // Setting a column name does not turn on single-query mode; only a non-empty
                // RefreshSQL does.
                _modifiedFieldName = value;
            }
        }

        /// <summary>
        /// Имя связанного поля признака отсутствия данных БО (пустого значения).
        /// </summary>
        /// <value>
        /// Имя связанного поля признака отсутствия данных БО (пустого значения).
        /// </value>
        /// <remarks>
        /// <para>
        /// Служит для автоматического обновления (в случае внешнего изменения) данных в одиночном запросе к базе данных.
        /// </para>
        /// <para>
        /// Анонимный SQL запрос:
        /// <ins>
        /// <code>
        /// SELECT TBlob = b.Body
        ///      , ModifiedField = CAST(0 AS BIT) -- Признак модификации данных
        ///      , IsNullField = CAST(CASE WHEN b.Body IS NULL THEN 1 ELSE 0 END AS BIT) -- 1 Признак пустого значения
        ///   FROM [ref].Blobs b (NOLOCK)
        ///  WHERE b.ObjectID = @ObjectID
        /// </code>
        /// </ins>
        /// </para>
        /// </remarks>
        internal string IsNullFieldName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _isNullFieldName;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                CheckDynamic();
                Owner.CheckDynamicPropertyOperationsAllowed();
                // The null-flag column name matters only while RefreshSQL is set, because
                // UseSingleQuery ignores it.
                _isNullFieldName = value;
            }
        }

        /// <summary>
        /// Возвращает True, если используется одиночный запрос к базе данных для получения бинарных данных.
        /// </summary>
        internal bool UseSingleQuery
        {
            // True for any non-empty statement. Both null and an empty string leave single-query
            // mode off.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => !string.IsNullOrEmpty(_refreshSQL);
        }        
        #endregion

        #region Attributes

        /// <summary>
        /// Resets all three settings to their attribute defaults before the attributes are read.
        /// Settings therefore start from the defaults, and only attributes that are actually
        /// present change them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void PreprocessAttributes()
        {
            base.PreprocessAttributes();
            _refreshSQL = RefreshSQLAttribute.DefaultValue;
            _modifiedFieldName = ModifiedFieldAttribute.DefaultValue;
            _isNullFieldName = IsNullFieldAttribute.DefaultValue;
        }

        /// <summary>
        /// Handles only the three single-query attributes, and if the same attribute appears twice
        /// the last one wins. Each cast relies on the attribute ID matching its attribute class,
        /// and every other ID goes to the base class so inherited settings are still processed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute)
        {
            switch (attr.ID)
            {
                case CustomAttributeID.RefreshSQL:
                    _refreshSQL = ((RefreshSQLAttribute)attr).SQL;
                    break;

                case CustomAttributeID.ModifiedField:
                    _modifiedFieldName = ((ModifiedFieldAttribute)attr).FieldName;
                    break;

                case CustomAttributeID.IsNullField:
                    _isNullFieldName = ((IsNullFieldAttribute)attr).FieldName;
                    break;

                default:
                    base.ProcessAttribute(attr, classAttribute);
                    break;
            }
        } 
        #endregion

        #region ISingleProperty Members

        /// <summary>
        /// Explicit implementation, so SingleSelectSQL is reachable only through ISingleProperty.
        /// It always returns the current RefreshSQL, which is null when none is set.
        /// </summary>
        string ISingleProperty.SingleSelectSQL => RefreshSQL;

        #endregion
    }
}
