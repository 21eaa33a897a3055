/*
 * Holds a wizard parameter's values in memory, bound to the owning WizardParameter passed at
 * construction. Opening loads nothing and Refresh does nothing, so the list contains only what has
 * been added to it. Closing asks the owner to save its values. The owner also supplies the type
 * string and ID that each new WizardParameterValue copies when it is initialized.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    sealed class WizardParameterValues : BizObjectList<WizardParameterValue>
    {
        public WizardParameterValues(WizardParameter owner, Application app)
        {
            SetCreateParams(app, owner);
        }

        public WizardParameterValues()
        {
        }

        #region Virtual method overrides
        protected override void OpenInternal()
        {
            return;
        }

        protected override void CloseInternal()
        {
            ((WizardParameter)Owner).SaveParameterValues();
        }

        public override BizObjectList Clone()
        {
            // Items are copied one by one. Each AddNew takes the type and owner ID during
            // initialization, then receives the value and is saved, so an empty value throws
            // WizardParameterValueException here.
            WizardParameterValues newParamValues = (WizardParameterValues)base.Clone();
            foreach (WizardParameterValue paramValue in this)
            {
                WizardParameterValue paramValueClone = newParamValues.AddNew();
                paramValueClone.ParameterValue.Value = paramValue.ParameterValue.Value;
                paramValueClone.Save();
            }
            return newParamValues;
        }

        #endregion

        #region Properties

        public PropertyDef ParameterId
        {
            get { return PropertyDefs[nameof(WizardParameterValue.ParameterID)]; }
        }
        public PropertyDef ParameterValue
        {
            get { return PropertyDefs[nameof(WizardParameterValue.ParameterValue)]; }
        }

        public override bool CanInsert
        {
            get { return true; }
        }
        public override bool CanDelete
        {
            get { return true; }
        }
        /// <summary>
        /// Read from the owner on every access, so a change to the parameter's type shows up at the
        /// next column rebuild or new value.
        /// </summary>
        internal string ParamType
        {
            get { return ((WizardParameter)Owner).ParamType.AsString; }
        }
        internal PropertyType PropertyType
        {
            get { return ParamTypeConverter.GetPropertyType(ParamType); }
        }
        #endregion

        public override void Refresh()
        {
        }

        internal long OwnerParameterID
        {
            get { return ((WizardParameter)Owner).ID.AsLongInt; }
        }
    }
}
