/*
 * Keeps an in-memory list of editable command rows, one per RibbonCommand record in the given
 * collection, each showing the caption of its form as looked up in the project form list by
 * assembly class name. The constructor stores both collections and loads the rows at once;
 * OpenInternal reloads only when the list is empty. CreateNew gives each newly inserted row a new
 * RibbonCommand record, and rows call GetFormCaption to refresh their caption when their class
 * name changes.
 */
using System;
using System.Resources;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// RibbonCommand List
	/// </summary>
	[Caption("Fenvolin_MainCommands_Commands")]
	internal class RibbonCommandBizObjects : BizObjectList<RibbonCommandBizObject>
	{
		/// <summary>
		/// Ribbon Links
		/// </summary>
		private RibbonCommands _ribbonCommands;

		/// <summary>
		/// Form list
		/// </summary>
		private readonly ProjectFormList _formList;

		/// <summary>
		/// Construction method
		/// </summary>
		/// <param name="app">Application</param>
		/// <param name="ribbonCommands">Ribbon Links</param>
		/// <param name="formList">Formlist</param>
		internal RibbonCommandBizObjects(Application app, RibbonCommands ribbonCommands, ProjectFormList formList)
		{
			SetCreateParams(app, null);
			_ribbonCommands = ribbonCommands;
			_formList = formList;
			LoadDataInternal();
		}

		/// <summary>
		/// Load Data
		/// </summary>
		private void LoadDataInternal()
		{
			// While _ribbonCommands is null, CreateNew adds no new RibbonCommand, so rows built
			// during loading are bound only to existing records; the field is restored once
			// loading ends.
			RibbonCommands ribbonCommands = _ribbonCommands;
			_ribbonCommands = null;
			LoadData(ribbonCommands);
			_ribbonCommands = ribbonCommands;
		}

		/// <summary>
		/// Load Data
		/// </summary>
		/// <param name="ribbonCommands">Ribbon Links</param>
		private void LoadData(RibbonCommands ribbonCommands)
		{
			for (int i = 0; i < ribbonCommands.Count; i++)
			{
				// Each row copies the record's values and form caption and is saved at once
				// because load is true.
				AddNew().SetDetailForm(ribbonCommands[i], GetFormCaption(ribbonCommands[i].FormClassName.AsString), load: true);
			}
		}

		/// <summary>
		/// Get formcaption according to FormClassName
		/// </summary>
		/// <param name="formClassName">AssemblyClassName</param>
		/// <returns>FormCaption</returns>
		internal string GetFormCaption(string formClassName)
		{
			// Looks up forms whose FormType equals the given name; only the first match
			// is used, and null is returned when nothing matches.
			BizObject[] matches = _formList.QuickSearch(new string[1] { "FormType" }, new object[1] { formClassName });
			if (matches.Length != 0)
			{
				return ((ProjectFormItem)matches[0]).FormCaption.AsString;
			}
			return null;
		}

		/// <summary>
		/// Open Internal
		/// </summary>
		protected override void OpenInternal()
		{
			// Reloads only when no rows are present and a source collection exists, refreshing the
			// records first so the rows reflect stored data.
			if (base.Count == 0 && _ribbonCommands != null)
			{
				_ribbonCommands.Refresh();
				LoadDataInternal();
			}
		}

		/// <summary>
		/// Close Internal
		/// </summary>
		protected override void CloseInternal()
		{
		}

		/// <summary>
		/// Refresh
		/// </summary>
		public override void Refresh()
		{
			// The records are refreshed before the base list refresh.
			_ribbonCommands.Refresh();
			base.Refresh();
		}

		/// <summary>
		/// Create an empty object
		/// </summary>
		protected override BizObject CreateNew()
		{
			BizObject bizObject = base.CreateNew();
			// This null check is what lets LoadDataInternal suppress record creation while
			// loading.
			if (_ribbonCommands != null)
			{
				RibbonCommand ribbonCommand = _ribbonCommands.AddNew();
				((RibbonCommandBizObject)bizObject).SetDetailForm(ribbonCommand, null, load: false);
			}
			return bizObject;
		}

		/// <summary>
		/// Whether to allow creating an empty object
		/// </summary>
		public override bool CanInsert => true;

		/// <summary>
		/// Whether to allow deleting an empty object
		/// </summary>
		public override bool CanDelete => true;

		/// <summary>
		/// Whether to allow saving an empty object
		/// </summary>
		public override bool CanEdit => true;

		/// <summary>
		/// Identifier
		/// </summary>
		public PropertyDef ID => base.PropertyDefs["ID"];

		/// <summary>
		/// Query Identifier
		/// </summary>
		public PropertyDef QueryId => base.PropertyDefs["QueryID"];

		/// <summary>
		/// Custom Objcet Identifier
		/// </summary>
		public PropertyDef CustomObjectId => base.PropertyDefs["CustomObjectID"];

		/// <summary>
		/// FormClassName
		/// </summary>
		public PropertyDef FormClassName => base.PropertyDefs["FormClassName"];

		/// <summary>
		/// GUID
		/// </summary>
		public PropertyDef UID => base.PropertyDefs["UID"];

		/// <summary>
		/// Show Form As Dialog
		/// </summary>
		public PropertyDef ShowAsDialog => base.PropertyDefs["ShowAsDialog"];

		/// <summary>
		/// Custom Object TypeName
		/// </summary>
		public PropertyDef CustomObjectTypeName => base.PropertyDefs["CustomObjectTypeName"];

		/// <summary>
		/// QueryNotation
		/// </summary>
		public PropertyDef QueryNotation => base.PropertyDefs["QueryNotation"];

		/// <summary>
		/// Use In SystemConfiguration
		/// </summary>
		public PropertyDef UseInSystemConfiguration => base.PropertyDefs["UseInSystemConfiguration"];
	}
}
