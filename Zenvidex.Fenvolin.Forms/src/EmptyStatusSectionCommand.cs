/*
 * Adds a blank, one-pixel, right-aligned status section that acts as a separator. It is shown only
 * when the current theme reports that it lacks its own status section separator.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class EmptyStatusSectionCommand : BaseStatusSectionCommand<IStatusSection>
	{
		public EmptyStatusSectionCommand(IStatusSectionCommandManager commandManager) : base(commandManager, System.Guid.NewGuid()) { } // its own section: Common is the main form's text section
		#region Properties
		public override CommandLifetime Lifetime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return CommandLifetime.Shell;
			}
		}
		#endregion

		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Prepare()
		{
			var serverSection = (IStatusSection)StatusBar.AddTextStatusSection(SectionId, StatusBarSection.Server, string.Empty, true, false);
			serverSection.Width = 1;
			serverSection.Alignment = Alignment.Right;
			serverSection.Visible = Application.Theme.Features.MissesStatusSectionSeparator;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoUpdate(IStatusSection section)
		{
			// Each update rereads the flag through ExtApp. A null application, theme or feature
			// set hides the separator.
			section.Visible = ExtApp?.Theme?.Features?.MissesStatusSectionSeparator ?? false;
		}
		#endregion
	}
}
