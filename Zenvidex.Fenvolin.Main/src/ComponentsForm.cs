/*
 * Declares a detail plug-in form for components. It has ComponentsTreeForm as its master and takes
 * a MaterialID business-object parameter. It adds no behaviour beyond its attributes and base
 * constructor, and holds the column and parameter names InheritedComponentsGridForm reads.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Vogbit_Main_Components")]
	[DetailFormParameter("MaterialID", PropertyType.Identifier)]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Component")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Component32")]
	[DetailForm]
	[MasterForm(typeof(ComponentsTreeForm))]
	public class ComponentsForm : PlugInForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentsForm(IExtensibleApplication app)
			: base(app)
		{
		}

		/// <summary>Columns and the batch parameter of the inherited components list.</summary>
		internal static class BatchUsageConstants
		{
			public const string CommentPropName = "Comment";
			public const string NomenclatureBatchIDParName = "NomenclatureBatchID";
			public const string NumberPropName = "Number";
			public const string QuantityPerEntryPropName = "QuantityPerEntry";
		}

		internal static class QuantityUnitConstants
		{
			public const string DenominatorUnitDescriptionPropName = "DenominatorUnitDescription";
			public const string DenominatorUnitNotationPropName = "DenominatorUnitNotation";
			public const string NumeratorUnitDescriptionPropName = "NumeratorUnitDescription";
			public const string NumeratorUnitNotationPropName = "NumeratorUnitNotation";
		}

		internal static class ExpandedStyle
		{
			public const string StyleCalculatedNamePropName = "StyleCalculatedName";
			public const string StyleNamePropName = "StyleName";
			public const string StyleNotationCalculatedPropName = "StyleNotationCalculated";
			public const string StyleNotationPropName = "StyleNotation";
		}
	}
}
