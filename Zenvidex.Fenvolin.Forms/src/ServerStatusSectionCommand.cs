/*
 * Shows the server name in a status section placed relative to the database section. Its tooltip
 * holds the version, the edition and a LocalDb marker, and double-clicking shows that tooltip in a
 * message box. The section follows the Connect lifetime and is visible only while the data
 * application is active.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Properties;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class ServerStatusSectionCommand : BaseStatusSectionCommand<ITextStaticSection>
	{
		public ServerStatusSectionCommand(IStatusSectionCommandManager commandManager) : base(commandManager, StatusBarSection.Server) { }
		#region Properties
		public override CommandLifetime Lifetime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return CommandLifetime.Connect;
			}
		}
		#endregion

		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Prepare()
		{
			var serverSection = StatusBar.AddTextStatusSection(SectionId, StatusBarSection.Database, ResourceStrings.StatusSectionServerName, true, false);
			((IStatusSection)serverSection).Alignment = Alignment.Right;
			((IStatusSection)serverSection).BeginGroup = true;
			((IStatusSection)serverSection).ItemDoubleClick += (sender, args) =>
				MessageBox.Show(((IStatusSection)serverSection).Tooltip, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoUpdate(IStatusSection section)
		{
			var dataApp = DataApp;
			section.Visible = dataApp.IsActive;
			if (dataApp.IsActive)
			{
				section.Caption = dataApp.ServerName;
				// The tooltip is built once per connection. It is kept while non-empty and cleared
				// when inactive, so the next connection rebuilds it for the new server.
				if (string.IsNullOrEmpty(section.Tooltip))
				{
					// The lines are the version, then the edition, ended by the LocalDb text or an
					// empty line.
					section.Tooltip = new System.Text.StringBuilder().AppendLine(dataApp.SqlServerVersion).Append(string.Format(Translate.SqlServerEdition, dataApp.SqlServerEdition)).AppendLine(dataApp.IsLocalDb ? ResourceStrings.LocalDb : string.Empty).ToString();
				}
			}
			else
			{
				section.Tooltip = string.Empty;
			}
		}
		#endregion
	}
}
