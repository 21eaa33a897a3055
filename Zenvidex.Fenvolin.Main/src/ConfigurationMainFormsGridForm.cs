/*
 * Lists the distinct main-form class names used by one configuration's detail forms. GetDataSource
 * takes ConfigurationID from the form parameters and builds a select query that joins detail forms
 * to their configuration links and to the configurations. The result has one row per class name
 * and configuration.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using DetailForms = Zenvidex.Fenvolin.QB.Schema.Views.DetailForms;
using DetailFormConfigurations = Zenvidex.Fenvolin.QB.Schema.Views.DetailFormConfigurations;
using Configurations = Zenvidex.Fenvolin.QB.Schema.Views.Configurations;
using Zenvidex.Fenvolin.Forms;
using SelectQuery = Zenvidex.Fenvolin.QB.SelectQuery;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_ConfigurationMainFormsGridForm_MainFormsOfTheConfiguration")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class ConfigurationMainFormsGridForm : DataViewForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigurationMainFormsGridForm(IExtensibleApplication app) : base(app)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);

			AddColumn(bizObjectList.PropertyDefs["MasterFormClassName"], "Class name form", null);
			AddColumn(bizObjectList.PropertyDefs["MasterFormClassName"], "Class name form", null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource()
		{
			// With no ConfigurationID the data source is null and the grid stays empty.
			if (FormParams.NotAssigned("ConfigurationID")) return null;

			return GetConfigurationMainForms(FormParams["ConfigurationID"].AsLongInt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private BizObjectList GetConfigurationMainForms(long configurationId)
		{
			SelectQuery query = SqlQuery.CreateSelectQuery();
			
			DetailForms detailForms = query.From.AddView<DetailForms>();
			DetailFormConfigurations detailFormConfigurations = query.From.AddView<DetailFormConfigurations>();
			Configurations configurations = query.From.AddView<Configurations>();

			// The inner joins keep only detail forms that have a configuration link whose
			// configuration row exists.
			query.Joins.Add(detailForms.InnerJoin(detailFormConfigurations, new Condition().EqualTo(detailForms.ID, detailFormConfigurations.DetailFormID)).
				InnerJoin(configurations, new Condition().EqualTo(detailFormConfigurations.ConfigurationID, configurations.ID))
								);

			// Rows whose detail form has no MasterFormClassName are dropped.
			query.Where
				.IsNotNull(detailForms.MasterFormClassName)
				.EqualTo(detailFormConfigurations.ConfigurationID, (double)configurationId);
			

			query.Columns.Add(detailForms.MasterFormClassName);
			query.Columns.Add(detailFormConfigurations.ConfigurationID);

			// Several detail forms can share one master form class, so without Distinct the class
			// name would repeat. For example, three detail forms under master X in configuration 5
			// give the single row (X, 5).
			query.Distinct = true;
							
			return DataApplication.ExecuteQuery(query);
		}
	}
}
