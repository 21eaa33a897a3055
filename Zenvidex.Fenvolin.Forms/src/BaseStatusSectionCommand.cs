/*
 * Base for status bar section commands: each instance owns one section id and reaches the status
 * bar, data application and extensible application through the manager that created it. Subclasses
 * add their section in Prepare. Update later finds the section by id and passes it to DoUpdate
 * only if it is of type T. Hide only clears visibility. Lifetime tells the manager when the
 * section applies and defaults to Shell.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	internal abstract class BaseStatusSectionCommand<T> : IStatusSectionCommand where T : class, IStatusSection
	{
		#region Fields
		private readonly Guid _sectionId;
		private readonly IStatusSectionCommandManager _commandManager;
		#endregion

		#region Properties
		public Guid SectionId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _sectionId;
			}
		}

		private IStatusSectionCommandManager CommandManager
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _commandManager;
			}
		}
		#endregion

		#region .ctor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected BaseStatusSectionCommand(IStatusSectionCommandManager commandManager, Guid sectionId)
		{
			_sectionId = sectionId;
			_commandManager = commandManager;
		}
		#endregion

		#region Helpers
		protected IStatusBar StatusBar
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return CommandManager.StatusBar;
			}
		}

		protected Zenvidex.Fenvolin.Data.Application DataApp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return CommandManager.DataApp;
			}
		}

		protected IExtensibleApplication ExtApp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return CommandManager.ExtApp;
			}
		}
		#endregion

		#region Methods
		public virtual CommandLifetime Lifetime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return CommandLifetime.Shell;
			}
		}

		protected abstract void DoUpdate(IStatusSection section);

		public abstract void Prepare();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Hide()
		{
			IStatusSection section = StatusBar[SectionId];
			if (section != null)
			{
				section.Visible = false;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Update()
		{
			// A missing section (null) or one of another type fails the pattern test, so DoUpdate
			// is skipped instead of getting the wrong section. The query plan command relies on
			// this when it adds nothing.
			if (StatusBar[SectionId] is T section)
			{
				DoUpdate(section);
			}
		}
		#endregion
	}
}
