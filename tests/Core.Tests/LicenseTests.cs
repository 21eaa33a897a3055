using Xunit;
using Zenvidex.Fenvolin.Data.Licensing;

namespace Core.Tests
{
	public class LicenseTests
	{
		[Fact]
		public void VerifyRefusesWithTheStandInLibrary()
		{
			var ex = Assert.ThrowsAny<LicensingException>(() => LicenseInfo.Verify());
			Assert.True(ex.RequiresDialog);
		}

		[Fact]
		public void LicenceQueriesRefuseInsteadOfFallingBackToUnlimited()
		{
			Assert.ThrowsAny<LicensingException>(() => LicenseInfo.ExpirationDate);
			Assert.ThrowsAny<LicensingException>(() => LicenseInfo.Expiration.GetAlert());
			Assert.ThrowsAny<LicensingException>(() => LicenseInfo.SerialNumber);
			Assert.ThrowsAny<LicensingException>(() => LicenseInfo.IsCloudLicense());
		}
	}
}
