/*
 * Collects status-section command types in the order they are added and passes them, with the
 * status bar and application, to StatusSectionCommandManager.Create. The intended sequence is
 * Create, then any number of AddCommand calls, then Build.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms;

internal sealed class StatusSectionCommandManagerBuilder
{
    private readonly IStatusBar _statusBar;

    private readonly Application _formsApp;

    private readonly ICollection<Type> _commands;

    private StatusSectionCommandManagerBuilder(IStatusBar statusBar, Application formsApp)
    {
        _commands = new List<Type>();
        _statusBar = statusBar;
        _formsApp = formsApp;
    }

    public static StatusSectionCommandManagerBuilder Create(IStatusBar statusBar, Application formsApp)
    {
        return new StatusSectionCommandManagerBuilder(statusBar, formsApp);
    }

    /// <summary>
    /// Only the type is recorded, and nothing is instantiated here. Duplicates are not filtered, so
    /// adding the same T twice passes it twice.
    /// </summary>
    public StatusSectionCommandManagerBuilder AddCommand<T>() where T : IStatusSectionCommand
    {
        _commands.Add(typeof(T));
        return this;
    }

    public StatusSectionCommandManager Build()
    {
        return StatusSectionCommandManager.Create(_commands, _statusBar, _formsApp);
    }
}
