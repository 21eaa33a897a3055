/*
 * Describes a view of accounting documents, with each document's number, date, acceptance flag,
 * link type, counterparty, sum and status, so that queries can refer to these columns. After
 * ViewBase has bound the instance to its owning query and alias, the constructor creates all
 * seventeen columns through AddColumn. Read-only fields hold the columns, and getter-only
 * properties return them unchanged. The link type and the status each come as an Identifier column
 * plus Text columns, so a query can filter by identifier and show the text values in the same
 * select.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.Data;

    /// <summary>
    /// ViewId with the Views.ClDocs value pairs this class with its view; the order of the two
    /// attributes has no effect.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.ClDocs)]
    [ComVisible(false)]
    public sealed class ClDocs : ViewBase
    {
        /// <summary>
        /// Every field is assigned exactly once in the constructor and never afterwards, so each
        /// property always yields the same SourceColumn.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn number;
        private readonly SourceColumn comment;
        private readonly SourceColumn date;
        private readonly SourceColumn isAccepted;
        private readonly SourceColumn linkTypeId;
        private readonly SourceColumn linkTypeNotation;
        private readonly SourceColumn linkTypeUid;
        private readonly SourceColumn counteragentId;
        private readonly SourceColumn counteragentType;
        private readonly SourceColumn counteragentNotation;
        private readonly SourceColumn counteragentName;
        private readonly SourceColumn sum;
        private readonly SourceColumn statusId;
        private readonly SourceColumn statusNotation;
        private readonly SourceColumn statusName;
        private readonly SourceColumn statusUid;

        /// <summary>
        /// The base constructor has already bound owner and alias when the AddColumn calls run.
        /// Each string must stay as written, because it is the only thing that names the view's
        /// column; the C# member names play no part in the query.
        /// </summary>
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClDocs(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            id = AddColumn("ID", PropertyType.Identifier);
            number = AddColumn("Number", PropertyType.Text);
            comment = AddColumn("Comment", PropertyType.Text);
            // Date is the only DateTime column and IsAccepted the only Boolean column, so range
            // filters apply to Date and true or false tests to IsAccepted.
            date = AddColumn("Date", PropertyType.DateTime);
            isAccepted = AddColumn("IsAccepted", PropertyType.Boolean);
            // The link type is exposed three ways: an Identifier plus Text notation and UID.
            linkTypeId = AddColumn("LinkTypeID", PropertyType.Identifier);
            linkTypeNotation = AddColumn("LinkTypeNotation", PropertyType.Text);
            linkTypeUid = AddColumn("LinkTypeUID", PropertyType.Text);
            // CounteragentType is Text, not an Identifier, so filters on it compare strings.
            counteragentId = AddColumn("CounteragentID", PropertyType.Identifier);
            counteragentType = AddColumn("CounteragentType", PropertyType.Text);
            counteragentNotation = AddColumn("CounteragentNotation", PropertyType.Text);
            counteragentName = AddColumn("CounteragentName", PropertyType.Text);
            // Sum is declared Float here, the same as the Sum column of
            // CalculatedSpecificationItems.
            sum = AddColumn("Sum", PropertyType.Float);
            // The status follows the same pattern as the link type, adding a Name column: an
            // Identifier, then Text notation, name and UID.
            statusId = AddColumn("StatusID", PropertyType.Identifier);
            statusNotation = AddColumn("StatusNotation", PropertyType.Text);
            statusName = AddColumn("StatusName", PropertyType.Text);
            statusUid = AddColumn("StatusUID", PropertyType.Text);
        }

        /// <summary>
        /// The properties have getters only and no logic, so reading one twice gives the same
        /// column object.
        /// </summary>
        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }

        public SourceColumn Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return number;
            }
        }

        public SourceColumn Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return comment;
            }
        }

        public SourceColumn Date
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return date;
            }
        }

        public SourceColumn IsAccepted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isAccepted;
            }
        }

        public SourceColumn LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeId;
            }
        }

        public SourceColumn LinkTypeNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeNotation;
            }
        }

        public SourceColumn LinkTypeUID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeUid;
            }
        }

        public SourceColumn CounteragentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return counteragentId;
            }
        }

        public SourceColumn CounteragentType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return counteragentType;
            }
        }

        public SourceColumn CounteragentNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return counteragentNotation;
            }
        }

        public SourceColumn CounteragentName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return counteragentName;
            }
        }

        public SourceColumn Sum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sum;
            }
        }

        public SourceColumn StatusID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return statusId;
            }
        }

        public SourceColumn StatusNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return statusNotation;
            }
        }

        public SourceColumn StatusName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return statusName;
            }
        }

        /// <summary>
        /// StatusUID is the last column added, matching the order of the fields.
        /// </summary>
        public SourceColumn StatusUID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return statusUid;
            }
        }
    }
}
