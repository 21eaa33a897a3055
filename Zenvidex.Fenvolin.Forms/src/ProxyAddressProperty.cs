/*
 * Allows editing the proxy address only in manual proxy mode, or in any mode while plug-in
 * settings are loading.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class ProxyAddressProperty : OptionsProperty
    {
        public ProxyAddressProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        protected override bool InternalAllowEdit
        {
            get
            {
                return PlugInSettingsSaveRestore.IsLoading || (string)Owner[Names.rbProxyMode].Value == Names.rbProxyModeManual;
            }
        }
    }
}
