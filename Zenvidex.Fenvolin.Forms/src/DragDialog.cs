/*
 * Lists the supplied IDragMethod items, shows the selected one's description and lets the user
 * mark or unmark it as the default, recording that choice in _defaultId. Each selection change
 * refreshes the description and checkbox, and the checkbox handler writes edits back. The caller
 * builds the dialog with the methods and current default, calls Execute, then reads DragMethod and
 * DefaultDragMethodId.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    public class DragDialog : BaseDialog
    {
        #region Data

        private readonly IDragMethod[] _methods;
        /// <summary>
        /// Holds Guid.Empty when the user clears the default.
        /// </summary>
        private Guid _defaultId;

        private IContainer components;
        private LabelControl lbMessage;
        private ListBoxControl lboxMethods;
        private MemoEdit txtDescription;
        private CheckEdit useDefault;

        #endregion

        #region Constructor

        public DragDialog()
        {
            InitializeComponent();
        }

        public DragDialog( IDragMethod[] methods, Guid defaultId ) : this()
        {
            ShowApplyButton = false;
            _methods = methods;
            // The list is bound to the same array, so a list index also indexes _methods.
            lboxMethods.DataSource = methods;
            lboxMethods.DisplayMember = "Caption";
            _defaultId = defaultId;
            // Fills the description and checkbox for the initial selection, and is also where the
            // checkbox handler is first attached.
            lboxMethods_SelectedIndexChanged( null, new EventArgs() );
        }

        #endregion

        #region Properties

        protected override bool CanOk => lboxMethods.SelectedIndex > -1;

        public IDragMethod DragMethod => lboxMethods.SelectedIndex > -1
            ? _methods[ lboxMethods.SelectedIndex ]
            : null;

        public Guid DefaultDragMethodId => _defaultId;

        #endregion

        #region Operations

        private void lboxMethods_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Detaching keeps the programmatic Checked changes below from running
            // useDefault_CheckedChanged as if the user had toggled the box.
            useDefault.CheckedChanged -= useDefault_CheckedChanged;
            if( lboxMethods.SelectedIndex > -1 )
            {
                txtDescription.Text = _methods[ lboxMethods.SelectedIndex ].Description;
                useDefault.Checked = _methods[ lboxMethods.SelectedIndex ].Id == _defaultId;
                useDefault.Enabled = true;
            }
            else
            {
                txtDescription.Text = string.Empty;
                useDefault.Checked = false;
                useDefault.Enabled = false;
            }
            // Attaching here is the only subscription, because InitializeComponent never wires
            // CheckedChanged.
            useDefault.CheckedChanged += useDefault_CheckedChanged;
        }

        public bool Execute()
        {
            // Returns true only when the dialog closes with OK.
            return ShowDialog() == DialogResult.OK;
        }

        #endregion

        #region UI event handlers

        private void useDefault_CheckedChanged( object sender, EventArgs e )
        {
            if( lboxMethods.SelectedIndex > -1 )
            {
                if( useDefault.Checked )
                {
                    _defaultId = _methods[ lboxMethods.SelectedIndex ].Id;
                }
                else
                {
                    // Clears the default only if it is the selected method's Id, so another
                    // method's default is kept.
                    if( _defaultId == _methods[ lboxMethods.SelectedIndex ].Id )
                    {
                        _defaultId = Guid.Empty;
                    }
                }
            }
        }

        #endregion

        #region Designer

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Layout and captions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( DragDialog ) );
            lbMessage = new LabelControl();
            lboxMethods = new ListBoxControl();
            txtDescription = new MemoEdit();
            useDefault = new CheckEdit();
            ( (ISupportInitialize)lboxMethods ).BeginInit();
            ( (ISupportInitialize)txtDescription.Properties ).BeginInit();
            ( (ISupportInitialize)useDefault.Properties ).BeginInit();
            SuspendLayout();
            resources.ApplyResources( btnHelp, "btnHelp" );
            resources.ApplyResources( btnCancel, "btnCancel" );
            resources.ApplyResources( btnApply, "btnApply" );
            resources.ApplyResources( btnOK, "btnOK" );
            actnHelp.Enabled = false;
            resources.ApplyResources( lbMessage, "lbMessage" );
            lbMessage.Name = "lbMessage";
            resources.ApplyResources( lboxMethods, "lboxMethods" );
            lboxMethods.Name = "lboxMethods";
            lboxMethods.SelectedIndexChanged += lboxMethods_SelectedIndexChanged;
            resources.ApplyResources( txtDescription, "txtDescription" );
            txtDescription.Name = "txtDescription";
            txtDescription.Properties.ReadOnly = true;
            resources.ApplyResources( useDefault, "useDefault" );
            useDefault.Name = "useDefault";
            useDefault.Properties.Caption = resources.GetString( "useDefault.Properties.Caption" );
            resources.ApplyResources( this, "$this" );
            Controls.Add( lboxMethods );
            Controls.Add( lbMessage );
            Controls.Add( txtDescription );
            Controls.Add( useDefault );
            Name = "DragDialog";
            Controls.SetChildIndex( useDefault, 0 );
            Controls.SetChildIndex( txtDescription, 0 );
            Controls.SetChildIndex( lbMessage, 0 );
            Controls.SetChildIndex( lboxMethods, 0 );
            Controls.SetChildIndex( btnOK, 0 );
            Controls.SetChildIndex( btnApply, 0 );
            Controls.SetChildIndex( btnCancel, 0 );
            Controls.SetChildIndex( btnHelp, 0 );
            ( (ISupportInitialize)lboxMethods ).EndInit();
            ( (ISupportInitialize)txtDescription.Properties ).EndInit();
            ( (ISupportInitialize)useDefault.Properties ).EndInit();
            ResumeLayout( false );
            PerformLayout();
        }

        #endregion
    }
}
