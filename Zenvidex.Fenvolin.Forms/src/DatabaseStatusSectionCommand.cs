/*
 * Shows the active database name in a status section whose tooltip lists total, data, log and file
 * stream sizes. On SQL Server Express it also compares data plus log size with the edition limit
 * and colors the section by how close it is. Double-clicking shows the tooltip in a message box.
 * The section follows the Connect lifetime and is hidden while no database is active.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Properties;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class DatabaseStatusSectionCommand : BaseStatusSectionCommand<ITextStaticSection>
	{
		public DatabaseStatusSectionCommand(IStatusSectionCommandManager commandManager) : base(commandManager, StatusBarSection.Database) { }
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
			var databaseSection = StatusBar.AddTextStatusSection(SectionId, StatusBarSection.User, ResourceStrings.StatusSectionDatabaseSize, true, false);
			((IStatusSection)databaseSection).Alignment = Alignment.Right;
			((IStatusSection)databaseSection).BeginGroup = true;
			((IStatusSection)databaseSection).ItemDoubleClick += (sender, args) =>
			{
				// A back color matching the User section's means no size alert is shown, so the
				// icon is Information. A yellow or red alert color gives Warning.
				var icon = ((IStatusSection)databaseSection).BackColor == StatusBar[StatusBarSection.User].BackColor
					? System.Windows.Forms.MessageBoxIcon.Information
					: System.Windows.Forms.MessageBoxIcon.Warning;
				MessageBox.Show(((IStatusSection)databaseSection).Tooltip, System.Windows.Forms.MessageBoxButtons.OK, icon);
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoUpdate(IStatusSection section)
		{
			Zenvidex.Fenvolin.Data.Application dataApp = DataApp;
			section.Visible = dataApp.IsActive;
			if (section.Visible)
			{
				section.Caption = dataApp.DatabaseName;
				Application.DatabaseSizeInfo databaseSize = dataApp.DatabaseSize;
				// File stream size is not stored but derived as the remainder. For example, full 5
				// GB minus data 3 GB minus log 1 GB gives 1 GB.
				System.Text.StringBuilder newTooltip = new System.Text.StringBuilder()
					.AppendLine(Translate.DatabaseSize)
					.AppendLine()
					.AppendFormatLine(Translate.TotalSize, Converter.ToFileSize(databaseSize.FullSize))
					.AppendFormatLine(Translate.DataSize, Converter.ToFileSize(databaseSize.DataSize))
					.AppendFormatLine(Translate.LogSize, Converter.ToFileSize(databaseSize.LogSize))
					.AppendFormatLine(Translate.FileStreamSize, Converter.ToFileSize(databaseSize.FullSize - databaseSize.DataSize - databaseSize.LogSize));
				// Only Express gets the limit check, so for other editions the colors are left as
				// they were.
				if (dataApp.IsSqlServerExpress)
				{
					CheckSqlServerDatabaseSize(section, databaseSize, newTooltip);
				}

				section.Tooltip = newTooltip.ToString();
			}
			else
			{
				section.Caption = string.Empty;
				section.Tooltip = string.Empty;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CheckSqlServerDatabaseSize(IStatusSection section, Application.DatabaseSizeInfo databaseSize, System.Text.StringBuilder newTooltip)
		{
			const int max2014ExpressSize = 10;
			const int max2017ExpressSize = 50;
			// Major version 17 or later gets the 50 GB limit, older versions 10 GB. For example,
			// version 15 gives 10 × 1024³ = 10,737,418,240 bytes.
			int maxSize = DataApp.SqlServerMajorVersion >= 17
				? max2017ExpressSize
				: max2014ExpressSize;
			long fileSizeLimit = maxSize * 1024L * 1024L * 1024L;
			// Only data and log count toward the limit, rounded to a whole percent. 7.5 GB of 10
			// GB gives 75, and 69.6% already rounds to 70 and triggers the warning.
			double currentPercentage = Math.Round((databaseSize.DataSize + databaseSize.LogSize) * 100d / fileSizeLimit);
			// Below version 17 the tooltip adds the per-file note and omits the reached and
			// warning lines. From 17 on it is the other way round.
			bool isSupportedSqlServer = DataApp.SqlServerMajorVersion < 17;
			newTooltip.AppendFormatLine(Translate.MaxDatabaseSize, currentPercentage.ToString(Translate.CorrectPercentFormat), maxSize).AppendLine();
			newTooltip.AppendFormatLine(Translate.MaxDatabaseSizeDbFile, maxSize);
			if (isSupportedSqlServer)
			{
				newTooltip.AppendLine(Translate.MaxDatabaseSizeDbFileOnlyW);
			}

			if (currentPercentage >= 80)
			{
				if (!isSupportedSqlServer)
				{
					newTooltip.AppendLine().AppendFormatLine(Translate.MaxDatabaseSizeReach, currentPercentage.ToString(Translate.CorrectPercentFormat));
				}

				section.BackColor = System.Drawing.Color.Red;
				section.TextColor = System.Drawing.Color.Yellow;
			}
			else if (currentPercentage >= 70)
			{
				if (!isSupportedSqlServer)
				{
					newTooltip.AppendLine().AppendFormatLine(Translate.MaxDatabaseSizeWarning, currentPercentage.ToString(Translate.CorrectPercentFormat));
				}

				section.BackColor = System.Drawing.Color.Yellow;
				section.TextColor = System.Drawing.Color.Red;
			}
			else
			{
				// Under 70% the colors are copied from the server section, which undoes an earlier
				// red or yellow alert.
				IStatusSection serverSection = StatusBar[StatusBarSection.Server];
				section.BackColor = serverSection.BackColor;
				section.TextColor = serverSection.TextColor;
			}
		}
		#endregion
	}
}
