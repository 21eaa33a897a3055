/*
 * Wraps one macro procedure description as a read-only business object. When the object is
 * initialized, its caption, name, parameter type and description are copied from an
 * IMacroProcedureInfo into string properties. ProcedureItems creates one of these for each index
 * in the macro manager.
 */
using System.Resources;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    internal class ProcedureItem : BizObject
    {
        private readonly IMacroProcedureInfo _procInfo;
        private readonly StringProperty _caption;
        private readonly StringProperty _description;
        private readonly StringProperty _name;
        private readonly StringProperty _parameter;

        public IMacroProcedureInfo IMacroProcedureInfo => _procInfo;

        /// <summary>
        /// Chains to the parameterless constructor so the four properties exist before the owner
        /// list and procedure info are set.
        /// </summary>
        internal ProcedureItem(ProcedureItems items, IMacroProcedureInfo procInfo) : this()
        {
            this.SetOwner(items);
            _procInfo = procInfo;
        }

        public ProcedureItem()
        {
            // Only the internal constructor assigns _procInfo, which InitializeInternal reads.
            _caption = new StringProperty(this);
            _description = new StringProperty(this);
            _name = new StringProperty(this);
            _parameter = new StringProperty(this);
        }

        protected override void InitializeInternal()
        {
            base.InitializeInternal();
            _caption.AsString = _procInfo.Caption;
            _description.AsString = _procInfo.Description;
            _name.AsString = _procInfo.Name;
            // The Parameter column holds the procedure's parameter type, not a parameter value.
            _parameter.AsString = _procInfo.ParameterType;

            // Save comes after all four values are copied, so the item is saved with the complete
            // set.
            Save();
        }

        /// <summary>
        /// All four properties are marked read-only, so their values are set only in
        /// InitializeInternal.
        /// </summary>
        [Caption("Fenvolin_Main_MacroProceduresGridForm_Caption")]
        [PropertyAccess(PropertyAccess.None)]
        public StringProperty CaptionText => _caption;

        [Caption("Fenvolin_Name")]
        [PropertyAccess(PropertyAccess.None)]
        public StringProperty Name => _name;

        [Caption("Fenvolin_Main_ObjectParameterDlg_Parameter")]
        [PropertyAccess(PropertyAccess.None)]
        public StringProperty Parameter => _parameter;

        [Caption("Fenvolin_Main_MacroProceduresGridForm_Description")]
        [PropertyAccess(PropertyAccess.None)]
        public StringProperty Description => _description;
    }
}
