/*
 * Each element of an arbitrary IList appears as a business object whose values come from the
 * element by reflection. The list constructor reads the public properties of the first element. It
 * defines one calculated property per name, plus one for the indexer getter, and then reopens,
 * which allocates one object per element. Each object hooks its calculated properties: Calculating
 * reads a pending edit or falls back to the element's property or same-named public method.
 * Changed stores the edit, Posted writes it back to the element with IConvertible conversion, and
 * Reset drops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;


namespace Zenvidex.Fenvolin.Tools
{
    [ComVisible(false)]
    public class CommonCollectionBizObject : BizObject
    {
        /// <summary>
        /// Pending edits keyed by property name. Values land here on Changed and shadow the
        /// element's own value until Reset removes them; Modified is true while any entry exists.
        /// </summary>
        private readonly Dictionary<string, object> _changed;

        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();

            // Only CalculatedProperty instances get the handler; other properties keep the base
            // behavior.
            for (int i = 0; i < Count; i++)
            {
                CalculatedProperty p = this[i] as CalculatedProperty;
                if (p != null)
                    p.EventHandler += CommonCollectionBizObject_EventHandler;
            }
        }

        private void CommonCollectionBizObject_EventHandler(object sender, PropertyEventArgs e)
        {
            string name = ((Property)sender).Name;

            if (e.EventType == PropertyEventType.Calculating)
            {
                if (_changed.ContainsKey(name))
                    e.Value = _changed[name];
                else
                {
                    // The object's Index is also its position in the wrapped list, so Owner must
                    // be a CommonCollectionBizObjectList built over that same list.
                    object o = ((CommonCollectionBizObjectList)Owner).List[Index];

                    PropertyInfo pi = o.GetType().GetProperty(name);
                    if (pi != null)
                        e.Value = pi.GetValue(o, null);
                    else
                    {
                        // Names that are not properties, such as the get_Item definition, are
                        // looked up as public methods and invoked with no arguments.
                        MethodInfo mi = o.GetType().GetMethod(name);
                        e.Value = mi.Invoke(o, null);
                    }
                }
            }
            else if (e.EventType == PropertyEventType.Changed)
            {
                if (_changed.ContainsKey(name))
                    _changed[name] = e.Value;
                else
                    _changed.Add(name, e.Value);
            }

            // Posting does not remove the entry from _changed. Only Reset does, so Modified stays
            // true after a post until the property is reset.
            if (e.EventType == PropertyEventType.Posted && _changed.ContainsKey(name))
            {
                object o = ((CommonCollectionBizObjectList)Owner).List[Index];
                PropertyInfo pi = o.GetType().GetProperty(name);
                if (pi == null)
                    return;

                object v = _changed[name];
                // The stored value is converted to the element's property type before setting. For
                // example, an int edit posted to a long property becomes a long through ToType.
                if (v is IConvertible)
                    v = (v as IConvertible).ToType(pi.PropertyType, null);
                pi.SetValue(o, v, null);
            }
            else if (e.EventType == PropertyEventType.Reset && _changed.ContainsKey(name))
                _changed.Remove(name);
        }

        public override bool IsNewItem
        {
            get
            {
                // Reads a property named IsNewItem if the element type exposes one. An absent or
                // null value counts as not new.
                Property p = this["IsNewItem"];
                if (p == null || p.IsNull)
                    return false;
                return p.AsBoolean;
            }
        }

        /// <summary>
        /// Checks if the properties of this Biz Object have been changed.    
        /// </summary>
        public override bool Modified
        {
            get { return _changed.Count > 0; }
        }

        public CommonCollectionBizObject()
            : base()
        {
            _changed = new System.Collections.Generic.Dictionary<string, object>();
        }
    }

    [ComVisible(false)]
    public class CommonCollectionBizObjectList : BizObjectList<CommonCollectionBizObject>
    {
        /// <summary>
        /// The wrapped list; items are read and written in place through List.
        /// </summary>
        private readonly System.Collections.IList fk;

        public System.Collections.IList List
        {
            get { return fk; }
        }

        public CommonCollectionBizObjectList(Application app, System.Collections.IList list)
            : base()
        {
            fk = list;

            SetCreateParams(app, null);

            // Definitions come from the first element's type only. An empty list defines no
            // properties and is not reopened.
            if (List.Count > 0)
            {
                object item0 = List[0];
                PropertyInfo[] properties = item0.GetType().GetProperties();

                // Definitions are added between Close and Open so the items are rebuilt by
                // OpenInternal once the schema has changed.
                Close();

                foreach (PropertyInfo pi in properties)
                {
                    // Skips names that are already defined, so existing definitions are not
                    // duplicated.
                    if (!this.PropertyDefs.Contains(pi.Name))
                    {
                        PropertyDef pd = PropertyDefs.CreateDynamicProperty(typeof(TypedCalculatedProperty), pi.Name);
                        ((TypedCalculatedPropertyDef)pd).SetPropertyType(GetPropertyType(pi), pi);
                        pd.IsSystem = true;
                    }
                }

                // get_Item is the getter the compiler emits for an indexer; it is defined as a
                // Text property.
                MethodInfo indexerGetter = item0.GetType().GetMethod("get_Item");
                PropertyDef indexProperty = PropertyDefs.CreateDynamicProperty(typeof(TypedCalculatedProperty), "get_Item");
                ((TypedCalculatedPropertyDef)indexProperty).SetPropertyType(PropertyType.Text, indexerGetter);
                indexProperty.IsSystem = true;

                Open();
            }
        }

        private static PropertyType GetPropertyType(PropertyInfo pi)
        {
            return Converter.ToPropertyType(pi.PropertyType);
        }

        /// <summary>
        /// The wrapped list has a fixed membership from this class's view: rows cannot be deleted.
        /// </summary>
        public override bool CanDelete
        {
            get { return false; }
        }

        public override bool CanInsert
        {
            get { return false; }
        }

        protected override void OpenInternal()
        {
            // Allocates one business object per element, matching each object's Index to a list
            // position.
            AllocateList(List.Count);
        }

        protected override void CloseInternal()
        {
            ClearItems();
        }
    }

    public static class ConcurrentBagExtensions
    {
        /// <summary>
        /// Each ConcurrentBag.Add is thread-safe on its own, but the range is not added atomically,
        /// so other threads may interleave items.
        /// </summary>
        public static void AddRange<T>(this System.Collections.Concurrent.ConcurrentBag<T> target, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                target.Add(item);
            }
        }
    }
}
