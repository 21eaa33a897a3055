/*
 * Settings entry that has a fixed Id and opens MacroEventsGridForm for one parent form. It binds
 * no properties and does nothing after save; changes take effect through the grid form's Apply and
 * Cancel.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class MacroEventsSettings : FormSettings
    {
        private readonly IPlugInDataForm _parent;

        internal MacroEventsSettings(IPlugInDataForm parent, IExtensibleApplication app)
            : base(app)
        {
            this._parent = parent;
            this._id = new Guid("a8226304-99c2-4d2f-bbad-cf9e84296f0d");
        }

        protected override void BindProperties() { }

        private readonly Guid _id;

        public override Guid Id { get { return this._id; } }

        public override string Name
        {
            get { return "事件配置"; }
        }

        public override string EditFormTypeName
        {
            get { return typeof(MacroEventsGridForm).FullName; }
        }

        protected override void AfterSave()
        {
        }

        public override IPlugInEditForm CreateNewSettingsForm
        {
            get
            {
                // The grid form is created by its full type name. The ParentForm parameter is set
                // before OpenForm so that the form's GetDataSource can find it.
                IPlugInForm form = (this.ExtensibleApplication as IExtensibleForms).GetNewForm(this.EditFormTypeName);
                PlugInFormParams formParams = new PlugInFormParams();
                formParams[MacroInternalConsts.ParentForm].Value = this._parent;
                form.OpenForm(formParams);
                return form as IPlugInEditForm;
            }
        }
    }
}
