/*
 * Keeps the ordered columns of one data control, looked up by property name, and leaves creating
 * each concrete column to the overridable GetNewDataColumn. Adding a property that already has a
 * column returns the existing one, so each name appears at most once. InsertAt builds on Add and
 * then moves the column. Every removal path calls RemoveFromControl on a column that supports it
 * before dropping it from the list, keeping the control and the collection in step.
 */
using System;
using System.Collections.Generic;

using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Editors;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    class BaseDataColumns : IDataColumns
    {
        readonly ObjectList<IDataColumn> _columns;
        readonly BaseDataControl _owner;

        internal BaseDataColumns(BaseDataControl owner)
        {
            this._owner = owner;
            this._columns = new ObjectList<IDataColumn>();
        }

        internal BaseDataControl Owner => _owner;

        /// <summary>
        /// Position is checked against the count before adding, so with 3 columns the valid
        /// positions are 1 through 4, and zero or a negative always throws. If the property already
        /// has a column, Add returns it and that existing column is moved.
        /// </summary>
        public IDataColumn InsertAt(PropertyDef propDef, int position)
        {
            if (position <= 0 || position > this._columns.Count + 1)
                throw new ApplicationException(Translate.TranslateText("越界了"));
            var result = Add(propDef);
            int pos = this._columns.IndexOf(result);
            if (pos != position - 1)
                this._columns.MoveTo(pos, position - 1);
            return result;
        }

        public IDataColumn Add(PropertyDef propDef)
        {
            if (propDef == null)
                return null;
            var column = this[propDef.Name];
            if (column != null)
                return column;

            // Creation is left to the overridable factory, whose base version returns null.
            var dataColumn = GetNewDataColumn(propDef);

            try
            {
                this._columns.Add(dataColumn);
                return dataColumn;
            }
            catch (Exception)
            {
                Remove(propDef);
                throw;
            }
        }

        public IDataColumn Add(PropertyDef propDef, string caption)
        {
            var result = this.Add(propDef);
            if (result != null)
                result.Caption = caption;
            return result;
        }

        /// <summary>
        /// A missing column is ignored. The cast requires every stored column to derive from
        /// BaseDataColumn.
        /// </summary>
        public void Remove(PropertyDef propDef)
        {
            var column = (BaseDataColumn)this[propDef.Name];
            if (column != null)
            {
                column.RemoveFromControl();
                this._columns.Remove(column);
            }
        }

        /// <summary>
        /// Unlike the PropertyDef overload, this goes through the interface, so a stored column
        /// that does not implement it is left in place.
        /// </summary>
        public void Remove(string name)
        {
            if (this[name] is IInternalColumnOperation column)
            {
                column.RemoveFromControl();
                this._columns.Remove((IDataColumn)column);
            }
        }

        /// <summary>
        /// Always takes the first entry, detaching it from the control where it supports that
        /// before removing it, until the list is empty.
        /// </summary>
        public void Clear()
        {
            while (this._columns.Count > 0)
            {
                var first = this._columns[0];
                if (first is IInternalColumnOperation column)
                    column.RemoveFromControl();
                this._columns.Remove(first);
            }
        }

        public IDataColumn this[int index]
        {
            get { return this._columns[index]; }
        }

        /// <summary>
        /// An unknown name gives null rather than an exception, and Add and both Remove methods
        /// rely on that for their existence checks.
        /// </summary>
        public IDataColumn this[string name]
        {
            get
            {
                IDataColumn result;
                if (this._columns.TryGetValue(name, out result))
                    return result;
                return null;
            }
        }

        public int Count
        {
            get { return this._columns.Count; }
        }

        public IDataControl DataControl => Owner;

        /// <summary>
        /// Appends an already built column directly, skipping the duplicate check and factory call
        /// of the public Add.
        /// </summary>
        internal void Add(IDataColumn column)
        {
            this._columns.Add(column);
        }

        protected virtual BaseDataColumn GetNewDataColumn(PropertyDef propDef)
        {
            return null;
        }
    }
}
