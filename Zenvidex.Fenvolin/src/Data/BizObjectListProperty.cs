/*
 * Exposes a related list of records as a read-only field of its owning record, building the list
 * only when it is first read and holding it through a weak reference so it is rebuilt if it is
 * collected or disposed. The list comes either from an event handler that answers a creating event
 * or from an instance of the list type named by the field definition. Every list it hands out is
 * subscribed to its events, and each time the list opens, the owner's current values are copied
 * into the list parameters again. Scalar getters and all setters, null-setting and reset throw
 * NotSupportedException.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data {
    [PropertyDataType(PropertyType.ObjectList)]
    [PropertyDefType(typeof(BizObjectListPropertyDef))]
    [AllowFiltering(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BizObjectListProperty : Property {
        public BizObjectListProperty(BizObject item) : 
                base(item) {
        }

        /// <summary>
        /// The cast assumes the definition is a BizObjectListPropertyDef, as the PropertyDefType
        /// attribute declares; any other definition type makes this throw InvalidCastException.
        /// </summary>
        protected System.Type BizObjectListType {
            get {
                return ((BizObjectListPropertyDef)(PropertyDef)).BizObjectListType;
            }
        }

        /// <summary>
        /// Runs when the list raises Opening, so the parameters reflect the owner's values at open
        /// time rather than at creation, and only then tells this field's handlers.
        /// </summary>
        private void NotifyBizObjectListOpening(BizObjectList bizObjectList) {
            SetBizObjectListParams(bizObjectList);
            if ((PropertyEventHandler != null)) {
                PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.OpeningBizObjectList);
                args.BizObjectList = bizObjectList;
                PropertyEventHandler.Invoke(this, args);
            }
        }

        /// <summary>
        /// For each mapping entry, the owner's property named PropertyName is copied into the list
        /// parameter named ParameterName; with mappings A→P and B→Q, Params[P] gets Owner[A].Value
        /// and Params[Q] gets Owner[B].Value. A null mapping list leaves the parameters untouched.
        /// </summary>
        private void SetBizObjectListParams(BizObjectList bizObjectList) {
            ParamMappingList paramMapping = ((BizObjectListPropertyDef)(PropertyDef)).Mapping;
            if ((paramMapping != null)) {
                int i;
                for (i = 0; (i < paramMapping.Count); i = (i + 1)) {
                    ParamMapping pMapping = paramMapping[i];
                    bizObjectList.Params[pMapping.ParameterName].Value = Owner[pMapping.PropertyName].Value;
                }
            }
        }

        /// <summary>
        /// Returns null when there are no handlers or no handler set args.BizObjectList; a list
        /// that a handler does supply gets the same Opening subscription and parameters as one
        /// built by the default path.
        /// </summary>
        private BizObjectList NotifyBizObjectListCreating() {
            if ((PropertyEventHandler == null)) {
                return null;
            }
            PropertyEventArgs args = new PropertyEventArgs(PropertyEventType.CreatingBizObjectList);
            args.BizObjectList = null;
            PropertyEventHandler.Invoke(this, args);
            if ((args.BizObjectList != null)) {
                args.BizObjectList.EventHandler += new System.EventHandler<BizObjectListEventArgs>(BizObjectListEventHandler);
                SetBizObjectListParams(args.BizObjectList);
            }
            return args.BizObjectList;
        }

        private void BizObjectListEventHandler(object sender, BizObjectListEventArgs e) {
            if ((e.EventType == BizObjectListEventType.Opening)) {
                NotifyBizObjectListOpening(((BizObjectList)(sender)));
            }
        }

        /// <summary>
        /// A handler-supplied list takes priority; otherwise the configured list type is
        /// instantiated and given the application of the owner's owner and the owning record before
        /// its parameters are set.
        /// </summary>
        protected virtual BizObjectList CreateBizObjectList() {
            BizObjectList result = NotifyBizObjectListCreating();
            if ((result == null)) {
                result = ((BizObjectList)(FastActivator.CreateInstance(BizObjectListType)));
                result.SetCreateParams(Owner.Owner.Application, Owner);
                result.EventHandler += new System.EventHandler<BizObjectListEventArgs>(BizObjectListEventHandler);
                SetBizObjectListParams(result);
            }
            return result;
        }

        /// <summary>
        /// A list that was collected or reports IsDisposed counts as missing and is replaced by a
        /// newly created one, so repeated reads return the same instance only while something else
        /// keeps it alive.
        /// </summary>
        private BizObjectList CheckBizObjectList() {
            BizObjectList result = null;
            if ((_bizObjectListRef != null)) {
                result = ((BizObjectList)(_bizObjectListRef.Target));
            }
            if (((result != null) 
                        && result.IsDisposed)) {
                result = null;
            }
            if ((result == null)) {
                result = CreateBizObjectList();
                // The WeakReference object is created once and afterwards only retargeted.
                if ((_bizObjectListRef == null)) {
                    _bizObjectListRef = new System.WeakReference(result);
                }
                else {
                    _bizObjectListRef.Target = result;
                }
            }
            return result;
        }

        /// <summary>
        /// Weak, so this field does not keep the list alive; null until the list is first
        /// requested.
        /// </summary>
        private System.WeakReference _bizObjectListRef;

        public BizObjectList LookupBizObjectList {
            get {
                return CheckBizObjectList();
            }
        }

        /// <summary>
        /// This field has no null or stored value of its own, so null-setting, resetting and
        /// writing through InternalSetValue are all rejected.
        /// </summary>
        public override void SetNull() {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The base DirectValue setter marks the field modified only after InternalSetValue
        /// returns, and here InternalSetValue always throws, so DirectReset does not reach this
        /// through that setter.
        /// </summary>
        protected override void ResetInternal() {
            throw new System.NotSupportedException();
        }

        protected internal override void Post() {
        }

        protected override object InternalGetValue() {
            return AsBizObjectList;
        }

        protected override void InternalSetValue(object value) {
            throw new System.NotSupportedException();
        }

        public override object Value {
            get {
                return AsBizObjectList;
            }
            set {
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Reading the text form yields the list's Caption, which creates the list if needed.
        /// </summary>
        public override string AsString {
            get {
                return AsBizObjectList.Caption;
            }
            set {
                throw new System.NotSupportedException();
            }
        }

        public override bool AsBoolean {
            get {
                throw new System.NotSupportedException();
            }
            set {
                throw new System.NotSupportedException();
            }
        }

        public override System.DateTime AsDateTime {
            get {
                throw new System.NotSupportedException();
            }
            set {
                throw new System.NotSupportedException();
            }
        }

        public override double AsDouble {
            get {
                throw new System.NotSupportedException();
            }
            set {
                throw new System.NotSupportedException();
            }
        }

        public override int AsInteger {
            get {
                throw new System.NotSupportedException();
            }
            set {
                throw new System.NotSupportedException();
            }
        }

        public virtual BizObjectList AsBizObjectList {
            get {
                return CheckBizObjectList();
            }
        }

        /// <summary>
        /// Always false, so base null checks never short-circuit for this field.
        /// </summary>
        public override bool IsNull {
            get {
                return false;
            }
        }

        /// <summary>
        /// There is no separate old value; it is the current list.
        /// </summary>
        public override object OldValue {
            get {
                return Value;
            }
        }

        public override PropertyType PropType {
            get {
                return PropertyType.ObjectList;
            }
        }

        /// <summary>
        /// Clears the cached list only when the given list is the one currently held, so a replaced
        /// list cannot clear its successor.
        /// </summary>
        protected internal void DetachFrom(BizObjectList bizObjectList) {
            if ((_bizObjectListRef.Target == bizObjectList)) {
                _bizObjectListRef.Target = null;
            }
        }

        /// <summary>
        /// Binding gets null instead of the list.
        /// </summary>
        protected internal override object BindingValue {
            get {
                return null;
            }
        }
    }
}
