/*
 * Public tree item contract with a read-only Object and a settable Updated flag; ComVisible(false)
 * keeps it hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QueryDesigner
{
    [ComVisible(false)]
    public interface IQdTreeItem
    {
        object Object { get; }
        bool Updated { get; set; }

    }
}
