/*
 * Product information for this assembly, taken wholly from CommonProductInfo; the constructor adds
 * nothing.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Forms
{
    internal class ProductInfo: CommonProductInfo
    {
        public ProductInfo()
        {
        }
    }
}
