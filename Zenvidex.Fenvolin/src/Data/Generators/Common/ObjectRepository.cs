/*
 * Reads reference lists from the application, such as link types, divisions, task folders,
 * statuses and employees, and returns only their ids as long values. Each method makes its first
 * call to the application immediately. The Select projection runs only when the result is
 * enumerated, and again each time it is enumerated. For task folders, the Folders call for each
 * category made through SelectMany is deferred in the same way.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Common
{
    internal static class ObjectRepository
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<long> GetLinkTypes(Application app)
        {
            return app.General.LinkTypes(-1, CatalogOptions.None).Select(lt => lt.ID.AsLongInt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<long> GetDivisions(Application app)
        {
            return app.General.Divisions(-1, CatalogOptions.None).Select(d => d.ID.AsLongInt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<long> GetTaskFolders(Application app)
        {
            return app.General.Categories(57L).SelectMany(c =>
                app.General.Folders(c.ID.AsLongInt)).Select(f => f.ID.AsLongInt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<long> GetStatuses(Application app)
        {
            return app.Workflow.Statuses(-1, CatalogOptions.None).Select(e => e.ID.AsLongInt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<long> GetEmployees(Application app)
        {
            return app.Security.Employees(-1, CatalogOptions.None).Select(d => d.ID.AsLongInt);
        }
    }
}
