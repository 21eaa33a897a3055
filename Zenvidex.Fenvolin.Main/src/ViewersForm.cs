/*
 * Hosts the viewer records, taking its list from the ViewersGridForm master and adding detail tabs
 * bound to the same viewers table. Each shared detail form is added only when the common
 * repository provides it. The object info tab is always added last.
 */
namespace Zenvidex.Fenvolin.Main
{
	using Base;
	using Data;
	using Forms;

	#region Attributes

	[MainForm]
	[ObjectType(SystemObjectTypes.Viewers)]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Viewer32")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Viewer")]
	[Caption("Fenvolin_Main_Plugin_Viewers")]
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[MasterForm(typeof(ViewersGridForm))]

	#endregion Attributes

	/// <summary>
	/// Форма внешних просмоторщиков.
	/// </summary>
	public class ViewersForm : ObjectPlugInForm
	{
		#region Constructors

		public ViewersForm(IExtensibleApplication app) : base(app)
		{
		}

		/// <summary>
		/// Инициализировать формы деталей.
		/// </summary>
		protected override void InitDetailForms()
		{
			base.InitDetailForms();

			// Добавить формы деталей.
			if (CommonRepository.UsedInCatalogsForm != null)
			{
				// Clearing the mappings drops any the detail form already had, so the viewer's ID,
				// as ObjectID, is its only mapping; the same three steps repeat for each optional
				// form below.
				IPlugInDetailForm det = this.AddDetailForm(CommonRepository.UsedInCatalogsForm.ToString());
				det.Mappings.Clear();
				det.Mappings.Add(DataStructureProps.MasterTable, VBODataStructures.Viewers);
			}

			if (CommonRepository.ObjectDependenciesForm != null)
			{
				IPlugInDetailForm det = this.AddDetailForm(CommonRepository.ObjectDependenciesForm.ToString());
				det.Mappings.Clear();
				det.Mappings.Add(DataStructureProps.MasterTable, ParamConsts.ObjectID);
			}

			if (CommonRepository.ObjectEventsForm != null)
			{
				IPlugInDetailForm det = this.AddDetailForm(CommonRepository.ObjectEventsForm.ToString());
				det.Mappings.Clear();
				det.Mappings.Add(DataStructureProps.MasterTable, ParamConsts.ObjectID);
			}

			if (CommonRepository.ObjectPermissionsForm != null)
			{
				IPlugInDetailForm det = this.AddDetailForm(CommonRepository.ObjectPermissionsForm.ToString());
				det.Mappings.Clear();
				det.Mappings.Add(DataStructureProps.MasterTable, ParamConsts.ObjectID);
			}

			if (CommonRepository.ObjectMessagesForm != null)
			{
				IPlugInDetailForm det = this.AddDetailForm(CommonRepository.ObjectMessagesForm.ToString());
				det.Mappings.Clear();
				det.Mappings.Add(DataStructureProps.MasterTable, ParamConsts.ObjectID);
			}

			// Added in every case and marked to begin a new group after the optional tabs.
			this.AddDetailForm(typeof(ObjectPropertiesGridForm).ToString()).BeginGroup = true;
		}

		#endregion Constructors
	}
}
