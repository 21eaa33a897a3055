/*
 * Keeps three settings groups (application, client and proxy), each built with the plug-in's
 * ExtApp, as a collection that callers can index by position or by Id. Connect fills the list
 * after the base connect, and Disconnect empties it before the base disconnect, so the collection
 * is empty outside a connection.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	[ID("{D6D253FF-113F-4db1-A2E4-54292374E41A}")]
	class ClientPlugIn : PlugInBase, IPlugInSettingsCollection
	{
		readonly List<IPlugInSettings> _settings;

		#region IPlugInSettingsCollection Members
		public int Count
		{
			get { return _settings.Count; }
		}

		public IPlugInSettings this[int index]
		{
			get { return _settings[index]; }
		}

		public IPlugInSettings this[Guid Id]
		{
			get
			{
				foreach (var r in _settings)
				{
					if (r.Id == Id)
						return r;
				}
				// An unknown Id throws instead of returning null, so callers must pass the Id of a
				// registered group.
				throw new NotSupportedException();
			}
		}
		#endregion

		protected override void Connect( )
		{
			base.Connect();
			// The first group is the common settings MainForm and PlugInMgr read at index 0.
			_settings.Add(new ApplicationSettings(ExtApp));
			_settings.Add(new ClientSettings(ExtApp));
			_settings.Add(new ProxySettings(ExtApp));
		}
		protected override void Disconnect( )
		{
			_settings.Clear();
			base.Disconnect();
		}
		protected override object GetResource( string resourceName )
		{
			return CommonResources.Resources[resourceName];
		}
		public ClientPlugIn( )
		{
			_settings = new List<IPlugInSettings>();
		}
	}
}
