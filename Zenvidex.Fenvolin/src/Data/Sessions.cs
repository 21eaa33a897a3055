/*
 * Lists user login sessions from a database view, filtered by an optional session ID and by a
 * logon-time window, and caches whether the current user is an administrator when the list is
 * opened. Each PropertyDef accessor looks up column metadata by key in the inherited PropertyDefs
 * collection. BuildQuery assembles the select query once and then derives a refresh query from a
 * clone of it, so both share columns, parameters and ordering. The class-level Param attributes
 * supply default values for the ID, BeginDate and EndDate parameters, and an ID of -1 means no ID
 * filter.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.QB.Schema;

    /// <summary>
    /// Класс, содержащий информацию об активных сессиях  (список) с возможностью сырого SQL доступа. <br></br>
    /// <i><img src="BoList.bmp" alt="Data collections iconic representation"/></i>
    /// </summary>
    [Caption("Fenvolin_Sessions_Sessions")]
    [System.Runtime.InteropServices.ComVisible(false)]
    [Param("ID", ParamType.LongInt, -1)]
    [Param("BeginDate", ParamType.DateTime, "1900-01-01 00:00:00")]
    [Param("EndDate", ParamType.DateTime, "2099-12-31 23:59:59")]
    public sealed class Sessions : DataObjectList<Session>, ISessions
    {
        #region Property

        /// <summary>
        /// Идентификатор сессии.
        /// </summary>
        /// <value>
        /// Идентификатор сессии.
        /// </value>
        public PropertyDef ID
        {
            // The key passed to PropertyDefs here is the same one BuildQuery uses for the ID query
            // parameter, so the property metadata and the filter parameter share one name.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(31818)];
        }
        /// <summary>
        /// Идентификатор подключения SQL к базе данных SQL Server.
        /// </summary>
        /// <value>
        /// Идентификатор подключения SQL к базе данных SQL Server.
        /// </value>
        public PropertyDef Spid
        {
            // Like the other accessors, this holds no state of its own and reads the metadata
            // entry stored under its key in PropertyDefs on every call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(108404)];
        }
        /// <summary>
        /// Имя компьютера.
        /// </summary>
        /// <value>
        /// Имя компьютера.
        /// </value>
        public PropertyDef HostName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(37480)];
        }
        /// <summary>
        /// Логин пользователя.
        /// </summary>
        /// <value>
        /// Логин пользователя.
        /// </value>
        public PropertyDef UserName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(41794)];
        }
        /// <summary>
        /// Обозначение сотрудника.
        /// </summary>
        /// <value>
        /// Обозначение сотрудника.
        /// </value>
        public PropertyDef EmployeeNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(41814)];
        }
        /// <summary>
        /// Имя приложения.
        /// </summary>
        /// <value>
        /// Имя приложения.
        /// </value>
        public PropertyDef ApplicationName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(41850)];
        }
        /// <summary>
        /// Временная отметка входа в систему (дата и время).
        /// </summary>
        /// <value>
        /// Временная отметка входа в систему (дата и время).
        /// </value>
        public PropertyDef LogonTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(41884)];
        }
        /// <summary>
        /// Временная отметка выхода из системы (дата и время).
        /// </summary>
        /// <value>
        /// Временная отметка выхода из системы (дата и время).
        /// </value>
        public PropertyDef LogoutTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(41906)];
        }
        /// <summary>
        /// Продолжительность сеанса.
        /// </summary>
        /// <value>
        /// Продолжительность сеанса.
        /// </value>
        public PropertyDef Duration
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyDefs[EncryptedStrings.Get(41930)];
        }
        #endregion Property

        /// <summary>
        /// Builds the select, refresh and delete statements. base.BuildQuery runs first so that the
        /// values assigned here are the ones left in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            base.BuildQuery();
            // The delete statement is a fixed SQL string and is not built through the query
            // builder.
            DeleteSQL = EncryptedStrings.Get(108416);
            SelectQuery query = SqlQuery.CreateSelectQuery();
            // The view is registered under an alias key, and the refresh step later finds it in
            // query.From by the same key, so the two keys must stay equal.
            Zenvidex.Fenvolin.QB.Schema.Views.Sessions view = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Sessions>(EncryptedStrings.Get(108508));
            query.Columns.AddAllColumns(view);
            // An ID of -1, the class-level default, turns the ID filter off. With ID = -1 the
            // first comparison is true for every row; with ID = 42 only the row whose ID is 42
            // passes.
            QueryParameter prm = query.Parameters.Add(EncryptedStrings.Get(31818), PropertyType.LongInt);
            query.Where.And(prm.EqualTo(-1).Or(prm.EqualTo(view.ID)));
            // Sessions are chosen by logon time only. A session falls in the window when its
            // LogonTime lies between the begin and end date parameters, whenever it ended.
            query.Where.Between(view.LogonTime, query.Parameters.Add(EncryptedStrings.Get(45722), PropertyType.DateTime), query.Parameters.Add(EncryptedStrings.Get(45744), PropertyType.DateTime));
            // Rows are sorted first by the Completed column and then, within each group, by
            // descending ID.
            query.OrderBy.Add(view.Completed);
            query.OrderBy.Add(view.ID, SortOrder.Descending);
            SelectSqlQuery = (SqlQuery)query;
            // The refresh query starts as a clone, so the extra condition added next affects only
            // it and leaves SelectSqlQuery unchanged.
            RefreshSqlQuery = SelectSqlQuery.Clone();
            query = RefreshSqlQuery.FirstQuery;
            // Narrows the refresh query to the single row whose ID equals the ID parameter, so a
            // refresh needs that parameter set to the session's real ID.
            query.Where.EqualTo(((Zenvidex.Fenvolin.QB.Schema.Views.Sessions)query.From[EncryptedStrings.Get(108508)]).ID, query.Parameters[EncryptedStrings.Get(31818)]);
        }

        /// <summary>
        /// Backing field for the administrator flag. It stays false until the list is first opened.
        /// </summary>
        private bool _isCurrentUserAdministrator;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OpenInternal()
        {
            // The base open runs first and the flag is copied from the application afterwards. It
            // therefore reflects the user at the latest open and is not re-read between opens.
            base.OpenInternal();
            IsCurrentUserAdministrator = Application.IsCurrentUserAdministrator;
        }

        /// <summary>
        /// Internal read access for other library code. Only OpenInternal writes it, through the
        /// private setter.
        /// </summary>
        internal bool IsCurrentUserAdministrator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _isCurrentUserAdministrator;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set => _isCurrentUserAdministrator = value;
        }
    }
}
