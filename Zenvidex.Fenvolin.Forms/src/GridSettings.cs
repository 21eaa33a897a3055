/*
 * Binds options of the grid view hosted by GridForm to a settings set with a fixed Id. The
 * settings editor is created through EditFormTypeName, whose getter first makes the form save its
 * column settings. After a save, AfterSave runs the binding loop through ApplyToGrid and then asks
 * the form to restore its grid settings. GetFromGrid runs the opposite loop.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing.Design;
using DevExpress.Utils.Design;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;


namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class GridSettingName
    {
    }

    /// <summary>
    /// 网格布局表格参数设置类
    /// </summary>
    internal sealed class GridSettings : FormSettings
    {
        // 属性所在的块对象
        private readonly GridForm _parent;

        private readonly Guid _id;

        public GridSettings(GridForm parent, IExtensibleApplication app)
            : base(app)
        {
            _parent = parent;
            // The Id is constant, so every GridSettings instance reports the same Id, and the Id
            // lookup in FormSettingsCollection returns whichever was added first.
            _id = new Guid("FA30F412-56A8-4c1f-B714-2B527F103360");
        }

        public override Guid Id
        {
            get { return _id; }
        }

        public override String Name
        {
            get { return "表格布局参数"; }
        }

        public override String EditFormTypeName
        {
            get
            {
                // Side effect: any read of this name, including the one in CreateNewSettingsForm,
                // makes the form save its column settings first.
                _parent.SaveColumnSettings();
                return typeof(GridSettingsForm).FullName;
            }
        }

        protected override void BindProperties()
        {
            Bind(() => _parent.GridView.OptionsView, "ColumnAutoWidth").ToProperty("ColumnAutoWidth", "自动调整表头宽度", PropertyType.Boolean, false);
            Bind(() => _parent.GridView.OptionsView, "AllowMove").ToProperty("AllowMove", "允许表格行列移动（建议禁用）", PropertyType.Boolean, false);
            Bind(() => _parent.GridView.OptionsNavigation, "EnterMoveNextColumn").ToProperty("EnterMoveNextColumn", "按回车，跳转到下一列(回车时不可编辑)", PropertyType.Boolean, false);
            Bind(() => _parent.GridView.OptionsCustomization, "AllowSort").ToProperty("AllowSort", "允许表格排序（建议禁用）", PropertyType.Boolean, false);
            // The AllowGroup setting binds to GridForm's own GridLevel member rather than to a
            // view option.
            Bind(() => _parent, "GridLevel").ToProperty("AllowGroup", "允许表格分组（建议禁用）", PropertyType.Boolean, false);
        }

        protected override void AfterSave()
        {
            // The binding loop runs before RestoreGridSettings, so the form restores its layout
            // after the bindings have been processed.
            ApplyToGrid();
            _parent.RestoreGridSettings();
        }

        /// <summary>
        /// 载入数据类参数到窗体参数中
        /// </summary>
        internal void ApplyToGrid()
        {
            ReadBindingsFromProperties();
        }

        /// <summary>
        /// 加载窗体参数到数据类中
        /// </summary>
        internal void GetFromGrid()
        {
            WriteBindingsToProperties();
        }
    }
}
