/*
 * Lookup editor for documents that opens the calculated-documents form to pick a value.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main.Editors
{
    [ObjectType(SystemObjectTypes.CalculatedDocuments)]
    public partial class CalculatedDocumentLookupCtrl : LookupEditCtrl
    {
        public CalculatedDocumentLookupCtrl()
        {
            InitializeComponent();
        }

        protected override void InitializeLookup()
        {
            base.InitializeLookup();

            // This is set after the base call, so this form type takes effect over whatever the
            // base initialization sets.
            LookupFormType = typeof(CalculatedDocuments).ToString();
        }
    }
}
