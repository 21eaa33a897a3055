/*
 * Edits one division. The three editors placed in the designer part are bound to the edited
 * object's fields, so values shown and typed pass through those bindings.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_DivisionDlg_DivisionProperties")]
    [DetailForm]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Division")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Division32")]
    public partial class DivisionEditForm : BaseEditForm
    {
        #region Конструкторы
        public DivisionEditForm()
        {
            InitializeComponent();
        }

        public DivisionEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }
        #endregion Конструкторы

        #region BindControls
        protected override void BindControls()
        {
            // Notation goes into the single-line editor, and Name and Comment go into multi-line
            // memo editors, in the top-to-bottom order they have on the layout.
            notationTextEditCtrl.Bind(DataSource["Notation"]);
            nameMemoEditCtrl.Bind(DataSource["Name"]);
            memoComment.Bind(DataSource["Comment"]);
        }
        #endregion BindControls
    }
}
