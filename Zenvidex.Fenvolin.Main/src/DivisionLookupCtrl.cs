/*
 * Looks up divisions through DivisionLookupForm. It shows the advanced display text in place of
 * the base text and uses a translated area caption.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.Divisions)]
    public class DivisionLookupCtrl : LookupEditCtrl
    {
        public DivisionLookupCtrl()
        {
        }

        protected override void InitializeLookup()
        {
            base.InitializeLookup();

            LookupFormType = typeof(DivisionsForm).ToString();
        }

        public override string DisplayText
        {
            get { return AdvancedDisplayText; }
        }

        protected override string DynamicCaption
        {
            get
            {
                return (string)(Translate)"Fenvolin_Main_LangId_Area";
            }
        }
    }
}
