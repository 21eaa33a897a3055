/*
 * Shows the queries linked to one report template in a grid, and lets the user flip each row's
 * use-parameters flag or link more stored queries. GetDataSource picks the list from the form
 * parameters. InitializeColumns builds four columns and hooks the grid's mouse and key events, and
 * both handlers route to ChangeUseParamsValue, which saves every flip at once. CreateNewItem opens
 * the query picker and adds one linked row per selected query. When a query is already linked, it
 * cancels that row and asks whether to go on.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Windows.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 报表模板及查询表单
    /// </summary>
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_LangId_ReportTemplateQueries")]
    public class TemplateQueriesGridForm : DataViewForm
    {
        public TemplateQueriesGridForm()
        {
        }

        public TemplateQueriesGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        /// <summary>
        /// 双击切换使用参数状态
        /// </summary>
        private void Events_MouseDoubleClickEventHandler(object sender, MouseEventArgs e)
        {
            // An empty or missing list has no row to cast, so the handler leaves before
            // hit-testing.
            if (DataSource == null || DataSource.Count == 0)
            {
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Converts the mouse position into a hit result, so the row and column under the
            // pointer are known.
            IGridHitInfo t = ((IGridControl)DataControl).CalcGridHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (t.InRowCell && t.Column.Name == nameof(TemplateQuery.UseParams))
            {
                ChangeUseParamsValue((TemplateQuery)t.Row);

            }
        }

        private static void Events_MouseUpEventHandler(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Gives keyboard users the same toggle: pressing Space while the UseParams column is
        /// focused flips the current row.
        /// </summary>
        private void Events_KeyDownEventHandler(object sender, KeyEventArgs e)
        {
            // Without rows there is no current item to toggle, so the handler returns before
            // touching the focused column.
            if (DataSource == null || DataSource.Count == 0)
            {
                return;
            }

            if (DataControl.FocusedColumn.Name == nameof(TemplateQuery.UseParams))
            {
                if (e.KeyData == Keys.Space)
                {
                    ChangeUseParamsValue((TemplateQuery)CurrentItem);
                }
            }
        }

        /// <summary>
        /// 切换使用参数状态
        /// </summary>
        private static void ChangeUseParamsValue(TemplateQuery item)
        {
            item.UseParams.AsBoolean = !item.UseParams.AsBoolean;
            item.Save();
        }


        /// <summary>
        /// 初始化列
        /// </summary>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);

            TemplateQueries t = (TemplateQueries)bizObjectList;

            // Handlers are removed before they are added below, so initializing the columns more
            // than once never leaves the same handler attached twice and firing twice per click or
            // key.
            DataControl.Events.MouseDoubleClick -= Events_MouseDoubleClickEventHandler;//鼠标双击
            DataControl.Events.MouseUp -= Events_MouseUpEventHandler;
            DataControl.Events.KeyDown -= Events_KeyDownEventHandler;



            // The order of these calls is the display order: flag, notation, name, comment.
            DataControl.Columns.Add(t.UseParams, t.UseParams.Caption);
            DataControl.Columns.Add(t.Notation, t.Notation.Caption);
            DataControl.Columns.Add(t.Name, t.Name.Caption);
            DataControl.Columns.Add(t.Comment, t.Comment.Caption);

            DataControl.Events.MouseDoubleClick += Events_MouseDoubleClickEventHandler;
            DataControl.Events.MouseUp += Events_MouseUpEventHandler;
            DataControl.Events.KeyDown += Events_KeyDownEventHandler;
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
        }

        protected override BizObjectList GetDataSource()
        {
            // Prefers a ReportTemplateID parameter and loads that template's queries. Without it,
            // the method falls back to an object looked up by the ID parameter, and with neither
            // parameter the form gets no data.
            if (FormParams.NotAssigned("ReportTemplateID"))
            {
                if (!FormParams.NotAssigned(Params.ID))
                {
                    return DataApplication.General.GetObjectByID(FormParams[Params.ID].AsLongInt);
                }
                return null;
            }
            return DataApplication.Reports.TemplateQueries(FormParams["ReportTemplateID"].AsLongInt);
        }

        /// <summary>
        /// 指定跟储备查询关联
        /// </summary>
        protected override void CreateNewItem()
        {
            // Nothing can be added without a list to add to.
            if (DataSource == null)
            {
                return;
            }

            // The picker form is closed in the finally block whether the user cancels, stops
            // early, or an unexpected error is rethrown.
            IPlugInForm f = ExtensibleForms.GetForm(typeof(QueriesDialogForm).ToString(), true);
            try
            {

                f.OpenForm(null);

                if (f.ShowDialog() != PlugInFormShowResult.Cancel)
                {
                    // The chosen queries are read from the picker's master data form. An empty
                    // selection ends here without adding rows.
                    BizObject[] selectedItems = ((IPlugInDataForm)((IPlugInMultiForm)f).MasterForm).SelectedItems;

                    if (selectedItems.Length == 0)
                    {
                        return;
                    }

                    for (int i = 0; i < selectedItems.Length; i++)
                    {
                        // Each selected query becomes a new TemplateQuery row that points at it by
                        // QueryID. After each save, focus moves to the new row.
                        TemplateQuery templateQuery = (TemplateQuery)DataSource.AddNew();
                        Query query = (Query)selectedItems[i];
                        try
                        {
                            templateQuery.QueryID.AsLongInt = query.ID.AsLongInt;
                            templateQuery.Save();
                            NotifyScroll(CurrentItem);
                            CurrentItem = templateQuery;
                        }
                        catch (DuplicateKeyException ex)
                        {
                            // The unsaved row is cancelled so a rejected duplicate does not stay
                            // in the list.
                            if (templateQuery != null)
                            {
                                templateQuery.Cancel();
                            }
                            // Only the template-query unique key is treated as an already-linked
                            // query; any other duplicate key is rethrown to the caller.
                            if (string.Compare(ex.KeyName, "UK_TMPQuery", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                MessageBoxButtons button = MessageBoxButtons.OK;
                                string message = string.Format((string)(Translate)"Fenvolin_Report_TemplateQueryExisted", query.Notation.AsString, query.Name.AsString);
                                // Offers Yes/No to continue only while more selections remain. For
                                // example, with three queries picked and the second already
                                // linked, the first is saved and the second prompts: Yes goes on
                                // to the third, No stops. If the third were the duplicate, only OK
                                // is shown.
                                if (i < selectedItems.Length - 1)
                                {
                                    button = MessageBoxButtons.YesNo;
                                    message = message + "\r\n\n" + (string)(Translate)"Fenvolin_Report_IsContinueAdd";
                                }

                                if (MessageBox.Show(message, button, MessageBoxIcon.Hand) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            finally
            {
                f.CloseForm();
            }
        }

        /// <summary>
        /// 是否允许插入新行
        /// </summary>
        protected override bool CanInsert
        {
            get
            {
                // Inserting is off in read-only mode. Otherwise it follows the list's own
                // CanInsert, and having no list means no insert.
                if (ReadOnly)
                {
                    return false;
                }
                else
                {
                    return DataSource != null && DataSource.CanInsert;
                }
            }
        }
    }
}
