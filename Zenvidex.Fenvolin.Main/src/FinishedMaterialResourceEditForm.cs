/*
 * An edit form for a finished material resource. All fields and layout come from
 * MaterialResourceEditForm; it adds only an empty component container and disposes it. Both
 * constructors call InitializeComponent; the parameterless one calls the base parameterless
 * constructor instead of passing an application.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    [DetailFormAttribute()]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedMaterialResource")]
    [CaptionAttribute("Fenvolin_Main_MaterialResourceEditForm_FinishedMaterialResourceProperties")]
    [FixHiDpiLayoutAttribute()]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedMaterialResource32")]
    public class FinishedMaterialResourceEditForm : MaterialResourceEditForm
    {
        
        /// <summary>
        /// Owned by this form. It is created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        public FinishedMaterialResourceEditForm()
        {
            this.InitializeComponent();
        }
        
        public FinishedMaterialResourceEditForm(IExtensibleApplication app) : 
                base(app)
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// The container is released only when disposing explicitly and only if it exists. The base
        /// Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates the empty container and adds no controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
