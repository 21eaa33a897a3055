/*
 * Registers the where-used plugin form, with WhereUsedGridForm as its master list and three detail
 * tabs fed from the selected row. Each tab clears its default mappings and links one row field to
 * the detail form's parameter, so the same ObjectDependenciesForm type can show either the item
 * itself or its dependent object.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[MasterFormAttribute(typeof(WhereUsedGridForm))]
	[DetailFormAttribute]
	[DetailFormParameterAttribute("ObjectID", PropertyType.LongInt)]
	[IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Dependence")]
	[LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Dependence32")]
	[CaptionAttribute("Fenvolin_Main_Plugin_WhereUsed")]
	public class WhereUsedForm : PlugInForm
	{
		public WhereUsedForm(IExtensibleApplication app)
			: base(app)
		{ }

		protected override void InitDetailForms()
		{
			base.InitDetailForms ();

			IPlugInDetailForm whereUsedItemForm = AddDetailForm(typeof(ObjectPropertiesForm).ToString());
			whereUsedItemForm.Mappings.Clear();
			whereUsedItemForm.Mappings.Add(World.ObjectID, World.ObjectID);
			whereUsedItemForm.TabCaption = _Main.WhereUsedBrowsePage;

			IPlugInDetailForm whereUsedItemDetailForm = AddDetailForm(typeof(ObjectDependenciesForm).ToString());
			whereUsedItemDetailForm.Mappings.Clear();
			whereUsedItemDetailForm.Mappings.Add(World.ObjectID, World.ObjectID);
			whereUsedItemDetailForm.TabCaption = _Main.WhereUsedDetailsPage;

			// This second instance of the detail form differs from the one above only in mapping
			// DependentObjectID rather than ObjectID to its ObjectID.
			IPlugInDetailForm whereUsedDependenceForm = AddDetailForm(typeof(ObjectDependenciesForm).ToString());
			whereUsedDependenceForm.Mappings.Clear();
			whereUsedDependenceForm.Mappings.Add(World.DependentObjectID, World.ObjectID);
			whereUsedDependenceForm.TabCaption = _Main.WhereUsedDependentObjectPage;
		}
	}
}
