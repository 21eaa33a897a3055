/*
 * Edits a division member's properties. After the base binds controls, lookupWorker receives the
 * DivisionID of the bound record.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Forms;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Base;

    [DetailForm, IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee"), Caption("Fenvolin_Main_Security_DivisionMemberProperties"), FixHiDpiLayout]
    public class MemberEditForm : MembershipEditForm
    {
        public MemberEditForm()
        {

        }

        public MemberEditForm(IExtensibleApplication app)
            : base(app)
        {

        }

        protected override void BindControls()
        {
            base.BindControls();
            this.lookupWorker.DivisionId = this.DataSource["DivisionID"].AsLongInt;
        }
    }
}
