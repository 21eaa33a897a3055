/*
 * Supplies the shared query and column definitions for every list of recorded events. BuildQuery
 * selects all columns of the Events view, newest ID first, and derives a second query that reloads
 * a single event by ID. Subclasses call base.BuildQuery first and then add their own conditions to
 * the first select query, which only works because that query already exists by then. Opening the
 * list also stores whether the current user is an administrator.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
namespace Zenvidex.Fenvolin.Data
{
    [Caption("Fenvolin_Events_Events")]
    public abstract class BaseEvents : DataObjectList<Event>, IEvents
    {
        #region Fields

        bool _IsCurrentUserAdministrator;
        #endregion
        #region Prop
        /// <summary>
        /// Each of these properties looks up a column definition by its system field name, so it
        /// only resolves if the view returns a column of that name.
        /// </summary>
        public PropertyDef ID
        {
            get { return PropertyDefs[SysFieldNames.ID]; }
        }

        public PropertyDef ObjectID
        {
            get { return PropertyDefs[SysFieldNames.ObjectID]; }
        }
        public PropertyDef Notation
        {
            get { return PropertyDefs[SysFieldNames.Notation]; }
        }

        public PropertyDef Name
        {
            get { return PropertyDefs[SysFieldNames.Name]; }
        }

        public PropertyDef ObjectTypeID
        {
            get { return PropertyDefs[SysFieldNames.ObjectTypeID]; }
        }
        public PropertyDef ObjectTypeName
        {
            get { return PropertyDefs[SysFieldNames.ObjectTypeName]; }
        }
        public PropertyDef EventTypeID
        {
            get { return PropertyDefs[SysFieldNames.EventTypeID]; }
        }
        public PropertyDef EventTypeNotation
        {
            get { return PropertyDefs[SysFieldNames.EventTypeNotation]; }
        }
        public PropertyDef Date
        {
            get { return PropertyDefs[SysFieldNames.Date]; }
        }
        public PropertyDef SessionID
        {
            get { return PropertyDefs[SysFieldNames.SessionID]; }
        }
        public PropertyDef EmployeeName
        {
            get { return PropertyDefs[SysFieldNames.EmployeeName]; }
        }
        /// <summary>
        /// The name differs from the field it reads: HostName returns the Host column.
        /// </summary>
        public PropertyDef HostName
        {
            get { return PropertyDefs[SysFieldNames.Host]; }
        }
        public PropertyDef SchemaName
        {
            get { return PropertyDefs[SysFieldNames.Schema]; }
        }
        public PropertyDef TableName
        {
            get { return PropertyDefs[SysFieldNames.Table]; }
        }
        public PropertyDef IconNumber
        {
            get { return PropertyDefs[SysFieldNames.IconNumber]; }
        }
        #endregion



        #region Override Methods

        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectQuery query = SqlQuery.CreateSelectQuery();
            Zenvidex.Fenvolin.QB.Schema.Views.Events v = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Events>("v");

            query.Columns.AddAllColumns(v);
            
            // Sorting descending by ID puts the most recently recorded event first, assuming IDs
            // grow with time.
            query.OrderBy.Add(v.ID, SortOrder.Descending);

            SelectSqlQuery = (SqlQuery)query;
            // The order matters: the clone is taken before the ID filter is added, so the filter
            // lands on the refresh query while the select query keeps none.
            RefreshSqlQuery = SelectSqlQuery.Clone();
            query = RefreshSqlQuery.FirstQuery;
            // Finds the view through the alias "v" given above, so renaming that alias breaks this
            // lookup; the ID parameter restricts a refresh to one event.
            query.Where.EqualTo(((Zenvidex.Fenvolin.QB.Schema.Views.Events)query.From["v"]).ID, query.Parameters.Add(SysFieldNames.ID, PropertyType.LongInt));
        }

        protected override void OpenInternal()
        {
            base.OpenInternal();
            // The administrator flag is read once at open and keeps that value until the list is
            // opened again.
            IsCurrentUserAdministrator = Application.IsCurrentUserAdministrator;
        }

        #endregion

        #region Props
        /// <summary>
        /// Readable inside the assembly, but only this class can set it.
        /// </summary>
        internal bool IsCurrentUserAdministrator
        {
            get
            {
                return _IsCurrentUserAdministrator;
            }

            private set
            {
                _IsCurrentUserAdministrator = value;
            }
        }
        #endregion
    }
}
