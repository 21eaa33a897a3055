/*
 * Licensing error for an expired licence, always shown through a dialog.
 */
namespace Zenvidex.Fenvolin.Data.Licensing
{
    public sealed class LicenseExpiredException : LicensingException
    {

        public override bool RequiresDialog => true;
    }
}
