/*
 * A BaseQEditForm with no controls of its own. Both constructors call the base constructor, one of
 * them passing the application object, and then call InitializeComponent.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.QueryDesigner.Edit
{
    /// <summary>
    /// An edit form without editable content.
    /// </summary>
    [FixHiDpiLayoutAttribute]
    public class EmptyEditForm : BaseQEditForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance
        /// of the <see cref="EmptyEditForm"/> class.
        /// </summary>
        public EmptyEditForm() : base()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Initializes a new instance
        /// of the <see cref="EmptyEditForm"/> class.
        /// </summary>
        public EmptyEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent always creates a container, so it is disposed here even though
            // nothing is added to it.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the empty components container and leaves the inherited layout unchanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
