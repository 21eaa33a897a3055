/*
 * Holds licence expiry alert levels from None to Critical, and the standard or online licence
 * kinds.
 */
namespace Zenvidex.Fenvolin.Data.Licensing
{
	public enum LicenseExpirationAlert
	{
		None = 0,
		Normal = 1,
		Critical = 2
	}

	internal enum LicenseType
	{
		Standard = 0,
		Online = 1
	}
}
