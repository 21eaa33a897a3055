/*
 * Reads the ActiveX controls registered on the machine into a list the grid can show. ActiveXList
 * scans the registry once in its constructor and keeps one ActiveXInfo per control. Opening the
 * list only allocates that many rows, and each row is created on demand as an ActiveXItem wrapping
 * the matching ActiveXInfo, which copies its values into string properties when initialized.
 */
using System;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	internal class ActiveXInfo
	{
		private string _clsid;

		private string _progId;
		
		private string _displayName;
		
		private string _version;

		internal ActiveXInfo(string clsid, Microsoft.Win32.RegistryKey progId, 
			Microsoft.Win32.RegistryKey tryKey)
		{
			_clsid = clsid;
			// An empty value name reads the key's default value; here the ProgID key gives the
			// ProgID and the class key gives the display name.
			string id = (string)progId.GetValue("");
			_displayName = (string)tryKey.GetValue("");
			_progId = id;
			Microsoft.Win32.RegistryKey reg = tryKey.OpenSubKey("Version");
			// Version is optional and stays null when the class has no Version subkey.
			if(reg != null)
			{
				_version = (string)reg.GetValue("");
				reg.Close();
			}
		}
	
		public string ProgId
		{
			get {return _progId;}
		}
	
		public string ClassId
		{
			get {return _clsid;}
		}
	
		public string Name
		{
			get {return _displayName;}
		}
	
		public string Version
		{
			get {return _version;}
		}
	}

	internal class ActiveXItem : BizObject
	{
		private ActiveXInfo _info = null;
		
		private StringProperty _name;
		
		private StringProperty _clsid;
		
		private StringProperty _progId;
		
		private StringProperty _version;

		public ActiveXItem()
		{
			_name = new StringProperty(this);
			_clsid = new StringProperty(this);
			_progId = new StringProperty(this);
			_version = new StringProperty(this);
		}

		internal ActiveXItem(ActiveXList parent, ActiveXInfo info):this()
		{
			SetOwner(parent);
			_info = info;
		}

		internal ActiveXInfo ActiveXInfo
		{
			get { return _info; }
		}

		/// <summary>
		/// Needs _info, so only items made through the internal constructor can be initialized.
		/// </summary>
		protected override void InitializeInternal()
		{
			base.InitializeInternal();
			_name.AsString = _info.Name;
			_clsid.AsString = _info.ClassId;
			_progId.AsString = _info.ProgId;
			_version.AsString = _info.Version;
		}

		[CaptionAttribute("Fenvolin_Name")]
		[DescriptionAttribute("Fenvolin_Name")]
		public StringProperty Name
		{
			get { return _name; }
		}

		[CaptionAttribute("Fenvolin_Viewers_ClassId")]
		[DescriptionAttribute("Fenvolin_Viewers_ClassIdDescription")]
		public StringProperty CLSID
		{
			get { return _clsid; }
		}

		[CaptionAttribute("Fenvolin_Viewers_ProgId")]
		[DescriptionAttribute("Fenvolin_Viewers_ProgIdDescription")]
		public StringProperty ProgId
		{
			get { return _progId; }
		}

		[CaptionAttribute("Fenvolin_Main_ChooseActiveX_Version")]
		public StringProperty Version
		{
			get { return _version; }
		}
	}

	internal class ActiveXList : BizObjectList<ActiveXItem>
	{
		private System.Collections.ObjectModel.Collection<ActiveXInfo> _controls = null;
		
		internal ActiveXList(Application app)
		{
			SetCreateParams(app, null);
			using(Microsoft.Win32.RegistryKey ctlKey = Microsoft.Win32.Registry.ClassesRoot
				.OpenSubKey("CLSID"))
			{
			string[] clsids = ctlKey.GetSubKeyNames();
			_controls = new System.Collections.ObjectModel.Collection<ActiveXInfo>();
			foreach(string clsid in clsids)
			{
				using(Microsoft.Win32.RegistryKey item = ctlKey.OpenSubKey(clsid))
				{
				// A class counts only if it has both a Control subkey and a ProgID subkey; if
				// either is missing, the class is skipped.
				Microsoft.Win32.RegistryKey controlKey = item.OpenSubKey("Control");
				if(controlKey == null)
					continue;
				controlKey.Close();
				using(Microsoft.Win32.RegistryKey nameKey = item.OpenSubKey("ProgID"))
				{
				if(nameKey == null)
					continue;
				ActiveXInfo ax = new ActiveXInfo(clsid, nameKey, item);
				_controls.Add(ax);
				}
				}
		   }
			}
		}
		
		protected override BizObject CreateBizObject(int index)
		{
			return new ActiveXItem(this, _controls[index]);
		}
		
		protected override void OpenInternal()
		{
			// Row indexes map directly onto _controls: with three controls found, rows 0 to 2 are
			// created from _controls[0] to _controls[2].
			AllocateList(_controls.Count);
		}
		
		protected override void CloseInternal()
		{
			// Only the rows are dropped; _controls survives, so reopening reuses the same scan.
			ClearItems();
		}
	}
}
