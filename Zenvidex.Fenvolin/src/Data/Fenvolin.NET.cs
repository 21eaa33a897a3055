/*
 * Wraps public static methods marked with MacroAttribute in MacroProcedureInfo objects and runs
 * them by reflection. MacroProcedureScaner collects those methods and one error handler per
 * assembly into a static list, and links each macro to the handler of its assembly.
 * MacroProcedureCollection copies that list once and indexes it by signature name for lookup. On
 * each Execute the macro raises BeforeExecute, runs with or without its error handler, and then
 * raises AfterExecute. The remaining types map list events to macro events, decide the report
 * storage flag of new report items, carry report event data and hold access-right codes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Zenvidex.Fenvolin.Data
{
    #region Macro
    /// <summary>
    /// Describes one macro method, built only by MacroProcedureScaner.ScanType after
    /// IsValidMacroMethod accepts the method. Caption, Description and Name are fixed in the
    /// constructor. ErrorProc is assigned later, in the scanner's End step.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class MacroProcedureInfo : IMacroProcedureInfo, System.IComparable {
        
        #region Implementation (field)
        
        /// <summary>
        /// The static method to invoke; Invoke always passes a null target.
        /// </summary>
        private readonly System.Reflection.MethodInfo _methodInfo;
        private readonly string _paramName;
        /// <summary>
        /// Cache for the macro bitmap, filled on the first read of Image.
        /// </summary>
        private System.Drawing.Image _image;
        /// <summary>
        /// Read once in the constructor so that Image does not query attributes when the method has
        /// no MacroBitmapAttribute.
        /// </summary>
        private readonly bool _hasImageAttribute;
        
        #endregion Implementation (field)
        
        #region Implementation (property)
        
        public string Caption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _caption;
            }
        }
        
        public string Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _description;
            }
        }
        
        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _name;
            }
        }
        
        public System.Drawing.Image Image
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The image is loaded lazily and cached. If GetImage returns null, the attribute
                // lookup and load run again on every read.
                if (this._image == null) {
                    if (this._hasImageAttribute) {
                        System.Type imageResourceAttributeType = typeof(MacroBitmapAttribute);
                        // Searched with inherit false, the same way as the constructor check, so
                        // index 0 exists whenever _hasImageAttribute is true.
                        object[] imageResourceAttrs = this._methodInfo.GetCustomAttributes(imageResourceAttributeType, false);
                        MacroBitmapAttribute imageResourceAttr = ((MacroBitmapAttribute)(imageResourceAttrs[0]));
                        this._image = imageResourceAttr.GetImage(this._methodInfo, false);
                    }
                }
                return this._image;
            }
        }
        
        /// <summary>
        /// Null means exceptions from the macro propagate through ExecuteMain. Otherwise
        /// ExecuteWithErrorControl passes them to this handler first.
        /// </summary>
        internal System.Reflection.MethodInfo ErrorProc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _errorProc;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _errorProc = value;
            }
        }
        
        /// <summary>
        /// Full name of the first parameter's type. It stays null for a method without parameters.
        /// </summary>
        public string ParameterType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _parameterType;
            }
        }
        
        #endregion Implementation (property)
        
        #region Implementation (ctor)
        
        /// <summary>
        /// Caption and Description come from the first matching attribute and stay null when the
        /// attribute is absent. Name becomes a signature string built from the declaring type, the
        /// method name and up to two typed parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal MacroProcedureInfo(System.Reflection.MethodInfo methodInfo) {
            this._methodInfo = methodInfo;
            // Only the presence of the attribute is recorded here, so the bitmap is not loaded
            // until Image is read.
            this._hasImageAttribute = (this._methodInfo.GetCustomAttributes(typeof(MacroBitmapAttribute), false).Length > 0);
            object[] attrs = methodInfo.GetCustomAttributes(typeof(MacroCaptionAttribute), true);
            if ((attrs.Length > 0)) {
                MacroCaptionAttribute cap = ((MacroCaptionAttribute)(attrs[0]));
                this._caption = cap.Caption;
            }
            attrs = methodInfo.GetCustomAttributes(typeof(MacroDescriptionAttribute), true);
            if ((attrs.Length > 0)) {
                MacroDescriptionAttribute descr = ((MacroDescriptionAttribute)(attrs[0]));
                this._description = descr.Description;
            }
            ParameterInfo[] p = methodInfo.GetParameters();
            // Starts as "Namespace.Type.Method". The branches below append the parameter list, so
            // Name is unique per signature and can serve as the lookup key in
            // MacroProcedureCollection.
            this._name = (this._methodInfo.DeclaringType.FullName + ("." + this._methodInfo.Name));
            if ((p.Length != 0)) {
                this._parameterType = p[0].ParameterType.FullName;
                this._paramName = p[0].Name;
                if ((p.Length == 1)) {
                    // For example, method Recalc(IDataPackage2 pkg) on type My.Macros becomes
                    // "My.Macros.Recalc(Zenvidex.Fenvolin.Data.IDataPackage2 pkg)".
                    this._name = ((this.Name + ("(" + (this.ParameterType + (" " + (this._paramName + ")"))))));
                }
                else if ((p.Length == 2)) {
                    // Two parameters give, for example,
                    // "My.Macros.Recalc(Zenvidex.Fenvolin.Data.IDataPackage2 pkg,
                    // Zenvidex.Fenvolin.Data.MacroContext ctx)".
                    this._name = ((this.Name + ("(" + (this.ParameterType + (" " + (this._paramName + (", " + (p[1].ParameterType.FullName + (" " + (p[1].Name + ")"))))))))));
                }
            }
            else {
                // A method with no parameters gets "My.Macros.Recalc()".
                this._name = (this.Name + "()");
            }
        }
        
        #endregion Implementation (ctor)
        
        #region Implementation (methods)
        
        /// <summary>
        /// Raises BeforeExecute and then runs the macro. The choice of error path depends only on
        /// whether the scanner found an error handler in the macro's assembly. AfterExecute sits in
        /// finally, so it is raised even when the macro or the handler throws. It is not raised if
        /// a BeforeExecute handler throws, because that call is outside the try.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Execute(object param, object context) {
            // Handlers are invoked through the backing field directly.
            // MacroProcedureCollection.Update subscribes the manager's handlers to both events.
            this._beforeExecute(this, System.EventArgs.Empty);
            try {
                if ((this.ErrorProc != null)) {
                    this.ExecuteWithErrorControl(param, context);
                }
                else {
                    this.ExecuteMain(param, context);
                }
            }
            finally {
                this._afterExecute(this, System.EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// MethodInfo.Invoke wraps exceptions thrown by the invoked method in
        /// TargetInvocationException. The catch unwraps it so callers see the macro's own
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExecuteMain(object param, object context) {
            try {
                this.ExecuteInternal(param, context);
            }
            catch (System.Exception e) {
                // An exception without an inner one, such as an argument mismatch raised by Invoke
                // itself, is rethrown unchanged by the else branch.
                if ((null != e.InnerException)) {
                    throw e.InnerException;
                }
                else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Maps the two call arguments onto the method's actual parameter list. A zero-length
        /// parameter list receives an empty array, and both arguments are ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExecuteInternal(object param, object context) {
            // The array length follows the method's parameter count, so Invoke always gets the
            // number of arguments it expects.
            object[] execParams = new object[this._methodInfo.GetParameters().Length];
            if ((execParams.Length == 2)) {
                execParams[0] = param;
                execParams[1] = context;
            }
            else if ((execParams.Length == 1)) {
                // For a single parameter, the macro gets the context only when that parameter is
                // MacroContext or IMacroContext. Otherwise it gets param, which is the data
                // package or database.
                execParams[0] = (MacroProcedureScaner.IsContextParam(this._methodInfo.GetParameters()[0]) ? context : param);
            }
            // A null target is correct here because every macro accepted by the scanner is static.
            this._methodInfo.Invoke(null, execParams);
        }
        
        /// <summary>
        /// Passes the unwrapped exception to the assembly's error handler. When the handler leaves
        /// Break unset, the exception is swallowed and Execute returns normally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExecuteWithErrorControl(object param, object context) {
            try {
                this.ExecuteInternal(param, context);
            }
            catch (System.Exception e) {
                MacroErrorProcArgs args;
                // Unwraps the reflection wrapper so the handler sees the exception the macro
                // itself threw.
                if ((null != e.InnerException)) {
                    args = new MacroErrorProcArgs(e.InnerException);
                }
                else {
                    args = new MacroErrorProcArgs(e);
                }
                // The handler is also static and takes a single MacroErrorProcArgs. An exception
                // thrown inside it arrives wrapped by Invoke and escapes this method.
                this.ErrorProc.Invoke(null, new object[] {
                            args});
                // As in ExecuteMain, the inner exception is rethrown when there is one, so callers
                // see the macro's own exception rather than the reflection wrapper.
                if (args.Break) {
                    if ((null != e.InnerException)) {
                        throw e.InnerException;
                    }
                    throw;
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString() {
            return this.Name;
        }
        
        /// <summary>
        /// Compares ordinally against obj.ToString(). ToString returns Name, so two infos order by
        /// their signature strings, and an info can also be compared directly with a name string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        int System.IComparable.CompareTo(object obj) {
            return string.Compare(this.Name, obj.ToString(), StringComparison.Ordinal);
        }
        
        #endregion Implementation (methods)
        
        #region Implementation (event)
        
        /// <summary>
        /// The add and remove accessors replace the default ones with a lock-free update of the
        /// delegate field.
        /// </summary>
        public event System.EventHandler BeforeExecute {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.EventHandler current, snapshot;
                current = this._beforeExecute;
                // Builds the combined delegate from a snapshot of the field and stores it only if
                // the field still holds that snapshot. If another thread changed the field in
                // between, CompareExchange returns the new value and the loop retries with it.
                do {
                    snapshot = current;
                    System.EventHandler updated = (System.EventHandler)(System.Delegate.Combine(snapshot, value));
                    current = System.Threading.Interlocked.CompareExchange(ref this._beforeExecute, updated, snapshot);
                }
                while ((current != snapshot));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.EventHandler current, snapshot;
                current = this._beforeExecute;
                do {
                    snapshot = current;
                    System.EventHandler updated = (System.EventHandler)(System.Delegate.Remove(snapshot, value));
                    current = System.Threading.Interlocked.CompareExchange(ref this._beforeExecute, updated, snapshot);
                }
                while ((current != snapshot));
            }
        }
        
        public event System.EventHandler AfterExecute {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.EventHandler current, snapshot;
                current = this._afterExecute;
                do {
                    snapshot = current;
                    System.EventHandler updated = (System.EventHandler)(System.Delegate.Combine(snapshot, value));
                    current = System.Threading.Interlocked.CompareExchange(ref this._afterExecute, updated, snapshot);
                }
                while ((current != snapshot));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.EventHandler current, snapshot;
                current = this._afterExecute;
                do {
                    snapshot = current;
                    System.EventHandler updated = (System.EventHandler)(System.Delegate.Remove(snapshot, value));
                    current = System.Threading.Interlocked.CompareExchange(ref this._afterExecute, updated, snapshot);
                }
                while ((current != snapshot));
            }
        }
        #endregion Implementation (event)
        private readonly string _caption;
        private readonly string _description;
        private readonly string _name;
        private System.Reflection.MethodInfo _errorProc;
        private readonly string _parameterType;
        private System.EventHandler _beforeExecute;
        private System.EventHandler _afterExecute;
    }

    /// <summary>
    /// A list of macros plus a name-to-index map. The map is filled by Update and is valid only
    /// while the list keeps the order Update saw.
    /// </summary>
    internal class MacroProcedureCollection : System.Collections.Generic.List<IMacroProcedureInfo> {
        
        #region Implementation (field)
        
        /// <summary>
        /// Maps each macro's full signature Name to its position in this list. Reordering,
        /// inserting or removing items after Update would make FindItem return the wrong entry.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, int> _searchIndexes;
        /// <summary>
        /// Makes Update a one-time operation per collection instance.
        /// </summary>
        private bool _updated;
        #endregion Implementation (field)
        
        #region Implementation (ctor)
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MacroProcedureCollection() {
            this._searchIndexes = new System.Collections.Generic.Dictionary<string, int>();
        }
        
        #endregion Implementation (ctor)
        
        #region Implementation (methods)
        
        /// <summary>
        /// On the first call, appends the scanned macros, indexes them and subscribes the manager's
        /// before and after handlers to every item. Later calls do nothing, so items added to the
        /// static scan results afterwards never reach this collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Update(MacroManager manager) {
            if (!_updated) {
                // Scan appends with AddRange. Without the _updated guard, repeated calls would
                // duplicate the items and make the index Add below throw.
                MacroProcedureScaner.Scan(this);
                this._searchIndexes.Clear();
                for (int i = 0; i < this.Count; i++) {
                    // Dictionary.Add throws ArgumentException if two items share a Name.
                    this._searchIndexes.Add(this[i].Name, i);
                    // Subscribing here, inside the one-time block, attaches each manager handler
                    // exactly once per item.
                    this[i].AfterExecute += new EventHandler(manager.MacroAfterExecute);
                    this[i].BeforeExecute += new EventHandler(manager.MacroBeforeExecute);
                }
                _updated = true;
            }
        }
        
        /// <summary>
        /// Looks up by the exact, case-sensitive signature string, for example
        /// "My.Macros.Recalc(Zenvidex.Fenvolin.Data.IDataPackage2 pkg)". It returns null for a null
        /// or unknown name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IMacroProcedureInfo FindItem(string name) {
            if ((name == null)) {
                return null;
            }
            int itemIndex;
            if (this._searchIndexes.TryGetValue(name, out itemIndex)) {
                return this[itemIndex];
            }
            return null;
        }
        #endregion Implementation (methods)
    }

    /// <summary>
    /// A type visitor: Begin resets state, Process inspects each type, and End links macros to the
    /// error handlers of their assemblies. The collected macros go into a static list that Scan
    /// copies out.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal sealed class MacroProcedureScaner : Zenvidex.Fenvolin.Tools.ITypeVisitor {
        
        #region Implementation (field)
        
        /// <summary>
        /// Shared by all scanner instances. Begin clears it and ScanType fills it, so its contents
        /// are those of the most recent pass.
        /// </summary>
        private static readonly System.Collections.Generic.List<IMacroProcedureInfo> MethodsInfo;
        
        /// <summary>
        /// Holds one error handler per assembly: the first one Process finds in that assembly.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Reflection.Assembly, System.Reflection.MethodInfo> _errPrc;
        
        /// <summary>
        /// Records the assembly of each macro so End can find the matching handler. The keys are
        /// distinct MacroProcedureInfo instances, compared by reference.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<MacroProcedureInfo, System.Reflection.Assembly> _methodsDict;
        #endregion Implementation (field)
        
        #region Implementation (ctor)
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MacroProcedureScaner() {
            this._errPrc = new System.Collections.Generic.Dictionary<System.Reflection.Assembly, System.Reflection.MethodInfo>();
            this._methodsDict = new System.Collections.Generic.Dictionary<MacroProcedureInfo, System.Reflection.Assembly>();
        }
        
        #endregion Implementation (ctor)
        
        #region Implementation (methods)
        
        /// <summary>
        /// Clears the shared list and both maps, so a new pass does not keep macros or handlers
        /// from the previous one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Zenvidex.Fenvolin.Tools.ITypeVisitor.Begin() {
            MacroProcedureScaner.MethodsInfo.Clear();
            this._errPrc.Clear();
            this._methodsDict.Clear();
        }
        
        /// <summary>
        /// Error handlers are attached only after every type has been processed. The handler can
        /// then live in any type of the assembly, before or after the macros that use it. Macros
        /// from assemblies without a handler keep a null ErrorProc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Zenvidex.Fenvolin.Tools.ITypeVisitor.End() {
            foreach (System.Collections.Generic.KeyValuePair<MacroProcedureInfo, System.Reflection.Assembly> mi in this._methodsDict) {
                MacroProcedureInfo macroProc = mi.Key;
                System.Reflection.Assembly assembly = mi.Value;
                System.Reflection.MethodInfo errorProc;
                if (this._errPrc.TryGetValue(assembly, out errorProc)) {
                    macroProc.ErrorProc = errorProc;
                }
            }
        }
        
        /// <summary>
        /// Only public classes reach ScanType, which applies its own, stricter filter again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Zenvidex.Fenvolin.Tools.ITypeVisitor.Process(System.Reflection.Assembly assembly, System.Type type) {
            if ((type.IsPublic && type.IsClass)) {
                System.Reflection.MethodInfo errorProc = MacroProcedureScaner.ScanType(type, MacroProcedureScaner.MethodsInfo, this._methodsDict);
                // Once an assembly has a handler, handlers found in later types of the same
                // assembly are ignored.
                if (((errorProc != null) 
                            && (!this._errPrc.ContainsKey(assembly) == true))) {
                    this._errPrc.Add(assembly, errorProc);
                }
            }
        }
        
        /// <summary>
        /// Every assembly offered is accepted here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool Zenvidex.Fenvolin.Tools.ITypeVisitor.SkipAssembly(System.Reflection.Assembly assembly) {
            return false;
        }
        
        bool Zenvidex.Fenvolin.Tools.ITypeVisitor.SkipStandartAssemblies
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Calls TypeEnumerator.Enumerate and then appends whatever the static MethodsInfo holds to
        /// the given list, without clearing it first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Scan(System.Collections.Generic.List<IMacroProcedureInfo> methodsInfo) {
            Zenvidex.Fenvolin.Tools.TypeEnumerator.Enumerate();
            methodsInfo.AddRange(MacroProcedureScaner.MethodsInfo);
        }
        
        /// <summary>
        /// Adds every valid macro of the type to both collections and returns the last valid error
        /// handler declared in the type, or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Reflection.MethodInfo ScanType(System.Type t, System.Collections.Generic.ICollection<IMacroProcedureInfo> methods, System.Collections.Generic.IDictionary<MacroProcedureInfo, System.Reflection.Assembly> methods2) {
            // IsAbstract also excludes C# static classes, because they are abstract in metadata.
            // Their methods are not scanned here.
            if (((t.IsInterface == true) 
                        || ((t.IsEnum == true) 
                        || ((t.IsValueType == true) 
                        || ((t.IsAbstract == true) 
                        || (t.IsPublic == false)))))) {
                return null;
            }
            System.Reflection.MethodInfo result = null;
            // DeclaredOnly limits the scan to the type's own public static methods, so inherited
            // static methods are not registered twice under derived types.
            System.Reflection.MethodInfo[] mis = t.GetMethods((System.Reflection.BindingFlags.DeclaredOnly | (System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)));
            foreach (System.Reflection.MethodInfo mi in mis) {
                // The macro test runs first. A method that passes it is never considered as an
                // error handler.
                if (MacroProcedureScaner.IsValidMacroMethod(mi)) {
                    MacroProcedureInfo macroProc = new MacroProcedureInfo(mi);
                    methods.Add(macroProc);
                    methods2.Add(macroProc, t.Assembly);
                }
                else if (MacroProcedureScaner.IsValidErrorProc(mi)) {
                    // Later matches overwrite earlier ones, so the last error handler declared in
                    // the type wins.
                    result = mi;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Accepts public static methods that are not special names (accessors, operators), are
        /// marked with MacroAttribute and take one or two parameters. The parameters must follow
        /// one of the shapes checked below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsValidMacroMethod(System.Reflection.MethodInfo mi) {
            // IsSpecialName excludes property and event accessors and operator methods, even if
            // they carry the attribute.
            if (((mi.IsPublic == false) 
                        || ((mi.IsPrivate == true) 
                        || ((mi.IsSpecialName == true) 
                        || (mi.IsStatic == false))))) {
                return false;
            }
            if ((mi.Attributes.HasFlag(System.Reflection.MethodAttributes.Static) == false)) {
                return false;
            }
            // The inherit flag lets the attribute be found on overridden members as well. Static
            // methods have no overrides, so only the method's own attribute counts.
            if ((mi.IsDefined(typeof(MacroAttribute), true) == false)) {
                return false;
            }
            ParameterInfo[] pi = mi.GetParameters();
            if (((pi.Length != 1) 
                        && (pi.Length != 2))) {
                return false;
            }
            bool isValid = true;
            // One parameter is accepted if it is a data package (IDataPackage2), a Database or a
            // context. For example, Run(Database db) and Run(MacroContext ctx) both pass.
            switch (pi.Length) {
                case 1:
                    isValid = typeof(Zenvidex.Fenvolin.Data.IDataPackage2).IsAssignableFrom(pi[0].ParameterType);
                    if ((isValid == false)) {
                        isValid = typeof(Zenvidex.Fenvolin.Data.Database).IsAssignableFrom(pi[0].ParameterType);
                    }
                    if (((isValid == false) 
                                && MacroProcedureScaner.IsContextParam(pi[0]))) {
                        isValid = true;
                    }
                    break;
                // Two parameters must be a data package or Database followed by a context. For
                // example, Run(IDataPackage2 p, MacroContext c) passes, and Run(MacroContext c,
                // IDataPackage2 p) fails.
                case 2:
                    isValid = typeof(Zenvidex.Fenvolin.Data.IDataPackage2).IsAssignableFrom(pi[0].ParameterType);
                    if ((isValid == false)) {
                        isValid = typeof(Zenvidex.Fenvolin.Data.Database).IsAssignableFrom(pi[0].ParameterType);
                    }
                    if ((isValid == true)) {
                        isValid = MacroProcedureScaner.IsContextParam(pi[1]);
                    }
                    break;
            }
            return isValid;
        }
        
        /// <summary>
        /// Matches MacroContext exactly, so subclasses do not count. IMacroContext is matched by
        /// full type name, so any type with that name qualifies, whatever assembly it comes from.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsContextParam(System.Reflection.ParameterInfo pi) {
            return ((pi.ParameterType == typeof(Zenvidex.Fenvolin.Data.MacroContext)) 
                        || pi.ParameterType.FullName == "Zenvidex.Fenvolin.Base.IMacroContext");
        }
        
        /// <summary>
        /// An error handler is a public static method marked with MacroErrorProcAttribute whose
        /// only parameter is exactly MacroErrorProcArgs. ExecuteWithErrorControl relies on that
        /// single-argument shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsValidErrorProc(System.Reflection.MethodInfo mi) {
            if (((mi.IsPublic == false) 
                        || ((mi.IsPrivate == true) 
                        || ((mi.IsSpecialName == true) 
                        || (mi.IsStatic == false))))) {
                return false;
            }
            if ((mi.Attributes.HasFlag(System.Reflection.MethodAttributes.Static) == false)) {
                return false;
            }
            ParameterInfo[] pi = mi.GetParameters();
            if ((pi.Length != 1)) {
                return false;
            }
            // The attribute is required, so a static method that merely takes MacroErrorProcArgs
            // is not picked up.
            if ((mi.IsDefined(typeof(MacroErrorProcAttribute), true) == false)) {
                return false;
            }
            if ((pi[0].ParameterType == typeof(MacroErrorProcArgs))) {
                return true;
            }
            return false;
        }
        #endregion Implementation (methods)
        
        #region Implementation (ctor)
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MacroProcedureScaner() {
            MacroProcedureScaner.MethodsInfo = new System.Collections.Generic.List<IMacroProcedureInfo>();
        }
        
        #endregion Implementation (ctor)
    }

    /// <summary>
    /// A marker with no data. IsValidMacroMethod only checks for its presence on a method.
    /// </summary>
    [global::System.AttributeUsageAttribute(AttributeTargets.Method)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class MacroAttribute : System.Attribute {
        
        #region Implementation (ctor)
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MacroAttribute() {
        }
        
        #endregion Implementation (ctor)
    }
    
    /// <summary>
    /// Translates data-source list events into macro events through a lookup table built on first
    /// use.
    /// </summary>
    public static class MacroEventTypeUtil {
        
        #region Implementation (field)
        
        private static System.Collections.Generic.Dictionary<Zenvidex.Fenvolin.Data.BizObjectListEventType, Zenvidex.Fenvolin.Data.MacroEventType> _eventTypeMap;
        #endregion Implementation (field)
        
        #region Implementation (access)
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Zenvidex.Fenvolin.Data.MacroEventType ToMacroEventType(Zenvidex.Fenvolin.Data.BizObjectListEventType bizObjectListEventType) {
            // Built lazily on the first call. The ten list events map one-to-one onto their
            // DataSource counterparts.
            if ((MacroEventTypeUtil._eventTypeMap == null)) {
                MacroEventTypeUtil._eventTypeMap = new Dictionary<BizObjectListEventType, MacroEventType>() {
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Closed,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourceClosed},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Closing,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourceClosing},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Deleted,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourceDeleted},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Deleting,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourceDeleting},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Open,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourceOpen},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Opening,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourceOpening},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Prepared,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourcePrepared},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Preparing,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourcePreparing},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Saved,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourceSaved},
                        {
                            Zenvidex.Fenvolin.Data.BizObjectListEventType.Saving,
                            Zenvidex.Fenvolin.Data.MacroEventType.DataSourceSaving}};
            }
            // Any event not in the table, for example a value added to BizObjectListEventType
            // later, yields MacroEventType.None instead of throwing. Saving, by contrast, yields
            // DataSourceSaving.
            if ((MacroEventTypeUtil._eventTypeMap.ContainsKey(bizObjectListEventType) == true)) {
                return MacroEventTypeUtil._eventTypeMap[bizObjectListEventType];
            }
            return Zenvidex.Fenvolin.Data.MacroEventType.None;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Zenvidex.Fenvolin.Data.MacroEventType FromBizObjectListEventType(Zenvidex.Fenvolin.Data.BizObjectListEventType bizObjectListEventType) {
            return MacroEventTypeUtil.ToMacroEventType(bizObjectListEventType);
        }
        #endregion Implementation (access)
    }

    /// <summary>
    /// Raised with ErrorCode.Generic. The serialization constructor lets it cross serialization
    /// boundaries like other serializable exceptions.
    /// </summary>
    [global::System.Serializable()]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class ExecExcelReportException : Zenvidex.Fenvolin.Data.CustomException {
        
        #region Implementation (ctor)
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExecExcelReportException(object sender, string message) : 
                base(sender, message, Zenvidex.Fenvolin.Data.ErrorCode.Generic) {
        }
        
        /// <summary>
        /// The deserialization constructor required by the serialization pattern for [Serializable]
        /// exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected ExecExcelReportException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        #endregion Implementation (ctor)
    }

    /// <summary>
    /// A read-only flag whose value is computed rather than stored while the item is new.
    /// </summary>
    public sealed class NewReportFormatProperty : Zenvidex.Fenvolin.Data.BoolFieldProperty {
        
        #region Implementation (field)
        
        /// <summary>
        /// The report data blob that the flag is derived from for new items.
        /// </summary>
        private readonly Zenvidex.Fenvolin.Data.BlobFieldProperty _dataProperty;
        #endregion Implementation (field)
        
        #region Implementation (ctor)
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NewReportFormatProperty(Zenvidex.Fenvolin.Data.BizObject item, Zenvidex.Fenvolin.Data.BlobFieldProperty dataProperty) : 
                base(item) {
            this._dataProperty = dataProperty;
        }
        #endregion Implementation (ctor)
        #region Implementation (property)
        
        public override bool AsBoolean
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Items that already exist return the stored field value. Only new items derive
                // the value from the data.
                if ((base.Owner.IsNewItem == false)) {
                    return base.AsBoolean;
                }
                // A new item with no data counts as using the new format, so it is true by
                // default.
                if ((this._dataProperty.IsNull == true)) {
                    return true;
                }
                byte[] buffer = this._dataProperty.AsByteArray;
                if ((buffer == null)) {
                    return true;
                }
                // Otherwise the flag is true only when the data begins with the two ASCII bytes
                // "DX". For example, a blob whose first bytes are 0x44 0x58 gives true, and any
                // other prefix gives false.
                return Zenvidex.Fenvolin.Tools.ByteArrayExtensions.StartsWith(buffer, System.Text.Encoding.ASCII.GetBytes("DX"));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Assignment is rejected, so code that sets this property will always throw.
                throw new System.NotSupportedException();
            }
        }
        #endregion Implementation (property)
    }

    /// <summary>
    /// Passed to report event handlers. Everything is fixed at construction except Handled, which
    /// handlers can set.
    /// </summary>
    public sealed class ReportEventArgs {
        
        #region Implementation (field)
        
        private readonly System.Collections.Generic.IDictionary<string, object> _parameters;
        #endregion Implementation (field)
        
        #region Implementation (ctor)
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ReportEventArgs(Zenvidex.Fenvolin.Data.ReportEventType eventType, Zenvidex.Fenvolin.Data.Reporting.IReport report, System.Collections.Generic.IDictionary<string, object> parameters) {
            // A null dictionary is replaced by an empty one, so the indexer never dereferences
            // null.
            if ((parameters == null)) {
                parameters = new System.Collections.Generic.Dictionary<string, object>();
            }
            // The caller's dictionary is kept by reference, not copied, so later changes to it
            // show through the indexer.
            this._parameters = parameters;
            this._eventType = eventType;
            this._report = report;
        }
        #endregion Implementation (ctor)
        #region Implementation (property)
        
        /// <summary>
        /// Отчёт, инициировавший данное событие платформы
        /// </summary>
        public Zenvidex.Fenvolin.Data.Reporting.IReport Report
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._report;
            }
        }
        
        /// <summary>
        /// Тип инициировавшего данное событие события отчёта
        /// </summary>
        public Zenvidex.Fenvolin.Data.ReportEventType EventType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._eventType;
            }
        }
        
        /// <summary>
        /// Индексатор позволяет получить доступ к значениям параметров
        /// </summary>
        public object this[string parameterName]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Uses the stored dictionary's own indexer. With the empty default Dictionary, an
                // unknown name throws KeyNotFoundException.
                return this._parameters[parameterName];
            }
        }
        
        /// <summary>
        /// Признак окончания обработки события
        /// </summary>
        public bool Handled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._handled;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._handled = value;
            }
        }
        #endregion Implementation (property)
        private readonly Zenvidex.Fenvolin.Data.Reporting.IReport _report;
        private readonly Zenvidex.Fenvolin.Data.ReportEventType _eventType;
        private bool _handled;
    }

    #endregion Macro
}

namespace Zenvidex.Fenvolin.Data
{
    #region Roles
    /// <summary>
    /// Holds access-right codes as string constants. They are meant for direct comparison, so their
    /// exact values must stay stable.
    /// </summary>
    public class AccessType {
        
        public const string View = "VIEW";
        
        public const string Edit = "EDIT";
        
        public const string EditAll = "EDITALL";
        
        public const string Grant = "GRANT";
        
        /// <summary>
        /// The private constructor prevents instances, so the class only serves as a holder for the
        /// constants.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private AccessType() {
        }
    }

    #endregion Roles
}
