/*
 * Defines the collection of ObjectPermission entries, with all list behaviour inherited from
 * Permissions and nothing added.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
  [ComVisible(false)]
  public sealed class ObjectPermissions : Permissions<ObjectPermission>, IObjectPermissions
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ObjectPermissions()
    {
    }
  }
}
