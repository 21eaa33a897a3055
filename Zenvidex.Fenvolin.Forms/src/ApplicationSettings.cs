/*
 * Defines the common (application) settings group: theme, window style, toolbar, exit confirmation,
 * whether settings are saved, the edit-dialog lock and the web user agent. MainForm and PlugInMgr
 * read it as the first group of the client plug-in; its edit form is requested from the host.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	sealed class ApplicationSettings : PlugInSettings
	{
		readonly IExtensibleApplication _extApp;
		readonly Guid id = new Guid(CaptionCommandId.Settings);

		public ApplicationSettings(IExtensibleApplication extApp)
			: base(extApp.Application)
		{
			_extApp = extApp;
		}

		protected override void BeforeInitialize()
		{
			base.BeforeInitialize();
			AddProperty(PlugInThemeMgr.ApplicationThemePropertyId, LangId.Theme, PropertyType.Text, Consts.DefaultThemeName);
			AddProperty(PlugInThemeMgr.ApplicationStylePropertyId, LangId.WindowLayout, PropertyType.Integer, (int)ApplicationStyle.Tabbed);
			AddProperty(PlugInThemeMgr.ShowToolBarPropertyId, LangId.ShowToolbar, PropertyType.Boolean, true);
			AddProperty(PlugInThemeMgr.ShowToolBarChargedPropertyId, LangId.ShowToolbar, PropertyType.DateTime, DateTime.MinValue);
			AddProperty(PlugInThemeMgr.ExitWithoutConfirmationPropertyId, LangId.ExitMessageBox.ExitWithoutConfirmationOption, PropertyType.Boolean, false);
			AddProperty(PlugInThemeMgr.SaveCommonSettingsPropertyId, LangId.SaveLayout, PropertyType.Boolean, true);
			AddProperty(PlugInThemeMgr.OpenEditDialogLockedPropertyId, PlugInThemeMgr.OpenEditDialogLockedPropertyId, PropertyType.Boolean, false);
			AddProperty("DefaultUserAgent", "DefaultUserAgent", PropertyType.Text, string.Empty);
		}

		public override Guid Id
		{
			get { return id; }
		}

		public override string Name
		{
			get { return LangId.Application; }
		}

		public override IPlugInEditForm CreateNewSettingsForm
		{
			get { return (IPlugInEditForm)((IExtensibleForms)_extApp).GetNewForm(typeof(ISettingsForm).ToString()); }
		}
	}
}
