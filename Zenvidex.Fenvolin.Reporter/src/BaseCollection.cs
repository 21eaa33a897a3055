/*
 * Provides a list base for items owned by one BlankItem, which it writes and reads through
 * XmlInfo. ToXml stores the owner under "Blank" and the items as an array under "Items". The
 * XmlInfo constructor reads them back in that same order and appends them.
 */
using Zenvidex.Fenvolin.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Reporter
{
    [ComVisible(false)]
    internal abstract class BaseCollection<T> : List<T>, IXmlAware
    {
        private readonly BlankItem _blank;

        public BlankItem Blank { get { return _blank; } }

        protected BaseCollection()
            : base()
        {
        }

        protected BaseCollection(BlankItem blank)
            : base()
        {
            this._blank = blank;
        }

        protected BaseCollection(XmlInfo info)
            : base()
        {
            info.AddToDictionary(this);

            _blank = (BlankItem)info.GetValue("Blank");
            FromXml(info);
        }

        void IXmlAware.ToXml(XmlInfo info)
        {
            ToXml(info);
        }

        protected void ToXml(XmlInfo info)
        {
            info.AddValue(this._blank, "Blank");

            T[] arr = new T[this.Count];
            CopyTo(arr, 0);

            info.AddArray(arr, "Items");
        }

        /// <summary>
        /// Items are appended with Add, so any elements already in the list stay ahead of those
        /// read.
        /// </summary>
        protected void FromXml(XmlInfo info)
        {
            T[] arr = info.GetArray<T>("Items");

            foreach (T el in arr)
            {
                Add(el);
            }
        }
    }
}
