/*
 * Shows query plan statistics in a status section, with the statistics text as tooltip, only when
 * the analyzer is enabled.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Properties;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class QueryPlanStatusSectionCommand : BaseStatusSectionCommand<ITextStaticSection>
	{
		public QueryPlanStatusSectionCommand(IStatusSectionCommandManager commandManager) : base(commandManager, StatusBarSection.QueryPlan) { }
		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Prepare()
		{
			// When the analyzer is disabled no section is added, so the base Update finds nothing
			// of the right type and DoUpdate never runs.
			if (!SqlQueryPlanAnalyzer.IsEnabled)
			{
				return;
			}

			var memorySizeSection = (IStatusSection)StatusBar.AddTextStatusSection(SectionId, StatusBarSection.Memory, ResourceStrings.StatusSectionQueryPlanStatistics, true, false);
			memorySizeSection.Alignment = Alignment.Right;
			memorySizeSection.BeginGroup = true;
			memorySizeSection.Tooltip = SqlQueryPlanAnalyzer.Statistics.ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoUpdate(IStatusSection section)
		{
			// Without permissions the tooltip explains the missing privileges and the text turns
			// red. With permissions, any missing index also turns it red.
			if (!SqlQueryPlanAnalyzer.HasPermissions)
			{
				section.Tooltip = Translate.NotEnoughPrivilegesStatsDescription;
				section.TextColor = System.Drawing.Color.Red;
				return;
			}

			section.Tooltip = SqlQueryPlanAnalyzer.Statistics.ToString();
			if (SqlQueryPlanAnalyzer.Statistics.MissingIndexes > 0)
			{
				section.TextColor = System.Drawing.Color.Red;
			}
			else
			{
				section.TextColor = System.Drawing.Color.Empty;
			}
		}
		#endregion
	}
}
