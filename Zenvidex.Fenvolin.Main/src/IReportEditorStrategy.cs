namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 报表编辑策略
    /// </summary>
    interface IReportEditorStrategy
    {
        /// <summary>
        /// 解除绑定
        /// </summary>
        void UnBind();

        /// <summary>
        /// 卸载已加载到编辑器的报表，不进行版本控制，以便保存回原来的位置。
        /// </summary>
        IReportEditorStrategy UnloadTemplateForEdit();

        /// <summary>
        /// 报表文件是否存在
        /// </summary>
        bool ReportTemplateIsExists();

        /// <summary>
        /// 保存文件
        /// </summary>
        void SaveToFile();

        /// <summary>
        /// 从文件中加载
        /// </summary>
        IReportEditorStrategy LoadFromFile();

        /// <summary>
        /// 从文件中加载
        /// </summary>
        /// <param name="fileName">报表文件名</param>
        IReportEditorStrategy LoadFromFile(string fileName);

        /// <summary>
        /// 检查停止编辑文件
        /// </summary>
        void CheckStopEditFile();
    }
 }
