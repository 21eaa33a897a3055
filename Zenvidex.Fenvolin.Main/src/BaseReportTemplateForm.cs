/*
 * Base detail form for report templates. After the inherited detail forms it adds whichever shared
 * catalog, dependency, event, permission and message forms the repository provides, then a
 * template properties form and a preview. Every form added here except the preview is keyed to the
 * template's ID.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Main_ReportTemplatesForm_ReportTemplates")]
    public class BaseReportTemplateForm : ObjectPlugInForm
    {
        public BaseReportTemplateForm(IExtensibleApplication app) : base (app) { }

		protected override void InitDetailForms()
		{
			base.InitDetailForms();

			// A null repository entry is skipped. Each form that is present has its default
			// mappings cleared, so only the ID link remains.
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

			// The properties form stays in the same group as the shared forms, while the preview
			// opens a new group and gets no explicit mapping.
			IPlugInDetailForm properties = AddDetailForm(typeof(BaseReportTemplatePropertiesForm).ToString());
			properties.Mappings.Clear();
			properties.Mappings.Add("ID", "ID");
			AddDetailForm(typeof(ReportTemplatePreviewForm).ToString()).BeginGroup = true;
		}
	}
}
