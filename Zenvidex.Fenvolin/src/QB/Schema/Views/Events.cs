/*
 * Describes audit events as a query view of sixteen columns. Six are Identifier columns: ID,
 * ObjectID, UserID, ObjectTypeID, EventTypeID and SessionID. There is one DateTime column, Date,
 * and one Integer column, IconNumber; the rest are Text columns for names, notation, host, schema
 * and table. The constructor registers them in order through ViewBase.AddColumn and stores each
 * SourceColumn in a readonly field, which a getter returns. ID has the Identifier type of
 * EventDetails.EventID, and EventTypeID has that of EventTypes.ID, which lets a query join the
 * three views.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views {
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin;
    
    
    /// <summary>
    /// ComVisible(false) hides the type from COM callers, and ViewId carries the Views.Events value
    /// for this class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [ViewId(Zenvidex.Fenvolin.QB.Views.Events)]
    public sealed class Events : ViewBase {
        
        private readonly SourceColumn id;
        
        private readonly SourceColumn objectId;
        
        private readonly SourceColumn userId;
        
        private readonly SourceColumn name;
        
        private readonly SourceColumn notation;

        private readonly SourceColumn objectTypeId;

        private readonly SourceColumn objectTypeName;

        private readonly SourceColumn eventTypeId;

        private readonly SourceColumn eventTypeNotation;

        /// <summary>
        /// Date is the only DateTime column in any view shown, so time-range filters on events go
        /// through it.
        /// </summary>
        private readonly SourceColumn date;

        private readonly SourceColumn sessionId;

        private readonly SourceColumn employeeName;

        private readonly SourceColumn hostName;

        private readonly SourceColumn schemaName;

        private readonly SourceColumn tableName;

        /// <summary>
        /// IconNumber is an Integer column registered with 37546, the same argument EventTypes
        /// passes for its IconNumber.
        /// </summary>
        private readonly SourceColumn iconNumber;

        /// <summary>
        /// Obsolete makes direct calls warn at compile time and points to
        /// From.AddView&lt;T&gt;(alias); ViewBase receives owner and alias before the first column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public Events(SelectQueryBase owner, string alias) : 
                base(owner, alias) {
            // Runs after the base constructor and before any column is registered.
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            // 31818 for ID, 34760 for Name and 34848 for Notation are the same arguments other
            // views here pass for columns of those names.
            this.id = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), PropertyType.Identifier);
            this.objectId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236), PropertyType.Identifier);
            this.userId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37378), PropertyType.Identifier);
            this.name = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34760), PropertyType.Text);
            this.notation = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34848), PropertyType.Text);
            this.objectTypeId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34772), PropertyType.Identifier);
            this.objectTypeName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35914), PropertyType.Text);
            this.eventTypeId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37394), PropertyType.Identifier);
            this.eventTypeNotation = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37420), PropertyType.Text);
            // 31860 is used only for Date among the views shown.
            this.date = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31860), PropertyType.DateTime);
            this.sessionId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37458), PropertyType.Identifier);
            this.employeeName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33734), PropertyType.Text);
            this.hostName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37480), PropertyType.Text);
            this.schemaName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37500), PropertyType.Text);
            this.tableName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37524), PropertyType.Text);
            this.iconNumber = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37546), PropertyType.Integer);
        }

        /// <summary>
        /// Each getter returns its readonly field, fixed since construction; NoInlining keeps it
        /// from being inlined by the JIT.
        /// </summary>
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.id;
            }
        }

        public SourceColumn ObjectID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.objectId;
            }
        }

        public SourceColumn UserID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.userId;
            }
        }

        public SourceColumn Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.name;
            }
        }

        public SourceColumn Notation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.notation;
            }
        }
        
        public SourceColumn ObjectTypeID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.objectTypeId;
            }
        }
        
        public SourceColumn ObjectTypeName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.objectTypeName;
            }
        }
        
        public SourceColumn EventTypeID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.eventTypeId;
            }
        }
        
        public SourceColumn EventTypeNotation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.eventTypeNotation;
            }
        }
        
        public SourceColumn Date {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.date;
            }
        }
        
        public SourceColumn SessionID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.sessionId;
            }
        }
        
        public SourceColumn EmployeeName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.employeeName;
            }
        }
        
        public SourceColumn HostName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.hostName;
            }
        }
        
        public SourceColumn SchemaName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.schemaName;
            }
        }
        
        public SourceColumn TableName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.tableName;
            }
        }
        
        /// <summary>
        /// IconNumber is registered last; a new column needs a field, an AddColumn call and a
        /// getter of this shape.
        /// </summary>
        public SourceColumn IconNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.iconNumber;
            }
        }
    }
}
