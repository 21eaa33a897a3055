/*
 * Detail form for a single query. The base detail forms come first, then the shared catalog,
 * dependency, event, permission and message forms the repository offers, then the query's
 * parameter grid and files, with each shared form keyed to the query's ID.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm]
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[ObjectType(SystemObjectTypes.Queries)]
	[DetailFormParameter("ID", PropertyType.LongInt)]
	[MasterForm(typeof(QueriesGridForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Query")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Query32")]
	[Caption("Fenvolin_Main_QueryForm_Query")]
	public class QueryForm : ObjectPlugInForm
	{
		public QueryForm(IExtensibleApplication app) : base(app) { }

		protected override void InitDetailForms()
		{
			base.InitDetailForms();

			// Each shared form is optional, and a null repository entry is skipped. Clearing the
			// default mappings before adding the one pair leaves the query's ID as the only link
			// the sub-form receives.
			if (CommonRepository.UsedInCatalogsForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.UsedInCatalogsForm.ToString());
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add("ID", "ID");
			}

			if (CommonRepository.ObjectDependenciesForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectDependenciesForm.ToString());
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add("ID", "ObjectID");
			}

			if (CommonRepository.ObjectEventsForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectEventsForm.ToString());
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add("ID", "ObjectID");
			}

			if (CommonRepository.ObjectPermissionsForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectPermissionsForm.ToString());
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add("ID", "ObjectID");
			}

			if (CommonRepository.ObjectMessagesForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectMessagesForm.ToString());
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add("ID", "ObjectID");
			}

			// BeginGroup starts a new group before both the parameter grid and the files form,
			// which sets them apart from the shared forms and from each other.
			AddDetailForm(typeof(QueryParametersGridForm).ToString()).BeginGroup = true;

			AddDetailForm(typeof(FilesForm).ToString()).BeginGroup = true;
		}
	}
}
