/*
 * Tree-list variant of the custom control whose active editor is whichever editor the wrapped
 * TreeListCtrl currently has open.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class TreeListControl : CustomTreeListControl
	{
		internal TreeListControl(Control parent) : base(parent)
		{
        }

        internal override BaseEdit ActiveEditor
        {
            get { return this.TreeListCtrl.ActiveEditor; }
        }
    }
}
