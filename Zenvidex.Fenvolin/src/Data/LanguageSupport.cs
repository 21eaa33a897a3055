/*
 * Resolves interface strings for the current culture through one shared instance that holds an
 * ordered list of resource tables. Static entry points call CheckInstance first, which runs
 * Initialize on first use; Initialize sets the culture and then registers the common tables. Each
 * lookup in getString tries the table that answered last, then scans the list, then falls back to
 * an en-US value, and finally to the id itself, caching ids that found nothing. Tables that answer
 * often move to the front, and ChangeCulture reloads every table's resource set for the new
 * culture.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
#endregion
namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public partial class LanguageSupport
    {
        #region Private Types
        /// <summary>
        /// Wraps one resource table: the set for the current culture, an en-US set loaded from the
        /// unprefixed table name or else its prefixed form, and a count of successful lookups used
        /// to order the tables.
        /// </summary>
        internal class Store
        {
            #region Fenvolin_32321d0311624d3abcd774cf71e8fed9 Members
            #region Private Fields
			private ResourceSet _defaultResourceSet;
            private Assembly _assembly;
            private string _tableName;
            private ResourceSet _set;
            /// <summary>
            /// Number of lookups this table answered; SortStringTables orders tables by it, highest
            /// first.
            /// </summary>
            private uint _accepted;
            private bool _hasDefault;
            private string _default;
            /// <summary>
            /// Id of the most recent GetValue call, which DefaultString looks up when no en-US
            /// value was stored.
            /// </summary>
            private string _lastId;
            #endregion
            #region Constructors/Destructors
            internal Store(Assembly assembly, string tableName, ResourceSet resourceSet)
            {
                _assembly = assembly;
                _tableName = tableName;
                _set = resourceSet;
				
				ResourceManager manager = new System.Resources.ResourceManager(tableName, assembly);
                try
                {
                    _defaultResourceSet = manager.GetResourceSet(CultureInfo.GetCultureInfoByIetfLanguageTag("en-US"), true, true);
                }
                catch (MissingManifestResourceException)
                {
                    manager = new System.Resources.ResourceManager(assembly.GetName().Name + ".Resources." + tableName, assembly);
                    _defaultResourceSet = manager.GetResourceSet(CultureInfo.GetCultureInfoByIetfLanguageTag("en-US"), true, true);
                }
            }
            #endregion
            #region Internal Properties
            internal Assembly Assembly
            {
                get { return _assembly; }
            }
            internal string TableName
            {
                get { return _tableName; }
            }
            internal ResourceSet ResourceSet
            {
                get { return _set; }
                set { _set = value; }
            }
            internal uint AcceptCount
            {
                get { return _accepted; }
            }
            internal bool HasDefaulString
            {
                get { return _hasDefault; }
            }
            /// <summary>
            /// Returns the en-US value saved by the last missed GetValue, or else looks up the last
            /// requested id in the en-US set.
            /// </summary>
            internal string DefaultString
            {
                get
                {
                    if (string.IsNullOrEmpty(_default))
                    {
                        return _defaultResourceSet.GetString(_lastId, true);
                    }
                    return _default;                    
                }
            }
            #endregion
            #region Internal Methods
            /// <summary>
            /// Looks up id, ignoring case, in the current-culture set, and a non-empty hit counts
            /// toward AcceptCount. On a miss the en-US value is stored and HasDefaulString reports
            /// whether it exists, while the null or empty miss is still returned so the caller
            /// keeps scanning.
            /// </summary>
            internal string GetValue(string id)
            {
                _hasDefault = false;
                _default = null;
                _lastId = id;
                string s = ResourceSet.GetString(id, true);
                if (!(string.IsNullOrEmpty(s)))
                {
                    _accepted++;
                    return s;
                }
				_default=_defaultResourceSet.GetString(id, true);
                if (!(string.IsNullOrEmpty(_default)))
                {
					_hasDefault = true;
                }
                return s;
            }
			internal string GetDefaultValue(string id)
            {
                return _defaultResourceSet.GetString(id, true);
            }
            #endregion

            #endregion
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// Shared instance used by every static member; null until Initialize runs and again after
        /// Shutdown.
        /// </summary>
        private static LanguageSupport staticInstance;
        private CultureInfo _culture;

        private List<Store> _stringTables;
        /// <summary>
        /// Table that answered the previous lookup, tried first by getString; set back to null
        /// after a complete miss.
        /// </summary>
        private Store _lastAcceptedTable;

        /// <summary>
        /// Ids that found no value in any table, so later lookups return the id at once without
        /// scanning.
        /// </summary>
        private SortedDictionary<string, string> _notFounded;
        #endregion
        #region Constructors/Destructors

        public LanguageSupport()
        {
            _stringTables = new List<Store>();
            _notFounded = new SortedDictionary<string, string>();
            
        }
        internal static CultureInfo CultureInfo
        {
            get
            {
                CheckInstance();
                return staticInstance._culture;
            }
        }
        /// <summary>
        /// Unlike ChangeLanguage, this also reloads every registered table for the new culture, and
        /// an unknown culture name throws from the CultureInfo constructor.
        /// </summary>
        public static void ChangeCulture(string cultureName)
        {
            CheckInstance();
            staticInstance.ChangeCulture1(cultureName);
        }
        public static string GetDefaultValue(string id)
        {
            CheckInstance();
            return staticInstance.DefaultValue(id);
        }
        void ChangeCulture1(string cultureName)
        {
            _culture = new CultureInfo(cultureName);
            System.Threading.Thread.CurrentThread.CurrentUICulture = _culture;
            _notFounded.Clear();
            foreach (Store store in _stringTables)
            {
                // A null result (table not found for the culture, or the same set already held by
                // a store) leaves that store's set unchanged.
                ResourceSet rs = AddRunTimeStringTable1(store.Assembly,store.TableName,false);
                if (rs!=null)
                {
                    store.ResourceSet = rs;                    
                }

            }
        }

        LanguageSupport(string cultureName)
            : this()
        {
            ChangeCulture4(cultureName);
        }
        /// <summary>
        /// First tries the manifest name "&lt;assembly name&gt;.Resources.&lt;table&gt;", and if
        /// creating or loading that throws, tries the table name as given. Loading with tryParents
        /// set falls back through parent cultures. A set already held by a store, or on adding a
        /// table of the same assembly and name, yields null; with addToStore false the set is only
        /// returned, which ChangeCulture1 uses to reload.
        /// </summary>
        ResourceSet AddRunTimeStringTable1(Assembly assembly,string tableName,bool addToStore)
        {
            string s = string.Format("{0}.Resources.", assembly.GetName().Name);
            ResourceSet table = null;
            try
            {
                ResourceManager manager = new System.Resources.ResourceManager(s+tableName, assembly);
                table = manager.GetResourceSet(_culture, true, true);
            }
            catch (Exception)
            {
				try
				{
                ResourceManager manager = new System.Resources.ResourceManager(tableName, assembly);
                table = manager.GetResourceSet(_culture, true, true);
				}
            catch (Exception)
            {
                table = null;
            }
            }
            if (table != null)
            {
                bool exists = false;
                foreach (Store item in _stringTables)
                {
                    if (item.ResourceSet == table || (addToStore && item.Assembly == assembly
                        && string.Compare(item.TableName, tableName, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        exists = true;
                    }
                }
                if (!exists)
                {
                    if (addToStore)
                    {
                        _stringTables.Add(new Store(assembly, tableName, table));
                        _notFounded.Clear();
                    }
                    return table;
                }
            }
            return null;

        }

        public static bool AddRuntimeStringTable(Assembly assembly, string tableName)
        {
            CheckInstance();
            return staticInstance.AddRunTimeStringTable1(assembly, tableName, true) != null;
        }
        /// <summary>
        /// Creates the instance on first use with the culture from application settings, and throws
        /// only if that still leaves it null.
        /// </summary>
        private static void CheckInstance()
        {
            if (staticInstance == null)
            {
                Initialize(null);
                if (staticInstance == null)
                {
                    throw new LanguageNotInitializedException();
                }
            }
        }
        /// <summary>
        /// The culture argument wins over Application.Settings.Culture, which wins over "en-US".
        /// Returns false without changes when an instance already exists, so a later call cannot
        /// switch the culture.
        /// </summary>
        public static bool Initialize(string culture)
        {
            if (staticInstance == null)
            {
                string powerlibCulture = Application.Settings.Culture;
                if (!string.IsNullOrEmpty(culture))
                {
                    powerlibCulture = culture;
                }
                if (string.IsNullOrEmpty(powerlibCulture))
                {
                    powerlibCulture = "en-US";
                }
                // The instance must be stored before AddingCommonTables, because
                // AddRuntimeStringTable calls CheckInstance, which would otherwise call Initialize
                // again.
                staticInstance = new LanguageSupport(powerlibCulture);
                AddingCommonTables();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null, empty or unknown culture names leave the culture unchanged. The UI culture always
        /// follows the new culture, but the formatting culture changes only for names other than
        /// "en-US" in any case, and a failure setting it is ignored. Resource sets are not reloaded
        /// here.
        /// </summary>
        private void ChangeCulture4(string cultureName)
        {
            if (!string.IsNullOrEmpty(cultureName))
            {
                try
                {
                    _culture = new System.Globalization.CultureInfo(cultureName);
                }
                catch (Exception)
                {
                    return;
                }
                System.Threading.Thread.CurrentThread.CurrentUICulture = _culture;
                if (string.Compare(cultureName, "en-US", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    try
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = _culture;
                    }
                    catch (Exception)
                    { }
                }
            }
        }
        /// <summary>
        /// Does nothing before initialization, so it never creates the instance.
        /// </summary>
        public static void ChangeLanguage(string cultureName)
        {
			if (staticInstance!=null)
            {
            staticInstance.ChangeCulture4(cultureName);
            }
        }
        #endregion
        #region Private Methods
        private static void AddingCommonTables()
        {
            
                // The type names give the full names of the resource tables embedded in this
                // assembly.
                AddRuntimeStringTable(Assembly.GetExecutingAssembly(), typeof(Lang.ForeignKeys).ToString());
                AddRuntimeStringTable(Assembly.GetExecutingAssembly(), typeof(Lang.DataStrings).ToString());
            
            
            Assembly assembly = null;
            string dataresourceTable = "Zenvidex.Fenvolin.Data.DataAccess.Resource";
            // Uses the first loaded assembly whose file path contains "data.dll" in any case;
            // reading Location can throw for some assemblies, and those are skipped.
            foreach (Assembly item in AppDomain.CurrentDomain.GetAssemblies())
            {
                try
                {
                    if (item.Location.ToLower().Contains("data.dll"))
                    {
                        assembly = item;
                        break;
                    }
                }
                catch (Exception)
                { }
            }
            if (assembly != null)
            {
                AddRuntimeStringTable(assembly, dataresourceTable);
            }
        }
        #endregion
        #region Event
        public static event EventHandler<LangSupportEventArgs> OnGetString;
        #endregion
        #region Internal Methods
        #region Fenvolin_c7bb7b2bc778437097977d82651ce9f6 Methods
        /// <summary>
        /// Tries _lastAcceptedTable first, then scans from index 0; count is the index of the next
        /// table to try, and it starts at 1 when the first try was table 0, so that table is not
        /// tried twice. Example with three tables and no cached table: the first pass tries
        /// nothing, then tables 0, 1 and 2 are tried with count 1, 2 and 3; a hit in table 2 leaves
        /// count at 3, so the tables are re-sorted.
        /// </summary>
        private string getString(string id, bool returnId)
        {
            string s = null;
            int count = 0;
            Store lastWithDefault = null;
            // An empty or null id yields an empty string and raises no event.
            if (string.IsNullOrEmpty(id))
            {
                return "";
            }
            if (_notFounded.ContainsKey(id))
            {
                RaiseEvent(id, id, null);
                return id;
            }
            while (true)
            {
                try
                {
                    if (_lastAcceptedTable != null)
                    {
                        s = _lastAcceptedTable.GetValue(id);
                        if (_lastAcceptedTable == _stringTables[0] && _stringTables.Count > 1 && count == 0)
                        {
                            count++;
                        }
                    }
                }
                catch
                {                    
                }
                if (!string.IsNullOrEmpty(s))
                {
                    // Sorting happens only when the hit came from the third table or later, so
                    // hits near the front do not reorder the list.
                    if (count > 2)
                    {
                        SortStringTables();
                    }
                    // The marker "zzzA_nbsp;" becomes a space and "&amp;" becomes "&" in every
                    // value returned from a table.
                    s = s.Replace("zzzA_nbsp;", " ").Replace("&amp;", "&");
                    RaiseEvent(id, s, _lastAcceptedTable);
                    return s;
                }
                // Remembers the latest table in scan order that has an en-US value for this id; it
                // is used only if no table has a current-culture value.
                if (_lastAcceptedTable != null && _lastAcceptedTable.HasDefaulString)
                {
                    lastWithDefault = _lastAcceptedTable;
                }

                // Stops after the last table has been tried; with no tables it stops at once.
                if (count == _stringTables.Count)
                {
                    break;
                }
                else
                {
                    _lastAcceptedTable = _stringTables[count];
                    
                }
                count++;
            }
            // Clearing the cached table makes the next lookup start from table 0.
            _lastAcceptedTable = null;

            // The en-US fallback is not recorded as a miss, so the id is looked up again next
            // time.
            if (lastWithDefault!=null)
            {
                RaiseEvent(id, lastWithDefault.DefaultString, lastWithDefault);
                return lastWithDefault.DefaultString;
            }
            // Only ids without even an en-US value are recorded; the earlier ContainsKey check
            // keeps Add from seeing a duplicate.
            _notFounded.Add(id, id);
            if (returnId)
            {
                RaiseEvent(id, id, _lastAcceptedTable);
                return id;
            }
            else
            {
                throw new LanguageStringNotFoundException();
            }
        }
        #endregion
        #region Fenvolin_c7bb7b2bc778437097977d82651ce9f6 Source
/// <summary>
/// Returns the first non-empty en-US value in the current table order, or an empty string when no
/// table has one.
/// </summary>
public string DefaultValue(string id)
        {
            for(int i=0;i<_stringTables.Count;i++)
            {
                string s=_stringTables[i].GetDefaultValue(id);
                if (!string.IsNullOrEmpty(s))
                {
                    return s;
                }
            }
            return "";
        }
        #endregion
        /// <summary>
        /// Handlers receive the id, the returned text, and the store's en-US string, or an empty
        /// string when no store is given.
        /// </summary>
        void RaiseEvent(string id, string s, Store store)
        {
            if (OnGetString != null)
            {
                if (store != null)
                {
                    OnGetString(this, new LangSupportEventArgs(id, s, store.DefaultString));
                }
                else
                {
                    OnGetString(this, new LangSupportEventArgs(id, s, ""));
                }
            }
        }
        /// <summary>
        /// Orders tables by AcceptCount, highest first, so often-used tables are scanned earlier;
        /// List.Sort does not keep the order of equal counts.
        /// </summary>
        void SortStringTables()
        {
            _stringTables.Sort(delegate(Store x, Store y) { return -1 * x.AcceptCount.CompareTo(y.AcceptCount); });
        }
        /// <summary>
        /// Returns the id when no text is found; getMeaning2 passes false, so a scan that finds
        /// neither a current-culture nor an en-US value throws LanguageStringNotFoundException.
        /// </summary>
        internal static string getMeaning(string id)
        {
            CheckInstance();
            return staticInstance.getString(id, true);
        }

        internal static string getMeaning2(string id)
        {
            CheckInstance();
            return staticInstance.getString(id, false);
        }

        /// <summary>
        /// Drops the shared instance with its tables and miss cache; the next static call builds a
        /// fresh one through CheckInstance. Returns false if none existed.
        /// </summary>
        public static bool Shutdown()
        {
            if (staticInstance == null)
            {
                return false;
            }
            staticInstance = null;
            return true;
        }
        /// <summary>
        /// Matches a store from the same assembly whose name equals the given name or its
        /// "&lt;assembly name&gt;.Resources." form, ignoring case. Returning right after Remove
        /// ends the enumeration before the changed list is read again.
        /// </summary>
        internal bool RemoveRuntimeStringTable1(Assembly assembly, string tableName)
        {
            string s = assembly.GetName().Name + ".Resources." + tableName;
            foreach (Store item in _stringTables)
            {
                if (item.Assembly == assembly)
                {
                    if (string.Compare(item.TableName, tableName, StringComparison.OrdinalIgnoreCase) == 0
                        || string.Compare(item.TableName, s, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        _lastAcceptedTable = null;
                        _stringTables.Remove(item);
                        return true;
                    }
                }
            }
            return false;
        }
        public static bool RemoveRuntimeStringTable(Assembly assembly, string tableName)
        {
            CheckInstance();
            return staticInstance.RemoveRuntimeStringTable1(assembly, tableName);
        }
        #endregion
    }
}
