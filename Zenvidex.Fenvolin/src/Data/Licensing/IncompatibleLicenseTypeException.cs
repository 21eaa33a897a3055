/*
 * Licensing error for a program running under one licence type when it needs another; it always
 * asks for a dialog.
 */
namespace Zenvidex.Fenvolin.Data.Licensing
{
    internal sealed class IncompatibleLicenseTypeException : LicensingException
    {
        public IncompatibleLicenseTypeException(LicenseType currentLicense, LicenseType expectedLicense) : base(FormatMessage(currentLicense, expectedLicense)) { }

        private static string FormatMessage(LicenseType currentLicense, LicenseType expectedLicense)
        {
            string current = LicenseTypeExtensions.ToLocalizedString(currentLicense); // 예) 테스트용, Demo
            string expected = LicenseTypeExtensions.ToLocalizedString(expectedLicense); // 예) Code Generator, Simulator
            // The translated format string receives the current type's localized name as {0} and
            // the expected type's as {1}.
            return string.Format((string)(Translate)"{0}버전로 수행되는 프로그램에서는 수행할 수 없습니다.\r\n{1} 버전으로 수행되어야 합니다.\r\n다시 시도해 주세요.", current, expected);
        }

        public override bool RequiresDialog => true;
    }
}
