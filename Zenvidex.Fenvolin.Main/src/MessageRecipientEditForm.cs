/*
 * Edit form for a single message recipient; its layout of two text boxes and one check box is
 * built in InitializeComponent. After the base binding runs, BindControls links the name box, the
 * type name box and the BCC check box to the RecipientName, RecipientTypeName and BCC properties
 * of DataSource. Both constructors build the controls, but only the second passes the application
 * to the base form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main {
    [CaptionAttribute("Fenvolin_Main_RecipientProperties")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MessageRecipient")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MessageRecipient32")]
    [FixHiDpiLayout]
    public partial class MessageRecipientEditForm : BaseEditForm
    {

        public MessageRecipientEditForm()
        {
            InitializeComponent();
        }

        public MessageRecipientEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            txtRecipientName.Bind(DataSource["RecipientName"]);
            txtRecipientTypeName.Bind(DataSource["RecipientTypeName"]);
            checkBCC.Bind(DataSource["BCC"]);
        }

    }

}
