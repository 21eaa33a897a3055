/*
 * Edit form for a planned step's properties, built on StepEditForm, which adds only its own icon,
 * caption and a designer layout loaded from resources.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "PlannedStep")]
    [Caption("Fenvolin_Main_PlannedStepEditForm_PlannedStepProperties")]
    [FixHiDpiLayout]
    [DetailForm]
    public class PlannedStepEditForm : StepEditForm
    {
        private System.ComponentModel.IContainer components;

        public PlannedStepEditForm() : base()
        {
            InitializeComponent();
        }
        
        public PlannedStepEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and the init of layoutControl and Root stay suspended while the saved layout
        /// stream and appearance are applied, and layout resumes without an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedStepEditForm));
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            SuspendLayout();
            // 
            // Root
            // 
            Root.OptionsItemText.TextToControlDistance = 0;
            // 
            // designSaveLayout
            // 
            designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // Appearance
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            // 
            // PlannedStepEditForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Name = "PlannedStepEditForm";
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ResumeLayout(false);
        }
    }
}
