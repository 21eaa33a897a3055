/*
 * Binds a business object to one DataRow of its owning DataObjectList and keeps the list's
 * InternalItemMap, which maps rows back to objects, in step whenever that row is attached,
 * replaced, found detached or created. Post creates a row on demand before the base posting runs,
 * while Delete, Cancel and Save turn the object's lifecycle into row operations. When the owning
 * list has AreObjectWrappers set, subclasses supply related objects through PrepareSourceObject
 * and PrepareOtherObjects, and these are saved or deleted together through Application.SaveAll.
 * Whether an item counts as new is derived only from the state of its row.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data {

    [ComVisible(false)]
    public abstract class DataObject : BizObject {

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DataObject(){
        }

        /// <summary>
        /// Row that currently backs this object, null until the object is attached or posted; every
        /// assignment is mirrored in DataObjectList.InternalItemMap.
        /// </summary>
        private DataRow _datarow;

        internal DataRow DataRow {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // A row detached from its table no longer backs anything, so it is dropped here
                // together with its map entry; callers then see null and treat the item as new.
                if (_datarow != null && _datarow.RowState == DataRowState.Detached) {
                    if (DataObjectList != null) {
                        DataObjectList.InternalItemMap.Remove(_datarow);
                    }
                    _datarow = null;
                }
                return _datarow;
            }
        }

        /// <summary>
        /// Removes the old row's map entry before AttachTo changes Owner, so the entry leaves the
        /// previous list's map; the new row is registered only after AttachTo, so it lands in the
        /// new owner's map. Passing a null dataRow just unbinds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AttachToDataRow(BizObjectList owner, DataRow dataRow) {
            if (_datarow != null) {
                DataObjectList.InternalItemMap.Remove(_datarow);
            }
            _datarow = dataRow;
            AttachTo(owner);
            if (_datarow != null) {
                DataObjectList.InternalItemMap.Add(_datarow, this);
            }
        }

        /// <summary>
        /// Makes sure a live row exists before base posting runs: a missing or detached row is
        /// replaced by DataObjectList.NewRow() and registered in the map. CheckLive runs first, so
        /// no row is allocated for an object that fails that check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Post() {
            CheckLive();
            if (_datarow == null || _datarow.RowState == DataRowState.Detached) {
                if (_datarow != null) {
                    DataObjectList.InternalItemMap.Remove(_datarow);
                }
                _datarow = DataObjectList.NewRow();
                DataObjectList.InternalItemMap.Add(_datarow, this);
            }
            base.Post();
        }

        /// <summary>
        /// For wrapper lists and stored items, related objects are flagged MarkedToDelete and saved
        /// in one call before this row is deleted. Other objects are reversed and the source object
        /// goes last, so others [A, B] with source S are saved as B, A, S, the reverse of the S, A,
        /// B order used by SavingInternal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DeleteInternal() {
            if (DataObjectList.AreObjectWrappers && !IsNewItem) {
                ArrayList objects = new ArrayList();
                object[] otherObjects = PrepareOtherObjects();
                if (otherObjects != null) {
                    objects.AddRange(otherObjects);
                    objects.Reverse();
                }
                BizObject sourceObject = PrepareSourceObject();
                if (sourceObject != null) {
                    objects.Add(sourceObject);
                }
                if (objects.Count != 0) {
                    foreach (object obj in objects) {
                        BizObject bizObj = obj as BizObject;
                        if (bizObj != null) {
                            bizObj.MarkedToDelete = true;
                        }
                    }
                    Application.SaveAll(objects.ToArray());
                }
            }
            // Reading through the DataRow property means an already detached row is unmapped and
            // skipped rather than deleted.
            DataRow dataRow = DataRow;
            if (dataRow != null) {
                dataRow.Delete();
            }
            base.DeleteInternal();
        }

        /// <summary>
        /// An absent, Added or Detached row means the object is removed altogether through Delete;
        /// a stored row instead has its pending edits undone by RejectChanges before DirectReset
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CancelInternal() {
            DataRow dataRow = DataRow;
            if (dataRow == null || dataRow.RowState == DataRowState.Added || dataRow.RowState == DataRowState.Detached) {
                Delete();
            } else {
                dataRow.RejectChanges();
                DirectReset();
            }
        }

        /// <summary>
        /// Subclass hooks for wrapper lists: the returned source object and other objects are saved
        /// along with this object and deleted before it; null means none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual BizObject PrepareSourceObject() {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual object[] PrepareOtherObjects() {
            return null;
        }

        /// <summary>
        /// After the base step, a wrapper list also saves the source object first and then the
        /// other objects in their given order in a single SaveAll call; if both hooks return null
        /// nothing extra is saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SavingInternal() {
            base.SavingInternal();
            if (!DataObjectList.AreObjectWrappers) {
                return;
            }
            ArrayList objs = new ArrayList();
            BizObject sourceObject = PrepareSourceObject();
            if (sourceObject != null) {
                objs.Add(sourceObject);
            }
            object[] otherObjects = PrepareOtherObjects();
            if (otherObjects != null) {
                objs.AddRange(otherObjects);
            }
            if (objs.Count != 0) {
                Application.SaveAll(objs.ToArray());
            }
        }

        /// <summary>
        /// Owner cast to DataObjectList; a non-null owner of another type raises
        /// InvalidCastException.
        /// </summary>
        public DataObjectList DataObjectList {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return (DataObjectList)Owner;
            }
        }

        /// <summary>
        /// New means no row, a row still Added, or a row that has been detached.
        /// </summary>
        public override bool IsNewItem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                DataRow dataRow = DataRow;
                return dataRow == null || dataRow.RowState == DataRowState.Added || dataRow.RowState == DataRowState.Detached;
            }
        }

        /// <summary>
        /// The base refresh runs first, then the owning list's RefreshItem is called for this item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Refresh() {
            base.Refresh();
            DataObjectList.RefreshItem(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetSingleValue(Property prop) {
            return DataObjectList.GetSingleValue(prop);
        }

        /// <summary>
        /// Lets subclasses rewrite the query parameters of a lookup for prop; the default returns
        /// queryParams unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual object[] InternalPrepareLookupParams(LookupFieldProperty prop, params object[] queryParams) {
            return queryParams;
        }

    }

}
