/*
 * Wraps a TreeListHitInfo in the ITreeHitInfo interface, mapping its column by field name and its
 * node through the owning CustomTreeListControl. Null column or node yields null.
 */
using System;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraTreeList;

namespace Zenvidex.Fenvolin.Forms
{
    internal class TreeControlHitInfo : ITreeHitInfo
    {
        private const int MaxSupportedHitInfoType = 22;

        private readonly CustomTreeListControl _customTreeListControl;
        private readonly TreeListHitInfo _treeListHitInfo;

        internal TreeControlHitInfo(TreeListHitInfo treeListHitInfo, CustomTreeListControl customTreeListControl)
        {
            _treeListHitInfo = treeListHitInfo;
            _customTreeListControl = customTreeListControl;
        }

        public ITreeColumn Column => _treeListHitInfo.Column != null
            ? (ITreeColumn)_customTreeListControl.Columns[_treeListHitInfo.Column.FieldName]
            : null;

        public ITreeDataNode Node => _treeListHitInfo.Node != null
            ? _customTreeListControl.GetDataTreeListNode(_treeListHitInfo.Node)
            : null;

        public TreeHitInfoType HitInfoType
        {
            get
            {
                var hitInfoType = (int)_treeListHitInfo.HitInfoType;
                // The raw value is cast straight to TreeHitInfoType, so only values 0 to 22 are
                // accepted; for example 23 or -1 throws NotSupportedException.
                if (hitInfoType < 0 || hitInfoType > MaxSupportedHitInfoType)
                    throw new NotSupportedException();
                return (TreeHitInfoType)hitInfoType;
            }
        }
    }
}
