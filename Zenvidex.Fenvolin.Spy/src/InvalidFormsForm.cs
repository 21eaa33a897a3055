/*
 * Checks every type that implements IPlugInForm in the loaded assembly named Zenvidex.Fenvolin.Main
 * by asking the application's form registry for a new instance and reading its Caption. Problems
 * go into memoLog: an empty or null caption is reported as a missing caption attribute, and any
 * exception while creating the form is reported with its full text. The check runs once each time
 * OpenForm is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Spy;

/// <summary>
/// InvalidFormsForm
/// </summary>
[Caption("Invalid Forms")]
public class InvalidFormsForm : XtraForm
{

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;
    private DevExpress.XtraEditors.MemoEdit memoLog;

    /// <summary>
    /// 构造函数。
    /// </summary>
    public InvalidFormsForm()
    {
        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();
    }

    /// <summary>
    /// 构造函数。
    /// </summary>
    public InvalidFormsForm(IExtensibleApplication app)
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

        this.TestAssemblies();
    }

    /// <summary>
    /// TestAssemblies
    /// </summary>
    private void TestAssemblies()
    {
        // Cleared first so a reopened form shows only this run's results.
        memoLog.ResetText();

        Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
        foreach (Assembly asm in assemblies)
        {
            // This is an exact, case-sensitive match on the simple name. If that assembly is not
            // loaded, no types are tested and the log stays empty.
            if (asm.GetName().Name == "Zenvidex.Fenvolin.Main")
            {
                TestAssemblyForms(asm);
            }
        }
    }

    /// <summary>
    /// TestAssemblyForms
    /// </summary>
    private void TestAssemblyForms(Assembly asm)
    {
        Type[] types = asm.GetTypes();
        foreach (Type t in types)
        {
            // GetInterface takes the interface's full name, which Type.ToString supplies, so types
            // that inherit the interface from a base class are found too.
            if (t.GetInterface(typeof(Base.IPlugInForm).ToString()) != null)
            {
                this.SetStatusText(String.Format("测试...{0}", t));
                // Lets the status text repaint while a possibly long loop runs.
                System.Windows.Forms.Application.DoEvents();
                try
                {
                    if (String.IsNullOrEmpty(this.ExtensibleForms.GetNewForm(t.ToString()).Caption))
                    {
                        memoLog.Text += String.Format("没有声明<CaptionAttribute>窗体标题属性：[{0}]", t);
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception e)
                {
                    // The exception is caught per type, so one failing form does not stop the
                    // remaining types from being checked.
                    memoLog.Text += String.Format("初始化消息窗体异常：error:{0}", e);
                }
            }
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
        memoLog = new DevExpress.XtraEditors.MemoEdit();
        ((System.ComponentModel.ISupportInitialize)(memoLog.Properties)).BeginInit();
        SuspendLayout();
        // 
        // memoLog
        // 
        memoLog.Dock = DockStyle.Fill;
        memoLog.Location = new Point(0, 0);
        memoLog.Name = "memoLog";
        memoLog.Size = new Size(375, 306);
        memoLog.TabIndex = 0;
        // 
        // InvalidFormsForm
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        Controls.Add(memoLog);
        Name = "InvalidFormsForm";
        ((System.ComponentModel.ISupportInitialize)(memoLog.Properties)).EndInit();
        ResumeLayout(false);

    }
}
