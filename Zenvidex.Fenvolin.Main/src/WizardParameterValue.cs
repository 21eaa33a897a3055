/*
 * One value of a wizard parameter. On initialization it takes its property type from the owning
 * list's type string and copies the owner parameter's ID, so it must belong to a
 * WizardParameterValues before InitializeInternal runs. Saving refuses an empty value with
 * WizardParameterValueException, which the grid shows as a column error.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    sealed class WizardParameterValue : BizObject
    {
        #region Fields
        private readonly LongProperty _parameterId;
        private readonly ParamValueProperty _parameterValue;
        #endregion

        #region Construct and Initialize
        public WizardParameterValue()
        {
            _parameterId = new LongProperty(this);
            _parameterValue = new ParamValueProperty(this);
        }

        #endregion

        #region Properties

        public LongProperty ParameterID
        {
            get { return _parameterId; }
        }

        [CaptionAttribute("Vogbit_Main_WizardParameterValues_Value"),
        PropertyAccess(PropertyAccess.InsertEdit)]
        public ParamValueProperty ParameterValue
        {
            get { return _parameterValue; }
        }

        #endregion

        #region Virtual methods

        protected override void InitializeInternal()
        {
            base.InitializeInternal();

            _parameterValue.SetPropType(ParamTypeConverter.GetPropertyType(((WizardParameterValues)Owner).ParamType));
            _parameterId.AsLongInt = ((WizardParameterValues)Owner).OwnerParameterID;
        }

        protected override void SavingInternal()
        {
            // A null value stops the save before the base logic runs, with a translated message.
            if (ParameterValue.IsNull)
                throw new WizardParameterValueException(this, (string)(Translate)"Vogbit_Main_ValueEmpty");

            base.SavingInternal();
        }

        #endregion
    }
}
