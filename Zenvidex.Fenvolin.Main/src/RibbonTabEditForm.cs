/*
 * Edit form for one ribbon tab, with two stacked text editors bound to the tab's Name and UID.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [FixHiDpiLayout, LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RibbonTabs32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RibbonTabs"), Caption("Fenvolin_Main_MainTabEditForm_MianFormRibbonTab")]
    public partial class RibbonTabEditForm : BaseEditForm
    {
        public RibbonTabEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }
        public RibbonTabEditForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The cast requires DataSource to be a RibbonTab, and the base binding runs before the two
        /// editors are bound.
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            RibbonTab tab = (RibbonTab)DataSource;
            nameTextEditCtrl.Bind(tab.Name);
            UIDTextEditCtrl.Bind(tab.UID);
        }
    }
}
