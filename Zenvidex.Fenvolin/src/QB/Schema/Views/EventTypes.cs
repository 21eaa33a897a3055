/*
 * Describes event types as a query view of seven columns: Identifier ID and IconID, Text Notation,
 * Name and UID, Boolean IsSystem and Integer IconNumber. The constructor registers each column
 * once, and its getter returns it.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views {
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin;
    
    
    /// <summary>
    /// ViewId carries the Views.EventTypes value; listing it before ComVisible has no effect, since
    /// attribute order is not significant.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.EventTypes)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class EventTypes : ViewBase {
        
        private readonly SourceColumn id;
        
        private readonly SourceColumn notation;
        
        private readonly SourceColumn name;
        
        private readonly SourceColumn iconId;
        
        private readonly SourceColumn isSystem;
        
        /// <summary>
        /// UID is registered as Text rather than Identifier, unlike ID and IconID.
        /// </summary>
        private readonly SourceColumn uid;
        
        private readonly SourceColumn iconNumber;

        /// <summary>
        /// Obsolete warns on direct calls and points to From.AddView&lt;T&gt;(alias); the base
        /// constructor runs first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public EventTypes(SelectQueryBase owner, string alias) : 
                base(owner, alias) {
            // Runs before any AddColumn call.
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            // 31818, 34848, 34760, 36876 and 37546 are the same arguments other views here pass
            // for ID, Notation, Name, IsSystem and IconNumber.
            this.id = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), PropertyType.Identifier);
            this.notation = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34848), PropertyType.Text);
            this.name = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34760), PropertyType.Text);
            this.iconId = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35756), PropertyType.Identifier);
            this.isSystem = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36876), PropertyType.Boolean);
            this.uid = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34800), PropertyType.Text);
            this.iconNumber = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37546), PropertyType.Integer);
        }

        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.id;
            }
        }

        public SourceColumn Notation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.notation;
            }
        }

        public SourceColumn Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.name;
            }
        }
        
        public SourceColumn IconID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.iconId;
            }
        }
        
        public SourceColumn IsSystem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.isSystem;
            }
        }
        
        public SourceColumn UID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.uid;
            }
        }
        
        /// <summary>
        /// Returns the last registered column; new columns follow the same field, AddColumn and
        /// getter pattern.
        /// </summary>
        public SourceColumn IconNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.iconNumber;
            }
        }
    }
}
