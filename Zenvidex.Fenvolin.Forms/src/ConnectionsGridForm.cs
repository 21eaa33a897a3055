/*
 * Shows a Connections list in a grid. InitializeColumns adds three columns from the list's
 * property definitions, and GetDataSource builds the list from the form parameters under a wait
 * cursor. It then routes the list's progress messages to the status bar.
 */
namespace Zenvidex.Fenvolin.Forms
{
    using System;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;

    /// <summary>
    /// 连接设置GRID
    /// </summary>
    [Caption("Vogbit_Forms_Connections_AvailableConnections")]
    [DisableCommand("29B01311-C288-48ad-83A6-EDB25A3DFA3F")]
    [DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")]
    [DisableCommand("CC3655B2-4B43-4696-B0D3-0BF63CCEB877")]
    [DisableCommand("D6EE37BA-3E5B-4e88-9471-D0D76887198E")]
    [DisableCommand("386500BF-985B-449a-BC41-71533293B22D")]
    public class ConnectionsGridForm : DataViewForm
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="app">扩展程序容器实例</param>
        public ConnectionsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }
        /// <summary>
        /// 初始化显示列
        /// </summary>
        /// <param name="bizObjectList">业务对象集合</param>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            // Base setup runs first; the three columns below are then added in the order shown.
            base.InitializeColumns(bizObjectList);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Server"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Database"]);
        }
        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns>数据源</returns>
        protected override BizObjectList GetDataSource()
        {
            try
            {
                ExtensibleApplication.SetWaitCursor(true);
                // The form must be opened with "WindowsAuthentication", "UserName" and "Password", read
                // here as a boolean and two strings.
                Connections list = new Connections((Application)ExtensibleApplication.Application, this.FormParams["WindowsAuthentication"].AsBoolean, this.FormParams["UserName"].AsString, this.FormParams["Password"].AsString);
                list.ProgressHandler += new EventHandler<ProgressEventArgs>(Connections_ProgressHandler);
                return list;
            }
            finally
            {
                // The cursor is reset here even if building the list throws.
                ExtensibleApplication.SetWaitCursor(false);
            }
        }
        /// <summary>
        /// 数据改变进度显示事件处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Connections_ProgressHandler(object sender, ProgressEventArgs e)
        {
            // Each message replaces the previous status text.
            this.ExtensibleApplication.SetStatusText(e.Message);
        }
    }
}
