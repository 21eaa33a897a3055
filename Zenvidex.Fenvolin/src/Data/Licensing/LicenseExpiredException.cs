/*
 * Licensing error for an expired licence, always shown through a dialog.
 */
namespace Zenvidex.Fenvolin.Data.Licensing
{
    public sealed class LicenseExpiredException : LicensingException
    {
        public LicenseExpiredException() : base((string)(Translate)"The license has expired.") { }

        public override bool RequiresDialog => true;
    }
}
