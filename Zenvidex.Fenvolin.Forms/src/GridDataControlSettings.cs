/*
 * Registers the data control's grid and browsing options as window settings, on top of the
 * bindings the base class registers. Each setting has the same name as the option it binds to. The
 * defaults are false for sorting, grouping, moving and caching, true for scrolling, and FastMode
 * for the find behaviour.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 数据浏览窗口参数设置类
    /// </summary>
    internal class GridDataControlSettings :BaseDataControlSettings<GridViewControl,GridSettingsForm>
    {
        internal GridDataControlSettings(IExtensibleApplication app, DataViewForm ownerForm):base(app,ownerForm)
        {
        }

        /// <summary>
        /// 成功初始化加载之前处理的工作
        /// </summary>
        protected override void BindProperties()
        {
            // Calling the base first means the base class's properties and bindings are registered
            // before these, and they also run first in the read, write and reset loops.
            base.BindProperties();

            Bind(()=>this.DataControl.GridOptions, "AllowSort").ToProperty("AllowSort", "允许表格排序（建议禁用）", PropertyType.Boolean, false);
            Bind(() => this.DataControl.GridOptions, "AllowGroup").ToProperty("AllowGroup", "允许表格分组（建议禁用）", PropertyType.Boolean, false);
            Bind(() => this.DataControl.GridOptions, "AllowScroll").ToProperty("AllowScroll", "允许表格滚动，用鼠标滚轮及\"<>\"按键控制（建议开启）", PropertyType.Boolean, true);
            Bind(() => this.DataControl.GridOptions, "AllowMove").ToProperty("AllowMove", "允许表格行列移动（建议禁用）", PropertyType.Boolean, false);
 
            Bind(() => this.DataControl.Options, "CacheRecords").ToProperty("CacheRecords", "允许记录缓存，加强数据浏览速度（建议禁用）", PropertyType.Boolean, false);
            // The enum setting passes typeof(DataFindBehavior) as the property class, which the
            // four-argument overload leaves null.
            Bind(() => this.DataControl.Options, "FindBehavior").ToProperty("FindBehavior", "数据浏览行的跳转方式，快速模式不能支持对多个字段混合查询，慢速模式则必须将数据读取至本地缓存（必须设置），若非仅有唯一主索引，可实现范围行数的查询过滤", PropertyType.Integer, DataFindBehavior.Default, typeof(DataFindBehavior));
        }
    }
}
