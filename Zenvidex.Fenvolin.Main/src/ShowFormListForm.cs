/*
 * A list screen with ShowFormListGridForm as its master and DetailFormParamsGridForm as its detail.
 * Its tab caption follows the __MODE__ form parameter: 0 gives the splash-screen text and 1 gives
 * the about-screen text.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_ShowDetailFormsForm_DelailForms")]
    [MasterForm(typeof(ShowFormListGridForm))]
    public class ShowFormListForm : PlugInForm
	{
        public ShowFormListForm(IExtensibleApplication app)
            : base(app)
		{
        }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            IPlugInDetailForm detail = AddDetailForm(typeof(DetailFormParamsGridForm).ToString());
            // The detail is left with no parameter mappings at all.
            detail.Mappings.Clear();
        }

        public override string TabText
        {
            get
            {
                if (!FormParams.NotAssigned("__MODE__"))
                {
                    switch (FormParams["__MODE__"].AsLongInt)
                    {
                        case 0:
                            return (string)(Translate)"语言_启动屏维护_启动屏";
                        case 1:
                            return (string)(Translate)"语言_启动屏维护_关于屏";
                        default:
                            break;
                    }
                }
                // A missing __MODE__, or any value other than 0 or 1 such as 2, falls back to the
                // base caption. The setter only stores the value in the base.
                return base.TabText;
            }
            set
            {
                base.TabText = value;
            }
        }
	}
}
