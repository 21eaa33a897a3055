/*
 * Describes a named, optionally unique index over some of a temp table's union columns and renders
 * it as a create index statement. Columns are held in an inner list that is exposed only through a
 * read-only wrapper. They are stored and restored by name, so cloning or loading needs the owning
 * table's columns to exist first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.QB
{
    public class TempTableIndex : MarshalByRefObject, INamed, IOwned<TempTable>, IXmlAware
    {
        readonly string _name;
        readonly NamedObjectCollection<UnionColumn,Union> _columns;
        readonly UnionColumnCollection _readOnlyColumns;
        readonly TempTable _owner;

        readonly bool _unique;

        /// <summary>
        /// Checks the name, then the owner, then for a non-empty column list, and throws on the
        /// first failure; columns keep the given order, which is the order written to SQL.
        /// </summary>
        public TempTableIndex(TempTable owner, string name, bool unique, params UnionColumn[] columns)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException((string)(Translate)"Пустая строка для имени индекса", @"temp_table_name");

            if (owner == null)
                throw new ArgumentNullException(@"owner", (string)(Translate)"Владелец индекса не определен");

            _owner = owner;
            _name = name;
            _unique = unique;

            if (columns.Length == 0)
                throw new ArgumentException((string)(Translate)"Коллекция колонок индекса пуста", "columns");


            _columns = new NamedObjectCollection<UnionColumn, Union>(owner);
            // The wrapper is built over the same inner list, so later adds show through it while
            // callers cannot change it.
            _readOnlyColumns = new UnionColumnCollection(_columns);
            foreach (UnionColumn f in columns)
                _columns.Add(f);
        }

        public bool Unique
        {
            get { return _unique; }
        }

        public string[] GetColumnNames()
        {
            return _columns.ConvertAll<string>(delegate(UnionColumn qcolumn) { return qcolumn.Name; }).ToArray();
        }

        public UnionColumnCollection Columns
        {
            get { return _readOnlyColumns; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// For a unique index ix on table #t over columns a and b this gives "create unique index
        /// ix on #t (a, b);"; the flag puts a comma before every column after the first.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(@"create ");
            if (_unique)
                sb.Append(@"unique ");

            sb.Append(@"index ").Append(_name);
            sb.Append(@" on ").Append(_owner.Name).Append(@" (");

            bool isFirst = false;
            foreach (IColumn c in _columns)
            {
                if (isFirst)
                    sb.Append(@", ");
                else
                    isFirst = true;
                sb.Append(c.Name);
            }
            sb.Append(@");");
            return sb.ToString();
        }

        /// <summary>
        /// Looks up each column by name in the cloned table, so the clone points at that table's
        /// columns rather than at the original's.
        /// </summary>
        internal TempTableIndex Clone(TempTable clonedOwner)
        {
            List<UnionColumn> columns = _columns.ConvertAll(origColumn => clonedOwner.Columns[origColumn.Name]);
            return new TempTableIndex(clonedOwner, _name, _unique, columns.ToArray());
        }

        // Xml serialization
        void IXmlAware.ToXml(XmlInfo info)
        {
            info.AddValue(_owner, @"owner");
            info.AddString(_name, @"temp_table_name");
            info.AddBool(_unique, @"unique");
            info.AddArray(Tools.ToArray<UnionColumn, string>(_columns, c => c.Name), @"columns");
        }

        /// <summary>
        /// Reads the owner first because column names are resolved through its Columns, so that
        /// table must already have loaded its union.
        /// </summary>
        protected TempTableIndex(XmlInfo info)
        {
            _owner = (TempTable)info.GetValue(@"owner");
            _name = info.GetString(@"temp_table_name");
            _unique = info.GetBool(@"unique");
            string[] columns = info.GetArray<string>(@"columns");
            _columns = new NamedObjectCollection<UnionColumn, Union>(_owner);
            _readOnlyColumns = new UnionColumnCollection(_columns);
            foreach (string column in columns)
                _columns.Add(_owner.Columns[column]);
        }

        public TempTable Owner
        {
            get { return _owner; }
        }
    }
}
