/*
 * Column collection for the internal tree list: it creates viewer-bound columns with either a
 * translated or a literal caption, and can put such columns straight into its inner list.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using System.Windows.Forms;
using DevExpress.Utils.Internal;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// 内部树列表列集合
	/// </summary>
	public class InternalTreeListColumnCollection : TreeListColumnCollection
    {
		internal InternalTreeListColumnCollection(DevExpress.XtraTreeList.TreeList owner) : base(owner)
		{
		}

		internal IViewerColumn AddViewerColumn(IExtensibleApplication app, IViewerSource source, string captionId, bool translate,
			string fieldName)
		{
			var c = new ViewerTreeListColumn(app, this.TreeList, source, fieldName);
			// With translate set, captionId goes through the Translate conversions to get the
			// displayed text; otherwise it is shown unchanged.
			if (translate)
				c.Caption = (string)(Translate)captionId;
			else
				c.Caption = captionId;
			return c;
		}

		internal void Add(ViewerTreeListColumn viewerTreeListColumn)
		{
			this.InnerList.Add(viewerTreeListColumn);
		}
	}
}
