/*
 * Builds parameterised record lists for configurations, detail forms, form mappings, employee
 * links, and ribbon tabs, groups and commands. It also reads and writes the favourites as JSON.
 * Each list method first checks that the passed ID belongs to the expected object type and returns
 * null if it doesn't, so callers must expect null. Otherwise it creates the list with
 * SetCreateParams and sets its filter parameters. Ribbon configuration lists chain by ID:
 * configuration, tab configuration, group configuration, then command configuration. GetFavorites
 * reads the option value, and SaveFavorites writes the groups' JSON through a stored procedure.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Tools;
using Newtonsoft.Json;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public sealed class ConfigurationSystem : Subsystem, IConfigurationSystem
	{
		public ConfigurationSystem(Application app) 
			: base(app)
		{
		}

		public Configurations Configurations(long folderId, CatalogOptions catalogOptions)
		{
			// Hands a fresh Configurations list, together with the folder and catalog options, to
			// the inherited SetObjectCatalogParams and returns its result.
			return SetObjectCatalogParams(folderId, catalogOptions, new Configurations()) as Configurations;
		}

		public DetailForms AttachedForms(string formClassName, long configurationId)
		{
			if (!Application.General.IsFormClass(formClassName))
			{
				return null;
			}
			// A configurationId of -1 skips the type check and stands for no configuration filter;
			// any other value must pass the object type 83 check or the method returns null.
			if (configurationId != -1L && !Application.General.IsInstanceOfObjectTypeOrNewObject(configurationId, 83L))
			{
				return null;
			}
			DetailForms recordList = new DetailForms();
			recordList.SetCreateParams(Application);
			recordList.Params["FormNotation"].AsString = formClassName;
			// Only positive IDs become the ConfigurationID parameter, so with -1 the list carries
			// just the FormNotation parameter.
			if (configurationId > 0)
			{
				recordList.Params["ConfigurationID"].AsLongInt = configurationId;
			}
			return recordList;
		}

		public DetailForms AttachedForms(long masterQueryId, long configurationId)
		{
			// Non-positive IDs return null before any database query runs.
			if (masterQueryId <= 0)
			{
				return null;
			}
			if (!Application.General.IsInstanceOfObjectTypeOrNewObject(masterQueryId, 32L))
			{
				return null;
			}
			// Unlike the form-class overload, every non-positive configurationId skips the type
			// check here and leaves ConfigurationID unset.
			if (configurationId > 0 && !Application.General.IsInstanceOfObjectTypeOrNewObject(configurationId, 83L))
			{
				return null;
			}
			DetailForms recordList = new DetailForms();
			recordList.SetCreateParams(Application);
			recordList.Params["QueryID"].AsLongInt = masterQueryId;
			if (configurationId > 0)
			{
				recordList.Params["ConfigurationID"].AsLongInt = configurationId;
			}
			return recordList;
		}

		public FormMappings FormMappings(long detailFormId)
		{
			if (!Application.General.IsInstanceOfObjectTypeOrNewObject(detailFormId, 84L))
			{
				return null;
			}
			FormMappings recordList = new FormMappings();
			recordList.SetCreateParams(Application);
			recordList.Params["DetailFormID"].AsLongInt = detailFormId;
			return recordList;
		}

		public EmployeeConfigurations EmployeeConfigurations(long employeeId)
		{
			if (!Application.General.IsInstanceOfObjectTypeOrNewObject(employeeId, 1L))
			{
				return null;
			}
			EmployeeConfigurations recordList = new EmployeeConfigurations();
			recordList.SetCreateParams(Application);
			recordList.Params["EmployeeID"].AsLongInt = employeeId;
			return recordList;
		}

		public EmployeeConfigurations ConfigurationEmployees(long configurationId)
		{
			// A value of -1 passes without the type check and, unlike AttachedForms, is still
			// written into the ConfigurationID parameter.
			if (configurationId != -1L && !Application.General.IsInstanceOfObjectTypeOrNewObject(configurationId, 83L))
			{
				return null;
			}
			EmployeeConfigurations recordList = new EmployeeConfigurations();
			recordList.SetCreateParams(Application);
			recordList.Params["ConfigurationID"].AsLongInt = configurationId;
			return recordList;
		}

		public DetailFormConfigurations DetailFormConfigurations(long detailFormId)
		{
			if (!Application.General.IsInstanceOfObjectTypeOrNewObject(detailFormId, 84L))
			{
				return null;
			}
			DetailFormConfigurations recordList = new DetailFormConfigurations();
			recordList.SetCreateParams(Application);
			recordList.Params["DetailFormID"].AsLongInt = detailFormId;
			return recordList;
		}

		public RibbonTabs MainTabs()
		{
			// Takes no filter; only the create parameters are set, and the same holds for
			// MainCommands.
			RibbonTabs recordList = new RibbonTabs();
			recordList.SetCreateParams(Application);
			return recordList;
		}

		public RibbonTabGroups MainTabGroups(long mainTabId)
		{
			if (!Application.General.IsInstanceOfObjectTypeOrNewObject(mainTabId, 85L))
			{
				return null;
			}
			RibbonTabGroups recordList = new RibbonTabGroups();
			recordList.SetCreateParams(Application);
			recordList.Params["MainTabID"].AsLongInt = mainTabId;
			return recordList;
		}

		public RibbonCommands MainCommands()
		{
			RibbonCommands recordList = new RibbonCommands();
			recordList.SetCreateParams(Application);
			return recordList;
		}

		public RibbonTabConfigurations MainTabConfigurations(long configurationId)
		{
			if (!Application.General.IsInstanceOfObjectTypeOrNewObject(configurationId, 83L))
			{
				return null;
			}
			RibbonTabConfigurations recordList = new RibbonTabConfigurations();
			recordList.SetCreateParams(Application);
			recordList.Params["ConfigurationID"].AsLongInt = configurationId;
			return recordList;
		}

		public RibbonTabGroupConfigurations MainTabGroupConfigurations(long mainTabConfigurationId)
		{
			if (!Application.General.IsInstanceOfObjectTypeOrNewObject(mainTabConfigurationId, 88L))
			{
				return null;
			}
			RibbonTabGroupConfigurations recordList = new RibbonTabGroupConfigurations();
			recordList.SetCreateParams(Application);
			recordList.Params["RibbonTabConfigurationID"].AsLongInt = mainTabConfigurationId;
			return recordList;
		}

		public RibbonCommandConfigurations MainCommandConfigurations(long mainTabGroupConfigurationId)
		{
			if (!Application.General.IsInstanceOfObjectTypeOrNewObject(mainTabGroupConfigurationId, 89L))
			{
				return null;
			}
			RibbonCommandConfigurations recordList = new RibbonCommandConfigurations();
			recordList.SetCreateParams(Application);
			recordList.Params["RibbonTabGroupConfigurationID"].AsLongInt = mainTabGroupConfigurationId;
			return recordList;
		}

		public IDictionary<Guid, FavoritesPageGroup> GetFavorites()
		{
			var favString = Converter.ToString(Application.GetScalar(
				@"SELECT VALUE FROM system.Options WHERE NAME = N'Zenvidex.Favorites'"
				));

			// An empty or whitespace option value yields an empty dictionary rather than null, so
			// callers can enumerate the result directly.
			if (string.IsNullOrWhiteSpace(favString))
				return new Dictionary<Guid, FavoritesPageGroup>();

			// Each dictionary key comes from the group's own Id, so two stored groups sharing an
			// Id make ToDictionary throw.
			return JsonConvert.DeserializeObject<List<FavoritesPageGroup>>(favString).ToDictionary(i => i.Id, i => i);
		}

		public void SaveFavorites(IDictionary<Guid, FavoritesPageGroup> groups)
		{
			// Duplicated captions - #AG-1013
			var dups = groups.Values.GroupBy(g => g.Caption).Where(g => g.Count() > 1).ToList();
			// With captions Sales, Sales and HR, dups holds one group keyed Sales, so the message
			// lists only Sales; nothing is saved when any caption repeats.
			if (dups.Any())
			{
				throw new NotSupportedException(string.Format((string)(Translate)"Id_System_Faves_DupsX", string.Join(", ", dups.Select(g => g.Key))));
			}

			// Only the values are serialised and the dictionary keys are not stored; GetFavorites
			// rebuilds the keys from each group's Id, so a key that differs from its group's Id is
			// lost on reload.
			var faves = JsonConvert.SerializeObject(groups.Values, Formatting.Indented);
			Application.ProcExec(/*sql*/@"system.spu_OptionSave", true, "Name", "Zenvidex.Favorites", "Value", faves);
		}
	}
}
