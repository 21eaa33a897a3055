/*
 * Pairs a business-object property name with a parameter name and collects such pairs in a list.
 * Each ParamMapping cannot change after construction and gives its property name as its
 * IObjectListItem key, so entries are identified by property rather than by parameter.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data {
    [ComVisible(false)]
    public sealed class ParamMapping : IObjectListItem {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParamMapping(string propName, string paramName){
            _propName = propName;
            _paramName = paramName;
        }

        private readonly string _propName;

        public string PropertyName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _propName;
            }
        }

        private readonly string _paramName;

        public string ParameterName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _paramName;
            }
        }

        #region IObjectListItem Members

        /// <summary>
        /// Only the property name forms the key, so two mappings for one property with different
        /// parameters share the same key.
        /// </summary>
        string IObjectListItem.HashCode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _propName;
            }
        }

        #endregion

    }

    [ComVisible(false)]
    public class ParamMappingList : ObjectList<ParamMapping> {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParamMappingList(){
        }

    }
}
