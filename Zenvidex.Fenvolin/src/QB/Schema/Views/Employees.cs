/*
 * Describes the employee table as a query view with fifteen typed columns that a query can select,
 * filter and join. The constructor passes the owning query and alias to ViewBase, then registers
 * each column through AddColumn with a name from jaF3pdf1Vb and a PropertyType. It keeps each
 * returned SourceColumn in a readonly field. Each property returns its stored field, so every read
 * on one instance gives the same column object, bound to the query and alias the view was built
 * with.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views {
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin;
    
    
    /// <summary>
    /// ComVisible(false) hides the type from COM callers, ViewId carries the Views.Employees value
    /// for this class, and sealed means no subclass can extend its column set.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [ViewId(Zenvidex.Fenvolin.QB.Views.Employees)]
    public sealed class Employees : ViewBase {
        
        /// <summary>
        /// Every field is readonly and assigned exactly once in the constructor, so the set of
        /// columns is fixed for the life of the instance.
        /// </summary>
        private readonly SourceColumn id;
        
        private readonly SourceColumn regCode;
        
        private readonly SourceColumn name;
        
        private readonly SourceColumn loginName;
        
        private readonly SourceColumn firstName;
        
        private readonly SourceColumn lastName;
        
        private readonly SourceColumn middleName;
        
        private readonly SourceColumn isSystem;
        
        private readonly SourceColumn allowLogin;
        
        /// <summary>
        /// Flags is registered as LongInt, the only numeric column in this view; apart from the
        /// Identifier ID, every other column is Text or Boolean.
        /// </summary>
        private readonly SourceColumn flags;
        
        private readonly SourceColumn isLoginCorrupted;
        
        private readonly SourceColumn isAdministrator;
        
        private readonly SourceColumn isSecurityAdministrator;

        private readonly SourceColumn comment;

        private readonly SourceColumn isActive;

        /// <summary>
        /// Obsolete makes any direct call to this constructor raise a compiler warning that points
        /// callers to From.AddView&lt;T&gt;(alias); owner and alias go to ViewBase before any
        /// column is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public Employees(SelectQueryBase owner, string alias) : 
                base(owner, alias) {
            // Runs after the base constructor and before the first AddColumn call, so every column
            // registration follows it.
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            // The argument 31818 is the same one passed for the ID column of every view here, and
            // 34760 on the Name line is also passed for Name in Events and EventTypes.
            this.id = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), PropertyType.Identifier);
            this.regCode = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36770), PropertyType.Text);
            this.name = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34760), PropertyType.Text);
            this.loginName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36788), PropertyType.Text);
            this.firstName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36810), PropertyType.Text);
            this.lastName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36832), PropertyType.Text);
            this.middleName = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36852), PropertyType.Text);
            // 36876 is also passed for IsSystem in EventTypes; the six Boolean columns are
            // IsSystem, AllowLogin, IsLoginCorrupted, IsAdministrator, IsSecurityAdministrator and
            // IsActive.
            this.isSystem = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36876), PropertyType.Boolean);
            this.allowLogin = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36896), PropertyType.Boolean);
            this.flags = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36920), PropertyType.LongInt);
            this.isLoginCorrupted = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36934), PropertyType.Boolean);
            this.isAdministrator = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36970), PropertyType.Boolean);
            this.isSecurityAdministrator = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37004), PropertyType.Boolean);
            this.comment = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31842), PropertyType.Text);
            this.isActive = this.AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37054), PropertyType.Boolean);
        }

        /// <summary>
        /// Each getter only returns the field set in the constructor; NoInlining keeps it as a real
        /// call instead of letting the JIT fold it into the caller.
        /// </summary>
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.id;
            }
        }

        public SourceColumn RegCode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.regCode;
            }
        }

        public SourceColumn Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.name;
            }
        }

        public SourceColumn LoginName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.loginName;
            }
        }
        
        public SourceColumn FirstName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.firstName;
            }
        }
        
        public SourceColumn LastName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.lastName;
            }
        }
        
        public SourceColumn MiddleName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.middleName;
            }
        }
        
        public SourceColumn IsSystem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.isSystem;
            }
        }
        
        public SourceColumn AllowLogin {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.allowLogin;
            }
        }
        
        public SourceColumn Flags {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.flags;
            }
        }
        
        public SourceColumn IsLoginCorrupted {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.isLoginCorrupted;
            }
        }
        
        public SourceColumn IsAdministrator {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.isAdministrator;
            }
        }
        
        public SourceColumn IsSecurityAdministrator {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.isSecurityAdministrator;
            }
        }
        
        public SourceColumn Comment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.comment;
            }
        }
        
        /// <summary>
        /// IsActive is the last column registered; adding a column takes a readonly field, an
        /// AddColumn call in the constructor and a getter shaped like this one.
        /// </summary>
        public SourceColumn IsActive {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.isActive;
            }
        }
    }
}
