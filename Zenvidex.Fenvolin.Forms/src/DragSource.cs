/*
 * Turns the Header and Data tables of a DragObject back into a record list. PrepareInternal builds
 * one dynamic property definition per Header row. Opening reserves one item slot per Data row, and
 * CreateBizObject wraps the Data row at a given index as a DragSourceItem. Each item copies its
 * row's values into its properties while initializing and is read-only afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    public class DragSourceItem : BizObject
    {
        private readonly DataRow _row;
        /// <summary>
        /// True only while InitializeInternal loads the row, so the item is not editable at any
        /// other time.
        /// </summary>
        private bool _allowEdit;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DragSourceItem() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DragSourceItem(BizObjectList owner, DataRow row) : this()
        {
            SetOwner(owner);
            _row = row;
        }

        public override bool AllowEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _allowEdit; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // While loading, every property accepts writes regardless of the base rules.
            if (_allowEdit)
            {
                return true;
            }
            return base.InternalPropAllowEdit(prop, allow);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeInternal()
        {
            base.InitializeInternal();
            _allowEdit = true;
            try
            {
                // Property names come from Header, which matches the Data columns, so each name
                // finds a column in the row.
                for (int i = 0; i < Count; i++)
                {
                    Property prop = this[i];
                    prop.Value = _row[prop.Name];
                }
                // The loaded values are saved while edits are still allowed.
                Save();
            }
            finally
            {
                // Reset in finally, so the item becomes read-only even if loading throws.
                _allowEdit = false;
            }
        }
    }

    public class DragSource : BizObjectList<DragSourceItem>
    {
        /// <summary>
        /// Maps a stored DefType to the property class whose definition is created. A DefType with no entry makes
        /// the lookup in PrepareInternal throw KeyNotFoundException. Image never appears because it
        /// is not saved.
        /// </summary>
        private static readonly Dictionary<PropertyType, Type> _propMap = new Dictionary<PropertyType, Type>
        {
            {PropertyType.Text, typeof (StringProperty)},
            {PropertyType.Boolean, typeof (BoolProperty)},
            {PropertyType.Date, typeof (DateProperty)},
            {PropertyType.Float, typeof (FloatProperty)},
            {PropertyType.SmallInt, typeof (LongProperty)},
            {PropertyType.Integer, typeof (LongProperty)},
            {PropertyType.Identifier, typeof (StringProperty)},
            {PropertyType.Binary, typeof (StringProperty)}
        };

        private readonly DragObject _dragObject;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DragSource(Zenvidex.Fenvolin.Data.Application app, object owner, DragObject dragObject)
        {
            SetCreateParams(app, owner);
            _dragObject = dragObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BizObject CreateBizObject(int index)
        {
            // Index -1 yields no item. Other indexes range over the slots allocated from the Data
            // row count.
            if (index != -1)
            {return new DragSourceItem(this, _dragObject.Data.Rows[index]);}
            return null;
         }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PrepareInternal()
        {
            base.PrepareInternal();
            // Dynamic definitions are cleared before being rebuilt from Header, so each
            // preparation produces one set.
            PropertyDefs.ClearDynamicProperties();
            foreach (DataRow r in _dragObject.Header.Rows)
            {
                // For example, a DefType of PropertyType.Date creates a DatePropertyDef named by
                // the row's Name.
                Type defType = _propMap[(PropertyType) Converter.ToInt32(r["DefType"])];
                PropertyDef def = PropertyDefs.CreateDynamicProperty(defType, Converter.ToString(r["Name"]));
                def.Caption = Converter.ToString(r["Caption"]);
                def.Description = Converter.ToString(r["Description"]);
                // Only Caption, Description, PropertyRole and ObjectType are restored. A DBNull or
                // blank role or object type leaves the definition's value as created.
                object o = r["PropertyRole"];
                if (o != null && o != DBNull.Value && !string.IsNullOrEmpty(o.ToString()))
                {
                    def.PropertyRole = (PropertyRole) Converter.ToInt32(o);
                }
                o = r["ObjectType"];
                if (o != null && o != DBNull.Value && !string.IsNullOrEmpty(o.ToString()))
                {
                    // ObjectType is applied only when the created definition is an id definition.
                    if (def is IIdPropertyDef) (def as IIdPropertyDef).ObjectType = (SystemObjectTypes)Converter.ToInt32(o);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OpenInternal()
        {
            // One slot per Data row. Items are created from those rows through CreateBizObject.
            AllocateList(_dragObject.Data.Rows.Count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CloseInternal()
        {
            // Emptying the items lets the DataSource getter's Close and Open cycle start from an
            // empty list.
            ClearItems();
        }
    }
}
