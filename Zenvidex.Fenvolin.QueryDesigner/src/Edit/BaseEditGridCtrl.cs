/*
 * A grid-editing base control on top of BaseEditCtrl. It adds only designer setup of size and
 * scaling, and a private holder for the application object. InitializeComponent wraps the
 * inherited lock and edited pictures in BeginInit and EndInit, so they are set up along with the
 * layout.
 */
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using DevExpress.Data;
using System.ComponentModel;


namespace Zenvidex.Fenvolin.QueryDesigner.Edit
{
    /// <summary>
    /// The base control for editing the business objects
    /// via the grid.
    /// </summary>
    public class BaseEditGridCtrl : BaseEditCtrl
    {
        IExtensibleApplication _extApp;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance
        /// of the <see cref="BaseEditGridCtrl"/> class.
        /// </summary>
        public BaseEditGridCtrl() : base()
        {           
            InitializeComponent();
        }
        
        IExtensibleApplication ExtApp {
            get { return _extApp; }
            set { _extApp = value; }
        }
        
        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so the field stays null and only the
            // base disposal runs.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Layout is suspended while the size and scaling are set, then resumed without a forced
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseEditGridCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BaseEditGridCtrl";
            this.Size = new System.Drawing.Size(417, 290);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
