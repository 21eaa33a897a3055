/*
 * Owns the main window's status section commands. Create instantiates each given command type with
 * this manager as argument, PrepareCommands lets each command add its section, and UpdateCommands
 * refreshes them. Commands read the status bar and applications back through this manager.
 * Connected and Disconnected only switch the current lifetime between Connect and Shell, and the
 * next UpdateCommands applies it.
 */
using System;
using System.Collections.Generic;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Properties;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class StatusSectionCommandManager : IStatusSectionCommandManager
	{
		#region Fields
		private readonly ICollection<IStatusSectionCommand> _commands;
		private CommandLifetime _lifetime;
		#endregion

		#region .ctor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private StatusSectionCommandManager(IStatusBar statusBar, Application formsApp)
		{
			_commands = new List<IStatusSectionCommand>();
			StatusBar = statusBar;
			FormsApp = formsApp;
			// Starts at Shell, the same state that Disconnected restores.
			CurrentLifetime = CommandLifetime.Shell;
		}
		#endregion

		#region Helpers
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static StatusSectionCommandManager Create(IEnumerable<Type> commands, IStatusBar statusBar, Application formsApp)
		{
			StatusSectionCommandManager commandManager = new StatusSectionCommandManager(statusBar, formsApp);
			commandManager.CreateCommands(commands);
			return commandManager;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateCommands(IEnumerable<Type> commands)
		{
			foreach (Type command in commands)
			{
				// Each type needs a public constructor that takes this manager, or CreateInstance
				// throws. List order is kept and fixes the order of Prepare and Update.
				_commands.Add((IStatusSectionCommand)Activator.CreateInstance(command, this));
			}
		}
		#endregion

		#region Properties
		public CommandLifetime CurrentLifetime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _lifetime;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private set
			{
				_lifetime = value;
			}
		}

		public IStatusBar StatusBar { get; }

		public Zenvidex.Fenvolin.Data.Application DataApp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return FormsApp;
			}
		}

		public Application FormsApp { get; }

		public IExtensibleApplication ExtApp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return FormsApp.ExtApp;
			}
		}
		#endregion

		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Connected()
		{
			CurrentLifetime = CommandLifetime.Connect;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Disconnected()
		{
			CurrentLifetime = CommandLifetime.Shell;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PrepareCommands()
		{
			// Order matters because sections are added next to others looked up by id. For
			// example, the culture section needs the query plan or memory section already added.
			foreach (var command in _commands)
			{
				command.Prepare();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateCommands()
		{
			foreach (var command in _commands)
			{
				// A command whose lifetime ranks above the current one is hidden, but Update still
				// runs. A DoUpdate that sets Visible, such as the database or server one,
				// therefore decides the final state.
				if (command.Lifetime > CurrentLifetime)
				{
					command.Hide();
				}

				command.Update();
			}
		}
		#endregion
	}
}
