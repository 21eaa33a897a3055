/*
 * Binds a business object list to either a grid or a tree. Each constructor stores the list and
 * one target control, and Load opens the list and then assigns it as that control's data source.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataLoader
    {
        private readonly BizObjectList _data;
        private readonly DevExpress.XtraGrid.GridControl _gridCtrl;
        private readonly DevExpress.XtraTreeList.TreeList _treeCtrl;

        internal DataLoader(BizObjectList data, DevExpress.XtraGrid.GridControl gridCtrl)
        {
            _data = data;
            _gridCtrl = gridCtrl;
        }

        internal DataLoader(BizObjectList data , DevExpress.XtraTreeList.TreeList treeCtrl)
        {
            _data = data;
            _treeCtrl = treeCtrl;
        }

        internal void Load()
        {
            // The list is opened before it is assigned, so the control is bound only after Open
            // has run; a null list is still assigned.
            if(_data != null)
            {
                _data.Open();
            }
            if(_gridCtrl != null)
            {
                _gridCtrl.DataSource = _data;
            }
            if (_treeCtrl != null)
            {
                _treeCtrl.DataSource = _data;
            }
        }
    }
}
