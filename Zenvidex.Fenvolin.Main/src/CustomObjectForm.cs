/*
 * Multi-tab shell for the entries of one custom object type. CustomObjectsForm requires an
 * ObjectTypeID parameter and sets its object type from it. It uses CustomObjectsGridForm as its
 * master and adds CustomObjectEditForm as a detail tab. CustomObjectForm adds the detail-form
 * attributes that take an ID. On a data update, the tab caption and the icon are refreshed from
 * the master.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [Caption("Fenvolin_Main_Plugin_CustomObject")]
    [DetailForm]
    [DetailFormParameter("ID", PropertyType.LongInt)]
    public class CustomObjectForm : CustomObjectsForm
    {
        public CustomObjectForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    [Fenvolin.Data.ObjectType(SystemObjectTypes.Unknown)]
    [MasterForm(typeof (CustomObjectsGridForm))]
    public class CustomObjectsForm : ObjectPlugInForm
    {
        public CustomObjectsForm(IExtensibleApplication app)
            : base(app)
        {  			  
        }

        public override void OpenForm(IPlugInFormParams formParams)
        {
            // The check runs before any base work, so a missing or zero type id fails before the
            // form is set up.
            if (formParams.NotAssigned("ObjectTypeID") ||
                formParams["ObjectTypeID"].AsLongInt == 0)
                throw new CustomObjectsFormException(this, (string)(Translate)"ObjectTypeNotDefined");

            // A plain enum cast, so ids that are not named SystemObjectTypes values still pass.
            this.SetObjectType((SystemObjectTypes)formParams["ObjectTypeID"].AsLongInt);

            base.OpenForm(formParams);

            // Copied after base.OpenForm, so the shell shows the same icon as its master grid.
            this.Icon = this.MasterForm.Icon;
        }

        protected override void SetAnotherFormParams(PlugInFormParams formParams)
        {
            base.SetAnotherFormParams(formParams);
            // Forms opened from this one get the same ObjectTypeID that OpenForm requires.
            formParams["ObjectTypeID"].AsLongInt = this.ObjectType;
        }

        public override void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
        {
            if (e.Event == PlugInFormEventType.Apply)
            {               
                // Depends on InitDetailForms having run, since that is the only place
                // _detailEditForm is assigned.
                _detailEditForm.TabCaption = this.TabText + " " + (string)(Translate)Data.LangId.Data;     
                this.MultiForm.ResetDetailFormsButton();                
                this.Icon = this.MasterForm.Icon;
            }

            base.NotifyPlugInForm(sender, e);
        }


        /// <summary>
        /// The detail tab for editing one entry; its caption follows the tab text of this form.
        /// </summary>
        private IPlugInDetailForm _detailEditForm;

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            _detailEditForm = this.AddDetailForm(typeof (CustomObjectEditForm).ToString());
            // Starts a new button group for the detail tab.
            _detailEditForm.BeginGroup = true;            
        }
    }

    /// <summary>
    /// A class representing an exceptions that occurred in the CustomObjectsForm class.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CustomObjectsFormException : CustomException
    {
        /// <summary>
        /// Error code is passed through as it stands.
        /// </summary>
        public CustomObjectsFormException(object sender, string message)
            : base(sender, message, (ErrorCode)0x60000000)
        {
        }

        protected CustomObjectsFormException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
