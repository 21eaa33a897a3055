/*
 * Constant keys for looking up translated captions, grouped in nested classes named after the form
 * or feature that shows them. Each value follows the pattern
 * Fenvolin_QueryDesigner_<group>_<item>. Being const, the values are copied into every caller at
 * compile time, so a changed key takes effect only after referencing assemblies are rebuilt.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    /// <summary>
    /// 所有需要多语言的字符串的Id 声明
    /// </summary>
    public class LangId
    {
        #region QdMainPlugInForm 业务查询窗口
        public const string QueryDesigner = "Fenvolin_QueryDesigner_QdMainPlugInForm_QueryDesigner";//查询设计
        #endregion


        #region QdEditForm
        public class QdEditForm
        {
            public const string QueryObjectProperties = "Fenvolin_QueryDesigner_QdEditForm_QueryObjectProperties";//查询对象属性
        }
        #endregion

        #region TableBaseSourcesForm
        public class TableBaseSourcesForm
        {
            public const string Sources = "Fenvolin_QueryDesigner_TableBaseSourcesForm_Sources";//数据源
        }
        #endregion

        #region ParameterEditForm
        public class ParameterEditForm
        {
            public const string NewQueryParameter = "Fenvolin_QueryDesigner_ParameterEditForm_NewQueryParameter";//新建查询参数
        }
        #endregion

        #region ObjectInsert
        /// <summary>
        /// Captions for the insert commands. ObjectInsert resolves these into InsertInfo names when
        /// it builds its inserter table.
        /// </summary>
        public class ObjectInsert
        {
            public const string AddTempTable = "Fenvolin_QueryDesigner_ObjectInsert_AddTempTable";//新增临时表
            public const string AddUnion = "Fenvolin_QueryDesigner_ObjectInsert_AddUnion";//新增UNION
            public const string AddQuery = "Fenvolin_QueryDesigner_ObjectInsert_AddQuery";//新增查询
            public const string AddParameter = "Fenvolin_QueryDesigner_ObjectInsert_AddParameter";//新增参数
        }
        #endregion

        #region TempTableEditForm
        public class TempTableEditForm
        {
            public const string TempTableProperties = "Fenvolin_QueryDesigner_TempTableEditForm_TempTableProperties";//临时表属性
        }
        #endregion
    }
}
