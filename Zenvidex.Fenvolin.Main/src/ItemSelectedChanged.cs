using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 事项选中事件代理
    /// </summary>
    public delegate void ItemSelectedChangedEvent(object sender, IMacroProcedureInfo info);
}
