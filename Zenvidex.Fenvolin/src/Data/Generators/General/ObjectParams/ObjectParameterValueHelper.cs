/*
 * Checks parameter values against their declared type and routes each value to the storage columns
 * that type fills. A generic base holds the set of accepted runtime types, rejects any other type,
 * converts the value to its base type and compares it with optional bounds. Subclasses supply the
 * conversion, the column getters they fill and, if needed, an extra check. A factory maps the
 * catalog's type names to shared helper instances.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using DT = Zenvidex.Fenvolin.Data.Schema.Types;

#nullable enable
namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
    // T表示基础类型
    internal abstract class ObjectParameterValueHelper<T> : IObjectParameterValueHelper where T : IComparable, IConvertible
    {
        /// <summary>
        /// Lookups use GetType, so Validate accepts only exact runtime types and never a derived
        /// type.
        /// </summary>
        private readonly ISet<Type> _supportedTypes;

        /// <summary>
        /// 由子类重载，完成从object到T类型的转化
        /// </summary>
        public abstract T GetTypedValue(object? value);

        /// <summary>
        /// Union and the HashSet both drop a repeated type, so listing the base type again is
        /// harmless.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ObjectParameterValueHelper(Type baseType, params Type[] otherSupportedTypes)
        {
            var set = new HashSet<Type>(otherSupportedTypes.Union(new[] { baseType }));
            _supportedTypes = set;
        }

        /// <summary>
        /// Every column getter returns null unless a subclass fills that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object? GetIntValue(object? value) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object? GetFloatValue(object? value) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object? GetDateValue(object? value) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object? GetBoolValue(object? value) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object? GetStringValue(object? value) => null;

        /// <summary>
        /// Not virtual, so every helper returns the same -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object? GetRefIdValue(object? value) => -1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CustomValidate(T value)
        {
        }

        /// <summary>
        /// A null value always passes. Any other value must be of an accepted type before it is
        /// converted, so CustomValidate never sees an unsupported type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Validate(object? value)
        {
            if (value == null)
            {
                return;
            }

            if (!_supportedTypes.Contains(value.GetType()))
            {
                throw new NotSupportedException(string.Format(Cfg.NotSupportTypeIn.ToNsiString(),
                    value.GetType(), string.Join(",", _supportedTypes.Select(t => t.Name))));
            }

            CustomValidate(GetTypedValue(value));
        }

        /// <summary>
        /// Bounds are inclusive, and each bound is compared only with the value, never with the
        /// other bound. For example, value 5 with minimum 5 and maximum 10 passes, while value 4
        /// with minimum 5 throws. Each bound must also pass the same type check as the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Validate(object? value, object? minValue, object? maxValue)
        {
            Validate(value);
            if (minValue != null)
            {
                Validate(minValue);
                var v = GetTypedValue(value);
                var min = GetTypedValue(minValue);
                if (value != null && v.CompareTo(min) < 0)
                {
                    throw new NotSupportedException(
                        string.Format(Cfg.NotSupportLessThan.ToNsiString(), v, min));
                }
            }

            if (maxValue != null)
            {
                Validate(maxValue);
                var v = GetTypedValue(value);
                var max = GetTypedValue(maxValue);
                if (value != null && v.CompareTo(max) > 0)
                {
                    throw new NotSupportedException(
                        string.Format(Cfg.NotSupportGreaterThan.ToNsiString(), v, max));
                }
            }
        }
    }

    // ValueHelper工厂
    internal sealed class ObjectParameterValueHelperFactory
    {
        /// <summary>
        /// Helpers are shared across type names: Double and Extended use one float helper, Integer
        /// and WInteger one integer helper, and String, Object and Union one string helper. Date
        /// and DateTime both use the date helper, and Time the time helper.
        /// </summary>
        private readonly IDictionary<string, IObjectParameterValueHelper> _valueHelpersFactory;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectParameterValueHelperFactory()
        {
            var dateValueHelper = new DateValueHelper();
            var timeValueHelper = new TimeValueHelper();
            var floatValueHelper = new FloatValueHelper();
            var intValueHelper = new IntValueHelper();
            var stringValueHelper = new StringValueHelper();
            var boolValueHelper = new BoolValueHelper();
            _valueHelpersFactory = new Dictionary<string, IObjectParameterValueHelper>
            {
                // date parameters
                {Enum.ParameterType.Date, dateValueHelper},

                // double
                {Enum.ParameterType.Double, floatValueHelper},
                // extended
                {Enum.ParameterType.Extended, floatValueHelper},

                // integer
                {Enum.ParameterType.Integer, intValueHelper},
                // string
                {Enum.ParameterType.String, stringValueHelper},
                // time
                {Enum.ParameterType.Time, timeValueHelper},
                // wInteger
                {Enum.ParameterType.WInteger, intValueHelper},
                // object
                {Enum.ParameterType.Object, stringValueHelper},
                // datetime
                {Enum.ParameterType.DateTime, dateValueHelper},
                // boolean
                {Enum.ParameterType.Boolean, boolValueHelper},
                // unioin
                {Enum.ParameterType.Union, stringValueHelper}
            };
        }

        /// <summary>
        /// An unknown type name throws NotSupportedException with no message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IObjectParameterValueHelper GetValueHelper(string propType)
        {
            if (!_valueHelpersFactory.TryGetValue(propType, out IObjectParameterValueHelper result))
            {
                throw new NotSupportedException();
            }
            return result;
        }
    }

    #region Internals

    // 处理string类型的value转化、验证、SQL映射
    internal sealed class StringValueHelper : ObjectParameterValueHelper<string>
    {
        public StringValueHelper() : base(typeof(string)) { }

        /// <summary>
        /// The value passes through unchanged to the string column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object? GetStringValue(object? value) => value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string? GetTypedValue(object? value)
        {
            // Convert.ToString returns string.Empty for null.
            return Convert.ToString(value);
        }
    }

    // 处理DateTime类型的value转化、验证、SQL映射
    internal sealed class TimeValueHelper : ObjectParameterValueHelper<DateTime>
    {
        public TimeValueHelper() : base(typeof(DateTime)) { }

        /// <summary>
        /// The value is stored unchanged in the date column, and GetStringValue also renders it
        /// into the string column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object? GetDateValue(object? value) => value;

        /// <summary>
        /// Uses DT.SqlFormat.GetDateTime as the composite format with the current culture's date
        /// symbols, so the text can differ between thread cultures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetStringValue(object? value)
            => string.Format(CultureInfo.CurrentCulture.DateTimeFormat,
                DT.SqlFormat.GetDateTime!
                , value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DateTime GetTypedValue(object? value)
        {
            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Only the time of day may vary, because the date part must be January 1, 1900. A value on
        /// that day passes at any hour, while a value one day later throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CustomValidate(DateTime value)
        {
            base.CustomValidate(value);
            if (value.Year != 1900 || value.Month != 1 || value.Day != 1)
            {
                throw new NotSupportedException(Cfg.YearMustBe1900.ToNsiString());
            }
        }
    }
    #endregion
}
