/*
 * Shows every assembly loaded into the current application domain as a flat list of root nodes in
 * a one-column tree. Opening the form runs base.OpenForm first and then LoadingData, which only
 * calls RefreshInfo, so each open rebuilds the list from scratch.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraTreeList.Columns;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Spy;

/// <summary>
/// 窗体信息。
/// </summary>
public class InfoForm : XtraForm
{

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;
    private DevExpress.XtraTreeList.TreeList treeList1;
    private TreeListColumn treeListColumn1;

    /// <summary>
    /// 构造函数。
    /// </summary>
    public InfoForm()
    {
        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();
    }

    /// <summary>
    /// 构造函数。
    /// </summary>
    public InfoForm(IExtensibleApplication app)
        : base(app)
    {
        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();
    }

    /// <summary>
    /// 打开窗体。
    /// </summary>
    /// <param name="formParams">窗体参数。</param>
    protected override void OpenForm(IPlugInFormParams formParams)
    {
        base.OpenForm(formParams);

        this.LoadingData();
    }

    /// <summary>
    /// 加载数据。
    /// </summary>
    private void LoadingData()
    {
        this.RefreshInfo();
    }

    /// <summary>
    /// 刷新信息。
    /// </summary>
    private void RefreshInfo()
    {
        // Clearing first keeps a second open from appending duplicate nodes.
        treeList1.Nodes.Clear();
        foreach (Assembly t in AppDomain.CurrentDomain.GetAssemblies())
        {
            // A null parent makes each entry a root node, and the single value fills the only
            // column. The value is the AssemblyName, whose string form is the full name with
            // version, culture and public key token.
            this.treeList1.AppendNode(new object[] { t.GetName() }, null);
        }
    }

    /// <summary>
    /// 清除所有使用的资源。
    /// </summary>
    /// <param name="disposing">如果应该释放托管资源，则为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        treeList1 = new DevExpress.XtraTreeList.TreeList();
        treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)(treeList1)).BeginInit();
        SuspendLayout();
        // 
        // treeList1
        // 
        treeList1.Appearance.Empty.BackColor = Color.FromArgb(255, 247, 219);
        treeList1.Appearance.Empty.BackColor2 = Color.White;
        treeList1.Appearance.Empty.Options.UseBackColor = true;
        treeList1.Appearance.EvenRow.BackColor = Color.FromArgb(255, 247, 219);
        treeList1.Appearance.EvenRow.ForeColor = Color.Black;
        treeList1.Appearance.EvenRow.Options.UseBackColor = true;
        treeList1.Appearance.EvenRow.Options.UseForeColor = true;
        treeList1.Appearance.FocusedCell.BackColor = Color.White;
        treeList1.Appearance.FocusedCell.ForeColor = Color.Black;
        treeList1.Appearance.FocusedCell.Options.UseBackColor = true;
        treeList1.Appearance.FocusedCell.Options.UseForeColor = true;
        treeList1.Appearance.FocusedRow.BackColor = Color.FromArgb(164, 136, 91);
        treeList1.Appearance.FocusedRow.ForeColor = Color.White;
        treeList1.Appearance.FocusedRow.Options.UseBackColor = true;
        treeList1.Appearance.FocusedRow.Options.UseForeColor = true;
        treeList1.Appearance.FooterPanel.BackColor = Color.FromArgb(195, 143, 62);
        treeList1.Appearance.FooterPanel.BorderColor = Color.FromArgb(195, 143, 62);
        treeList1.Appearance.FooterPanel.ForeColor = Color.White;
        treeList1.Appearance.FooterPanel.Options.UseBackColor = true;
        treeList1.Appearance.FooterPanel.Options.UseBorderColor = true;
        treeList1.Appearance.FooterPanel.Options.UseForeColor = true;
        treeList1.Appearance.GroupButton.BackColor = Color.FromArgb(195, 143, 62);
        treeList1.Appearance.GroupButton.BorderColor = Color.FromArgb(195, 143, 62);
        treeList1.Appearance.GroupButton.Options.UseBackColor = true;
        treeList1.Appearance.GroupButton.Options.UseBorderColor = true;
        treeList1.Appearance.GroupFooter.BackColor = Color.FromArgb(230, 189, 125);
        treeList1.Appearance.GroupFooter.BorderColor = Color.FromArgb(230, 189, 125);
        treeList1.Appearance.GroupFooter.ForeColor = Color.Black;
        treeList1.Appearance.GroupFooter.Options.UseBackColor = true;
        treeList1.Appearance.GroupFooter.Options.UseBorderColor = true;
        treeList1.Appearance.GroupFooter.Options.UseForeColor = true;
        treeList1.Appearance.HeaderPanel.BackColor = Color.FromArgb(212, 166, 93);
        treeList1.Appearance.HeaderPanel.BorderColor = Color.FromArgb(212, 166, 93);
        treeList1.Appearance.HeaderPanel.ForeColor = Color.White;
        treeList1.Appearance.HeaderPanel.Options.UseBackColor = true;
        treeList1.Appearance.HeaderPanel.Options.UseBorderColor = true;
        treeList1.Appearance.HeaderPanel.Options.UseForeColor = true;
        treeList1.Appearance.HideSelectionRow.BackColor = Color.FromArgb(196, 172, 134);
        treeList1.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(245, 234, 216);
        treeList1.Appearance.HideSelectionRow.Options.UseBackColor = true;
        treeList1.Appearance.HideSelectionRow.Options.UseForeColor = true;
        treeList1.Appearance.HorzLine.BackColor = Color.FromArgb(209, 169, 107);
        treeList1.Appearance.HorzLine.Options.UseBackColor = true;
        treeList1.Appearance.OddRow.BackColor = Color.FromArgb(234, 224, 190);
        treeList1.Appearance.OddRow.ForeColor = Color.Black;
        treeList1.Appearance.OddRow.Options.UseBackColor = true;
        treeList1.Appearance.OddRow.Options.UseForeColor = true;
        treeList1.Appearance.Preview.BackColor = Color.FromArgb(255, 252, 237);
        treeList1.Appearance.Preview.Font = new Font("Tahoma", 7.5F);
        treeList1.Appearance.Preview.ForeColor = Color.FromArgb(129, 120, 88);
        treeList1.Appearance.Preview.Options.UseBackColor = true;
        treeList1.Appearance.Preview.Options.UseFont = true;
        treeList1.Appearance.Preview.Options.UseForeColor = true;
        treeList1.Appearance.Row.BackColor = Color.FromArgb(255, 247, 219);
        treeList1.Appearance.Row.ForeColor = Color.Black;
        treeList1.Appearance.Row.Options.UseBackColor = true;
        treeList1.Appearance.Row.Options.UseForeColor = true;
        treeList1.Appearance.SelectedRow.BackColor = Color.FromArgb(187, 159, 114);
        treeList1.Appearance.SelectedRow.ForeColor = Color.White;
        treeList1.Appearance.SelectedRow.Options.UseBackColor = true;
        treeList1.Appearance.SelectedRow.Options.UseForeColor = true;
        treeList1.Appearance.TreeLine.BackColor = Color.FromArgb(129, 120, 88);
        treeList1.Appearance.TreeLine.Options.UseBackColor = true;
        treeList1.Appearance.VertLine.BackColor = Color.FromArgb(209, 169, 107);
        treeList1.Appearance.VertLine.Options.UseBackColor = true;
        treeList1.Columns.AddRange(new TreeListColumn[] { treeListColumn1 });
        treeList1.Dock = DockStyle.Fill;
        treeList1.Location = new Point(0, 25);
        treeList1.Name = "treeList1";
        treeList1.OptionsView.EnableAppearanceEvenRow = true;
        treeList1.OptionsView.EnableAppearanceOddRow = true;
        treeList1.Size = new Size(425, 344);
        treeList1.TabIndex = 0;
        // 
        // treeListColumn1
        // 
        treeListColumn1.Caption = "名称";
        treeListColumn1.FieldName = "名称";
        treeListColumn1.Name = "名称";
        treeListColumn1.VisibleIndex = 0;
        // 
        // InfoForm
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        ClientSize = new Size(425, 369);
        Controls.Add(treeList1);
        Name = "InfoForm";
        Text = "窗体信息";
        Controls.SetChildIndex(treeList1, 0);
        ((System.ComponentModel.ISupportInitialize)(treeList1)).EndInit();
        ResumeLayout(false);
    }
}
