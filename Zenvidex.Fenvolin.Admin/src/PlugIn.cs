/*
 * Marks the add-in with its ID and the AdminStrings resource set.
 */
namespace Zenvidex.Fenvolin.Admin
{
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;

    [ID("1916415F-2FBA-4803-BCFF-2F5A66DE28FB"), LangResource("Zenvidex.Fenvolin.Admin.Lang.AdminStrings")]
    public class PlugIn : PlugInBase
    {
    }
}
