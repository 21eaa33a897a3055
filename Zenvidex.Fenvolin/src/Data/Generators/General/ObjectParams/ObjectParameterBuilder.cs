/*
 * Builds one parameter row in a tree. A top-level row hangs off an owner id, and a child row hangs
 * off its parent builder. At creation each row looks up a value helper by its parameter id. Every
 * value setter runs that helper's Validate before it stores anything, so the value, minimum and
 * maximum are always checked together. Rows come only from Create or AddChildParameter, which set
 * the value before registration. The internal getters later pass the stored objects to the helper
 * to get the typed forms written out.
 */
using System;

using Cdf = Zenvidex.Fenvolin.Data.Generators;
using Zenvidex.Fenvolin.Data.Generators.Core;

using IBulkSortedGeneratorInternals = Zenvidex.Fenvolin.Data.Generators.Core.IBulkSortedGeneratorInternals<Zenvidex.Fenvolin.Data.Generators.General.ObjectParams.ObjectParameterBuilder>;

namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
    internal sealed class ObjectParameterBuilder : HierarchicalObjectBuilderBase<ObjectParameterBuilder, IObjectParameterBuilder>,
        IObjectParameterBuilder
    {
        #region Concrete Table Variables

        /// <summary>
        /// Looked up by parameter id. It does every check and every conversion for this row.
        /// </summary>
        private readonly IObjectParameterValueHelper _valueValidator;
        /// <summary>
        /// Kept apart from the base's generator because CreateChild needs this interface to look up
        /// helpers and ids for children.
        /// </summary>
        private readonly IObjectParameterGeneratorInternals _generator;

        private readonly long _parameterId;
        /// <summary>
        /// Value and bounds stay untyped objects. A null minimum and maximum together mean no
        /// range, which changes how the one-argument SetValue validates.
        /// </summary>
        private object _value;
        private object _minValue;
        private object _maxValue;
        private string _comment;

        #endregion Concrete Table Variables

        #region Constructors

        /// <summary>
        /// Top-level form: the base is given the owner id directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ObjectParameterBuilder(
            IObjectParameterGeneratorInternals generator,
            IObjectParameterValueHelper valueValidator,
            long id, long ownerId, long parameterId)
            : base(generator, id, ownerId, false)
        {
            this._generator = generator;

            this._valueValidator = valueValidator;
            this._parameterId = parameterId;
        }

        /// <summary>
        /// Child form: the base is given the parent builder instead of an owner id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ObjectParameterBuilder(
            IObjectParameterGeneratorInternals generator,
            IObjectParameterValueHelper valueValidator,
            ObjectParameterBuilder parent,
            long id, long parameterId)
            : base(generator, parent, id, false)
        {
            this._generator = generator;

            this._valueValidator = valueValidator;
            this._parameterId = parameterId;
        }

        /// <summary>
        /// The helper must exist before the builder, because setValueAction calls SetValue, which
        /// validates through it. The value is set before RegisterNew, so if setValueAction throws,
        /// nothing is registered. The id has already been taken from the generator by then.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ObjectParameterBuilder Create(
            ObjectParameterGenerator generator,
            long ownerId, long parameterId, Action<ObjectParameterBuilder> setValueAction)
        {
            IObjectParameterValueHelper valueValidator = ((IObjectParameterGeneratorInternals)generator).GetValueValidator(parameterId);
            long id = ((IBulkGeneratorInternals<ObjectParameterBuilder>)generator).GetNewId();
            ObjectParameterBuilder builder = new ObjectParameterBuilder(
                generator, valueValidator, id, ownerId, parameterId);
            setValueAction(builder);
            return ((IBulkSortedGeneratorInternals)generator).RegisterNew(ownerId, builder);
        }

        /// <summary>
        /// Follows the same steps as Create. Registration goes through the parent first: the
        /// parent's RegisterNewChild runs, and then the generator registers what it returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ObjectParameterBuilder CreateChild(
            IObjectParameterGeneratorInternals generator,
            ObjectParameterBuilder parent, long parameterId, Action<ObjectParameterBuilder> setValueAction)
        {
            IObjectParameterValueHelper valueValidator = generator.GetValueValidator(parameterId);
            long id = generator.GetNewId();
            ObjectParameterBuilder builder = new ObjectParameterBuilder(
                generator, valueValidator, parent, id, parameterId);
            setValueAction(builder);
            // Both registrations happen only after setValueAction returns, so a child that fails
            // validation is added neither to its parent nor to the generator.
            return generator.RegisterNew(parent.RegisterNewChild(builder));
        }

        #endregion Constructors

        #region Concrete Properties

        public long ParameterId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._parameterId; }
        }

        public object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { this._value = value; }
        }

        public object MinValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._minValue; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { this._minValue = value; }
        }

        public object MaxValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._maxValue; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { this._maxValue = value; }
        }

        public string Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._comment; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { this._comment = value; }
        }

        #endregion Concrete Properties

        #region Public Methods

        /// <summary>
        /// Checks the new value against the stored range if either bound is set; otherwise the
        /// value is checked alone. For example, with MinValue 1 and MaxValue null, SetValue(5) runs
        /// Validate(5, 1, null). Value changes only after Validate returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder SetValue(object value)
        {
            if (this.MinValue != null || this.MaxValue != null)
            {
                this._valueValidator.Validate(value, this.MinValue, this.MaxValue);
            }
            else
            {
                this._valueValidator.Validate(value);
            }

            this.Value = value;
            return this;
        }

        /// <summary>
        /// Validates all three together, then stores all three, which replaces any earlier range.
        /// Passing null for both bounds leaves no range for later one-argument SetValue calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder SetValue(object value, object minValue, object maxValue)
        {
            _valueValidator.Validate(value, minValue, maxValue);

            this.Value = value;
            this.MinValue = minValue;
            this.MaxValue = maxValue;
            return this;
        }

        /// <summary>
        /// Checks the current value against the new minimum and the existing maximum, so the new
        /// bound is checked before it is kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder SetMinValue(object minValue)
        {
            this._valueValidator.Validate(this.Value, minValue, this.MaxValue);

            this.MinValue = minValue;
            return this;
        }

        /// <summary>
        /// Mirrors SetMinValue: it checks the current value with the existing minimum and the new
        /// maximum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder SetMaxValue(object maxValue)
        {
            this._valueValidator.Validate(this.Value, this.MinValue, maxValue);

            this.MaxValue = maxValue;
            return this;
        }

        /// <summary>
        /// Comments are stored without any check through the helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder SetComment(string comment)
        {
            this.Comment = comment;
            return this;
        }

        /// <summary>
        /// Adds a child under this row with no range. The child's SetValue runs inside CreateChild
        /// before the child is registered.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder AddChildParameter(long parameterId, object value)
        {
            return CreateChild(this._generator, this, parameterId, builder => builder.SetValue(value));
        }

        /// <summary>
        /// Like the version without bounds, except that the child's value and range are validated
        /// together before they are stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder AddChildParameter(long parameterId, object value, object minValue, object maxValue)
        {
            return CreateChild(this._generator, this, parameterId, builder => builder.SetValue(value, minValue, maxValue));
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Each getter hands the raw stored object to the helper. The helpers shown return the
        /// object unchanged for their own type. For example, IntValueHelper.GetIntValue returns it
        /// as is, while its GetStringValue converts it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetIntValue() { return this._valueValidator.GetIntValue(this.Value); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetFloatValue() { return this._valueValidator.GetFloatValue(this.Value); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetDateValue() { return this._valueValidator.GetDateValue(this.Value); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetStringValue() { return this._valueValidator.GetStringValue(this.Value); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetBoolValue() { return this._valueValidator.GetBoolValue(this.Value); }

        /// <summary>
        /// The Min and Max getters call the same helper methods on the bounds, so an unset bound
        /// gets the same null handling as an unset value. For example, the date helper's string
        /// form keeps it null, while the int and float forms give an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetMinStringValue() { return this._valueValidator.GetStringValue(this.MinValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetMinIntValue() { return this._valueValidator.GetIntValue(this.MinValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetMinFloatValue() { return this._valueValidator.GetFloatValue(this.MinValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetMinDateValue() { return this._valueValidator.GetDateValue(this.MinValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetMaxStringValue() { return this._valueValidator.GetStringValue(this.MaxValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetMaxIntValue() { return this._valueValidator.GetIntValue(this.MaxValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetMaxFloatValue() { return this._valueValidator.GetFloatValue(this.MaxValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetMaxDateValue() { return this._valueValidator.GetDateValue(this.MaxValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetRefValueId() { return this._valueValidator.GetRefIdValue(this.Value); }

        #endregion Methods
    }
}
