/*
 * Builds a short and a full text about licence expiry. Each formats a translated resource string
 * with the expiration date, in the current culture's short date form, and the number of days left.
 * When reading the licence throws LicenseExpiredException, that exception's message is returned
 * instead, so this case still yields a string.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Properties;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Licensing;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class LicenseExpiration
    {
        public static string GetShortDescription()
        {
            try
            {
                return string.Format((string)(Translate)Resources.LicenseWillExpire, LicenseInfo.ExpirationDate.ToShortDateString(), LicenseInfo.Expiration.AvailableDays);
            }
            catch (LicenseExpiredException lee)
            {
                return lee.Message;
            }
        }

        public static string GetFullDescription()
        {
            try
            {
                return string.Format((string)(Translate)Resources.YourLicenseWillExpire, LicenseInfo.ExpirationDate.ToShortDateString(), LicenseInfo.Expiration.AvailableDays);
            }
            catch (LicenseExpiredException lee)
            {
                return lee.Message;
            }
        }
    }
}
