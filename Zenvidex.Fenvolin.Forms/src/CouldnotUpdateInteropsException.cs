/*
 * Thrown by Interop.Update once a cached ActiveX wrapper has been loaded into the process: the
 * wrapper folder can no longer be rebuilt until the program restarts.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
    public sealed class CouldnotUpdateInteropsException : Exception
    {
    }
}
