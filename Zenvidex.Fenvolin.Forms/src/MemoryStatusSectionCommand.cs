/*
 * Shows the process memory size in megabytes in a right-aligned section that starts a group,
 * placed relative to the license expiration section. Each update formats the translated caption
 * with the value held in the cached field.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Properties;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class MemoryStatusSectionCommand : BaseStatusSectionCommand<ITextStaticSection>
	{
		public MemoryStatusSectionCommand(IStatusSectionCommandManager commandManager) : base(commandManager, StatusBarSection.Memory) { }
		#region Fields
		private readonly CachedValue<long> _processTotalMemorySizeMb;
		#endregion

		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Prepare()
		{
			var memorySizeSection = (IStatusSection)StatusBar.AddTextStatusSection(SectionId, StatusBarSection.LicenseExpiration, ResourceStrings.StatusSectionMemorySize, true, false);
			memorySizeSection.Alignment = Alignment.Right;
			memorySizeSection.BeginGroup = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoUpdate(IStatusSection section)
		{
			section.Caption = string.Format(Translate.StatusSectionMemorySize, _processTotalMemorySizeMb.Value);
		}
		#endregion
	}
}
