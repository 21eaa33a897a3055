/*
 * Reports whether the current Windows identity is in the built-in Administrators role; under UAC a
 * non-elevated process of an admin account gets false.
 */
namespace Zenvidex.Fenvolin.Platform
{
    using System.Security.Principal;

    public sealed class SecurityProvider : ISecurityProvider
    {
        public bool IsCurrentUserAdmin()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent())
                .IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
