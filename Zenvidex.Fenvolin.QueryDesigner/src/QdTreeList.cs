/*
 * List of tree nodes that starts empty when opened, is emptied when closed, and creates every row
 * as a QdTreeItem owned by this list.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.Data;

    [ComVisible(false)]
    public class QdTreeList : BizObjectList<QdTreeItem>
    {
        public QdTreeList(Application app)
        {
            SetCreateParams(app, null);
            UseWeakReference = false;
        }

        protected override void OpenInternal()
        {
            AllocateList(0);
        }

        protected override void CloseInternal()
        {
            ClearItems();
        }

        protected override BizObject CreateBizObject(int index)
        {
            return new QdTreeItem(this);
        }
    }
}
