/*
 * Holds string keys for this plug-in's language resources, each prefixed with Fenvolin_Spy_. The
 * nested DataFormTools class groups the keys used by the data form tools.
 */
namespace Zenvidex.Fenvolin.Spy;

/// <summary>
/// 语言标识符。
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public class LangId
{
    #region 通用

    /// <summary>
    /// 错误信息。
    /// </summary>
    public const string ErrorInfo = "Fenvolin_Spy_ErrorInfo";

    /// <summary>
    /// 请求资源列表。
    /// </summary>
    public const string ResourceStringRequests = "Fenvolin_Spy_ResourceStringRequests_ResourceStringRequests";

    #endregion

    public class DataFormTools
    {
        public const string ShowSQL = "Fenvolin_Spy_DataFormTools_ShowSQL";
        public const string Spy = "Fenvolin_Spy_DataFormTools_Spy";
    }
}
