/*
 * Persists a plug-in's settings sets into one shared XML file under the user's application data
 * folder and reads them back. SaveSettings loads the existing file, or starts from an empty root
 * when it is missing or unreadable. It writes each property under a plug-in element, then a set
 * element, then a property element, and saves the whole document, so entries of other plug-ins are
 * kept. RestoreSettings walks the same path and hands each matching set to LoadSettings, which
 * raises the static IsLoading flag while it assigns values.
 */
namespace Zenvidex.Fenvolin.Forms
{
	using System;
	using System.Windows.Forms;
	using System.IO;
	using System.Xml;

	using Zenvidex.Fenvolin.Base;

	internal class PlugInSettingsSaveRestore
	{

		private readonly IPlugIn _plugIn;
		private readonly IPlugInSettingsCollection _settingsCollection;
		internal PlugInSettingsSaveRestore(IPlugIn plugIn, IPlugInSettingsCollection settingsCollection)
		{
			_plugIn			= plugIn;
			_settingsCollection = settingsCollection;
		}
		public static string GetConfigNameFile()
		{			
			return Path.Combine(System.Windows.Forms.Application.UserAppDataPath, "MdiSession.config.xml");
		}
		internal void SaveSettings()
		{		
			FileInfo configFile = new FileInfo(GetConfigNameFile());
			XmlDocument xmlDoc = new XmlDocument();
			if(configFile.Exists)
			{
				try
				{
					xmlDoc.Load(configFile.FullName);
				}
				catch(Exception ex)
				{
					Zenvidex.Fenvolin.Tools.Logger.WriteError(ex);
					// A corrupt file is logged and replaced by an empty root, so the save below
					// overwrites its old contents.
					xmlDoc.LoadXml("<Xml/>");
				}
			}
			else
				xmlDoc.LoadXml("<Xml/>");
		
			if (this._settingsCollection != null)
			{
				for (int i=0; i< _settingsCollection.Count; i++)
					SavePlugInSettings(xmlDoc, _settingsCollection[i]);
			}
			xmlDoc.Save(GetConfigNameFile());		
		}
		private static string GetId(Guid id)
		{
			// An XML element name cannot begin with a digit, and a Guid may, so the prefix keeps
			// every id a valid element name.
			return string.Format("ID{0}", id);
		}
		private void SavePlugInSettings(XmlDocument xmlDoc, IPlugInSettings plugInSettings)
		{
			string plugInId = GetId(this._plugIn.Id);
			string setId = GetId(plugInSettings.Id);
			for(int i= 0; i<plugInSettings.Count; i++)			
			{
				Zenvidex.Fenvolin.Data.Property prop = plugInSettings[i];
				string propName = prop.Name;
				SaveValue(xmlDoc, plugInId, setId, propName, prop.AsString);
			}
		}
		private void SaveValue(XmlDocument xmlDoc, string plugInId, string setId, string propName, string value)
		{
			XmlNode nodePlugIn = getItem(xmlDoc.DocumentElement, plugInId);
			XmlNode nodeSet = null;
			XmlNode nodeProperty = null;
			if ( nodePlugIn != null)
			{

				nodeSet = getItem(nodePlugIn, setId);
				if (nodeSet != null)
				{
					nodeProperty = getItem(nodeSet, propName);
					if (nodeProperty != null)
					{
						// For an existing property only the last child node's value is replaced,
						// and any other child nodes stay.
						if (nodeProperty.LastChild == null)
							nodeProperty.InnerText = value;
						else
							nodeProperty.LastChild.Value = value;		  			
						return;
					}
				}
			}
			else
				nodePlugIn = xmlDoc.CreateNode(XmlNodeType.Element, plugInId, "");
			
			if (nodeSet == null)
				nodeSet = xmlDoc.CreateNode(XmlNodeType.Element, setId, "");

			if (nodeProperty == null)
				nodeProperty = xmlDoc.CreateNode(XmlNodeType.Element, propName, "");

			// When the plug-in or set node already exists, AppendChild moves it to the end of its
			// parent rather than adding a copy.
			nodePlugIn.AppendChild(nodeSet);
			nodeSet.AppendChild(nodeProperty);
			nodeProperty.InnerText = value;
			xmlDoc.DocumentElement.AppendChild( nodePlugIn );
		}
		private static XmlNode getItem(XmlNode xmlNode, string name)
		{
			// Returns the first child whose name matches exactly, or null when none does.
			for(int i= 0; i< xmlNode.ChildNodes.Count; i++)
				if (xmlNode.ChildNodes[i].Name == name)
					return xmlNode.ChildNodes[i];
			return null;
		}
		internal void RestoreSettings()
		{			
			try
			{
				FileInfo configFile = new FileInfo(GetConfigNameFile());
				if (!configFile.Exists)
					return;

				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(configFile.FullName);
			

				string plugInId = GetId(this._plugIn.Id);
				XmlNode nodePlugIn = getItem(xmlDoc.DocumentElement, plugInId);
				if(nodePlugIn == null)
					return;

				for (int i=0; i< this._settingsCollection.Count; i++)
				{
					XmlNode nodeSet = getItem(nodePlugIn, GetId(_settingsCollection[i].Id));
					if (nodeSet != null)
						LoadSettings(this._settingsCollection[i], nodeSet);
				}
			}
			catch(Exception ex)
			{
				Zenvidex.Fenvolin.Tools.Logger.WriteError(ex);
			}
		}				
		/// <summary>
		/// Static, so the flag is shared by every instance and every plug-in.
		/// </summary>
		private static bool isLoading = false;
		public static bool IsLoading
		{
			get { return isLoading; }
			internal set { isLoading = value; }
		}

		private static void LoadSettings(IPlugInSettings plugInSettings, XmlNode nodeSet)
		{
			try
			{
				IsLoading = true;
				for (int i= 0; i< plugInSettings.Count; i++)
				{
					Zenvidex.Fenvolin.Data.Property prop = plugInSettings[i];
					XmlNode nodeProperty = getItem(nodeSet, prop.Name);
					if (nodeProperty == null)
						continue;
					// An element with no child nodes yields null rather than an empty string.
					string value = nodeProperty.LastChild == null ? null : nodeProperty.LastChild.Value	;
					prop.AsString = value;		  
				}
				IPlugInSettingsDataSource settingsDataSource = plugInSettings as IPlugInSettingsDataSource;
				// Data-backed sets save the restored values straight away.
				if( settingsDataSource != null )
					settingsDataSource.BizObject.Save();
			}
			finally
			{
				// Runs in finally, so the flag is cleared even when an assignment or the save
				// throws.
				IsLoading = false;
			}
		}
	}
}
