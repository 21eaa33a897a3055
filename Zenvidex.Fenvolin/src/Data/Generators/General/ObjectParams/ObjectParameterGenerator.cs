/*
 * Collects parameter records for owning objects and maps each record to a row for bulk insertion.
 * A lookup of value helpers is built once from the application's parameter catalog, keyed by
 * parameter ID. Builders use it to find the helper that checks and splits a value according to the
 * parameter's declared type. Callers create records through AddParameter, which hands a
 * value-setting callback to ObjectParameterBuilder.Create. GetTableVarColumns then reads each
 * builder through one lambda per column.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data.Generators.Core;
using DT = Zenvidex.Fenvolin.Data.Schema.Types;

#nullable enable
namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
    [SuppressMessage("Microsoft.Design", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Instantiated in composition root")]
    internal sealed class ObjectParameterGenerator : BulkHierarchicalGenerator<ObjectParameterBuilder, IObjectParameterBuilder>, IObjectParameterGeneratorInternals, IObjectParameterGenerator
    {
        /// <summary>
        /// Keyed by catalog parameter ID. Several IDs with the same declared type can hold the same
        /// helper instance, because the factory hands out one shared helper per type group.
        /// </summary>
        private readonly IDictionary<long, IObjectParameterValueHelper> _valueHelpers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ObjectParameterGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy)
            : base(app, newIdGenerationStrategy, "ObjectParametersTableType", "@ObjectParameters", "procObjectParametersInsert")
        {
            _valueHelpers = CreateValueHelper(app);
        }

        /// <summary>
        /// Reachable only through the internals interface. An ID missing from the lookup throws
        /// NotSupportedException with the ID in the message instead of returning null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IObjectParameterValueHelper IObjectParameterGeneratorInternals.GetValueValidator(long parameterId)
        {
            if (!_valueHelpers.TryGetValue(parameterId, out IObjectParameterValueHelper result))
            {
                throw new NotSupportedException(String.Format(Cfg.NoCfgParameter.ToNsiString(), parameterId));
            }
            return result;
        }

        /// <summary>
        /// Each entry pairs a table field with a lambda that reads one builder member. The value
        /// columns come in three groups: value, minimum and maximum. The bounds have only string,
        /// integer, float and date columns, so reference and boolean values cannot carry a bound in
        /// a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override TableVarColumn<ObjectParameterBuilder>[] GetTableVarColumns()
            => new TableVarColumnBuilder<ObjectParameterBuilder>()
                .Add<long>(DT.Fields.Parameter_Id, p => p.Id)
                .Add<long>(DT.Fields.Parameter_OwnerId, p => p.OwnerId)
                .Add<long>(DT.Fields.Parameter_ParameterId, p => p.ParameterId)
                .Add<long>(DT.Fields.Parameter_ParentId, p => p.GetParentId())
                .Add<int>(DT.Fields.Parameter_SortOrder, p => p.SortOrder)
                .Add<short>(DT.Fields.Parameter_TreeLevel, p => p.TreeLevel)
                .Add<string>(DT.Fields.Parameter_FullPath, p => p.GetFullPath())
                /* value */
                .Add<long>(DT.Fields.Parameter_RefValue, p => p.GetRefValueId())
                .Add<long>(DT.Fields.Parameter_IntValue, p => p.GetIntValue())
                .Add<double>(DT.Fields.Parameter_FloatValue, p => p.GetFloatValue())
                .Add<DateTime>(DT.Fields.Parameter_DateValue, p => p.GetDateValue())
                .Add<string>(DT.Fields.Parameter_StringValue, p => p.GetStringValue())
                .Add<bool>(DT.Fields.Parameter_BoolValue, p => p.GetBoolValue())
                /* min value */
                .Add<string>(DT.Fields.Parameter_MinStringValue, p => p.GetMinStringValue())
                .Add<long>(DT.Fields.Parameter_MinIntValue, p => p.GetMinIntValue())
                .Add<double>(DT.Fields.Parameter_MinFloatValue, p => p.GetMinFloatValue())
                .Add<DateTime>(DT.Fields.Parameter_MinDateValue, p => p.GetMinDateValue())
                /* max value */
                .Add<string>(DT.Fields.Parameter_MaxStringValue, p => p.GetMaxStringValue())
                .Add<long>(DT.Fields.Parameter_MaxIntValue, p => p.GetMaxIntValue())
                .Add<double>(DT.Fields.Parameter_MaxFloatValue, p => p.GetMaxFloatValue())
                .Add<DateTime>(DT.Fields.Parameter_MaxDateValue, p => p.GetMaxDateValue())
                /* comment */
                .Add<string>(DT.Fields.Parameter_Comment, p => p.Comment)
                .ToArray();

        /// <summary>
        /// Asks the catalog for all parameters and picks a helper from each parameter's type name.
        /// A single parameter whose type the factory does not know throws NotSupportedException and
        /// fails the whole lookup. ToDictionary throws ArgumentException if two parameters share an
        /// ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IDictionary<long, IObjectParameterValueHelper> CreateValueHelper(Application app)
        {
            var validatorFactory = new ObjectParameterValueHelperFactory();
            IEnumerable<Parameter> parameters = app.General.Parameters(-1, CatalogOptions.None);
            return parameters.ToDictionary(p => p.ID.AsLongInt, p => validatorFactory.GetValueHelper(p.ParamType.AsString));
        }

        /// <summary>
        /// Creates a record without bounds, since the callback passes only the value to SetValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder AddParameter(long ownerId, long parameterId, object? value)
            => ObjectParameterBuilder.Create(this, ownerId, parameterId, builder => builder.SetValue(value));

        /// <summary>
        /// Same as the three-argument form, but also passes both bounds to SetValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IObjectParameterBuilder AddParameter(long ownerId, long parameterId, object? value, object? minValue, object? maxValue)
            => ObjectParameterBuilder.Create(this, ownerId, parameterId, builder => builder.SetValue(value, minValue, maxValue));
    }
}
