/*
 * Extension methods that find actions by shortcut on any IActionList. A concrete ActionList
 * answers from its own internal lookup, while any other implementation is filtered over
 * ActionsWithShortcuts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenvidex.Fenvolin.Forms
{
    public static class IActionListExtensions
    {
        public static IEnumerable<Action> GetActionsByShortcut(this IActionList actionList, System.Windows.Forms.Shortcut shortcut)
        {
            // The type check uses the list's own lookup when available. Other implementations fall
            // back to a LINQ filter, which runs lazily only when enumerated.
            var concreteList = actionList as ActionList;
            if (concreteList != null)
            {
                return concreteList.GetActionsByShortcutInternal(shortcut);
            }
            return actionList.ActionsWithShortcuts.Where(x => x.Shortcut == shortcut);
        }

        public static IEnumerable<Action> GetAllActionsWithShortcuts(this IActionList actionList)
        {
            // Returns the list's own sequence without filtering or copying it.
            return actionList.ActionsWithShortcuts;
        }
    }
}
