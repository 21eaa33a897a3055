/*
 * Edit dialog that ObjectInsert shows for a pending new item.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Forms;

    /// <summary>
    /// 新增项的编辑对话框，对话框内不允许再新增
    /// </summary>
    public class NewItemDialog : EditDialog
    {
        public NewItemDialog(IPlugInForm dataForm) : base(dataForm)
        {
        }

        /// <summary>
        /// Always false, so no second item can be started from inside this dialog.
        /// </summary>
        protected override bool CanNew
        {
            get
            {
                return false;
            }
        }
    }
}
