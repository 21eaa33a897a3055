/*
 * Builds a one-band sample report in code and shows it in a modal ribbon print preview whenever
 * the form opens. OpenForm runs the base opening, then LoadingData, which calls RefreshInfo.
 * RefreshInfo takes a new report from CreateReport, hides the DOCX export and send commands on
 * that tool's printing system, then shows the preview in its own window.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main.Reports
{
    /// <summary>
    /// 报表预览 
    /// </summary>
    public class ReportViewerForm : XtraForm
    {
        IContainer components;
        DocumentViewer documentViewer1;
       
        public ReportViewerForm()
        {
            InitializeComponent();
        }

        public ReportViewerForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }
        protected override void OpenForm(IPlugInFormParams formParams)
        { 

            // The base opening runs first, so the preview appears only after the base form has
            // handled formParams.
            base.OpenForm(formParams);
            LoadingData();
        }

        protected  void LoadingData()
        {
            RefreshInfo();
        }

        public void RefreshInfo()
        {
            using (XtraReport report = CreateReport())
            using (ReportPrintTool printTool = new ReportPrintTool(report, false))
            {
            // Visibility is set before the dialog opens, so the ribbon never shows the DOCX
            // buttons; each call makes a new report and tool, so nothing carries over between
            // calls.
            printTool.PrintingSystem.SetCommandVisibility(
                                          new PrintingSystemCommand[]
                {
                    PrintingSystemCommand.ExportDocx,
                    PrintingSystemCommand.SendDocx
                },
                                          CommandVisibility.None);
            printTool.PreviewRibbonForm.Text = "报表预览";

            // Modal call that returns only after the user closes the preview window.
            printTool.ShowRibbonPreviewDialog(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            }
        }

        /// <summary>
        /// 创建样例报表
        /// </summary>
        /// <returns></returns>
        public static XtraReport CreateReport()
        {
            // XtraReport measures in hundredths of an inch by default, so a margin of 100 is one
            // inch on each side of the Letter page.
            XtraReport _report = new XtraReport()
            {
                Name = "报表名称样例",
                DisplayName = "测试报表名称样例",
                PaperKind = PaperKind.Letter,
                Margins = new Margins(100, 100, 100, 100)
            };
            DetailBand _detailBand1 = new DetailBand() { HeightF = 25F };
            _report.Bands.Add(_detailBand1);

            XRLabel _labelTitle = new XRLabel()
            {
                Text = "Hello FENVOLIN!",
                Font = new Font("Arial", 20, FontStyle.Bold),
                BoundsF = new RectangleF(0, 0, 250, 50),
            };
            // The report has no data source, so the detail band and its title print once.
            _detailBand1.Controls.Add(_labelTitle);
            return _report;
        }




        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewerForm));
            this.documentViewer1 = new DevExpress.XtraPrinting.Preview.DocumentViewer();
            this.SuspendLayout();
            // 
            // designSaveBars
            // 
            this.designSaveBars.Stream = (System.IO.Stream)resources.GetObject("designSaveBars.Stream");
            // 
            // documentViewer1
            // 
            this.documentViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentViewer1.IsMetric = true;
            this.documentViewer1.Location = new System.Drawing.Point(0, 0);
            this.documentViewer1.Name = "documentViewer1";
            this.documentViewer1.Size = new System.Drawing.Size(907, 617);
            this.documentViewer1.TabIndex = 0;
            // 
            // ReportViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.documentViewer1);
            this.Name = " ReportViewerForm";
            this.Size = new System.Drawing.Size(907, 617);
            this.ResumeLayout(false);

        }
    }
}
