/*
 * Defines the connection settings group. Before initialization it registers the login, password,
 * save-on-disconnect, local-database, personal logon time, system and active properties, each with
 * its type and default value. Its edit form is requested from the host application.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	sealed class ClientSettings : PlugInSettings
	{
		readonly IExtensibleApplication _extApp;
		readonly Guid id = new Guid("{5E2B8C41-9D7A-4F13-B0C6-2A8E4D1F7C93}");

		public ClientSettings(IExtensibleApplication extApp)
			: base(extApp.Application)
		{
			_extApp = extApp;
		}
		protected override void BeforeInitialize( )
		{
			base.BeforeInitialize( );
			//权限相关
			AddProperty(CommonResources.Login, "登录名", PropertyType.Text, string.Empty, typeof (StringProperty));
			AddProperty(CommonResources.Password, "密码", PropertyType.Text, 0);
			AddProperty(CommonResources.SaveOnDisconnect, CommonResources.SaveOnDisconnect_Description, PropertyType.Boolean, true);
			AddProperty(CommonResources.UseLocalDBSettings, "登录时使用本地数据库设置", PropertyType.Boolean, true);
			AddProperty(CommonResources.PersonalLogonTime, "登录时使用本地数据库设置", PropertyType.DateTime, DateTime.MinValue);
			AddProperty(CommonResources.IsSystem, CommonResources.IsSystem_Description, PropertyType.Boolean, false);
			AddProperty(CommonResources.Actived, CommonResources.Actived_Description, PropertyType.Boolean, false);
		}

		public override Guid Id
		{
			get { return id; }
		}
		public override string Name
		{
			get { return CommonResources.ConnectionSetting; }
		}
		public override IPlugInEditForm CreateNewSettingsForm
		{
			get
			{
				// The cast throws InvalidCastException if the host does not implement
				// IExtensibleForms, and the form is looked up by the namespace-qualified name
				// string of ISettingsForm.
				return (IPlugInEditForm)((IExtensibleForms)_extApp).GetNewForm(typeof(ISettingsForm).ToString());
			}
		}
	}
}
