/*
 * Opens the link-type picker as a modal dialog and returns the Id of the item the user confirmed,
 * or -1 when nothing was chosen.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    public class Catalogs
    {
        public static long GetLinkTypeId(IExtensibleApplication app)
        {
            IPlugInForm pif = ((IExtensibleForms) app).GetNewForm(typeof(LinkTypeForm).ToString());
            try
            {
                pif.OpenForm(null);
                if (pif.ShowDialog() == PlugInFormShowResult.Ok)
                {
                    var currItem = ((IPlugInDataForm) pif).CurrentItem;
                    if (currItem != null)
                        return currItem[PropertyRole.ID].AsLongInt;
                }
            }
            finally
            {
                // The picker is closed on every path, including when opening or showing it throws.
                pif.CloseForm();
            }

            // Reached on cancel or when no item is current, so callers must treat -1 as no
            // selection.
            return -1;
        }
    }
}
