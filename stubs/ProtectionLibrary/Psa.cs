/*
 * Stand-in for the licence protection library (not available here). It loads and starts, but
 * holds no licence: every licence query answers with the "no licence" status and empty values,
 * so no key, date or setting lets a licence check pass.
 */
using System.Text;

namespace ProtectionLibrary
{
	public static class Psa
	{
		/// <summary>Status of every licence query: no licence is installed.</summary>
		public const uint NoLicense = 0x20000001u;

		public static uint PSA_Initialize()
		{
			return 0;
		}

		public static uint PSA_Uninitialize()
		{
			return 0;
		}

		public static uint PSA_IsLicenseExpired(out bool expired, bool checkOnline)
		{
			expired = true;
			return NoLicense;
		}

		public static uint PSA_IsTrialMode(out bool trialMode)
		{
			trialMode = false;
			return NoLicense;
		}

		public static uint PSA_GetLicenseExpirationDateTime(out ulong fileTime)
		{
			fileTime = 0;
			return NoLicense;
		}

		public static uint PSA_GetLicenseSerialNumber(StringBuilder buffer, ref uint length)
		{
			length = 0;
			return NoLicense;
		}

		public static uint PSA_GetFeaturesGrantedByLicense(out uint features)
		{
			features = 0;
			return NoLicense;
		}
	}
}
