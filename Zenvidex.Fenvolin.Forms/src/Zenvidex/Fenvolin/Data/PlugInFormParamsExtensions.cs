/*
 * Extension methods that read one named parameter from a plug-in form's parameter set as a typed
 * value, without throwing when the set is null or the name is not assigned. Every TryGetValue
 * overload goes through TryGetParam, which does the checks and the indexer lookup once, and then
 * reads the matching As property. On a miss, each overload returns false and sets its out value to
 * the type's default.
 */
namespace Zenvidex.Fenvolin.Data {
    using System;
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Base;

    public static class PlugInFormParamsExtensions {
        /// <summary>
        /// The compiler picks the overload from the declared type of the out variable; for example,
        /// an Int32 variable reads AsInteger and an Int64 variable reads AsLongInt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean TryGetValue(this IPlugInFormParams formParams, String formParamName, out Boolean value) {
            IPlugInFormParameter formParam;

            if (TryGetParam(formParams, formParamName, out formParam)) {
                value = formParam.AsBoolean;

                return true;
            }

            // A false value here only means the parameter was absent, so callers must check the
            // return value to tell it apart from a stored false.
            value = false;

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean TryGetValue(this IPlugInFormParams formParams, String formParamName, out Int32 value) {
            IPlugInFormParameter formParam;

            if (TryGetParam(formParams, formParamName, out formParam)) {
                value = formParam.AsInteger;

                return true;
            }

            value = 0;

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean TryGetValue(this IPlugInFormParams formParams, String formParamName, out Int64 value) {
            IPlugInFormParameter formParam;

            if (TryGetParam(formParams, formParamName, out formParam)) {
                value = formParam.AsLongInt;

                return true;
            }

            value = 0;

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean TryGetValue(this IPlugInFormParams formParams, String formParamName, out DateTime value) {
            IPlugInFormParameter formParam;

            if (TryGetParam(formParams, formParamName, out formParam)) {
                value = formParam.AsDateTime;

                return true;
            }

            value = default(DateTime);

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean TryGetValue(this IPlugInFormParams formParams, String formParamName, out String value) {
            IPlugInFormParameter formParam;

            if (TryGetParam(formParams, formParamName, out formParam)) {
                value = formParam.AsString;

                return true;
            }

            value = null;

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean TryGetValue(this IPlugInFormParams formParams, String formParamName, out Object value) {
            IPlugInFormParameter formParam;

            if (TryGetParam(formParams, formParamName, out formParam)) {
                // Returns the raw stored value with no conversion, unlike the typed overloads.
                value = formParam.Value;

                return true;
            }

            value = null;

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Boolean TryGetParam(this IPlugInFormParams formParams, String formParamName, out IPlugInFormParameter formParam) {
            // The null test comes first so that NotAssigned never runs on a null set, and a null
            // set is treated the same as a name that is not assigned.
            if (formParams == null || formParams.NotAssigned(formParamName)) {
                formParam = null;

                return false;
            }

            // The indexer is reached only after NotAssigned returned false.
            formParam = formParams[formParamName];

            return true;
        }

        /// <summary>
        /// 判断集合是否包含至少一个具有指定名称的数据项。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean Assigned(this IPlugInFormParams formParams, String formParamName) {

            // Exact negation of TryGetParam's failure test, so when this returns true, any
            // TryGetValue call with the same name also returns true.
            return formParams != null && !formParams.NotAssigned(formParamName);
        }
    }
}
