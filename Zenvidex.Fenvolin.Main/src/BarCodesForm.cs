/*
 * Registers the bar code list. BarCodesForm is the view-only plug-in shell for bar code objects
 * and takes ObjectID as its detail parameter. Its master, BarCodesGridForm, fetches the list from
 * form parameters, shows the Code column and edits rows in BarCodeEditForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using BaseForm = Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    // 条码窗口父类。
    [MasterForm(typeof(Main.BarCodesGridForm))]
    [Caption("Fenvolin_Main_BarCodesForm_BarCodes")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "BarCode32")]
    [DetailForm()]
    [DetailFormParameter("ObjectID", PropertyType.Integer)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "BarCode")]
    [ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged)]
    [ObjectType(SystemObjectTypes.BarCodes)]
    public class BarCodesForm : BaseForm.ObjectPlugInForm
    {

        // 新建条码窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public BarCodesForm(IExtensibleApplication app)
            : base(app)
        {

        }
    }

    // 条码窗口。
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_BarCodesForm_BarCodes")]
    public class BarCodesGridForm : BaseForm.ObjectDataViewForm
    {

        // 新建条码窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public BarCodesGridForm(IExtensibleApplication app)
            : base(app)
        {

        }

        // 初始化指定数据列表的显示列。
        // bizObjectList: 数据列表。
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // Rows are edited in BarCodeEditForm.
            this.EditFormType = typeof(BarCodeEditForm);

            // The list is cast to BarCodes to reach its Code property definition.
            base.AddColumn(((BarCodes)bizObjectList).Code);
        }

        // 获得数据列表。
        // 派生窗口可以通过覆盖本方法自行指定窗口使用的数据列表。
        protected override BizObjectList GetDataSource()
        {
            // ObjectID takes priority: with ObjectID 7, the bar codes of object 7 are listed. ID
            // is used only when ObjectID is missing, and it loads that single object by ID. With
            // neither parameter, the grid gets null.
            if (this.FormParams.NotAssigned(ParamConsts.ObjectID))
            {
                if (this.FormParams.NotAssigned(ParamConsts.ID))
                {
                    return null;
                }
                return this.DataApplication.General.GetObjectByID(this.FormParams[ParamConsts.ID].AsLongInt);
            }
            return this.DataApplication.General.BarCodes(this.FormParams[ParamConsts.ObjectID].AsLongInt);
        }
    }
}
