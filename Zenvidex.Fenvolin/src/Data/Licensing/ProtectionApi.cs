/*
 * Binding to the licence protection library. The library is initialized once, when the binding is
 * first touched; a failed start surfaces as a LicenseInvalidException inside the
 * TypeInitializationException that LicenseInfo.Invoke unwraps. Every call returns the library's
 * status: zero for success, any other value is an error code.
 */
using System.Text;
using ProtectionLibrary;

namespace Zenvidex.Fenvolin.Data.Licensing.ProtectionApi
{
	internal static class PsaApi
	{
		static PsaApi()
		{
			uint status = Psa.PSA_Initialize();
			if (status != 0)
				throw new LicenseInvalidException(status);
			IsLoaded = true;
		}

		public static bool IsLoaded { get; }

		public static uint PSA_Uninitialize() => Psa.PSA_Uninitialize();

		public static uint PSA_IsLicenseExpired(out bool expired, bool checkOnline) => Psa.PSA_IsLicenseExpired(out expired, checkOnline);

		public static uint PSA_IsTrialMode(out bool trialMode) => Psa.PSA_IsTrialMode(out trialMode);

		public static uint PSA_GetLicenseExpirationDateTime(out ulong fileTime) => Psa.PSA_GetLicenseExpirationDateTime(out fileTime);

		public static uint PSA_GetLicenseSerialNumber(StringBuilder buffer, ref uint length) => Psa.PSA_GetLicenseSerialNumber(buffer, ref length);

		public static uint PSA_GetFeaturesGrantedByLicense(out uint features) => Psa.PSA_GetFeaturesGrantedByLicense(out features);
	}
}
