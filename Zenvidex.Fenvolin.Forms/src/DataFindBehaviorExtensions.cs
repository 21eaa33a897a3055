/*
 * Converts between the DevExpress find panel's FindPanelBehavior and the application's
 * DataFindBehavior in both directions. The two switches are inverses for the three named values,
 * so each survives a round trip; any other value falls back to Search or Default.
 */
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    public static class DataFindBehaviorExtensions
    {
        /// <summary>
        /// 数据查找行为转换
        /// </summary>
        /// <param name="behavior">译前</param>
        /// <returns>译后</returns>
        public static Base.DataFindBehavior ToDataFindBehavior(this FindPanelBehavior behavior)
        {
            //转换
            switch (behavior)
            {
                // Default and any unlisted value both become Search, and Search maps back to
                // Default.
                case FindPanelBehavior.Default:
                    return Base.DataFindBehavior.Search;

                case FindPanelBehavior.Filter:
                    return Base.DataFindBehavior.Filter;

                // The grid's Search pairs with Default, while the app's Search pairs with
                // the grid's Default; for example, Search becomes Default and converts back
                // to Search.
                case FindPanelBehavior.Search:
                    return Base.DataFindBehavior.Default;

                default:
                    return Base.DataFindBehavior.Search;
            }
        }
        /// <summary>
        /// 数据查找模式转换为  查找栏行为
        /// </summary>
        /// <param name="behavior"></param>
        /// <returns></returns>
        public static FindPanelBehavior ToFindPanelBehavior(this Base.DataFindBehavior behavior)
        {
            //转换
            switch (behavior)
            {
                case Base.DataFindBehavior.Search:
                    return FindPanelBehavior.Default;
                case Base.DataFindBehavior.Filter:
                    return FindPanelBehavior.Filter;
                case Base.DataFindBehavior.Default:
                    return FindPanelBehavior.Search;
                default:
                    return FindPanelBehavior.Default;
            }
        }
    }
}
