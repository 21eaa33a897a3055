/*
 * Defines the plug-in forms for saved queries, security principals and linked objects.
 * QueriesGridForm lists queries and adds an execute button. Pressing the button refreshes the
 * selected query and asks for parameter values when its SQL has any. It then saves those values on
 * the query and opens QueryDataForm with the query passed as Params.Data. QueriesForm uses
 * QueriesGridForm as its master and attaches detail forms keyed by the query's ID.
 * PrincipalsGridForm lists principals from the application's security service.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_QueriesForm_Queries")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class QueriesGridForm : ObjectDataViewForm
	{
		public QueriesGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList module)
		{
			EditFormType = typeof(QueryEditForm);
			base.InitializeColumns(module);
			// These four columns are appended after whatever columns the base call added, in this
			// order: Name, Description, ShortDescription, IsPublic.
			DataControl.Columns.Add(module.PropertyDefs[ObjectsMetadata.Queries_Name]);
			DataControl.Columns.Add(module.PropertyDefs[ObjectsMetadata.Queries_Description]);
			DataControl.Columns.Add(module.PropertyDefs[ObjectsMetadata.Queries_ShortDescription]);
			DataControl.Columns.Add(module.PropertyDefs[ObjectsMetadata.Queries_IsPublic]);
		}
		
		protected override BizObjectList GetDataSource()
		{
			// Stays -1 when no catalog parameter is assigned, and that value is passed to Queries
			// as the catalog ID.
			long id = -1;
			// An ID greater than zero takes priority over any catalog filter and returns just that
			// object. With ID 0 and CatalogID 7, the code falls through and calls Queries(7, ...).
			if(!FormParams.NotAssigned(Params.ID) && FormParams[Params.ID].AsLongInt > 0)
			{
				return DataApplication.General.GetObjectByID(FormParams[Params.ID].AsLongInt);
			}
			if(!FormParams.NotAssigned(ObjectsMetadata.CatalogUsedInQueries_CatalogID))
			{
				id = FormParams[ObjectsMetadata.CatalogUsedInQueries_CatalogID].AsLongInt;
			}
			return DataApplication.General.Queries(id, GetCatalogOptions(FormParams));
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

			AddExecuteQueryButton();
			AddQueryDesignerButton();
		}

		// Offered only when a query designer plug-in has registered its form.
		private void AddQueryDesignerButton()
		{
			if(CommonRepository.QueryDesignerForm == null)
			{
				return;
			}
			IButtonBarCommand designerBtn = BarCommands.AddButtonCommand("Fenvolin.Main.QueryDesignerBtn", this.GetDataCategory(), LangId.QueryDesigner, false);
			designerBtn.ActionExecute += queryDesignerBtn_ActionExecute;
			MainToolBar.AddCommand(designerBtn.ItemId, Guid.Empty, true);
		}

		// Opens the designer on the focused query's SQL; on OK the edited copy it hands back is saved on the query.
		private void queryDesignerBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			Query q = (Query)CurrentItem;
			if(q == null)
			{
				return;
			}
			PlugInFormParams pParams = new PlugInFormParams();
			pParams["QdResultForm_Query_ParamsKey"].Value = q.SqlQuery;
			IPlugInForm f = this.ExtensibleForms.GetNewFormEx(CommonRepository.QueryDesignerForm.ToString(), pParams);
			f.OpenForm(pParams);
			if(f.ShowDialog() == PlugInFormShowResult.Ok)
			{
				q.SqlQuery = (SqlQuery)f.FormParams["SqlQueryParamsKey"].Value;
				q.Save();
			}
		}

		private void AddExecuteQueryButton()
		{
			// When the command is disabled, neither the button nor its handler is created.
			if(CommandDisabled(ClientCommands.ExecuteQuery))
			{
				return;
			}
			
			// Reuses the shared Data bar category, creating it only when it does not exist yet.
			IBarCategory queryCategory = this.GetDataCategory();
			System.Resources.ResourceManager resourceManager = XtraForm.GetResourceManager();

			IButtonBarCommand queryExecuteBtn = BarCommands.AddButtonCommand(ClientCommands.ExecuteQuery, queryCategory, LangId.QueriesGridForm.ExecuteQuery, false);
			queryExecuteBtn.ToolTip = queryExecuteBtn.Caption;
			queryExecuteBtn.IconGlyph = (System.Drawing.Image)resourceManager.GetObject("ExecuteQuery");
			queryExecuteBtn.ActionExecute += new EventHandler<ActionExecuteEventArgs>(queryExecuteBtn_ActionExecute);
			// The button must be registered on MainToolBar by ItemId to be shown there;
			// AddButtonCommand alone only creates the command.
			MainToolBar.AddCommand(queryExecuteBtn.ItemId, ClientCommands.ExecuteQuery, true);
		}

		private void queryExecuteBtn_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			Query q = (Query)CurrentItem;
			// No selected row means nothing happens and no error is shown.
			if(q == null)
			{
				return; 
			}
			// The query is refreshed before SqlQuery and its parameters are read, so the checks
			// below work on the refreshed object.
			q.Refresh();
			if(q.SqlQuery == null)
			{
				// A query without SQL stops here with an exception rather than opening an empty
				// result form.
				throw new InvalidOperationException((string)(Translate)ResStrings.FENVOLIN_MAIN_QUERIESFORM_NOSQLSCRIPTDEFINED);
			}
			if(q.SqlQuery.Parameters.Count > 0)
			{
				// Only queries with parameters prompt the user. Cancelling either dialog returns
				// false and the result form is never opened.
				if(!RequestParameters(q))
				{
					return;
				}
			}
			// The Query object itself is handed over, already carrying the parameter values saved
			// by RequestParameters.
			PlugInFormParams	pParams = new PlugInFormParams();
			pParams[Params.Data].Value = q;

			IPlugInForm f = this.ExtensibleForms.GetNewFormEx(typeof(QueryDataForm).ToString(), pParams);
			f.OpenForm(pParams);
			this.ExtensibleForms.ShowForm(f);
		}

		private bool RequestParameters(Query q)
		{
			// A custom parameter form is used only when ParameterFormType is set and the form type
			// can be found. PlugInFormNotFoundException falls through to the default dialog below;
			// any other exception propagates.
			if(q.ParameterFormType.IsNull == false)
			{
				string formType = q.ParameterFormType.AsString;
				IPlugInForm pf = null;
				bool formFound;
				try
				{
					pf = ExtensibleForms.GetForm(formType, true);
					formFound = true;
				}
				catch(PlugInFormNotFoundException)
				{
					formFound = false;
				}
				if(formFound)
				{
					// The form is opened before it is cast and filled. The finally block closes it
					// on OK, on cancel and on an exception.
					pf.OpenForm(new PlugInFormParams());
					try
					{
						ParameterCollection pc = q.SqlQuery.Parameters;
						IReportParametersForm rp = (IReportParametersForm)pf;
						// Values are matched by parameter name in both directions, so the form
						// starts out showing the query's current values.
						for(int i = 0; i < pc.Count; i++)
						{
							rp[pc[i].Name] = pc[i].Value;
						}
						if (pf.ShowDialog() == PlugInFormShowResult.Ok)
						{
							for(int i = 0; i < pc.Count; i++)
							{
								// Values are copied back only on OK. On cancel the parameter
								// collection and the stored query are left untouched.
								pc[i].Value = rp[pc[i].Name];
							}
							// Save runs only after every value has been copied back from the form.
							q.Save();
							return true;
						}
						return false;
					}
					finally
					{
						pf.CloseForm();
					}
				}
			}

			// This is the default path. QueryParameters wraps the collection and becomes the data
			// source of a generic ObjectDataViewForm shown under a translated caption.
			ParameterCollection queryParameters = q.SqlQuery.Parameters;
			Forms.QueryParameters qp = new Forms.QueryParameters((Forms.Application)ExtensibleApplication.Application, queryParameters);
			IPlugInForm dialogForm = this.ExtensibleForms.GetNewForm(typeof(ObjectDataViewForm).ToString());
			PlugInFormParams pParams = new PlugInFormParams();
			pParams[Params.Caption].AsString = TranslateHelper.GetValue(Translations.REPORTPARAMETERSFORM_DIALOGCAPTION);
			dialogForm.OpenForm(pParams);
			try
			{
				((IPlugInDataForm)dialogForm).DataSource = qp;
				if(dialogForm.ShowDialog() != PlugInFormShowResult.Ok)
				{
					return false;
				}
				else
				{
					// Values are copied back by index, which relies on qp[i] corresponding to
					// queryParameters[i]. The inner .Value unwraps the value held by each qp item.
					for(int i = 0; i < qp.Count; i++)
					{
						queryParameters[i].Value = qp[i].Value.Value;
					}
					q.Save();
					((IPlugInDataForm)dialogForm).DataSource = null;
				}
			}
			finally
			{
				dialogForm.CloseForm();
			}
			return true;
		}

		private IBarCategory GetDataCategory()
		{
			// The form is itself the bar manager, so the category is looked up on this form's own
			// bar categories.
			IBarManager barManager = this;
			IBarCategory dataCategory = barManager.BarCategories[CategoryConst.Data];
			if(dataCategory == null)
			{
				dataCategory = barManager.BarCategories.Add(CategoryConst.Data, ResStrings.FENVOLIN_MAIN_QUERIESFORM_DATA);
			}
			return dataCategory;
		}
	}

	[Caption("Fenvolin_Main_QueriesForm_Queries")]
	[MainForm]
	[MasterForm(typeof(QueriesGridForm))]
	[ObjectType(SystemObjectTypes.Queries)]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Query32")]
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Query")]
	public class QueriesForm : ObjectPlugInForm
	{
		/// <summary>
		/// These fixed GUIDs give each detail form a stable identity when passed to AddDetailForm.
		/// </summary>
		private static readonly Guid SqlEditFormId = new Guid("{095EAF9A-27A0-435d-9F42-2E521180C121}");
		private static readonly Guid QueryEditFormId = new Guid("{4B780CD4-3445-48dc-AA51-A4F963425EDE}");
		private static readonly Guid ObjectDependenciesFormId = new Guid("{60786AB3-EE7D-4b99-9C10-F06B8B6E699E}");
		private static readonly Guid ObjectEventsFormId = new Guid("{450E1FA8-6EC8-43d3-AB82-E67C6710C270}");
		private static readonly Guid ObjectPermissionsFormId = new Guid("{6B185531-8AF0-468c-AA4C-5284F64FAFB6}");
		private static readonly Guid ObjectMessagesFormId = new Guid("{EC6B138A-5313-44f4-A258-2C2C2D371542}");
		private static readonly Guid UsedInCatalogsFormId = new Guid("{F71A0845-53F6-4199-B152-91A6B4A9037B}");

		public QueriesForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void InitDetailForms()
		{
			// Each shared detail form is added only when CommonRepository supplies its type. Its
			// default mappings are cleared so that Params.ID with SystemObjectProperties.ID (with
			// ParamConsts.ObjectID for the object tabs) is the only mapping.
			base.InitDetailForms();
			if(CommonRepository.UsedInCatalogsForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.UsedInCatalogsForm.ToString(), String.Empty, UsedInCatalogsFormId);
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add(Params.ID, SystemObjectProperties.ID);
			}

			if(CommonRepository.ObjectDependenciesForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectDependenciesForm.ToString(), String.Empty, ObjectDependenciesFormId);
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add(Params.ID, ParamConsts.ObjectID);
			}

			if(CommonRepository.ObjectEventsForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectEventsForm.ToString(), String.Empty, ObjectEventsFormId);
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add(Params.ID, ParamConsts.ObjectID);
			}

			if (CommonRepository.ObjectPermissionsForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectPermissionsForm.ToString(), String.Empty, ObjectPermissionsFormId);
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add(Params.ID, ParamConsts.ObjectID);
			}

			if (CommonRepository.ObjectMessagesForm != null)
			{
				IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectMessagesForm.ToString(), String.Empty, ObjectMessagesFormId);
				detailForm.Mappings.Clear();
				detailForm.Mappings.Add(Params.ID, ParamConsts.ObjectID);
			}
			
			// The SQL editor and the query edit form are always added, after the shared forms, and
			// each starts a new group.
			AddDetailForm(typeof(QuerySqlEditForm).ToString(), String.Empty, SqlEditFormId).BeginGroup = true;
			AddDetailForm(typeof(QueryEditForm).ToString(), String.Empty, QueryEditFormId).BeginGroup = true;
		}
	}
}

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	[Caption("Fenvolin_Main_PrincipalsForm_Principals")]
	public class PrincipalsGridForm : DataViewForm
	{
		public PrincipalsGridForm()
			: base()
		{
		}

		public PrincipalsGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		#region DataViewForm

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			// Name and SecurityCode are appended after the base columns.
			DataControl.Columns.Add(bizObjectList.PropertyDefs[ObjectsMetadata.Principals_Name]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[ObjectsMetadata.Principals_SecurityCode]);

		}

		protected override BizObjectList GetDataSource()
		{
			// The list comes straight from the application's security service with no filter
			// applied.
			return this.ExtensibleApplication.Application.Security.Principals();
		}
		#endregion DataViewForm
	}


	/// <summary>
	/// Форма редактирования перечня линкованных объектов.
	/// </summary>
	[Caption("Fenvolin_Main_LinkedObjectsForm_LinkedObjects")]
	[MasterForm(typeof(LinkedObjectsTreeForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LincedObject")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LincedObject32")]
	[DetailForm]
	[DetailFormParameterAttribute("OwnerID", PropertyType.LongInt)]
	public class LinkedObjectsForm : PlugInForm
	{
		/// <summary>
		/// Adds no behaviour beyond the base constructor. The attributes make it a detail form of
		/// LinkedObjectsTreeForm that takes an OwnerID LongInt parameter.
		/// </summary>
		public LinkedObjectsForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}
}
