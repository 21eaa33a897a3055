/*
 * Describes an employee's report entry whose fields map to columns named by FieldName attributes.
 * A new entry takes the current user as its employee and can take a form notation from the owning
 * list's parameters. Move checks AllowMove, shifts SortOrder by one with a direct SQL update on
 * Views.EmployeeReports and reloads the owning list; deletion reloads the list as well.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using Zenvidex.Fenvolin.Data;
using LangId = Zenvidex.Fenvolin.Data.LangId;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Vogbit_EmployeeReports_EmployeeReport")]
    [ComVisible(false)]
    public sealed class EmployeeReport : DataObject, IEmployeeReport, ISupportOrdering
    {
        /// <summary>
        /// Every field property is created here, bound to this object; the properties are get-only,
        /// so this is the only place they are assigned.
        /// </summary>
        public EmployeeReport()
        {
            ID = new IdentityFieldProperty(this);
            SortOrder = new IntFieldProperty(this);
            EmployeeID = new IntFieldProperty(this);
            ReportID = new LookupFieldProperty(this);
            Name = new StringFieldProperty(this);
            Comment = new StringFieldProperty(this);
            FormNotation = new StringFieldProperty(this);
            NewFormat = new BoolFieldProperty(this);
        }

        [IsKeyProperty]
        [ObjectType(SystemObjectTypes.NotObjects), Caption("Vogbit_IDSTRING"), Description("Vogbit_EmployeeReports_IdentifierDescription"), FieldName("ID"), Generator("object_gen"), IsRequired, PropertyRole(PropertyRole.ID)]
        public IdentityFieldProperty ID { get; }

        [FieldName("SortOrder"), Caption("Vogbit_SortOrder"), PropertyRole(PropertyRole.OrderNumber), Description("Vogbit_DocumentSetBlanks_SortOrderDescription")]
        public IntFieldProperty SortOrder { get; }

        [IsKeyProperty]
        [FieldName("EmployeeID"), Caption("Vogbit_EmployeeReports_EmployeeIdentifier"), Description("Vogbit_EmployeeReports_EmployeeIdentifierDescription"), IsRequired, PropertyAccess(PropertyAccess.Insert)]
        public IntFieldProperty EmployeeID { get; }

        /// <summary>
        /// The mappings pair ReportID and Name with the looked-up ID and Notation, and RefreshSQL
        /// reads Notation from Views.Objects, so Name shows the chosen report's notation.
        /// </summary>
        [IsKeyProperty]
        [FieldName("ReportID"), Caption("Vogbit_EmployeeReports_ReportIdentifier"), Description("Vogbit_EmployeeReports_ReportIdentifierDescription"), FieldMapping("ReportID", "ID"), FieldMapping("Name", "Notation"), IsRequired, ObjectType(SystemObjectTypes.Objects), PropertyAccess(PropertyAccess.Insert), RefreshSQL("select Notation from Views.Objects where ID = @ID"), DisplayProperty("Name")]
        public LookupFieldProperty ReportID { get; }

        [FieldName("Name"), Caption("Vogbit_EmployeeReports_ReportName"), PropertyRole(PropertyRole.Notation), Description("Vogbit_EmployeeReports_ReportNameDescription")]
        public StringFieldProperty Name { get; }

        [FieldName("Comment"), Caption("Vogbit_EmployeeReports_ReportComment"), Description("Vogbit_EmployeeReports_ReportCommentDescription")]
        public StringFieldProperty Comment { get; }

        [FieldName("FormNotation"), Caption("Vogbit_ReportTemplates_FormNotation")]
        public StringFieldProperty FormNotation { get; }

        [FieldName("NewFormat")]
        [Caption(LangId.Reporting.NewFormatCaption)]
        public BoolFieldProperty NewFormat { get; }

        public void Move(MoveDirection direction)
        {
            // Left, Right, new items, items that cannot be edited, and the first item moving Up or
            // the last moving Down all end in NotSupportedException.
            if (!AllowMove(direction))
            {
                throw new NotSupportedException();
            }

            string updOp;

            // Up subtracts one from SortOrder and Down adds one, e.g. SortOrder 3 becomes 2 on Up;
            // only these two literals are concatenated into the SQL text.
            switch (direction)
            {
                case MoveDirection.Up:
                    updOp = "-";
                    break;
                case MoveDirection.Down:
                    updOp = "+";
                    break;
                default:
                    return;
            }

            // Only this row, chosen by ID, is updated; Owner.Refresh then reloads the list so it
            // reflects the new SortOrder.
            Application.SqlExec("UPDATE Views.EmployeeReports SET SortOrder = SortOrder " + updOp + " 1 WHERE ID = @ID", true, "ID", ID.AsLongInt);

            Owner.Refresh();
        }

        public bool AllowMove(MoveDirection direction)
        {
            switch (direction)
            {
                case MoveDirection.Left:
                case MoveDirection.Right:
                    return false;
                case MoveDirection.Up:
                    return !IsNewItem && AllowEdit && !IsFirstItem;
                case MoveDirection.Down:
                    return !IsNewItem && AllowEdit && !IsLastItem;
                default:
                    return false;
            }
        }

        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();

            // Defaults apply only to new items: the employee becomes the current user, and a
            // non-empty FormNotation parameter of the owning list is copied in, while an empty one
            // leaves the field as it is.
            if (IsNewItem)
            {
                EmployeeID.DirectValue = Application.CurrentUserId;

                if (!string.IsNullOrEmpty(Owner.Params["FormNotation"].AsString))
                {
                    FormNotation.DirectValue = Owner.Params["FormNotation"].AsString;
                }
            }
        }

        protected override void DeleteInternal()
        {
            // Owner is read before deletion and the refresh sits in finally, so the same list is
            // reloaded whether the delete succeeds or throws.
            var owner = Owner;

            try
            {
                base.DeleteInternal();
            }
            finally
            {
                owner.Refresh();
            }
        }
    }
}
