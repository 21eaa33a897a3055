/*
 * Defines an object-level permission entry that adds nothing to Permission beyond implementing
 * IObjectPermission.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
  [ComVisible(false)]
  public sealed class ObjectPermission : Permission, IObjectPermission
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ObjectPermission()
    {
    }
  }
}
