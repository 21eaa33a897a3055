/*
 * Base for a single field of a business record: it stores and converts the value, checks whether
 * editing is allowed, tracks a modified flag and raises change, reset and post events to one
 * combined handler. Writes through Value validate the field and check access, then go through
 * DirectValue, which raises Changing (a handler may substitute the value), stores via
 * InternalSetValue, sets the modified flag and tells the owner, then raises Changed. Reset and
 * Commit both end in DirectReset, which undoes unsaved changes and clears the flag. Once
 * Invalidate has run, Validate makes most members throw AlreadyDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data {
    [System.Runtime.InteropServices.ComVisible(false)]
    [AllowFiltering(false)]
    [DebuggerDisplay("{Name}: {OldValue} → {Value} (Modified: {Modified})")]
    [PropertyDataType(PropertyType.Text)]
    [PropertyDefType(typeof(PropertyDef))]
    public abstract class Property : MarshalByRefObject, IProperty, IObjectListItem {
        /// <summary>
        /// Produces the owner's type name and the field name joined by a dot, used as the
        /// access-denied message.
        /// </summary>
        private const string AccessDeniedMessageFormat = "{0}.{1}";

        protected Property(BizObject owner) {
            _owner = owner;
        }

        protected abstract object InternalGetValue();
        protected abstract void InternalSetValue(object value);
        public abstract PropertyType PropType {
            get;
        }
        public abstract object OldValue {
            get;
        }

        protected abstract void ResetInternal();
        protected internal abstract void Post();

        /// <summary>
        /// Detaches the field from its owner; after this, Validate throws on most members because
        /// _owner is null, and handlers are dropped so no further events are raised.
        /// </summary>
        internal void Invalidate() {
            _owner = null;
            PropertyEventHandler = null;
            _propDef = null;
        }

        /// <summary>
        /// The definition is fetched from the owner once and then cached until Invalidate clears
        /// it.
        /// </summary>
        private void CheckPropertyDef() {
            if ((_propDef != null)) {
                return;
            }
            _propDef = Owner.GetPropertyDef(this);
        }

        public PropertyDef PropertyDef {
            get {
                // Validate runs first so a detached field throws AlreadyDisposedException instead
                // of calling the owner through a null reference.
                Validate();
                CheckPropertyDef();
                return _propDef;
            }
        }

        public string HashCode {
            get {
                return PropertyDef.HashCode;
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public BizObject Owner {
            get {
                Validate();
                return _owner;
            }
        }

        public string Name {
            get {
                return PropertyDef.Name;
            }
        }

        public string Caption {
            get {
                return PropertyDef.Caption;
            }
        }

        public string ImageIndexProperty {
            get {
                return PropertyDef.ImageIndexProperty;
            }
        }

        /// <summary>
        /// The owner gets the final say, receiving the definition's flag as the default it may keep
        /// or override.
        /// </summary>
        public bool IsRequired {
            get {
                return Owner.InternalPropRequired(this, PropertyDef.IsRequired);
            }
        }

        public bool Modified {
            get {
                Validate();
                return _modified;
            }
        }

        public bool IsKeyProperty {
            get {
                return PropertyDef.IsKeyProperty;
            }
        }

        public virtual string Mask {
            get {
                return PropertyDef.Mask;
            }
        }

        public virtual long MaxLength {
            get {
                return PropertyDef.MaxLength;
            }
        }

        /// <summary>
        /// Reading does not check edit rights; writing does, unless the owner is initializing.
        /// </summary>
        public virtual object Value {
            get {
                Validate();
                return DirectValue;
            }
            set {
                Validate();
                CheckAccess();
                DirectValue = value;
            }
        }

        /// <summary>
        /// Null maps to null rather than an empty string.
        /// </summary>
        public virtual string AsString {
            get {
                if (IsNull) {
                    return null;
                }
                return Value.ToString();
            }
            set {
                Value = value;
            }
        }

        /// <summary>
        /// The typed accessors reject every conversion by default; subclasses override only the
        /// types they support.
        /// </summary>
        public virtual short AsSmallInt {
            get {
                throw new InvalidTypecastException(this);
            }
            set {
                throw new InvalidTypecastException(this);
            }
        }

        public virtual int AsInteger {
            get {
                throw new InvalidTypecastException(this);
            }
            set {
                throw new InvalidTypecastException(this);
            }
        }

        public virtual long AsLongInt {
            get {
                throw new InvalidTypecastException(this);
            }
            set {
                throw new InvalidTypecastException(this);
            }
        }

        public virtual double AsDouble {
            get {
                throw new InvalidTypecastException(this);
            }
            set {
                throw new InvalidTypecastException(this);
            }
        }

        public virtual decimal AsDecimal {
            get {
                throw new InvalidTypecastException(this);
            }
            set {
                throw new InvalidTypecastException(this);
            }
        }

        public virtual bool AsBoolean {
            get {
                throw new InvalidTypecastException(this);
            }
            set {
                throw new InvalidTypecastException(this);
            }
        }

        public virtual System.DateTime AsDateTime {
            get {
                // Unboxing throws InvalidCastException when Value is not a DateTime and
                // NullReferenceException when it is null.
                return ((System.DateTime)(Value));
            }
            set {
                Value = value;
            }
        }

        /// <summary>
        /// The value as a date editor binds it: null while the property is null, and the date
        /// otherwise. Writing null (DBNull, as a binding writes a cleared editor) clears the
        /// property.
        /// </summary>
        public object AsDate {
            get {
                if (IsNull) {
                    return null;
                }
                return AsDateTime;
            }
            set {
                if (Converter.IsEmpty(value)) {
                    SetNull();
                }
                else {
                    AsDateTime = (System.DateTime)value;
                }
            }
        }

        /// <summary>
        /// The text a combo box shows for the value: the text of the KeyValueItems item whose key
        /// is the value, otherwise AsString. Writing an item's text stores that item's key, and
        /// any other text is stored as AsString.
        /// </summary>
        public string ItemKeyValueString {
            get {
                KeyValueList items = (this as IValueListProperty)?.KeyValueItems;
                if (items != null && !IsNull && items.ContainsKey(Value)) {
                    return items[items.IndexOfKey(Value)].Value.ToString();
                }
                return AsString;
            }
            set {
                KeyValueList items = (this as IValueListProperty)?.KeyValueItems;
                for (int i = 0; items != null && i < items.Count; i++) {
                    if (items[i].Value.ToString() == value) {
                        Value = items[i].Key;
                        return;
                    }
                }
                AsString = value;
            }
        }

        public virtual System.Guid AsGuid {
            get {
                throw new InvalidTypecastException(this);
            }
            set {
                throw new InvalidTypecastException(this);
            }
        }

        public PropertyAccess PropAccess {
            get {
                return PropertyDef.PropAccess;
            }
        }

        public PropertyRole PropertyRole {
            get {
                return PropertyDef.PropertyRole;
            }
        }

        /// <summary>
        /// Uses the Create access bit for records not yet saved and the Modify bit otherwise; for
        /// example, access of Create only allows editing a new record but not the same record after
        /// it is saved. Always false when the owner disallows editing.
        /// </summary>
        protected virtual bool InternalAllowEdit {
            get {
                if (Owner.AllowEdit) {
                    return (PropertyDef.PropAccess & ((Owner.IsNewItem) 
                                    ? PropertyAccess.Insert : PropertyAccess.Edit)) != 0;
                }
                return false;
            }
        }

        public bool AllowEdit {
            get {
                return Owner.InternalPropAllowEdit(this, InternalAllowEdit);
            }
        }

        public virtual void SetNull() {
            Value = null;
        }

        /// <summary>
        /// Public path that enforces edit rights; DirectReset is the internal path without the
        /// access check.
        /// </summary>
        public void Reset() {
            CheckAccess();
            DirectReset();
        }

        /// <summary>
        /// A no-op unless modified. The Resetting event still sees the current value, ResetInternal
        /// restores it, clearing the flag informs the owner, and only then is Reset raised.
        /// </summary>
        internal void DirectReset() {
            Validate();
            if (Modified) {
                NotifyResettingValue();
                ResetInternal();
                SetModified(false);
                NotifyResetValue();
            }
        }

        /// <summary>
        /// Returns the value to store: the handler's replacement only if AllowEditValue is still
        /// true after the call, otherwise the original; with no handlers, the original is returned
        /// unchanged.
        /// </summary>
        protected object NotifyChangingValue(object prevValue, object value, bool allowEditValue) {
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.Changing, prevValue, value, allowEditValue);
                PropertyEventHandler.Invoke(this, args);
                if (args.AllowEditValue) {
                    value = args.Value;
                }
            }
            return value;
        }

        protected void NotifyResettingValue() {
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.Resetting, Value, false);
                PropertyEventHandler.Invoke(this, args);
            }
        }

        protected void NotifyResetValue() {
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.Reset, null, false);
                PropertyEventHandler.Invoke(this, args);
            }
        }

        protected void NotifyPostingValue() {
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.Posting, Value, false);
                PropertyEventHandler.Invoke(this, args);
            }
        }

        protected void NotifyPostedValue() {
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.Posted, Value, false);
                PropertyEventHandler.Invoke(this, args);
            }
        }

        protected void NotifyChangedValue(object prevValue, object value) {
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.Changed, prevValue, value, false);
                PropertyEventHandler.Invoke(this, args);
            }
        }

        /// <summary>
        /// Replaces value and returns true only when a handler both changed the value and left
        /// editing allowed; every other case, including having no handlers, returns false and
        /// leaves value as it was.
        /// </summary>
        protected bool NotifyAskingValue(ref object value, bool allowEditValue) {
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.Asking, value, allowEditValue);
                PropertyEventHandler.Invoke(this, args);
                if ((args.ValueModified && args.AllowEditValue)) {
                    value = args.Value;
                    return true;
                }
            }
            return false;
        }

        protected void Validate() {
            if ((_owner == null)) {
                throw new AlreadyDisposedException(this);
            }
        }

        /// <summary>
        /// Edit rights are skipped entirely while the owner is initializing, so loading code can
        /// fill fields that users could not edit.
        /// </summary>
        protected virtual void CheckAccess() {
            if ((Owner.Initializing == false)) {
                if ((AllowEdit == false)) {
                    throw new AccessDeniedException(this, string.Format(AccessDeniedMessageFormat, Owner.GetType(), Name));
                }
            }
        }

        /// <summary>
        /// The owner is notified on every call, even when the flag does not change.
        /// </summary>
        protected virtual void SetModified(bool modified) {
            _modified = modified;
            Owner.NotifyModified(modified);
        }

        public virtual object DefaultValue {
            get {
                return PropertyDef.DefaultValue;
            }
        }

        public bool IsDynamic {
            get {
                return PropertyDef.IsDynamic;
            }
        }

        /// <summary>
        /// Only new records receive defaults, and a null default leaves the value alone; a non-null
        /// default goes through DirectValue, so it raises Changing and Changed and marks the field
        /// modified.
        /// </summary>
        protected internal virtual void Initialize() {
            if ((!Owner.IsNewItem)) {
                return;
            }
            if ((DefaultValue != null)) {
                DirectValue = DefaultValue;
            }
        }

        protected internal virtual object BindingValue {
            get {
                return Value;
            }
        }

        public int Index {
            get {
                return Owner.IndexOf(this);
            }
        }

        /// <summary>
        /// Goes through Value, so subclasses that override Value or IsNull decide what null means.
        /// </summary>
        public virtual bool IsNull {
            get {
                Validate();
                return (Value == null);
            }
        }

        /// <summary>
        /// Unmodified fields are skipped. For modified ones, CommitInternal runs first, then
        /// DirectReset raises the reset events, calls ResetInternal and clears the modified flag.
        /// </summary>
        internal void Commit() {
            if ((Modified == false)) {
                return;
            }
            CommitInternal();
            DirectReset();
        }

        protected virtual void CommitInternal() {
        }

        /// <summary>
        /// Uses DirectValue, so events fire and the field is marked modified, but edit rights are
        /// not checked.
        /// </summary>
        internal void CopyValueFrom(Property prop) {
            DirectValue = prop.Value;
        }

        internal void CopyValueFrom(KeyValuePair item) {
            DirectValue = item.Value;
        }

        /// <summary>
        /// Subclasses can raise events through this, but only the event accessors and Invalidate
        /// replace the handler.
        /// </summary>
        protected System.EventHandler<PropertyEventArgs> PropertyEventHandler {
            get {
                return _eventHandler;
            }
            private set {
                _eventHandler = value;
            }
        }

        /// <summary>
        /// Removing before combining keeps any delegate registered at most once, so adding the same
        /// handler twice still leads to one call per event.
        /// </summary>
        public event System.EventHandler<PropertyEventArgs> EventHandler {
            add {
                PropertyEventHandler = ((System.EventHandler<PropertyEventArgs>)(System.Delegate.Remove(PropertyEventHandler, value)));
                PropertyEventHandler = ((System.EventHandler<PropertyEventArgs>)(System.Delegate.Combine(PropertyEventHandler, value)));
            }
            remove {
                PropertyEventHandler = ((System.EventHandler<PropertyEventArgs>)(System.Delegate.Remove(PropertyEventHandler, value)));
            }
        }

        protected virtual void RaisePropertyEvent(PropertyEventType eventType) {
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(eventType);
                PropertyEventHandler.Invoke(this, args);
            }
        }

        /// <summary>
        /// The previous value is captured before storing. Changed is given the value as passed in,
        /// not one substituted by a Changing handler, and the modified flag is set even when the
        /// value did not differ.
        /// </summary>
        protected internal virtual object DirectValue {
            get {
                return InternalGetValue();
            }
            set {
                object prevValue = GetPrevValue();
                InternalSetValue(NotifyChangingValue(prevValue, value, true));
                SetModified(true);
                NotifyChangedValue(prevValue, value);
            }
        }

        /// <summary>
        /// Same event sequence as the DirectValue setter, but neither the modified flag nor the
        /// owner is touched.
        /// </summary>
        protected internal virtual void SetDirectValueNoModified(object value) {
            object prevValue = GetPrevValue();
            InternalSetValue(NotifyChangingValue(prevValue, value, true));
            NotifyChangedValue(prevValue, value);
        }

        /// <summary>
        /// Any exception from reading the current value yields null as the previous value, so a
        /// getter that throws does not stop the write.
        /// </summary>
        protected object GetPrevValue() {
            try {
                return InternalGetValue();
            }
            catch (Exception) {
            }
            return null;
        }

        /// <summary>
        /// Bypasses the edit check that SetNull applies through Value.
        /// </summary>
        protected internal virtual void DirectSetNull() {
            DirectValue = null;
        }

        /// <summary>
        /// Forwards the interface member to the virtual AsLongInt, passing the written value
        /// through Converter.ToLongInt first.
        /// </summary>
        long IProperty.AsLongInt {
            get {
                return AsLongInt;
            }
            set {
                AsLongInt = Converter.ToLongInt(value);
            }
        }

        /// <summary>
        /// Both null counts as equal and exactly one null as different. Otherwise the other field's
        /// value type picks the comparison: short or long compare AsLongInt, string compares
        /// AsString, and DateTime, bool and double compare their typed accessors. For example, two
        /// fields holding "abc" compare equal through AsString. Other types fall back to == on the
        /// two object values, which compares references. Any exception, such as
        /// InvalidTypecastException from an accessor this field does not support, returns false.
        /// </summary>
        public virtual bool CompareValue(Property property) {
            if ((IsNull && property.IsNull)) {
                return true;
            }
            if (((IsNull && (property.IsNull == false)) 
                        || ((IsNull == false) 
                            && property.IsNull))) {
                return false;
            }
            System.Type tp = Converter.GetCompatibleType(property.Value);
            try {
                if (((tp == typeof(short)) 
                            || (tp == typeof(long)))) {
                    return (property.AsLongInt == AsLongInt);
                }
                if ((tp == typeof(string))) {
                    return (property.AsString == AsString);
                }
                if ((tp == typeof(System.DateTime))) {
                    return (property.AsDateTime == AsDateTime);
                }
                if ((tp == typeof(bool))) {
                    return (property.AsBoolean == AsBoolean);
                }
                if ((tp == typeof(double))) {
                    return (property.AsDouble == AsDouble);
                }
                return (property.Value == Value);
            }
            catch (Exception) {
            }
            return false;
        }

        /// <summary>
        /// Null only after Invalidate, which is the state Validate checks for.
        /// </summary>
        private BizObject _owner;
        private bool _modified;
        /// <summary>
        /// Lazily filled cache of the owner's definition for this field.
        /// </summary>
        private PropertyDef _propDef;

        private System.EventHandler<PropertyEventArgs> _eventHandler;
    }
}
