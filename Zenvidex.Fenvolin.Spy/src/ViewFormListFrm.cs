/*
 * A plug-in form with two detail-view lists stacked in one panel: the upper list is docked to the
 * top with name, state and display columns, and the lower list fills the rest with name, menu
 * category, startup and display columns. A splitter between them lets the user drag their shared
 * border. InitializeToolBar registers one refresh command that the toolbar and the context menu
 * share, and F5 raises its ActionExecute handler.
 */
namespace Zenvidex.Fenvolin.Spy;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

/// <summary>
/// 查看窗体清单。
/// </summary>
public class ViewFormListFrm : Zenvidex.Fenvolin.Forms.XtraForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Anchored to all four edges, so the panel and both docked lists grow and shrink with the
    /// form.
    /// </summary>
    private PanelControl panelControl1;
    private System.Windows.Forms.ListView _listView;
    private System.Windows.Forms.ColumnHeader FormName;
    private System.Windows.Forms.ColumnHeader FormState;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    /// <summary>
    /// Docked to the top like _listView, so dragging it resizes the upper list against the lower
    /// one.
    /// </summary>
    private SplitterControl _splitterControl;
    private System.Windows.Forms.ListView _listView2;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;

    /// <summary>
    /// 构造函数。
    /// </summary>
    public ViewFormListFrm()
    {
        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();
    }

    /// <summary>
    /// 构造函数。
    /// </summary>
    public ViewFormListFrm(IExtensibleApplication app)
        : base(app)
    {
        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();
    }

    /// <summary>
    /// 初始化工具栏按钮。
    /// </summary>
    protected override void InitializeToolBar()
    {
        var category = this.BarCategories.Add(CategoryConst.Edit, "编辑");
        this.BarCategories.Add(CategoryConst.Data, "数据");

        // The returned command's ItemId is what both the toolbar and the popup menu refer to, so
        // one handler serves both.
        var cmd = this.BarCommands.AddButtonCommand("Fenvolin_Spy_ViewFormListFrm_MenuItem_Refresh", category, "刷新(&R)", false);
        cmd.IconGlyph = CommonResources.Resources["Images.Refresh16x16.png"] as Image;
        cmd.ActionExecute += barBtnRefresh_ItemClick;

        // F5 with all three flags off.
        cmd.Shortcut = HotKeyEditBox.CreateShortCut(Keys.F5, false, false, false);

        this.MainToolBar.AddCommand(cmd.ItemId, "编辑", true);
        this.BarPopupMenu.AddCommand(cmd.ItemId, "编辑", true);
    }

    /// <summary>
    /// 刷新按钮。
    /// </summary>
    protected virtual void barBtnRefresh_ItemClick(object sender, ActionExecuteEventArgs e)
    {
    }

    /// <summary>
    /// 打开窗体。
    /// </summary>
    /// <param name="formParams">窗体参数。</param>
    protected override void OpenForm(IPlugInFormParams formParams)
    {
    }

    /// <summary>
    /// 清除所有使用的资源。
    /// </summary>
    /// <param name="disposing">如果应该释放托管资源，则为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        // components is never assigned in this class, so only the base disposal does any work
        // here.
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        var listViewGroup7 = new ListViewGroup("",
            HorizontalAlignment.Left);
        var listViewGroup8 = new ListViewGroup("",
            HorizontalAlignment.Left);
        var listViewItem10 = new ListViewItem("aaa");
        var listViewItem11 = new ListViewItem("fff");
        var listViewItem12 = new ListViewItem(new[]
        {
            "ggg",
            "fdf"
        }, -1);
        this.panelControl1 = new PanelControl();
        this._listView = new System.Windows.Forms.ListView();
        this.FormName = new System.Windows.Forms.ColumnHeader();
        this.FormState = new System.Windows.Forms.ColumnHeader();
        this._splitterControl = new SplitterControl();
        this._listView2 = new ListView();
        this.columnHeader2 = new ColumnHeader();
        this.columnHeader3 = new ColumnHeader();
        this.columnHeader1 = new ColumnHeader();
        this.columnHeader4 = new ColumnHeader();
        this.columnHeader5 = new ColumnHeader();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
        this.panelControl1.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelControl1
        // 
        this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.panelControl1.Controls.Add(this._splitterControl);
        this.panelControl1.Controls.Add(this._listView2);
        this.panelControl1.Controls.Add(this._listView);
        this.panelControl1.Location = new System.Drawing.Point(3, 30);
        this.panelControl1.Name = "panelControl1";
        this.panelControl1.Size = new System.Drawing.Size(754, 345);
        this.panelControl1.TabIndex = 2;
        this.panelControl1.Text = "panelControl1";
        // 
        // _listView
        // 
        this._listView.Alignment = ListViewAlignment.Default;
        this._listView.Columns.AddRange(new[]
        {
            this.FormName,
            this.FormState,
            this.columnHeader1
        });
        this._listView.Dock = DockStyle.Top;
        this._listView.GridLines = true;
        listViewGroup7.Header = "";
        listViewGroup7.Name = "first";
        listViewGroup8.Header = "";
        listViewGroup8.Name = "second";
        this._listView.Groups.AddRange(new[]
        {
            listViewGroup7,
            listViewGroup8
        });
        this._listView.HideSelection = false;
        this._listView.Items.AddRange(new[]
        {
            listViewItem10,
            listViewItem11,
            listViewItem12
        });
        this._listView.Location = new System.Drawing.Point(3, 3);
        this._listView.MultiSelect = false;
        this._listView.Name = "_listView";
        this._listView.Size = new System.Drawing.Size(748, 162);
        this._listView.TabIndex = 3;
        this._listView.UseCompatibleStateImageBehavior = false;
        this._listView.View = View.Details;
        // 
        // FormName
        // 
        this.FormName.Text = "名称";
        this.FormName.Width = 332;
        // 
        // FormState
        // 
        this.FormState.Text = "状态";
        this.FormState.Width = 142;
        // 
        // _listView2
        // 
        this._listView2.Columns.AddRange(new ColumnHeader[]
        {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5
        });
        this._listView2.Dock = DockStyle.Fill;
        this._listView2.GridLines = true;
        this._listView2.HideSelection = false;
        this._listView2.Location = new System.Drawing.Point(3, 165);
        this._listView2.MultiSelect = false;
        this._listView2.Name = "_listView2";
        this._listView2.Size = new System.Drawing.Size(748, 177);
        this._listView2.TabIndex = 4;
        this._listView2.UseCompatibleStateImageBehavior = false;
        this._listView2.View = View.Details;
        // 
        // _splitterControl
        // 
        this._splitterControl.Dock = DockStyle.Top;
        this._splitterControl.Location = new System.Drawing.Point(3, 165);
        this._splitterControl.Name = "_splitterControl";
        this._splitterControl.Size = new System.Drawing.Size(748, 4);
        this._splitterControl.TabIndex = 5;
        this._splitterControl.TabStop = false;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "名称";
        this.columnHeader2.Width = 252;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = "菜单分类";
        this.columnHeader3.Width = 229;
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "显示";
        this.columnHeader1.Width = 120;
        // 
        // columnHeader4
        // 
        this.columnHeader4.Text = "启动";
        this.columnHeader4.Width = 107;
        // 
        // columnHeader5
        // 
        this.columnHeader5.Text = "显示";
        this.columnHeader5.Width = 107;
        // 
        // ViewFormListFrm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.panelControl1);
        this.Name = "ViewFormListFrm";
        this.Size = new System.Drawing.Size(760, 378);
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
        this.panelControl1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
