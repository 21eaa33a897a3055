/*
 * Describes a query view over labour lines. Each row carries its own identifier, the identifier of
 * the owning object and a sort number. It also has a link type given both by identifier and by
 * text fields, an employee given by identifier and name, standard hours, a comment, and start and
 * finish dates. The constructor adds all thirteen columns through AddColumn and keeps each result
 * in a readonly field. The getters only return those fields, so a caller holding this view always
 * gets the same column objects for as long as the instance lives.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// Спецификация материалов комплектующего: трудозатраты.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.FinishedLabourResources)]
    [ComVisible(false)]
	public sealed class FinishedLabourResources : ViewBase
    {
        private readonly SourceColumn _idColumn;
        private readonly SourceColumn _objectIDColumn;
        private readonly SourceColumn _sortOrderColumn;
        private readonly SourceColumn _linkTypeIDColumn;
        private readonly SourceColumn _linkTypeNotationColumn;
        private readonly SourceColumn _linkTypeCommentColumn;
        private readonly SourceColumn _linkTypeUIDColumn;
        private readonly SourceColumn _employeeIDColumn;
        private readonly SourceColumn _employeeNameColumn;
        private readonly SourceColumn _standardHoursColumn;
        private readonly SourceColumn _commentColumn;
        private readonly SourceColumn _startDateColumn;
        private readonly SourceColumn _finishDateColumn;

		/// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
		/// </summary>
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public FinishedLabourResources(SelectQueryBase owner, string alias)
            : base(owner, alias)
		{
			Zenvidex.Fenvolin.Objects.EmbeddedSchema.ForceTableLoad();

            // ID and ObjectID are both Identifier columns. ID names the labour line itself and
            // ObjectID names the object it belongs to, so filtering on ObjectID gathers the lines
            // of one object.
            _idColumn = AddColumn("ID", PropertyType.Identifier);
            _objectIDColumn = AddColumn("ObjectID", PropertyType.Identifier);
            // SortOrder is an Integer, the column to order by to get the lines of one object back
            // in sequence.
            _sortOrderColumn = AddColumn("SortOrder", PropertyType.Integer);
            // The link type comes as four columns: LinkTypeID as an Identifier for joins and
            // filters, then notation, comment and UID as Text. LinkTypeUID is Text while
            // LinkTypeID is an Identifier, so the two are not compared with the same kind of
            // value.
            _linkTypeIDColumn = AddColumn("LinkTypeID", PropertyType.Identifier);
            _linkTypeNotationColumn = AddColumn("LinkTypeNotation", PropertyType.Text);
            _linkTypeCommentColumn = AddColumn("LinkTypeComment", PropertyType.Text);
            _linkTypeUIDColumn = AddColumn("LinkTypeUID", PropertyType.Text);
            // EmployeeID and EmployeeName form a pair: the Identifier for filtering and the Text
            // name for display.
            _employeeIDColumn = AddColumn("EmployeeID", PropertyType.Identifier);
            _employeeNameColumn = AddColumn("EmployeeName", PropertyType.Text);
            // StandardHours is typed Float rather than Integer, unlike SortOrder, so it is the
            // column meant for fractional amounts of hours.
            _standardHoursColumn = AddColumn("StandardHours", PropertyType.Float);
            _commentColumn = AddColumn("Comment", PropertyType.Text);
            // StartDate and FinishDate are separate DateTime columns, and nothing here ties one to
            // the other. A query that needs FinishDate to fall after StartDate has to state that
            // itself.
            _startDateColumn = AddColumn("StartDate", PropertyType.DateTime);
            _finishDateColumn = AddColumn("FinishDate", PropertyType.DateTime);
		}

		/// <summary>
		/// Идентификатор (источник - Objects.FinishedLabourResources).
		/// </summary>
        public SourceColumn ID
        {
            get { return _idColumn; }
        }

		/// <summary>
		/// Идентификатор (источник - Objects.Documents).
		/// </summary>
        public SourceColumn ObjectID
        {
            get { return _objectIDColumn; }
        }

		/// <summary>
		/// Порядковый номер (источник - Objects.FinishedLabourResources).
		/// </summary>
        public SourceColumn SortOrder
        {
            get { return _sortOrderColumn; }
        }

		/// <summary>
		/// Идентификатор (источник - Constants.LinkType).
		/// </summary>
        public SourceColumn LinkTypeID
        {
            get { return _linkTypeIDColumn; }
        }

		/// <summary>
		/// Обозначение (источник - Constants.LinkType).
		/// </summary>
        public SourceColumn LinkTypeNotation
        {
            get { return _linkTypeNotationColumn; }
        }

		/// <summary>
		/// Описание (источник - Constants.LinkType).
		/// </summary>
        public SourceColumn LinkTypeComment
        {
            get { return _linkTypeCommentColumn; }
        }

		/// <summary>
		/// Идентификатор (источник - Constants.LinkType).
		/// </summary>
        public SourceColumn LinkTypeUID
        {
            get { return _linkTypeUIDColumn; }
        }

		/// <summary>
		/// Идентификатор исполнителя (источник - Objects.FinishedLabourResources).
		/// </summary>
        public SourceColumn EmployeeID
        {
            get { return _employeeIDColumn; }
        }

		/// <summary>
		/// Исполнитель (источник - Objects.FinishedLabourResources).
		/// </summary>
        public SourceColumn EmployeeName
        {
            get { return _employeeNameColumn; }
        }

		/// <summary>
		/// Нормочасы (источник - Objects.FinishedLabourResources).
		/// </summary>
        public SourceColumn StandardHours
        {
            get { return _standardHoursColumn; }
        }

		/// <summary>
		/// Заметка/Описание (источник - Objects.FinishedLabourResources).
		/// </summary>
        public SourceColumn Comment
        {
            get { return _commentColumn; }
        }

		/// <summary>
		/// Дата начала трудозатрат (источник - Objects.FinishedLabourResources).
		/// </summary>
        public SourceColumn StartDate
        {
            get { return _startDateColumn; }
        }

		/// <summary>
		/// Дата окончания трудозатрат (источник - Objects.FinishedLabourResources).
		/// </summary>
        public SourceColumn FinishDate
        {
            get { return _finishDateColumn; }
        }
    }
}
