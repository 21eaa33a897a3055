/*
 * Allows editing the proxy login while settings load, or when the proxy mode is not system and
 * authentication is on. For example, manual mode with authentication off stays read-only.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class ProxyLoginProperty : OptionsProperty
    {
        public ProxyLoginProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        protected override bool InternalAllowEdit
        {
            get
            {
                return PlugInSettingsSaveRestore.IsLoading || ((string)Owner[Names.rbProxyMode].Value != Names.rbProxyModeSystem && Owner[Names.cbIsAuthenticate].AsBoolean);
            }
        }
    }
}
