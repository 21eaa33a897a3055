/*
 * Sealed exception carrying nothing beyond the base Exception defaults.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
    public sealed class ActionManagerExistsException : Exception
    {
        public ActionManagerExistsException()
        {
        }
    }
}
