/*
 * Settings entry with a fixed Id that opens MacroCustomizeTreeForm for one parent form, the form
 * whose script and menu buttons it edits. It binds no properties and does nothing after save: the
 * tree form's Apply and Cancel make the parent rebuild its custom buttons.
 */
using System;

using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class MacroCustomizeSettings : FormSettings
    {
        private readonly XtraForm _parent;

        private readonly Guid _id;

        internal MacroCustomizeSettings(XtraForm parent, IExtensibleApplication app)
            : base(app)
        {
            this._parent = parent;
            this._id = new Guid("5d0b7c1e-3f4a-4e8b-9c62-1a7e2f9d4b30");
        }

        protected override void BindProperties() { }

        public override Guid Id { get { return this._id; } }

        public override string Name
        {
            get { return "MacroCustomizeSettings"; }
        }

        public override string EditFormTypeName
        {
            get { return typeof(MacroCustomizeTreeForm).FullName; }
        }

        protected override void AfterSave()
        {
        }

        public override IPlugInEditForm CreateNewSettingsForm
        {
            get
            {
                // The ParentForm parameter is set before OpenForm, so the tree form loads the
                // entries of this form.
                IPlugInForm form = (this.ExtensibleApplication as IExtensibleForms).GetNewForm(this.EditFormTypeName);
                PlugInFormParams formParams = new PlugInFormParams();
                formParams[MacroInternalConsts.ParentForm].Value = this._parent;
                form.OpenForm(formParams);
                return form as IPlugInEditForm;
            }
        }
    }
}
