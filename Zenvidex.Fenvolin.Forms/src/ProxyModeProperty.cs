/*
 * Defines a fixed-list proxy option whose keys are ProxyMode member names, each paired with a
 * translated label, and converts the selected key back into a ProxyMode value.
 */
using Zenvidex.Fenvolin.Data;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    #region 代理模式属性
    /// <summary>
    /// 代理模式属性
    /// </summary>
    internal sealed class ProxyModeProperty : FixedListOptionsProperty<string>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProxyModeProperty(BizObject bizObject) : base(bizObject, GetItems())
        {
        }

        /// <summary>
        /// 创建受支持列表。
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IDictionary<string, string> GetItems()
        {
            // Keys come from nameof, so they always equal the case labels in GetProxyMode, and
            // renaming an enum member updates both sides together.
            return new Dictionary<string, string>
            {
                { nameof(ProxyMode.NoProxy), Translate.T_代理模式_禁用 },
                { nameof(ProxyMode.Automatic), Translate.T_代理模式_系统 },
                { nameof(ProxyMode.Manual), Translate.T_代理模式_手动 },
            };
        }
        /// <summary>
        /// 获取代理模式。
        /// </summary>    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProxyMode GetProxyMode()
        {
            var option = this.Value;
            // A null value yields None, unlike an unrecognised string, which falls to System
            // below.
            if (option == null)
                return ProxyMode.NoProxy;
            var mode = option.ToString();
            // String switch matching is exact and case-sensitive, so "none" or "MANUAL" reach the
            // default branch and give System.
            switch (mode)
            {
                case nameof(ProxyMode.NoProxy):
                    {
                        return ProxyMode.NoProxy;
                    }
                case nameof(ProxyMode.Automatic):
                    {
                        return ProxyMode.Automatic;
                    }
                case nameof(ProxyMode.Manual):
                    {
                        return ProxyMode.Manual;
                    }
                default:
                    return ProxyMode.Automatic;
            }
        }
    }
    #endregion
}
