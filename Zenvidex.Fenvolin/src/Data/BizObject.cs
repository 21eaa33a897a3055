/*
 * Holds one record's typed properties in a slot list that parallels its owning list's property
 * definitions, and drives the record's lifecycle through that owner. Initialize fills the slots
 * with static properties from cached getters, then reserves empty slots for dynamic definitions,
 * which are built only when first indexed. Save runs Saving, Post, the owner's Apply, Commit and
 * Saved in that order. Delete removes the record from the owner and detaches it. Cancel either
 * deletes a new record or resets its edited values. A record counts as disposed once its owner
 * reference is null, and most members check this first.
 */
namespace Zenvidex.Fenvolin.Data
{
    using Zenvidex.Fenvolin.Tools;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public abstract class BizObject : MarshalByRefObject, IDisposable, IBizObject, IDataPackage2
    {
        /// <summary>
        /// Null means disposed: Disposed, CheckLive and the early return in Dispose all depend on
        /// this.
        /// </summary>
        private BizObjectList _owner;
        /// <summary>
        /// One slot per property definition, at the same index as in the owner's PropertyDefs; a
        /// dynamic slot holds null until it is first read.
        /// </summary>
        private readonly List<Property> _props;
        /// <summary>
        /// Maps a slot index to the dynamic definition used to build that slot lazily; rebuilt by
        /// RegisterDynamicProperties.
        /// </summary>
        private readonly Dictionary<int, PropertyDef> _dynamicIndexPropertyDef;
        /// <summary>
        /// True while properties are being set up, so owner notifications for changes, saving,
        /// saving done and deleting are suppressed.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// Cached edit flag, recomputed from the properties after commit, reset, save and cancel.
        /// </summary>
        private bool _modified;
        private bool _isNewItem;
        private string _caption;
        private bool _markedToDelete;
        private BizObjectWeakReference _bizObjectWeakReference;
        private object _syncObject;

        /// <summary>
        /// A fresh record starts as new, so Modified, AllowEdit and AllowDelete return true until
        /// Commit clears _isNewItem. The starting capacity of 8 is raised to the definition count
        /// in Initialize.
        /// </summary>
        public BizObject()
        {
            this._isNewItem = true;
            this._props = new List<Property>(8);
            this._dynamicIndexPropertyDef = new Dictionary<int, PropertyDef>();
        }

        protected internal void SetOwner(BizObjectList owner)
        {
            this._owner = owner;
        }

        internal BizObjectWeakReference BizObjectWeakReference
        {
            get
            {
                return this._bizObjectWeakReference;
            }
            set
            {
                this._bizObjectWeakReference = value;
            }
        }

        /// <summary>
        /// Looks for PropertyDefTypeAttribute first on the property, then on the property's type,
        /// and throws NotSupportedException if neither has one. The definition class named by the
        /// attribute is built through its constructor taking the owning list and false, and then
        /// reads the property's own attributes through ProcessAttributes.
        /// </summary>
        internal static PropertyDef CreatePropertyDef(System.Reflection.PropertyInfo propInfo, PropertyDefList owner)
        {
            object[] attributes = propInfo.GetCustomAttributes(typeof(PropertyDefTypeAttribute), true);
            if (attributes.Length == 0)
            {
                attributes = propInfo.PropertyType.GetCustomAttributes(typeof(PropertyDefTypeAttribute), true);
            }
            if (attributes.Length == 0)
            {
                throw new NotSupportedException();
            }
            PropertyDefTypeAttribute attribute = (PropertyDefTypeAttribute) attributes[0];
            object[] args = new object[] { owner, false };
            PropertyDef def = (PropertyDef) Activator.CreateInstance(attribute.PropertyDefType, args);
            def.ProcessAttributes(propInfo);
            return def;
        }

        /// <summary>
        /// Read through the owner, so this needs an attached record.
        /// </summary>
        internal PropertyDefList PropertyDefs
        {
            get
            {
                return this._owner.PropertyDefs;
            }
        }

        public BizObjectList Owner
        {
            get
            {
                return this._owner;
            }
        }

        internal void AttachTo(BizObjectList owner)
        {
            this._owner = owner;
        }

        /// <summary>
        /// Clears the owner before calling Dispose, so Dispose returns at once and the owner's
        /// InvalidateItem is not called.
        /// </summary>
        internal void DetachAndDispose()
        {
            this._owner = null;
            this.Dispose();
        }

        /// <summary>
        /// Finds the property's slot and returns the definition at the same position, which depends
        /// on _props and PropertyDefs sharing indexes. Returns null for a property this record does
        /// not hold.
        /// </summary>
        internal PropertyDef GetPropertyDef(Property prop)
        {
            this.CheckLive();
            int index = this._props.IndexOf(prop);
            if (index > -1)
            {
                return this.Owner.PropertyDefs[index];
            }
            return null;
        }

        /// <summary>
        /// Computed on first read from CaptionAttribute on the runtime type, including inherited
        /// attributes, or from CaptionAttribute.DefaultValue, and then cached. An empty result is
        /// looked up again on the next read.
        /// </summary>
        public virtual string Caption
        {
            get
            {
                if (string.IsNullOrEmpty(this._caption))
                {
                    object[] attributes = base.GetType().GetCustomAttributes(typeof(CaptionAttribute), true);
                    this._caption = (attributes.Length != 0) ? ((CaptionAttribute) attributes[0]).Caption : CaptionAttribute.DefaultValue;
                }
                return this._caption;
            }
        }

        /// <summary>
        /// Counts definitions, not created properties, so a loop over this[i] may build pending
        /// dynamic properties along the way.
        /// </summary>
        public int Count
        {
            get
            {
                this.CheckLive();
                return this.PropertyDefs.Count;
            }
        }

        /// <summary>
        /// Dispatches on the type that Converter.GetCompatibleType reports. Int and long go to the
        /// slot indexer, strings go to the name indexer, and a PropertyRole value goes to the role
        /// indexer. Any other type, including other enums, throws NotSupportedException.
        /// </summary>
        IProperty IBizObject.this[object index]
        {
            get
            {
                this.CheckLive();
                Type type = Converter.GetCompatibleType(index);
                if ((typeof(int) == type) || (typeof(long) == type))
                {
                    return this[Converter.ToInt32(index)];
                }
                if (typeof(string) == type)
                {
                    return this[Converter.ToString(index)];
                }
                if ((typeof(Enum) == type) && (index != null) && (index.GetType() == typeof(PropertyRole)))
                {
                    return this[(PropertyRole) index];
                }
                throw new NotSupportedException((string)(Translate)"不支持的索引类型");
            }
        }

        /// <summary>
        /// Returns null when the owner defines no property with this role; otherwise returns the
        /// property at that definition's index.
        /// </summary>
        [ComVisible(false)]
        public Property this[PropertyRole fieldType]
        {
            get
            {
                this.CheckLive();
                PropertyDef def = this.Owner.PropertyDefs[fieldType];
                if (def != null)
                {
                    return this[def.Index];
                }
                return null;
            }
        }

        /// <summary>
        /// An index at or past the slot count throws NotSupportedException. A null slot is a
        /// dynamic property not yet created, which is built and stored on this first read.
        /// </summary>
        [ComVisible(false)]
        public Property this[int index]
        {
            get
            {
                this.CheckLive();
                if (index < this._props.Count)
                {
                    return this._props[index] ?? this.CreateAndInitDynamicProperty(index);
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns null for an unknown name. A definition index of -1 marks a property with no
        /// slot, which is read by reflection from the public property of the same name on the
        /// runtime type.
        /// </summary>
        [ComVisible(false)]
        public Property this[string name]
        {
            get
            {
                this.CheckLive();
                PropertyDef def = this.PropertyDefs[name];
                if (def == null)
                {
                    return null;
                }
                if (-1 == def.Index)
                {
                    return (Property) base.GetType().GetProperty(name).GetValue(this, null);
                }
                return this[def.Index];
            }
        }

        /// <summary>
        /// Stores the new property in its slot before initializing it. _initializing is raised
        /// around Initialize so the owner gets no change notifications, and the earlier flag is
        /// restored even if Initialize throws, so creation during Initialize keeps suppression on.
        /// A slot with no registered definition surfaces as NotSupportedException, carrying the
        /// missing key and the index.
        /// </summary>
        private Property CreateAndInitDynamicProperty(int index)
        {
            try
            {
                Property property = this._dynamicIndexPropertyDef[index].CreateDynamicProperty(this);
                this._props[index] = property;
                bool initializing = this._initializing;
                this._initializing = true;
                try
                {
                    property.Initialize();
                }
                finally
                {
                    this._initializing = initializing;
                }
                this.InitializeDynamicProperty(property);
                return property;
            }
            catch (KeyNotFoundException exception)
            {
                throw new NotSupportedException(string.Format("当前Biz不支持{0}属性({1})", exception.Message, index));
            }
        }

        /// <summary>
        /// Hook called after a lazily created dynamic property is initialized; it runs after
        /// notification suppression has ended.
        /// </summary>
        protected virtual void InitializeDynamicProperty(Property property)
        {
        }

        /// <summary>
        /// Called by the constructors of the step and resource objects; the base constructors
        /// already create the field objects, so there is nothing more to set up here.
        /// </summary>
        protected void InitializePrivateObjects()
        {
        }


        /// <summary>
        /// Does nothing if already detached. Otherwise it asks the owner to invalidate this record,
        /// and clears the owner even if that call throws, which marks the record disposed.
        /// </summary>
        [ComVisible(false)]
        internal void Dispose()
        {
            if (this._owner == null)
            {
                return;
            }
            try
            {
                this.Owner.InvalidateItem(this);
            }
            finally
            {
                this._owner = null;
            }
        }

        [ComVisible(false)]
        internal void CheckLive()
        {
            if (this.Disposed)
            {
                throw new AlreadyDisposedException(this);
            }
        }

        public bool Disposed
        {
            get
            {
                return this._owner == null;
            }
        }

        /// <summary>
        /// A new record always counts as modified, whatever its properties hold.
        /// </summary>
        public virtual bool Modified
        {
            get
            {
                return this.IsNewItem || this._modified;
            }
        }

        /// <summary>
        /// Does nothing for an unmodified record. Otherwise it commits every property and marks the
        /// record as no longer new; _modified is recomputed from the properties even if a commit
        /// throws.
        /// </summary>
        internal void Commit()
        {
            if (this.Modified)
            {
                try
                {
                    this.CheckLive();
                    for (int i = 0; i < this.Count; i++)
                    {
                        this[i].Commit();
                    }
                    this._isNewItem = false;
                }
                finally
                {
                    this._modified = this.InternalGetModified();
                }
            }
        }

        /// <summary>
        /// A saved record needs AllowDelete, but a new one may always be deleted. The owner is
        /// captured before DeleteInternal because that call detaches the record and clears Owner,
        /// while the owner still has to be told the delete finished.
        /// </summary>
        public void Delete()
        {
            this.CheckLive();
            if (!this.IsNewItem && !this.AllowDelete)
            {
                throw new AccessDeniedException(this, (string)(Translate)@"对象不允许删除");
            }
            if (!this._initializing)
            {
                this.Owner.NotifyDeleting(this);
            }
            BizObjectList owner = this.Owner;
            this.DeleteInternal();
            owner.NotifyItemDeleted();
        }

        /// <summary>
        /// Skipped when nothing is modified. Otherwise every property is reset, either directly or
        /// through its normal Reset, and _modified is recomputed even if a reset throws.
        /// </summary>
        private void DoReset(bool directly)
        {
            if (this.Modified)
            {
                try
                {
                    this.CheckLive();
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (directly)
                        {
                            this[i].DirectReset();
                        }
                        else
                        {
                            this[i].Reset();
                        }
                    }
                }
                finally
                {
                    this._modified = this.InternalGetModified();
                }
            }
        }

        internal void DirectReset()
        {
            this.DoReset(true);
        }

        /// <summary>
        /// Needs an attached owner, since the definitions come from it. Static slots are registered
        /// first and dynamic placeholders are appended after them. Only slots that already hold a
        /// property are initialized, which leaves dynamic ones for first access. Owner
        /// notifications stay off throughout.
        /// </summary>
        internal void Initialize()
        {
            this._initializing = true;
            try
            {
                // Raises capacity so that registering slots does not reallocate; Math.Max keeps a
                // larger existing capacity.
                this._props.Capacity = Math.Max(this._props.Capacity, this.Count);
                this.RegisterStaticProperties();
                this.RegisterDynamicProperties();
                for (int i = 0; i < this.PropertyDefs.Count; i++)
                {
                    if (this._props[i] != null)
                    {
                        this._props[i].Initialize();
                    }
                }
                this.InitializeInternal();
            }
            finally
            {
                this._initializing = false;
            }
        }

        internal bool Initializing
        {
            get
            {
                return this._initializing;
            }
        }

        internal int IndexOf(Property prop)
        {
            return this._props.IndexOf(prop);
        }

        /// <summary>
        /// A new record is always modified; otherwise the result is true as soon as any property
        /// reports Modified. Reading this[i] here may create pending dynamic properties.
        /// </summary>
        private bool InternalGetModified()
        {
            if (this.IsNewItem)
            {
                return true;
            }
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Modified)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Forwards a change to the owner unless the record is initializing or detached; unlike
        /// NotifyModified, it leaves _modified unchanged.
        /// </summary>
        internal void NotifyChanged()
        {
            if (!this._initializing && (this.Owner != null))
            {
                this.Owner.NotifyModified(this);
            }
        }

        /// <summary>
        /// Example: a property reports true while _modified is false, so _modified becomes true. If
        /// it later reports false, the flag is recomputed and stays true while any other property
        /// is still edited. When the reported state matches the cached flag, nothing is recomputed.
        /// </summary>
        internal void NotifyModified(bool modified)
        {
            if (!this._initializing && (this.Owner != null))
            {
                this.Owner.NotifyModified(this);
            }
            if (this._modified != modified)
            {
                this._modified = this.InternalGetModified() | modified;
            }
        }

        /// <summary>
        /// Adds one null slot for each dynamic definition at or after StaticCount and records which
        /// definition belongs to that index; non-dynamic definitions in that range get no slot.
        /// </summary>
        private void RegisterDynamicProperties()
        {
            PropertyDefList propertyDefs = this.Owner.PropertyDefs;
            this._dynamicIndexPropertyDef.Clear();
            for (int i = propertyDefs.StaticCount; i < propertyDefs.Count; i++)
            {
                PropertyDef def = propertyDefs[i];
                if (def.IsDynamic)
                {
                    this._props.Add(null);
                    this._dynamicIndexPropertyDef.Add(i, def);
                }
            }
        }
        /// <summary>
        /// Clears all slots and refills them, in array order, with the property objects returned by
        /// the cached getters for the runtime type.
        /// </summary>
        private void RegisterStaticProperties()
        {
            this._props.Clear();
            BizObjectList.ObjectPropertyInfo[] propertyInfoArray = BizObjectList.GetPropertyInfoArray(base.GetType());
            for (int i = 0; i < propertyInfoArray.Length; i++)
            {
                this._props.Add(propertyInfoArray[i].Getter(this));
            }
        }

        /// <summary>
        /// Runs the Posting hook, posts each property in index order, then runs the Posted hook.
        /// </summary>
        protected internal virtual void Post()
        {
            this.CheckLive();
            this.Posting();
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Post();
            }
            this.Posted();
        }

        protected internal void Reset()
        {
            this.DoReset(false);
        }

        protected virtual void Posted()
        {
        }

        protected virtual void Posting()
        {
        }

        internal void Saved()
        {
            if (!this._initializing)
            {
                this.Owner.NotifySaved(this);
            }
            this.SavedInternal();
        }

        internal void Saving()
        {
            if (!this._initializing)
            {
                this.Owner.NotifySaving(this);
            }
            this.SavingInternal();
        }

        protected virtual void SavedInternal()
        {
        }

        protected virtual void SavingInternal()
        {
        }

        /// <summary>
        /// A record marked to delete is deleted instead of saved. An unmodified record returns
        /// without any notification. _modified is recomputed even on failure, and Saved runs only
        /// when every step succeeded.
        /// </summary>
        public void Save()
        {
            if (this.MarkedToDelete)
            {
                this.Delete();
            }
            else
            {
                try
                {
                    this.CheckLive();
                    if (!this.Modified)
                    {
                        return;
                    }
                    this.Saving();
                    this.Post();
                    this.Owner.Apply(true);
                    this.Commit();
                }
                finally
                {
                    this._modified = this.InternalGetModified();
                }
                this.Saved();
            }
        }

        protected internal virtual void InitializeInternal()
        {
        }


        /// <summary>
        /// Removes the record from the owner's internal list, then applies and deletes at the
        /// returned index. Any failure hands the record back through CancelDelete with that index,
        /// which is -1 if removal itself failed, and rethrows. On success the list is reset and the
        /// owner notified; the record is detached last, so Owner is still available for these
        /// calls.
        /// </summary>
        protected virtual void DeleteInternal()
        {
            int index = -1;
            try
            {
                index = this.Owner.RemoveFromInternalList(this);
                this.Owner.Apply(false);
                this.Owner.Delete(this, index);
            }
            catch
            {
                this.Owner.CancelDelete(this, index);
                throw;
            }
            this.Owner.SendListReset();
            if (!this._initializing)
            {
                this.Owner.NotifyDeleted(this);
            }
            this.DetachAndDispose();
        }

        /// <summary>
        /// Skipped for a disposed or unmodified record. _modified is recomputed only for a record
        /// that was already saved, because CancelInternal deletes a new one.
        /// </summary>
        public void Cancel()
        {
            if (!this.Disposed && (this.Modified || this.IsNewItem))
            {
                bool wasSaved = !this.IsNewItem;
                try
                {
                    this.CancelInternal();
                }
                finally
                {
                    if (wasSaved)
                    {
                        this._modified = this.InternalGetModified();
                    }
                }
            }
        }

        protected virtual void CancelInternal()
        {
            if (this.IsNewItem)
            {
                this.Delete();
            }
            else
            {
                this.DirectReset();
            }
        }

        /// <summary>
        /// Position in the owner's list, found through IList.IndexOf.
        /// </summary>
        public int Index
        {
            get
            {
                return ((IList) this._owner).IndexOf(this);
            }
        }

        public virtual bool IsNewItem
        {
            get
            {
                return this._isNewItem;
            }
        }

        /// <summary>
        /// A detached record reports false here and in IsLastItem rather than throwing.
        /// </summary>
        public virtual bool IsFirstItem
        {
            get
            {
                return (this.Owner != null) && (this.Index == 0);
            }
        }

        public virtual bool IsLastItem
        {
            get
            {
                return (this.Owner != null) && (this.Index == (this.Owner.Count - 1));
            }
        }

        /// <summary>
        /// A new record may always be edited; a saved one follows the owner's CanEdit.
        /// </summary>
        public virtual bool AllowEdit
        {
            get
            {
                if (this.IsNewItem)
                {
                    return true;
                }
                return this.Owner.CanEdit;
            }
        }

        /// <summary>
        /// Delete checks this only for records that are not new.
        /// </summary>
        public virtual bool AllowDelete
        {
            get
            {
                if (this.IsNewItem)
                {
                    return true;
                }
                return this.Owner.CanDelete;
            }
        }

        /// <summary>
        /// Text of the property with the Caption role, or null if the owner defines no such
        /// property.
        /// </summary>
        public virtual string UniqueCaption
        {
            get
            {
                Property property = this[PropertyRole.Caption];
                if (property != null)
                {
                    return property.AsString;
                }
                return null;
            }
        }

        /// <summary>
        /// Throws for a disposed record, then discards edits through Cancel, so a new record is
        /// deleted.
        /// </summary>
        public virtual void Refresh()
        {
            this.CheckLive();
            this.Cancel();
        }

        protected internal Application Application
        {
            get
            {
                return this._owner.Application;
            }
        }

        public bool MarkedToDelete
        {
            get
            {
                return this._markedToDelete;
            }
            set
            {
                this._markedToDelete = value;
            }
        }

        /// <summary>
        /// This hook and the following InternalProp and InternalGet hooks let a subclass adjust
        /// per-property defaults; the base versions return what they are given.
        /// </summary>
        protected internal virtual bool InternalPropAllowEdit(Property prop, bool allow)
        {
            return allow;
        }

        protected internal virtual bool InternalPropRequired(Property prop, bool required)
        {
            return required;
        }

        protected internal virtual SystemObjectTypes InternalPropObjectType(Property prop, SystemObjectTypes defaultObjectType)
        {
            return defaultObjectType;
        }

        protected internal virtual ArrayList InternalGetValueList(Property prop, ArrayList items)
        {
            return items;
        }

        protected internal virtual KeyValueList InternalGetKeyValueList(Property prop, KeyValueList keyValueItems)
        {
            return keyValueItems;
        }

        /// <summary>
        /// Created lazily under a lock on _props, so concurrent first reads share one object.
        /// </summary>
        public object SyncObject
        {
            get
            {
                lock (this._props)
                {
                    if (this._syncObject == null)
                    {
                        this._syncObject = new object();
                    }
                    return this._syncObject;
                }
            }
        }

        void IDisposable.Dispose()
        {
            this.Dispose();
        }
    }
}
