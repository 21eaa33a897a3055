/*
 * Stores four yes/no display options for a tree form under a fixed Id and name. After a save, the
 * owning TreeForm reapplies its control settings. Asking for the edit form type first makes the
 * tree save its column settings.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class TreeSettingName
	{
		public TreeSettingName()
		{ }
	}

	internal sealed class TreeSettings : FormSettings
	{
		#region Variables

		private readonly TreeForm _parent;
		private readonly Guid _id;

		#endregion

		#region Constructors

		public TreeSettings(TreeForm parent, IExtensibleApplication app)
			: base(app)
		{
			_parent = parent;
			_id = new Guid("{C3473A47-0A5E-4B28-A804-DCA06FA8BEAC}");
		}

		#endregion

		#region Properties

		/// <summary>
		/// Each option is a boolean that defaults to false.
		/// </summary>
		protected override void BindProperties()
		{
			AddProperty(
				"TL",
				"Name_TL_Type",
				PropertyType.Boolean,
				false
				);

			AddProperty(
				"TS",
				"Name_TS_Type",
				PropertyType.Boolean,
				false
				);

			AddProperty(
				"Row",
				"Name_Row_Type",
				PropertyType.Boolean,
				false
				);

			AddProperty(
				"Column",
				"Name_Column_Type",
				PropertyType.Boolean,
				false
				);
		}

		protected override void AfterSave()
		{
			_parent.RestoreTreeControlSettings();
		}


		public override Guid Id
		{
			get { return _id; }
		}

		public override string Name
		{
			get { return "Tree_Setting"; }
		}

		public override string EditFormTypeName
		{
			get
			{
				// Every read of this property saves the parent's column settings before returning
				// the SettingsForm type name.
				_parent.SaveColumnSettings();
				return typeof(SettingsForm).FullName;
			}
		}

		#endregion

	}
}
