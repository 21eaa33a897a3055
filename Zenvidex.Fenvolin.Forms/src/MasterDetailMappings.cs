/*
 * Holds ordered pairs of master and detail field names. MasterDetailMapping checks both names once
 * and never changes afterwards. MasterDetailMappings creates its backing list on the first Add, so
 * before that Count is zero, Clear does nothing, and the indexer and Remove throw
 * IndexOutOfRangeException.
 */
namespace Zenvidex.Fenvolin.Forms
{
    using System;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Tools;

    [System.Diagnostics.DebuggerDisplay("{MasterFieldName} -> {DetailFieldName}")]
    internal class MasterDetailMapping : IMasterDetailMapping
    {
        private readonly string _detailFieldName;
        private readonly string _masterFieldName;

        /// <summary>
        /// Both names must be non-empty; the ArgumentException carries a message passed through
        /// Translate and a parameter name taken from Consts.
        /// </summary>
        public MasterDetailMapping(string masterFieldName, string detailFieldName)
        {
            if (String.IsNullOrEmpty(masterFieldName))
                throw new ArgumentException((string)(Translate)Consts.EmptyMasterFieldName, 
                    Consts.EmptyMasterFieldNameParam);
            if (String.IsNullOrEmpty(detailFieldName))
                throw new ArgumentException((string)(Translate)Consts.EmptyDetailFieldName, 
                    Consts.EmptyDetailFieldNameParam);

            _masterFieldName = masterFieldName;
            _detailFieldName = detailFieldName;
        }

        public string MasterFieldName { get { return _masterFieldName; } }

        public string DetailFieldName { get { return _detailFieldName; } }
    }

    internal class MasterDetailMappings : IMasterDetailMappings
    {
        private ObjectList<IMasterDetailMapping> _items;

        public MasterDetailMappings(object owner)
        {}

        public int Count
        {
            get { return _items == null ? 0 : _items.Count; }
        }

        public IMasterDetailMapping this[int index]
        {
            get 
            { 
                if (_items == null)
                    throw new IndexOutOfRangeException();
                return _items[index];
            }
        }

        public IMasterDetailMapping Add(string masterFieldName, string detailFieldName)
        {
            CheckItems();
            _items.Add(new MasterDetailMapping(masterFieldName, detailFieldName));
            // Returns the mapping just appended by reading the last position.
            return _items[_items.Count - 1];
        }

        public void Remove(int index)
        {
            if (_items == null)
                throw new IndexOutOfRangeException();
            _items.Remove(index);
        }

        public void Clear()
        {
            // Empties the list but keeps it allocated, so later calls do not take the never-added
            // path.
            if (_items != null)
                _items.Clear();
        }

        private void CheckItems()
        {
            if (_items == null)
                _items = new ObjectList<IMasterDetailMapping>();
        }
    }
}
