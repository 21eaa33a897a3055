/*
 * An edit form for a finished labour resource. It inherits all fields and layout from
 * LabourResourceEditForm and adds only an empty component container, which it frees on dispose.
 * Both constructors run InitializeComponent; the one without arguments calls the base
 * parameterless constructor instead of passing an application.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    [DetailFormAttribute()]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedLabourResource")]
    [CaptionAttribute("Fenvolin_Main_LabourResourceEditForm_FinishedLabourResourceProperties")]
    [FixHiDpiLayoutAttribute()]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedLabourResource32")]
    public class FinishedLabourResourceEditForm : LabourResourceEditForm
    {
        
        /// <summary>
        /// Holds components owned by this form. InitializeComponent creates it empty, and Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        public FinishedLabourResourceEditForm()
        {
            this.InitializeComponent();
        }
        
        public FinishedLabourResourceEditForm(IExtensibleApplication app) : 
                base(app)
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// The container is released only on an explicit dispose, and only if it was created. The
        /// base class then always performs its own cleanup.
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
        /// Creates only the empty container; no controls of its own are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
