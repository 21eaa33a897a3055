/*
 * Provides the shared base for lists of business records that grid and form controls can bind to.
 * Items live in a List of BizObjectWeakReference slots, read through a WeakItemList wrapper, and
 * the indexer creates and initializes each BizObject on first access, so records are loaded
 * lazily. Open builds the property defs, runs Prepare, allocates slots and calls the subclass
 * OpenInternal; Close runs CloseInternal and drops the slots. Most members call Open first, and
 * Validate makes nearly everything fail once the Application reference is cleared. Saving runs in
 * a fixed order (notify saving, post, apply, commit, notify saved), and changes are reported
 * through both ListChanged and the BizObjectListEvent handler, with QuickMode silencing
 * ListChanged.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Contains a list of PropertyDef objects that define the properties of a list of BizObject objects,
    /// and which serve as the factory from which to create <see cref="T:Zenvidex.Fenvolin.Data.BizObject" /> objects.
    /// Every <see cref="T:Zenvidex.Fenvolin.Data.BizObject" /> belongs, at any given time, to one BizObjectList.
    /// </summary>
    [ComVisible(false)]
    public abstract class BizObjectList : MarshalByRefObject, IBizObjectList, IListSource, ITypedList, IBindingList, IList, ICollection, IEnumerable, IDisposable, ICreateSingleObject, IDataPackage2
    {
        /// <summary>
        /// Pairs a reflected property with a compiled delegate that reads it from any BizObject, so
        /// property objects can be fetched without a reflection call each time. Instances are built
        /// once per property and kept per type in TypePropertyGetters.
        /// </summary>
        internal struct ObjectPropertyInfo
        {
            readonly System.Reflection.PropertyInfo propertyInfo;
            readonly Func<BizObject, Zenvidex.Fenvolin.Data.Property> getter;

            /// <summary>
            /// Compiles the getter once, when the struct is built. GetGetMethod returns only a
            /// public getter, so a property without one gives null and Expression.Call throws; only
            /// readable public properties can be wrapped.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ObjectPropertyInfo(System.Reflection.PropertyInfo propertyInfo)
            {
                this.propertyInfo = propertyInfo;
                // Builds the expression this => ((DeclaringType)this).Property and compiles it.
                // The delegate is typed to return Property, which fits because
                // GetPropertyInfoArray passes only properties whose type derives from Property.
                var paradmIParam = System.Linq.Expressions.Expression.Parameter(typeof(Zenvidex.Fenvolin.Data.BizObject), "this");
                // The cast is needed because the property is declared on a BizObject subtype.
                // Passing an object of an unrelated type to the compiled delegate fails on this
                // cast with InvalidCastException.
                var bizObjectConvert = System.Linq.Expressions.Expression.Convert(paradmIParam, propertyInfo.DeclaringType);
                var call = System.Linq.Expressions.Expression.Call(bizObjectConvert, propertyInfo.GetGetMethod());
                getter = System.Linq.Expressions.Expression.Lambda<Func<Zenvidex.Fenvolin.Data.BizObject, Zenvidex.Fenvolin.Data.Property>>(call, paradmIParam).Compile();
            }
            internal PropertyInfo PropertyInfo
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    {
                        return this.propertyInfo;
                    }
                }
            }
            internal Func<Zenvidex.Fenvolin.Data.BizObject, Zenvidex.Fenvolin.Data.Property> Getter
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    {
                        return this.getter;
                    }
                }
            }
        }

        /// <summary>
        /// Getter cache keyed by BizObject subtype and shared by every list. ConcurrentDictionary
        /// lets lists on several threads fill it; GetOrAdd may run the factory more than once under
        /// a race, but only one array per type is kept.
        /// </summary>
        static readonly ConcurrentDictionary<Type, ObjectPropertyInfo[]> TypePropertyGetters =
                new ConcurrentDictionary<Type, ObjectPropertyInfo[]>();


        #region Data Members

        /// <summary>
        /// Reference to parent application container (if any)
        /// </summary>
        Application _app;

        /// <summary>
        /// Object who owns this list
        /// </summary>
        Object _owner;

        /// <summary>
        /// The list of strongly-typed PropertyDescriptors (one for each PropertyDef) 
        /// that will be used to support data binding for this object list.
        /// </summary>
        PropertyDescriptorCollection _prop_desc;

        /// <summary>
        /// Type of BizObject (must extend <see cref="T:Zenvidex.Fenvolin.Data.BizObject" />)
        /// </summary>
        Type _item_type;

        /// <summary>
        /// Created lazily by the Params getter; CreatedInternal fills it from ParamAttribute
        /// declarations, and Clone copies its values by name.
        /// </summary>
        BizObjectListParams _params;

        /// <summary>
        /// 业务对象属性
        /// </summary>
        PropertyDefList _propDefs;

        /// <summary>
        /// Internal list of WeakReferences to the BizObjects.
        /// </summary>
        List<BizObjectWeakReference> _items;

        /// <summary>
        /// Internal list that handles the the BizObjectWeakReferences
        /// </summary>    
        private WeakItemList _weakItemList;

        /// <summary>
        /// Chooses how the indexer and CancelDelete build slot references: with true they use the
        /// one-argument BizObjectWeakReference constructor, otherwise the one taking true as a
        /// second argument. CreateNew always uses the second form.
        /// </summary>
        bool _useWeakReference;

        /// <summary>
        /// 是否调用Open方法
        /// </summary>
        bool _isActive;

        /// <summary>
        /// 事件
        /// </summary>
        EventHandler<BizObjectListEventArgs> _handler;

        /// <summary>
        /// Used by Refresh()
        /// </summary>
        bool _raiseEvents;

        /// <summary>
        /// 事件 - 描述一个对象列表中的任意一个项的值或一个项集合的改变.
        /// </summary>
        ListChangedEventHandler _listChanged;

        #endregion

        #region 实现接口
        /// <summary>
        /// Internal method for accessing the enumerator of the list
        /// </summary>
        protected abstract IBizObjectListEnumerator Enumerator { get; }

        /// <summary>
        /// Internal method to open the list
        /// </summary>  
        protected abstract void OpenInternal();

        /// <summary>
        /// Internal method to close the list
        /// </summary>  
        protected abstract void CloseInternal();




        /// <summary>
        /// Calls Start on the subclass Enumerator before handing it out, so every foreach over the
        /// list, including the one in QuickSearch, begins from the start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            Enumerator.Start();
            return Enumerator;
        }

        /// <summary>
        /// Closes only while the Application reference is set. After Invalidate has cleared it,
        /// Dispose does nothing, which avoids the AlreadyDisposedException that the Validate call
        /// in Close would raise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (_app != null)
                this.Close();
        }

        /// <summary>
        /// The IBizObjectList members below forward to the public members of the same name, so
        /// interface callers get the same lazy opening and the same Validate checks.
        /// </summary>
        string IBizObjectList.Caption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this.Caption;
                }
            }
        }

        IPropertyDefList IBizObjectList.PropertyDefs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this.PropertyDefs;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IBizObjectList.Open()
        {
            this.Open();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IBizObjectList.Close()
        {
            this.Close();
        }

        IBizObject IBizObjectList.this[int index]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this[index];
                }
            }
        }

        int IBizObjectList.Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this.Count;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IBizObjectList.Refresh()
        {
            this.Refresh();
        }

        string IBizObjectList.OwnerCaption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this.OwnerCaption;
                }
            }
        }
        #endregion

        #region Interface IListSource
        /// <summary>
        /// Hands back the list itself, so a binding source uses this object's IList, ITypedList and
        /// IBindingList members directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        System.Collections.IList IListSource.GetList()
        {
            return this;
        }

        /// <summary>
        /// Implementation of IListSource property.
        /// </summary>
        bool IListSource.ContainsListCollection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        #endregion

        #region Interface IList

        /// <summary>
        /// Implementation of IList IsFixedSize property.
        /// </summary>
        bool IList.IsFixedSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ReadOnly || !CanInsert;
            }
        }

        /// <summary>
        /// Implementation of IList IsReadOnly property.
        /// </summary>
        bool IList.IsReadOnly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ReadOnly;
            }
        }

        /// <summary>
        /// Implementation of IList indexer. Setting an item is not supported.
        /// </summary>
        object IList.this[int index]
        {
            // Reading goes through the typed indexer, so it creates the BizObject for an empty
            // slot and throws ArgumentOutOfRangeException on an inactive list. Writing throws,
            // because slots are filled only by the list.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this[index];
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Implementation of IList Add method. Throws exception - use AddNew() instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        int IList.Add(object value)
        {
            // New rows come only from AddNew, which registers the slot, initializes the object and
            // raises ItemAdded; this member always throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Implementation of IList Clear method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IList.Clear()
        {
            // Removes every row through DeleteAll, so an inactive list throws
            // NotSupportedException instead of being opened.
            DeleteAll();
        }

        /// <summary>
        /// Implementation of IList Contains method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool IList.Contains(object value)
        {
            // Open runs first so that InternalItemsList is not null. A value that is not a
            // BizObject fails on the cast with InvalidCastException; the same holds for IndexOf.
            this.Open();
            return InternalItemsList.Contains((BizObject)value);
        }

        /// <summary>
        /// Implementation of IList IndexOf method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        int IList.IndexOf(object value)
        {
            this.Open();

            return InternalItemsList.IndexOf((BizObject)value);
        }

        /// <summary>
        /// Implementation of IList Insert method. Throws exception - use AddNew() instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IList.Insert(int index, object value)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Implementation of IList Remove method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IList.Remove(object value)
        {
            // Removal goes through the BizObject's own Delete rather than the slot list, so any
            // item-level delete handling runs. A value that is not a BizObject fails on the cast.
            this.Open();
            ((BizObject)value).Delete();
        }

        /// <summary>
        /// Implementation of IList RemoveAt method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IList.RemoveAt(int index)
        {
            ((IList)this).Remove(this[index]);
        }

        /// <summary>
        /// Implementation of IList Count method.
        /// </summary>
        int ICollection.Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this.Count;
                }
            }
        }

        /// <summary>
        /// Implementation of ICollection IsSynchronized property.
        /// </summary>
        bool ICollection.IsSynchronized
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Implementation of IList SyncRoot method.
        /// </summary>
        object ICollection.SyncRoot
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Opening first makes sure there is a WeakItemList to hand back as the lock
                // object.
                this.Open();

                return InternalItemsList;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void ICollection.CopyTo(Array array, int index)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (index < 0)
                throw new System.ArgumentOutOfRangeException();
            if (array.Rank > 1 || this.Count > (array.LongLength - index))
                throw new ArgumentException();

            // Copies through the indexer, so every copied slot is created as a BizObject if it was
            // still empty. Writing through IList lets any one-dimensional array take the values.
            for (int i = 0; i < Count; ++i)
                ((IList)array)[index + i] = this[i];
        }
        #endregion

        #region Interface ITypedList
        /// <summary>
        /// Implementation of ITypedList GetListName method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            // Binding uses this as the list name; it is the full name of the runtime type, not the
            // Caption.
            return GetType().ToString();
        }

        /// <summary>
        /// Implementation of ITypedList GetItemProperties method. Allows the object to
        /// provide data binding with the items of this object.
        /// Lazily creates the internal list of strongly typed PropertyDescriptors. 
        /// </summary>
        /// <returns>A list of strongly-typed properties accessible from the objects in this list.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // Opens only when the list is already marked active. PropertyDefs is read in either
            // case, which builds the defs on first use.
            if (IsActive)
                Open();

            // The cache depends only on the number of defs: with 5 defs and 5 cached descriptors
            // the old collection is reused; once a sixth def exists, all 6 descriptors are
            // rebuilt.
            if (_prop_desc == null || PropertyDefs.Count != _prop_desc.Count)
            {
                PropertyDescriptor[] props = new PropertyDescriptor[PropertyDefs.Count];
                for (int i = 0; i < PropertyDefs.Count; i++)
                    props[i] = new PropertyDefDescriptor(PropertyDefs[i]);
                _prop_desc = new PropertyDescriptorCollection(props);
            }
            return _prop_desc;
        }
        #endregion

        #region Interface IBindingList

        /// <summary>
        /// Implementation of IBindingList AllowEdit property.
        /// </summary>
        bool IBindingList.AllowEdit
        {
            // AllowEdit, AllowNew and AllowRemove map to CanEdit, CanInsert and CanDelete. Each of
            // those opens the list and then reports !ReadOnly, so asking a control whether it may
            // edit can trigger a full load.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this.CanEdit;
                }
            }
        }

        /// <summary>
        /// Implementation of IBindingList AllowNew property.
        /// </summary>
        bool IBindingList.AllowNew
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this.CanInsert;
                }
            }
        }

        /// <summary>
        /// Implementation of IBindingList AllowRemove property.
        /// </summary>
        bool IBindingList.AllowRemove
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                {
                    return this.CanDelete;
                }
            }
        }

        /// <summary>
        /// Implementation of IBindingList IsSorted property.
        /// </summary>
        bool IBindingList.IsSorted
        {
            // SupportsSorting returns false, so IsSorted, SortDirection, SortProperty, ApplySort
            // and RemoveSort all throw NotSupportedException and the returns after the check are
            // not reached in this class.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (!((IBindingList)this).SupportsSorting)
                    throw new NotSupportedException();
                return false;
            }
        }

        /// <summary>
        /// Implementation of IBindingList SortDirection property.
        /// </summary>
        ListSortDirection IBindingList.SortDirection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (!((IBindingList)this).SupportsSorting)
                    throw new NotSupportedException();
                return ListSortDirection.Ascending;
            }
        }

        /// <summary>
        /// Implementation of IBindingList SortProperty property.
        /// </summary>
        PropertyDescriptor IBindingList.SortProperty
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (!((IBindingList)this).SupportsSorting)
                    throw new NotSupportedException();
                return null;
            }
        }

        /// <summary>
        /// Implementation of IBindingList SupportsChangeNotification property.
        /// </summary>
        bool IBindingList.SupportsChangeNotification
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Implementation of IBindingList SupportsSearching property.
        /// </summary>
        bool IBindingList.SupportsSearching
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Implementation of IBindingList SupportsSorting property.
        /// </summary>
        bool IBindingList.SupportsSorting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Index hints from binding are accepted and ignored here and in RemoveIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IBindingList.AddIndex(PropertyDescriptor property) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        object IBindingList.AddNew()
        {
            // AllowNew opens the list and checks ReadOnly, so a read-only list throws
            // NotSupportedException here before CreateNew repeats the same check.
            if (!((IBindingList)this).AllowNew)
                throw new NotSupportedException();
            return AddNew();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            if (!((IBindingList)this).SupportsSorting)
                throw new NotSupportedException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        int IBindingList.Find(PropertyDescriptor property, object key)
        {
            // Maps the descriptor back to its PropertyDef and runs QuickSearch with maxCount 1,
            // returning the first match's Index or -1. Values compare by ToString, so key 5 finds
            // a stored 5 or "5". A descriptor that did not come from GetItemProperties fails on
            // the PropertyDefDescriptor cast.
            if (!((IBindingList)this).SupportsSearching)
                throw new NotSupportedException();
            PropertyDef propDef = ((PropertyDefDescriptor)property).PropertyDef;
            BizObject[] searchResults = QuickSearch(new string[] { propDef.Name }, new object[] { key }, 1);
            return (searchResults.Length > 0) ? searchResults[0].Index : -1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IBindingList.RemoveSort()
        {
            if (!((IBindingList)this).SupportsSorting)
                throw new NotSupportedException();
        }

        /// <summary>
        /// Implementation of IBindingList ListChanged event.
        /// </summary>
        event ListChangedEventHandler IBindingList.ListChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Removing before adding keeps each handler subscribed at most once, so a control
                // that attaches twice still gets one notification per change.
                _listChanged -= value;
                _listChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                _listChanged -= value;
            }
        }

        #endregion

        /// <summary>
        /// If true then a new BizObjectWeakReference is always creates every time the object is populated
        /// </summary>
        protected bool UseWeakReference
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _useWeakReference; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _useWeakReference = value; }
        }

        /// <summary>
        /// The internal list of BizObjectWeakReferences that form an 
        /// indexed view of the list.  This list will be 
        /// synchronized against the InternalItemsList should it ever be 
        /// replaced or cleared.
        /// This is not thread safe.  
        /// </summary>
        private WeakItemList InternalItemsList
        {
            // Returns null while no slots exist, that is before Open or after Close and
            // ClearItems. An existing wrapper is reused only while ManageList accepts the current
            // _items; otherwise a new WeakItemList is built over it, so a list replaced by
            // AllocateList is picked up on the next access.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (this._items == null)
                    return null;

                if (this._weakItemList != null)
                {
                    if (!this._weakItemList.ManageList(this._items))
                        this._weakItemList = null;
                }

                return this._weakItemList ?? (this._weakItemList = new WeakItemList(this._items));
            }
        }

        /// <summary>
        /// The raw list of BizObjectWeakReferences held by this list.
        /// </summary>
        protected List<BizObjectWeakReference> ItemList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _items; }
        }

        #region Constructors

        /// <summary>
        /// Constructs a new BizObjectList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal BizObjectList()
        {
            // Starts marked active but with no slots. Because Open runs its body when
            // InternalItemsList is null, the first Open still does the full work despite _isActive
            // being true.
            _item_type = typeof(BizObject);
            _raiseEvents = true;
            this._isActive = true;
        }



        #endregion

        #region Initializing
        /// <summary>
        /// Called from Application after creation.
        /// </summary>
        /// <param name="app">The Application instance that will contain this object instance.</param>
        /// <param name="owner">The object (or list) that owns this list of objects.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetCreateParams(Application app, object owner = null)
        {
            // An owner is accepted when none is set yet, or when the new owner is a BizObjectList
            // or BizObject. Replacing an existing owner with any other kind of object throws
            // NotSupportedException before the Application is stored.
            if (_owner == null || owner is BizObjectList || owner is BizObject)
            {
                _owner = owner;
            }
            else
            {
                throw new NotSupportedException();
            }
            // The Application is stored before the hooks so members guarded by Validate work
            // inside them. CreatedInternal runs before Created, so params declared by attribute
            // already exist when the subclass hook runs.
            _app = app;
            this.CreatedInternal();
            this.Created();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void CreatedInternal()
        {
            // Reads ParamAttribute declarations from the runtime type and its bases (inherit is
            // true) and registers each one with Params in the order reflection returns them.
            foreach (ParamAttribute attr in GetType().GetCustomAttributes(typeof(ParamAttribute), true))
            {
                this.Params.RegisterParam(attr.Name, attr.Type, attr.DefaultValue, attr.FieldType);
            }
        }

        /// <summary>
        /// Called after the ObjectList has a PropertyDef collection but is otherwise empty and ready to be initialized. 
        /// This method must bse overriden in derived classes to register new property definitions and/or initialize in object-specific ways.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void Created()
        { }

        #endregion

        #region owner

        /// <summary>
        /// Gets ObjectType for the objects contained in this list. 
        /// </summary>
        protected virtual Type ItemType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _item_type;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Only strict subclasses pass, so assigning typeof(BizObject) itself, the
                // constructor's default, throws InvalidBizObjectTypeException. Property defs are
                // built once from ItemType, so the type has to be set before PropertyDefs is first
                // read.
                if (!value.IsSubclassOf(typeof(BizObject)))
                    throw new InvalidBizObjectTypeException(this, value.ToString());

                _item_type = value;
            }
        }

        ///<summary>
        /// 所有者
        ///</summary>
        public Object Owner
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _owner; }
        }


        /// <summary>
        /// Container for and means of accessing the special Params property values.
        /// </summary>
        public BizObjectListParams Params
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Created on first read and kept for the list's lifetime.
                if (_params == null)
                    _params = new BizObjectListParams(this);
                return _params;
            }
        }


        /// <summary>
        /// Returns a special param of type BizObjectListParam that fulfills this role.
        /// </summary>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual BizObjectListParam GetParam(PropertyRole fieldType)
        {
            // The base list maps no role to a param and always returns null; derived lists
            // override this to expose one.
            return null;
        }


        /// <summary>
        /// Returns the <see cref="P:Zenvidex.Fenvolin.Data.BizObjectList.Application" /> object to which this BizObjectList belongs.
        /// </summary>
        protected internal Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _app; }
        }

        #endregion

        #region PropertyDefs
        /// <summary>
        /// Returns the <see cref="T:Zenvidex.Fenvolin.Data.PropertyDefList" /> that defines the properties of objects in this BizObjectList.
        /// </summary>
        /// <remarks>
        /// PropertyDefs included pertain to the BizObject subtype in ItemType
        /// 
        /// To use dynamic properties or views, the target class will need to override RegisterDynamicPropertyDefs.
        /// </remarks>
        public PropertyDefList PropertyDefs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The defs are built on the first read, and every later read returns the same
                // PropertyDefList.
                RefreshPropertyDefs();
                return _propDefs;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ObjectPropertyInfo[] GetPropertyInfoArray(Type t)
        {
            // Keeps the type's public properties whose type derives from Property, but not
            // Property itself, and caches their getters per type. Example: a type with Code and
            // Kind typed as Property subclasses plus a plain string Note yields an array of two
            // entries.
            return TypePropertyGetters.GetOrAdd(t, t2 =>
            t2.GetProperties().Where(pi => pi.PropertyType.IsSubclassOf(typeof(Property))).Select(pi => new ObjectPropertyInfo(pi)).ToArray());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshPropertyDefs()
        {
            // Runs once per list: once _propDefs is set it returns at once, so the defs reflect
            // ItemType as it was on first access.
            if (_propDefs != null)
                return;

            if (ItemType == null)
                throw new NotSupportedException();

            // _propDefs is assigned before registration begins, so a PropertyDefs read made during
            // registration or from RegisterDynamicPropertyDefs sees the partly filled list instead
            // of starting over.
            _propDefs = new PropertyDefList(this);

            foreach (var objProp in GetPropertyInfoArray(ItemType))
            {
                // Static defs come from reflection first; dynamic defs added by the hook below are
                // registered after them.
                _propDefs.RegisterPropertyDef(BizObject.CreatePropertyDef(objProp.PropertyInfo, _propDefs));
            }

            RegisterDynamicPropertyDefs();
        }

        /// <summary>
        /// Called during refresh of property defs after static property defs are
        /// defined but before they are ?initialized?. Must be overridden in derived
        /// classes to define dynamic properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void RegisterDynamicPropertyDefs()
        {
        }
        #endregion

        #region Mehtods
        /// <summary>  
        /// Use this method to send a ListReset notification to a control without raising it.   
        /// Useful for updating displayed read-only ?checked-in? values but do not represent a database update.   
        /// </summary> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnListChangedEvent(ListChangedType type, int newIndex, int oldIndex)
        {
            // On Cancel in a list view while adding, the ItemAdded handler will try to get
            // the boicortex to work with the added object (which doesn't exist) and get an exception.
            // Trapping it with the next if fixes the problem.
            if (_listChanged != null && _raiseEvents && !QuickMode)
            {
                try
                {
                    // The event always carries ListChangedType.Reset with the given indices,
                    // whatever type was passed. After listeners are told, an owning BizObject is
                    // marked modified. A handler exception still reaches the caller, because the
                    // finally block is empty.
                    _listChanged(this, new ListChangedEventArgs(ListChangedType.Reset, newIndex, oldIndex));
                    if (Owner is BizObject)
                        ((BizObject)Owner).NotifyModified(true);
                }
                finally
                {
                }
            }
        }

        /// <summary>  
        /// Handly helper method that swaps the index of two BizObjects 
        /// and then sends a list reset notification.
        /// </summary>  
        /// <param name="item1">the first item in the transpose operation</param>  
        /// <param name="item2">the second item in the transpose operation</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void Transpose(BizObject item1, BizObject item2)
        {
            // Reversing a two-element range that starts at the smaller index swaps the slots,
            // provided the items are adjacent. With indices 4 and 5, slots [4,5] become [5,4], and
            // a full reset then tells controls to redraw.
            _items.Reverse(Math.Min(item1.Index, item2.Index), 2);
            SendListReset();
        }


        /// <summary>
        /// Set the InternalItemArray to null thereby allowing the GC to collect these BizObjects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ClearItems()
        {
            // Each slot is cleared through WeakItemList before _items is dropped.
            // InternalItemsList then returns null, so the next Open prepares again and allocates
            // new slots.
            var innerList = InternalItemsList;
            if (innerList == null)
                return;

            for (int i = 0; i < innerList.Count; i++)
            {
                innerList.ClearItem(i);
            }
            _items = null;
        }

        /// <summary>
        /// This method is called during 'prepare' and should be overriden by derived 
        /// classes to perform and compiling or setup work that is necessary in preparation 
        /// for opening the list.  For instance, this is a time that the derived class
        /// can ensure the dataset is parsed and members that need to persist for the Open
        /// operation are initialized.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void PrepareInternal()
        {
        }

        /// <summary>
        /// This method is called right after the PrepareInternal method.  There's nothing special here 
        /// other than a place for a derived class to perform any post preparation work that may be 
        /// required perhaps by the presence of a Params object or some factor that is determined when
        /// Prepare is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void PreparedInternal()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NotifyPreparing()
        {
            OnBizObjectListEvent(BizObjectListEventType.Preparing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NotifyPrepared()
        {
            OnBizObjectListEvent(BizObjectListEventType.Prepared);
        }

        /// <summary>
        /// Invokes PrepareInternal and notifies all listeners via the EventHandler of the 
        /// BizObjectListEventTypes: Preparing and Prepared.
        /// </summary>
        /// <seealso cref="M:Zenvidex.Fenvolin.Data.BizObjectList.PrepareInternal" />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Prepare()
        {
            // Runs only while no slot list exists, so calling it on an open list does nothing. The
            // order is Preparing event, PrepareInternal, PreparedInternal, Prepared event.
            if (InternalItemsList == null)
            {
                NotifyPreparing();
                PrepareInternal();
                PreparedInternal();
                NotifyPrepared();
            }
        }


        /// <summary>
        /// Initializes this list and all of its objects, not meant and rarely usefull for overriding; see OpenInternal, 
        /// This method is not thread-safe.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Open()
        {
            // Validate throws AlreadyDisposedException after Invalidate. The body runs when the
            // list is inactive or has no slots; an active list with slots returns at once, which
            // is why so many members can call Open freely.
            Validate();
            if (!IsActive || InternalItemsList == null)
            {
                try
                {
                    // Defs are built before Prepare so the prepare hooks can use PropertyDefs.
                    // Empty slots are allocated if Prepare did not allocate any. _isActive is set
                    // before OpenInternal, so the subclass can read Count or the indexer there
                    // without starting a second open.
                    NotifyOpening();
                    RefreshPropertyDefs();
                    Prepare();
                    if (InternalItemsList == null)
                        AllocateList(0);
                    _isActive = true;
                    this.OpenInternal();
                    OnListChangedEvent(ListChangedType.Reset, -1, -1);
                    NotifyOpen();
                }
                catch (Exception e)
                {
                    // Any failure marks the list inactive, and the original exception is rethrown
                    // as the inner exception of an ApplicationException with the same message.
                    _isActive = false;
                    throw new ApplicationException(e.Message, e);
                }
                finally
                {
                    if (!_isActive)
                        Close();
                }
            }
        }


        /// <summary>
        /// Closes this list; see CloseInternal, not meant and rarely useful for overriding. 
        /// This method is not thread-safe.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Only an active list is closed. CloseInternal runs inside try, so even when it
            // throws, the list is marked inactive, the slots are dropped, and Reset and Closed are
            // still raised.
            Validate();
            if (IsActive)
            {
                NotifyClosing();
                try
                {
                    CloseInternal();
                }
                finally
                {
                    _isActive = false;
                    _items = null;
                    try
                    {
                        // An ArgumentOutOfRangeException from a bound control handling this Reset
                        // is swallowed, so Closed is always raised.
                        OnListChangedEvent(ListChangedType.Reset, -1, -1);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                    NotifyClosed();
                }
            }
        }

        /// <summary>
        /// List event handler that performs downward cascading of list events to all BizObjects in this list.
        /// </summary>
        protected EventHandler<BizObjectListEventArgs> BizObjectListEventHandler
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _handler; }
        }

        /// <summary>
        /// Event Hander for subscribing to BizObjectListEvents, e.g. Closed, Saving, etc.
        /// Note that savable object lists always broadcast these events to the list items,
        /// while all object lists broadcast <see cref="T:Zenvidex.Fenvolin.Data.BizObjectListEventType" />
        /// </summary>
        public event EventHandler<BizObjectListEventArgs> EventHandler
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                _handler -= value;
                _handler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                _handler -= value;
            }
        }

        /// <summary>
        /// Handlers receive this list as sender; the overload below adds the affected item and is
        /// used by the saving and deleting notifications.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnBizObjectListEvent(BizObjectListEventType eventType)
        {
            if (_handler != null)
                _handler(this, new BizObjectListEventArgs(eventType));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnBizObjectListEvent(BizObjectListEventType eventType, BizObject item)
        {
            if (_handler != null)
                _handler(this, new BizObjectListEventArgs(eventType, item));
        }

        /// <summary>
        /// The Notify methods are virtual so derived lists can extend each lifecycle step; the base
        /// versions only forward to the handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void NotifyOpening()
        {
            OnBizObjectListEvent(BizObjectListEventType.Opening);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void NotifyOpen()
        {
            OnBizObjectListEvent(BizObjectListEventType.Open);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void NotifyClosing()
        {
            OnBizObjectListEvent(BizObjectListEventType.Closing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void NotifyClosed()
        {
            OnBizObjectListEvent(BizObjectListEventType.Closed);
        }

        /// <summary>
        /// Saving, Saved, Deleting and Deleted carry the affected item and are protected internal,
        /// so other code in this assembly can raise them for a single object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void NotifySaving(BizObject item)
        {
            OnBizObjectListEvent(BizObjectListEventType.Saving, item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void NotifySaved(BizObject item)
        {
            OnBizObjectListEvent(BizObjectListEventType.Saved, item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void NotifyDeleting(BizObject item)
        {
            OnBizObjectListEvent(BizObjectListEventType.Deleting, item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void NotifyDeleted(BizObject item)
        {
            OnBizObjectListEvent(BizObjectListEventType.Deleted, item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Refresh()
        {
            // Close runs with _raiseEvents off, so its Reset is suppressed, and events are turned
            // back on before Open, so bound controls see a single Reset for the reload. The
            // finally block turns events on again even if Close or Open throws.
            _raiseEvents = false;
            try
            {
                Close();
                _raiseEvents = true;
                Open();
            }
            finally
            {
                _raiseEvents = true;
            }
        }

        /// <summary>
        /// Specifies whether the initialization processes (i.e. prepare and open) have been completed.
        /// This cannot be set directly, but indirectly through the Open() method.
        /// </summary>
        public virtual bool IsActive
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Validate runs first, so reading IsActive on an invalidated list throws instead
                // of returning false.
                Validate();
                return _isActive;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void AllocateList(int count)
        {
            // Fills the list with count null slots, and the indexer creates an object for any slot
            // that reads null. Example: after AllocateList(3), reading this[1] creates only item
            // 1, and slots 0 and 2 stay empty.
            _items = new System.Collections.Generic.List<BizObjectWeakReference>(count);
            for (int i = 0; i < count; i++)
                _items.Add(null);
        }


        #endregion

        #region Properties

        /// <summary>
        /// Specifies the title for the list to be used in the UI.
        /// </summary>
        [ComVisible(false)]
        public virtual string Caption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A null or empty caption falls back to the first CaptionAttribute on the type or
                // its bases, and otherwise to the full type name. The result is stored, so setting
                // Caption to null or empty makes the next read work it out again.
                if (string.IsNullOrEmpty(_caption))
                {
                    object[] attrs = this.GetType().GetCustomAttributes(typeof(CaptionAttribute), true);
                    _caption = attrs.Length > 0 ?
                        ((CaptionAttribute)attrs[0]).Caption :
                        this.GetType().ToString();
                }
                return _caption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _caption = value;
            }
        }


        private string _caption;


        /// <summary>
        /// Returns the number of objects in this list.
        /// </summary>
        public int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // An inactive list reports 0 without opening. An active one opens first, and the
                // null check covers a list whose slots are still missing.
                if (IsActive)
                {
                    Open();
                    return InternalItemsList?.Count ?? 0;
                }
                return 0;
            }
        }


        /// <summary>
        /// Provides list access to the objects in this list by index value.
        /// </summary>
        public BizObject this[int index]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // An inactive list throws ArgumentOutOfRangeException for any index. For an active
                // list, an empty slot gets a new BizObject that is stored before it is
                // initialized, so Initialize can already reach the object through its slot.
                if (IsActive)
                {
                    Open();
                    if (InternalItemsList[index] == null)
                    {
                        BizObject bizObject = CreateBizObject(index);

                        // With UseWeakReference an existing reference object is retargeted rather
                        // than replaced; otherwise a new reference is built with the true
                        // argument, whose Strong flag ResetAll and NotifyAllSaved later clear.
                        if (this.UseWeakReference)
                        {
                            if (this._items[index] != null) this._items[index].Target = bizObject;
                            else this._items[index] = new BizObjectWeakReference(bizObject);
                        }
                        else this._items[index] = new BizObjectWeakReference(bizObject, true);
                        InitializeBizObject(bizObject);
                    }
                    return InternalItemsList[index];
                }
                else throw new ArgumentOutOfRangeException(this, index);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual BizObject CreateBizObject(int index)
        {
            // CreateNew passes -1 for index because the new object gets its slot only after it is
            // created. The object's owner is set to this list before it is returned.
            var bizObject = (BizObject)FastActivator.CreateInstance(ItemType);
            bizObject.SetOwner(this);
            return bizObject;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void Validate()
        {
            // A null Application is the disposed state; Invalidate produces it, and IsDisposed
            // reads the same field.
            if (_app == null)
                throw new AlreadyDisposedException(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void Invalidate()
        {
            // After this, IsDisposed is true, every member guarded by Validate throws
            // AlreadyDisposedException, and Dispose does nothing.
            _app = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InvalidateItem(BizObject obj)
        {
            // Clears the slot that holds obj through WeakItemList; an object that is not in the
            // list gives index -1 and is ignored.
            int i = InternalItemsList.IndexOf(obj);
            if (i >= 0)
                InternalItemsList.ClearItem(i);
        }

        /// <summary>
        /// Returns the owner's title, an optional data object used in the UI to 
        /// indicate the parent owner of the list in question. 
        /// </summary>
        public virtual string OwnerCaption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// Returns the hierarchy structure for owner objects, an optional data object used when the
        /// BizObjectList is repesented in the UI.
        /// </summary>
        public virtual OwnerHierarchy OwnerHierarchy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }

        bool _readOnly;

        /// <summary>
        /// Restricts the ability for developers and users to add, edit, and/or delete records in the BizObjectList.
        /// </summary>
        public virtual bool ReadOnly { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _readOnly; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _readOnly = value; }
        }

        /// <summary>
        /// Specifies if this list can have new objects inserted.
        /// </summary>
        public virtual bool CanInsert
        {
            // CanInsert, CanEdit and CanDelete all open the list before answering, so a permission
            // check can start a full load; the answer itself depends only on ReadOnly.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                Open();
                return !ReadOnly;
            }
        }

        /// <summary>
        /// Specifies if this list can be edited.
        /// </summary>
        public virtual bool CanEdit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                Open();
                return !ReadOnly;
            }
        }

        /// <summary>
        /// Specifies if this list can have objects removed.
        /// </summary>
        public virtual bool CanDelete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                Open();
                return !ReadOnly;
            }
        }
        #endregion

        #region Public Methods
        //---------------------------------------------------------------------
        // Creating new objects
        //---------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual BizObject CreateNew()
        {
            // CheckOpen(false) opens an inactive list instead of throwing, and Open then also
            // covers an active list that has no slots yet.
            CheckOpen(false);
            Open();

            if (!CanInsert)
            {
                throw new NotSupportedException();
            }

            // The object is created with index -1, appended as the last slot and announced to the
            // enumerator before Initialize runs, so initialization already sees it in the list.
            // The appended reference always uses the true argument, whatever UseWeakReference
            // says.
            BizObject bizObj = this.CreateBizObject(-1);

            _items.Add(new BizObjectWeakReference(bizObj, true));
            Enumerator.NotifyModified();
            InitializeBizObject(bizObj);

            // BoiCortex checks for index of added object
            if (_listChanged != null && !QuickMode)
            {
                _listChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, bizObj.Index));
            }

            if (Owner is BizObject)
            {
                ((BizObject)Owner).NotifyModified(true);
            }

            return bizObj;
        }

        /// <summary>
        /// The lists that name ICreateSingleObject create their one object through CreateNew.
        /// </summary>
        BizObject ICreateSingleObject.CreateNew()
        {
            return CreateNew();
        }

        /// <summary>
        /// Called by the constructors of the step and resource lists; the list needs no setup
        /// beyond its base constructor.
        /// </summary>
        protected void InitializePrivateObjects()
        {
        }

        /// <summary>
        /// Called after a new BizObject is created to initialize data values in the object.

        /// </summary>
        /// <param name="bizObject"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void InitializeBizObject(BizObject bizObject)
        {
            // Called both for objects created lazily by the indexer and for new objects from
            // CreateNew, so overrides affect both paths.
            bizObject.Initialize();
        }

        /// <summary>
        /// Creates a new object in this list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual BizObject AddNew()
        {
            return CreateNew();
        }


        //---------------------------------------------------------------------
        // Editing methods
        //---------------------------------------------------------------------

        /// <summary>
        /// Returns an array of <see cref="T:Zenvidex.Fenvolin.Data.BizObject" /> objects that have <see cref="P:Zenvidex.Fenvolin.Data.BizObject.Modified" /> values of true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BizObject[] GetChanges()
        {
            // Scans only filled slots and skips disposed objects, so unloaded records never count
            // as changes. It returns null, not an empty array, when nothing is modified.
            System.Collections.Generic.List<BizObject> items = new System.Collections.Generic.List<BizObject>();
            var innerList = InternalItemsList;
            for (int i = 0; i < innerList.Count; ++i)
            {
                BizObject item = innerList[i];
                if (item != null && !item.Disposed && item.Modified)
                {
                    items.Add(InternalItemsList[i]);
                }
            }
            if (items.Count == 0)
                return null;
            BizObject[] retVal = new BizObject[items.Count];
            for (int i = 0; i < items.Count; ++i)
                retVal[i] = items[i];
            return retVal;
        }
        /// <summary>
        /// Posts all modified BizObjects in this list and prepares them to be applied to the underlying data source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void PostAll()
        {
            // Only loaded slots are checked, so no record is created just to test whether it is
            // modified; each modified item is posted in index order.
            this.Open();
            var innerList = InternalItemsList;
            for (int i = 0; i < innerList.Count; ++i)
            {
                if (innerList[i] != null)
                {
                    BizObject item = this[i];
                    if (item.Modified)
                        item.Post();
                }
            }
        }

        /// <summary>
        /// Notify all Modified BizObjects that they are being saved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void NotifyAllSaving()
        {
            // CheckOpen(true) makes this throw NotSupportedException on an inactive list;
            // NotifyAllSaved and ResetAll behave the same way.
            this.CheckOpen(true);
            if (InternalItemsList != null)
            {
                var innerList = InternalItemsList;
                for (int i = 0; i < innerList.Count; ++i)
                {
                    if (innerList[i] != null)
                    {
                        BizObject item = this[i];
                        if (item.Modified)
                            item.Saving();
                    }
                }
            }
        }

        /// <summary>
        /// Notify all Modified BizObjects that they have been saved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void NotifyAllSaved()
        {
            this.CheckOpen(true);
            if (InternalItemsList != null)
            {
                var innerList = InternalItemsList;
                for (int i = 0; i < innerList.Count; ++i)
                {
                    if (innerList[i] != null)
                    {
                        BizObject item = this[i];
                        if (item.Modified)
                        {
                            // For each modified item the order is Reset, then Saved, then the
                            // slot's Strong flag is cleared, as ResetAll also does for the items
                            // it resets.
                            item.Reset();
                            item.Saved();
                            this._items[i].Strong = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets all <see cref="P:Zenvidex.Fenvolin.Data.BizObject.Modified" /> objects to their unmodified state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void ResetAll()
        {
            this.CheckOpen(true);
            if (InternalItemsList != null)
            {
                var innerList = InternalItemsList;
                for (int i = 0; i < innerList.Count; ++i)
                {
                    if (innerList[i] != null)
                    {
                        BizObject item = this[i];
                        if (item.Modified)
                        {
                            item.Reset();
                            this._items[i].Strong = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves (inserts, updates or deletes) all records in this list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveAll()
        {
            // The order is fixed: items are told they are saving while still modified, then
            // posted, then Apply sends a list reset and leaves QuickMode, then every loaded item
            // is committed and told it was saved. An inactive list throws NotSupportedException
            // before any step runs.
            this.CheckOpen(true);
            NotifyAllSaving();
            PostAll();
            Apply(true);
            CommitAll();
            NotifyAllSaved();
        }

        /// <summary>
        /// Resets the internal state of all objects to no-longer ?new? or ?modified? in preparation for a save.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CommitAll()
        {
            // Commits every loaded object, modified or not; empty slots are skipped.
            if (InternalItemsList != null)
            {
                var innerList = InternalItemsList;
                for (int i = 0; i < innerList.Count; ++i)
                {
                    if (innerList[i] != null)
                    {
                        this[i].Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cancels any modifications to the objects in the collection.  Syntactic sugar for ResetAll, RefreshAll, and ClearItems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CancelAll()
        {
            // Walks from the last slot down, so if a Cancel removes a slot, the indices still to
            // be visited do not shift.
            this.CheckOpen(true);
            if (InternalItemsList != null)
            {
                for (int i = InternalItemsList.Count - 1; i >= 0; --i)
                {
                    if (InternalItemsList[i] != null)
                    {
                        BizObject item = this[i];
                        if (item.Modified)
                        {
                            item.Cancel();
                        }
                    }
                }
            }
            // The flag is cleared before SendListReset because SendListReset stays silent while
            // QuickMode is on; the enumerator's modification state is reset afterwards.
            if (this._quickMode)
            {
                this._quickMode = false;
                SendListReset();
            }

            this.Enumerator.NotifyResetModified();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void NotifyItemDeleted()
        {
            // Only resets the enumerator's modification tracking; unlike Delete it sends no
            // ListChanged event.
            Enumerator.NotifyResetModified();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void DeleteInternal(BizObject bizObject)
        {
            // DeleteAll routes each deletion through this hook, so overrides can change how a
            // single item is removed.
            bizObject.Delete();
        }

        /// <summary>
        /// Deletes all objects in this list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteAll()
        {
            CheckOpen(true);
            // Deletes from the end and reads Count again each time, so the loop ends once
            // deletions have emptied the list. Example: with 3 items it deletes index 2, then 1,
            // then 0.
            while (Count > 0)
            {
                DeleteInternal(this[Count - 1]);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CheckOpen(bool generateError)
        {
            // With generateError true an inactive list throws NotSupportedException; with false it
            // is opened. An active list passes either way, even if it has no slots yet.
            if (!IsActive)
            {
                if (generateError)
                    throw new NotSupportedException();
                Open();
            }
        }

        /// Return <B>True</B> If any List object is modified.
        public bool Modified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Count opens the list, and only filled slots are asked, so the result is true at
                // the first loaded modified item and false for a list none of whose items has been
                // read.
                for (int i = 0; i < Count; ++i)
                {
                    if (InternalItemsList[i] != null && InternalItemsList[i].Modified)
                        return true;
                }
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void Apply(bool raiseEvent)
        {
            // With raiseEvent set, a reset goes out first, and SendListReset drops it while
            // QuickMode is on. Leaving QuickMode then sends a second reset that does reach
            // listeners, so either way controls get exactly one reset.
            if (raiseEvent)
                SendListReset();

            if (this._quickMode)
            {
                this._quickMode = false;
                if (raiseEvent)
                    SendListReset();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SendListReset()
        {
            // Helps fight against ArgumentExceptions from DataGrid      
            if (_listChanged != null && !QuickMode)
                _listChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int RemoveFromInternalList(BizObject bizObject)
        {
            // Returns the former index so CancelDelete can put the object back at the same
            // position.
            int index = InternalItemsList.IndexOf(bizObject);
            InternalItemsList.Remove(index);
            return index;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CancelDelete(BizObject bizObject, int index)
        {
            // The reference follows UseWeakReference, and inserting at the old index moves the
            // later items back up by one; a full Reset follows because their indices changed.
            BizObjectWeakReference weakRef = UseWeakReference ?
                new BizObjectWeakReference(bizObject) : new BizObjectWeakReference(bizObject, true);
            _items.Insert(index, weakRef);

            if (_listChanged != null && !QuickMode)
            {
                _listChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Delete(BizObject bizObject, int index)
        {
            // The object is removed and the enumerator told before ItemDeleted is raised with the
            // caller's index. An ArgumentOutOfRangeException from a bound control or from the
            // owner's notification is swallowed after the slot is already gone.
            InternalItemsList.Remove(bizObject);
            Enumerator.NotifyModified();
            try
            {
                if (_listChanged != null && !QuickMode)
                {
                    _listChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
                }
                if (Owner is BizObject)
                {
                    ((BizObject)Owner).NotifyModified(true);
                }
            }
            catch (ArgumentOutOfRangeException) { }
        }


        /// <summary>
        /// Reads the same field Validate checks, so it becomes true after Invalidate and never
        /// throws itself.
        /// </summary>
        public bool IsDisposed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._app == null; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void NotifyModified(BizObject item)
        {
            // WeakItemList records the change first. Listeners then get ItemChanged at the item's
            // index, the owning BizObject is marked modified, and with SendReset on a full Reset
            // follows. All ListChanged events are skipped while QuickMode is on.
            WeakItemList.Modified(item);
            if (_listChanged != null && !QuickMode)
            {
                _listChanged(this, new ListChangedEventArgs(ListChangedType.ItemChanged, item.Index, item.Index));
                if (Owner is BizObject)
                    ((BizObject)Owner).NotifyModified(true);
                if (SendReset)
                {
                    _listChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
                }
            }
        }

        bool _sendReset;

        /// <summary>
        /// Send modify event
        /// </summary>
        public bool SendReset
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _sendReset; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _sendReset = value; }
        }

        bool _quickMode;

        /// <summary>
        /// 更新数据的时候是否禁止触发事件
        /// 默认为false
        /// </summary>
        public bool QuickMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _quickMode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Setting the flag on an inactive list throws NotSupportedException. While it is
                // on, adds, deletes, edits and resets raise no ListChanged; CancelAll and Apply
                // turn it off and send one reset.
                CheckOpen(true);
                _quickMode = value;
            }
        }
        #endregion

        #region Quicksearching

        /// <summary>
        /// 搜索
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual BizObject[] QuickSearch(string[] propDefNames, object[] values)
        {
            return QuickSearch(propDefNames, values, 0);
        }

        /// <summary>
        /// 搜索
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual BizObject[] QuickSearch(string[] propDefNames, object[] values, int maxCount)
        {
            // Every name is checked before scanning: an unknown name or a def with AllowFiltering
            // false throws ArgumentException. values pairs with propDefNames by position.
            Open();
            foreach (string propDefName in propDefNames)
            {
                PropertyDef pd = PropertyDefs[propDefName];
                if (pd == null)
                    throw new ArgumentException(string.Format((string)(Translate)"{0} is not a valid quick search property name.", propDefName));
                if (!pd.AllowFiltering)
                    throw new ArgumentException(string.Format((string)(Translate)"{0} does not allow filtering.", propDefName));
            }
            if (InternalItemsList != null)
            {
                List<BizObject> results = new List<BizObject>();
                // foreach goes through IEnumerable.GetEnumerator, so each search restarts the
                // enumerator. An item matches only if all pairs match, and maxCount 0 or less
                // means no limit. Example: names {Code, Kind}, values {"A1", "x"}, maxCount 1
                // returns the first item whose Code and Kind both match.
                foreach (BizObject instance in this)
                {
                    bool match = true;
                    for (int i = 0; i < propDefNames.Length; ++i)
                    {
                        if (!CompareValues(instance[propDefNames[i]].Value, values[i]))
                        {
                            match = false;
                            break;
                        }
                    }
                    if (match)
                    {
                        results.Add(instance);
                        if (maxCount > 0 && maxCount == results.Count)
                            break;
                    }
                }
                return results.ToArray();
            }
            else return new BizObject[0];
        }

        /// <summary>
        /// 比较
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected static bool CompareValues(object value1, object value2)
        {
            // Values are compared by their ToString text, so int 5 and "5" match, while 1.50m and
            // 1.5 do not ("1.50" against "1.5"). Two nulls match; null never matches a value.
            if (value1 != null && value2 != null)
            {
                return value1.ToString() == value2.ToString();
            }
            else return value1 == null && value2 == null;
        }
        #endregion

        #region Searching

        /// <summary>
        /// Gets or sets the filter condition used by the <see cref="T:Zenvidex.Fenvolin.Data.BizObjectList" />.
        /// </summary>
        /// <remarks>
        /// <note>
        /// It is important to note that the
        /// method <see cref="M:Zenvidex.Fenvolin.Data.BizObjectList.Prepare" /> regenerates the condition.
        /// </note>
        /// </remarks>
        public virtual Zenvidex.Fenvolin.QB.Condition Filter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The base list has no filter. SearchObject calls Filter methods on the clone, so
                // a list used with SearchObject has to override this to return a Condition.
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="T:Zenvidex.Fenvolin.Data.BizObjectList" /> supports filtering.
        /// </summary>
        /// <value><c>true</c> if the list support filtering;otherwise, <c>false</c> .</value>
        /// <remarks>
        /// Allows a class to indicate if it works with <see cref="T:Zenvidex.Fenvolin.Data.BizObjectList.Filter" />. A BizObjectList implementation might internally implement a search or query which doesn't rely on the <see cref="T:Zenvidex.Fenvolin.Data.BizObjectList.Filter" />.
        /// </remarks>
        public virtual bool AllowsFiltering
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The base list reports that it does not use Filter; derived lists that do
                // override this.
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String GetFilterText(BizObjectList list, Condition filter, System.Collections.Generic.Dictionary<string, string> nameToCaptionMapping)
        {
            // Renders the filter with each column name replaced by a caption, taken from
            // nameToCaptionMapping or, when that is null, from the list's PropertyDef. Example: a
            // column Amt whose caption is Amount appears as Amount. An empty caption throws
            // InvalidOperationException, a name missing from the mapping throws
            // KeyNotFoundException, and a null or empty filter gives null.
            if (filter != null && filter.HasExpression)
            {
                // clone the condition to avoid changings, and keep the alias.
                Condition cond = filter.Clone(null);
                GenericVisitor<Zenvidex.Fenvolin.QB.Expression.ColumnNode> visitor = new GenericVisitor<Zenvidex.Fenvolin.QB.Expression.ColumnNode>(colNode =>
                {
                    SourceColumn col = colNode.Column;
                    string alias = nameToCaptionMapping == null ? list.PropertyDefs[col.Name].Caption : nameToCaptionMapping[col.Name];
                    if (string.IsNullOrEmpty(alias))
                        throw new InvalidOperationException((string)(Translate)"Unexpected situation occured during render of filter preview.");
                    colNode.Column = new TableColumn(null, alias, col.PropType);
                }, false);
                // The visitor rewrites only the clone, so the caller's filter keeps its real
                // column names.
                cond.Accept(visitor);

                return cond.ToFilterString();
            }
            return null;
        }

        /// <summary>
        /// Clones this list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual BizObjectList Clone()
        {
            // Creates an instance of the same runtime type with the same Application and owner,
            // then copies every param value by name in index order.
            BizObjectList result = (BizObjectList)FastActivator.CreateInstance(GetType());
            result.SetCreateParams(this.Application, this.Owner);
            for (int i = 0; i < this.Params.Count; ++i)
            {
                result.Params[this.Params[i].Name].Value = this.Params[i].Value;
            }
            // The clone is marked inactive so Prepare runs without loading, then the source's
            // active flag is copied. Its slots are still missing, so the next Open on the clone
            // runs in full.
            result._isActive = false;
            // only prepare this time - search will open it after setting filter
            result.Prepare();
            // Preserve the state(active) of original list, but it won't reload data before IBizObjectList.Open() is called.
            if (this._isActive)
                result._isActive = true;

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void PrepareSearchParams(BizObjectList searchObject)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual BizObjectList SearchObject(string searchText)
        {
            // Clones the list, lets the subclass adjust the clone's params, and then closes and
            // prepares the clone. Close leaves it inactive, so the Open at the end loads data with
            // the new filter. The original list is not changed.
            BizObjectList searchObject = Clone();

            // prepare for search
            PrepareSearchParams(searchObject);
            searchObject.Close();
            searchObject.Prepare();


            // The text is parsed once as a number and once as a date, both under the current
            // culture. One text can pass both, and each kind that passes adds its own OR branch.
            double numberValue;
            bool isNumber = Double.TryParse(searchText, out numberValue);
            DateTime dateTime;
            bool isDate = DateTime.TryParse(searchText, out dateTime);

            // Only FieldPropertyDefs that allow filtering take part. Text fields get a contains
            // test, Decimal and Float fields an equality test when the text is numeric, and Date
            // and DateTime fields a whole-day range when it is a date. All branches are ORed onto
            // the clone's Filter.
            for (int i = 0; i < searchObject.PropertyDefs.Count; ++i)
            {
                FieldPropertyDef propDef = searchObject.PropertyDefs[i] as FieldPropertyDef;
                if (propDef != null && propDef.AllowFiltering)
                {
                    TableColumn col = new TableColumn(null, propDef.FieldName, propDef.PropertyType);
                    if (propDef.PropertyType == PropertyType.Text)
                    {
                        searchObject.Filter.OrContainsString(col, searchText);
                    }
                    if (isNumber)
                    {
                        if (propDef.PropertyType == PropertyType.Decimal || propDef.PropertyType == PropertyType.Float)
                        {
                            searchObject.Filter.OrEqualTo(col, numberValue);
                        }
                    }
                    if (isDate)
                    {
                        if (propDef.PropertyType == PropertyType.Date || propDef.PropertyType == PropertyType.DateTime)
                        {
                            // The range runs from midnight of the parsed day up to, but not
                            // including, the next midnight, so any time that day matches. A value
                            // parsed as 15:30 gives 00:00 that day to 00:00 the next.
                            DateTime dayStart = dateTime.Date;
                            DateTime nextDayStart = dateTime.AddDays(1).Date;
                            Condition anotherCond = new Condition();
                            anotherCond.GreaterThanOrEqualTo(col, dayStart);
                            anotherCond.LessThan(col, nextDayStart);
                            searchObject.Filter.Or(anotherCond);
                        }
                    }
                }
            }
            // Opening loads the clone with the combined filter, and the clone is what the caller
            // receives.
            searchObject.Open();
            return searchObject;
        }
        #endregion
    }
}
