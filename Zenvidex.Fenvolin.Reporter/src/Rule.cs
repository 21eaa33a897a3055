/*
 * Defines the Rule enumeration, which names where a report cell's value comes from and how its
 * state or picture is handled. Each member carries a one-word summary. Nested regions group the
 * members into raw data, nodes for periodic counters, global totals and top-down pointer scalars,
 * and condition values. Every member has an explicit number, so reordering declarations keeps
 * values stable, while renumbering a member changes what any integer cast to Rule means. Because
 * it is marked not visible to COM, the type stays public to .NET callers but is left out of what
 * COM clients see.
 */
using System.Data;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Reporter.Excel;
namespace Zenvidex.Fenvolin.Reporter
{
    /// <summary>
    /// Members are banded by hundreds. Values 1–13 select raw data: queries 1–2, field sets 3–8,
    /// calculated value 11 and pictures 12–13, with 9 and 10 unassigned. Values 101–110 count
    /// pages, rows, items, records and forms, and 201–202 hold whole-document page totals. Values
    /// 301–303 mark item wrapping, 401–407 are logical values, and 501–506 are group and page
    /// states. Finally, 600, 700, 800 and 901–903 are conditions, value types and picture fill
    /// modes. For example, (int)Rule.GroupEnd / 100 gives 5. PagesTotal (201) and PageTotal (506)
    /// are different members.
    /// </summary>
    [ComVisible(false)]
    public enum Rule
    {
        #region 空值
        /// <summary>
        /// 空值
        /// </summary>
        None = 0,
        #endregion

        #region 原始数据

        #region 数据集

        /// <summary>
        /// 查询
        /// </summary>
        Query = 1,

        /// <summary>
        /// 用户查询
        /// </summary>
        UserQuery = 2,

        #endregion

        #region 分类字段数据集

        /// <summary>
        /// 不包含字段数据集
        /// </summary>
        MinusFieldDS = 3,

        /// <summary>
        /// 包含字段数据集
        /// </summary>
        PlusFieldDS = 4,

        /// <summary>
        /// 字段数据集
        /// </summary>
        FieldDS = 5,

        #endregion

        #region 分类字段检查集

        /// <summary>
        /// 不包含字段检查集
        /// </summary>
        MinusFieldDCS = 6,

        /// <summary>
        /// 包含字段检查集
        /// </summary>
        PlusFieldDCS = 7,

        /// <summary>
        /// 字段检查集
        /// </summary>
        FieldDCS = 8,

        #endregion

        #region 计算值

        /// <summary>
        /// 计算值
        /// </summary>
        CalculatedValue = 11,

        #endregion

        #region 图片

        /// <summary>
        /// 图片文件
        /// </summary>
        PictureFile = 12,

        /// <summary>
        /// 图片
        /// </summary>
        Picture = 13,

        #endregion

        #region 结点 /*周期型聚集局部变量*/

        #region【类型 = 页码】

        /// <summary>
        /// 页码
        /// </summary>
        PageNumber = 101,

        /// <summary>
        /// 空白页页码
        /// </summary>
        BlankPageNumber = 102,

        #endregion

        #region【类型 = 文档行号】

        /// <summary>
        /// 在文档范围内行号
        /// </summary>
        DocRowNumber = 103,

        #endregion

        #region【类型 = 条目号】

        /// <summary>
        /// 条目号
        /// </summary>
        ItemNumber = 104,

        #endregion

        #region【类型 = 页行号】

        /// <summary>
        /// 在页范围内行号
        /// </summary>
        PageRowNumber = 105,

        #endregion

        #region【类型 = 数据源记录】

        /// <summary>
        /// 在数据源里的记录序号
        /// </summary>
        DataSourceRecord = 106,

        /// <summary>
        /// 在数据源的控制组里的记录序号
        /// </summary>
        DataConsourceRecord = 107,

        #endregion

        #region【类型 = 数据源记录总数】

        /// <summary>
        /// 在数据源里记录的总数
        /// </summary>
        DataSourceRecordCount = 108,

        /// <summary>
        /// 在数据源控制组里记录的总数
        /// </summary>
        DataConsourceRecordCount = 109,

        #endregion 

        #region【类型 = 表单号】

        /// <summary>
        /// 表单号
        /// </summary>
        FormNumber = 110,

        #endregion 

        #endregion

        #region 结点 /*全局聚集局部变量*/

        #region【类型 = 页总数】

        /// <summary>
        /// 页总数
        /// </summary>
        PagesTotal = 201,

        /// <summary>
        /// 空白页总数
        /// </summary>
        BlankPagesTotal = 202,

        #endregion

        #endregion

        #region 结点 /*指针型聚集局部变量*/  /*自上而下的标量*/

        #region 【类型 = 上一条目激活或者溢出】

        /// <summary>
        /// 上一条目激活或者溢出
        /// </summary>
        PreviousItemWrapped = 301,

        /// <summary>
        /// 本次条目被激活或者溢出
        /// </summary>
        OnWrap = 302,

        /// <summary>
        /// 下一条目为记录
        /// </summary>
        OnNextItemForRecord = 303,

        #endregion

        #region 【类型 = 逻辑型】

        #region 【值 = 真】

        /// <summary>
        /// 真
        /// </summary>
        Yes = 401,

        #endregion

        #region 【值 = 假】

        /// <summary>
        /// 假
        /// </summary>
        No = 402,

        #endregion

        #region 【值 = 预排】

        /// <summary>
        /// 预排
        /// </summary>
        BeforeGroup = 403,

        #endregion

        #region 【值 = 后排】

        /// <summary>
        /// 后排
        /// </summary>
        AfterGroup = 404,

        #endregion

        #region 【值 = 页底】

        /// <summary>
        /// 页底
        /// </summary>
        EndOfPage = 405,

        #endregion

        #region 【值 = 包含】

        /// <summary>
        /// 包含
        /// </summary>
        Include = 406,

        #endregion

        #region 【值 = 排除】

        /// <summary>
        /// 排除
        /// </summary>
        Exclude = 407,

        #endregion

        #endregion

        #region 【类型 = 状态型】

        #region 【值 = 组修改】

        /// <summary>
        /// 组修改
        /// </summary>
        GroupChange = 501,

        #endregion

        #region 【值 = 组始】

        /// <summary>
        /// 组始
        /// </summary>
        GroupStart = 502,

        #endregion

        #region 【值 = 组尾】

        /// <summary>
        /// 组尾
        /// </summary>
        GroupEnd = 503,

        #endregion

        #region 【值 = 空行】

        /// <summary>
        /// 空行
        /// </summary>
        EmptyRow = 504,

        #endregion

        #region 【值 = 文尾】

        /// <summary>
        /// 文尾
        /// </summary>
        EndOfDoc = 505,

        #endregion

        #region 【值 = 页组合计】

        /// <summary>
        /// 页组合计
        /// </summary>
        PageTotal = 506,

        #endregion

        #endregion

        #endregion

        #endregion

        #region 条件值

        #region 条件型

        /// <summary>
        /// 总条件
        /// </summary>
        GeneralUserQuery = 600,

        #endregion

        #region 【类型 = 数值型】

        /// <summary>
        /// 数值
        /// </summary>
        Numeric = 700,

        /// <summary>
        /// End marker of the range Numeric..EndCurNode that a query parameter's rule may take
        /// </summary>
        EndCurNode = 701,

        #endregion

        #region 【类型 = 文本型】

        /// <summary>
        /// 文本
        /// </summary>
        Text = 800,

        #endregion

        #region 结点 /*图片填充方式*/

        /// <summary>
        /// 填充
        /// </summary>
        Stretch = 901,

        /// <summary>
        /// 按原图显示
        /// </summary>
        AsIs = 902,

        /// <summary>
        /// 仅在必要时缩小
        /// </summary>
        OnlyMiniaturize = 903,

        #endregion

        #endregion
    }
}
