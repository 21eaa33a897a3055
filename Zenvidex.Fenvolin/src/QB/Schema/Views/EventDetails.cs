/*
 * Describes the per-column detail rows of audit events as a query view of twelve columns. Each row
 * has a column name, a Boolean Changed flag, Text old and new values, and, for an old and a new
 * object, an Identifier type id, a Text type name and a Text name. The constructor registers every
 * column through ViewBase.AddColumn and keeps each returned SourceColumn in a readonly field,
 * which a matching getter returns. EventID is an Identifier column, the same type as ID in Events,
 * so the two can be compared in a join.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views {
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin;
    
    
    /// <summary>
    /// ComVisible(false) hides the type from COM callers, and ViewId carries the Views.EventDetails
    /// value for this class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [ViewId(Zenvidex.Fenvolin.QB.Views.EventDetails)]
    public sealed class EventDetails : ViewBase {
        
        private readonly SourceColumn id;
        
        private readonly SourceColumn eventId;
        
        private readonly SourceColumn columnName;
        
        /// <summary>
        /// Changed is the only Boolean column in this view.
        /// </summary>
        private readonly SourceColumn changed;
        
        /// <summary>
        /// OldValue and NewValue are both registered as Text, so filters on them compare text
        /// whatever the column named in ColumnName holds.
        /// </summary>
        private readonly SourceColumn oldValue;

        private readonly SourceColumn newValue;

        /// <summary>
        /// The old-object and new-object groups mirror each other: an Identifier type id, then a
        /// Text type name, then a Text name, registered in that order.
        /// </summary>
        private readonly SourceColumn oldObjectTypeId;

        private readonly SourceColumn oldObjectTypeName;

        private readonly SourceColumn oldObjectName;

        private readonly SourceColumn newObjectTypeId;

        private readonly SourceColumn newObjectTypeName;

        private readonly SourceColumn newObjectName;

        /// <summary>
        /// Obsolete turns direct construction into a compiler warning that points to
        /// From.AddView&lt;T&gt;(alias); owner and alias reach ViewBase before any column exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public EventDetails(SelectQueryBase owner, string alias) : 
                base(owner, alias) {
            // Runs after the base constructor and before any AddColumn call.
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            // 31818 is the argument passed for ID in every view here, while 37074 on the next line
            // appears only for EventID.
            this.id = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), PropertyType.Identifier);
            this.eventId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37074), PropertyType.Identifier);
            this.columnName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37092), PropertyType.Text);
            this.changed = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37116), PropertyType.Boolean);
            this.oldValue = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37134), PropertyType.Text);
            this.newValue = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37154), PropertyType.Text);
            this.oldObjectTypeId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37174), PropertyType.Identifier);
            this.oldObjectTypeName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37208), PropertyType.Text);
            this.oldObjectName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37246), PropertyType.Text);
            this.newObjectTypeId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37276), PropertyType.Identifier);
            this.newObjectTypeName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37310), PropertyType.Text);
            this.newObjectName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37348), PropertyType.Text);
        }

        /// <summary>
        /// Getters return the readonly fields unchanged, so repeated reads give the same
        /// SourceColumn; NoInlining keeps each one as a separate call.
        /// </summary>
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.id;
            }
        }

        public SourceColumn EventID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.eventId;
            }
        }

        public SourceColumn ColumnName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.columnName;
            }
        }
        
        public SourceColumn Changed {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.changed;
            }
        }
        
        public SourceColumn OldValue {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.oldValue;
            }
        }
        
        public SourceColumn NewValue {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.newValue;
            }
        }
        
        public SourceColumn OldObjectTypeID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.oldObjectTypeId;
            }
        }
        
        public SourceColumn OldObjectTypeName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.oldObjectTypeName;
            }
        }
        
        public SourceColumn OldObjectName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.oldObjectName;
            }
        }
        
        public SourceColumn NewObjectTypeID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.newObjectTypeId;
            }
        }
        
        public SourceColumn NewObjectTypeName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.newObjectTypeName;
            }
        }
        
        /// <summary>
        /// NewObjectName is the last column; a new one needs a field, an AddColumn call and a
        /// getter like this.
        /// </summary>
        public SourceColumn NewObjectName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.newObjectName;
            }
        }
    }
}
