/*
 * Models a union nested inside another union. Its UnionInfo, set through IUnitableEx, links it to
 * its parent, and Root follows that link upward. The query count is found by enumerating the
 * queries, and the SQL text gets a prefix and closing ");" when the union has a parent.
 */
using System.Collections;
using System.Text;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB {
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public abstract class NestedUnion<TQuery, TUnion> : Union<TQuery, TUnion>, IUnitableEx
            where TQuery : SelectQueryBase
            where TUnion : NestedUnion<TQuery, TUnion> {
        private UnionInfo _unionInfo;

        internal NestedUnion() {
        }


        UnionInfo IUnitableEx.UnionInfo {
            get { return _unionInfo; }
            set { _unionInfo = value; }
        }

        void IUnitableEx.Accept(Visitor visitor) {
            Accept(visitor);
        }

        UnionInfo IUnitable.UnionInfo { get { return _unionInfo; } }


        /// <summary>
        /// Counts by walking QueryIterator on every call, so the cost grows with the number of
        /// queries.
        /// </summary>
        public override int QueryCount {
            get {
                int count = 0;
                IEnumerator iEnumerator = QueryIterator.GetEnumerator();
                while(iEnumerator.MoveNext()) {
                    count++;
                }
                return count;
            }
        }

        public override Union Root {
            // Null while the union has no parent.
            get { return _unionInfo == null ? null : _unionInfo.Union.Root; }
        }


        public override string ToString() {
            StringBuilder sb = new StringBuilder(base.ToString());
            // Empty text or a missing parent leaves the text unwrapped.
            if(sb.Length > 0 && _unionInfo != null) {
                sb.Insert(0, Translate.Message(0xbb04)).Append(");");
            }
            return sb.ToString();
        }

        #region XmlPersistence
        internal void ToXml(XmlInfo info) {
            info.AddValue(_unionInfo, "unionInfo");
            base.ToXml(info);
        }

        internal void FromXml(XmlInfo info) {
            _unionInfo = (UnionInfo) info.GetValue("unionInfo");
            base.FromXml(info);
        }
        #endregion

    }
}
