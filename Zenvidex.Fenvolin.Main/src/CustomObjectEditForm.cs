/*
 * Detail editor that binds a CustomObject's notation, name and comment to the three designer-built
 * controls, and builds its caption from the name of the owning catalog.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    public partial class CustomObjectEditForm : BaseEditForm
    {
	    public CustomObjectEditForm()
        {
            // With this constructor the form can be created without an application, as the Windows
            // Forms designer needs.
            InitializeComponent();
        }

        public CustomObjectEditForm(IExtensibleApplication app) : base(app) 
        {
            InitializeComponent();
        }

        #region Bind controls

        /// <summary>
        /// Binds controls to properties of the associated bo.
        /// </summary>
        protected override void BindControls()
        {
            // DataSource is cast without a check, so a source that is not a CustomObject throws
            // InvalidCastException here.
            var role = (CustomObject)this.DataSource;
            this.notationTextEditCtrl.Bind(role.Notation);
            this.nameMemoEditCtrl.Bind(role.Name);
            this.commentMemoEditCtrl.Bind(role.Comment);
        }

        #endregion
        
        public override string Caption
        {
            get
            {
                // With a source, the owner must be a CustomObjects list; an owner named "Parts"
                // gives "Parts " followed by the translated Data word.
                if (this.DataSource != null)
                    return ((CustomObjects)this.DataSource.Owner).CustomObjectName + " " + (string)(Translate)Data.LangId.Data;
                else
                    return base.Caption;
            }
            set
            {
                // The stored value is shown only while DataSource is null.
                base.Caption = value;
            }
        }
    }
}
