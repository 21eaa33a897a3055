/*
 * An edit form for a finished step, built on StepEditForm. It restores a saved layout from the
 * form's resources into designSaveLayout, and it keeps a component container that is disposed with
 * the form.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    [DetailFormAttribute()]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedStep")]
    [CaptionAttribute("Fenvolin_Main_FinishedStepEditForm_FinishedStepProperties")]
    [FixHiDpiLayoutAttribute()]
    public class FinishedStepEditForm : StepEditForm
    {
        
        /// <summary>
        /// The component container owned by this form, released in Dispose. InitializeComponent
        /// here never assigns it, so the null check in Dispose matters.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        public FinishedStepEditForm()
        {
            this.InitializeComponent();
        }
        
        public FinishedStepEditForm(IExtensibleApplication app) : 
                base(app)
        {
            this.InitializeComponent();
        }
        
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The layout control and its root are set up between BeginInit and EndInit, with layout
        /// suspended, so that the loaded layout stream and the root settings apply in a single
        /// pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinishedStepEditForm));
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            this.SuspendLayout();
            // 
            // Root
            // 
            this.Root.OptionsItemText.TextToControlDistance = 0;
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // FinishedStepEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "DependentFinishedStepEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
