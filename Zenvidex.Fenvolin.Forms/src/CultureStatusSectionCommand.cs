/*
 * Adds a right-aligned section that starts a group and shows the current UI culture name, such as
 * en-US. It is placed next to the query plan section, or the memory section when that is absent,
 * so one of them must be added first. DoUpdate is empty, so the caption keeps its startup value.
 */
using System.Globalization;

using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class CultureStatusSectionCommand : BaseStatusSectionCommand<ITextStaticSection>
	{
		public CultureStatusSectionCommand(IStatusSectionCommandManager commandManager) : base(commandManager, StatusBarSection.Culture) { }
		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoUpdate(IStatusSection section)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Prepare()
		{
			IStatusSection parent = StatusBar[StatusBarSection.QueryPlan] ?? StatusBar[StatusBarSection.Memory];
			var languageSection = (IStatusSection)StatusBar.AddTextStatusSection(SectionId, parent.ItemId, CultureInfo.CurrentUICulture.Name, true, false);
			languageSection.Alignment = Alignment.Right;
			languageSection.BeginGroup = true;
		}
		#endregion
	}
}
