using Xunit;
using Zenvidex.Fenvolin.Tools;

namespace Core.Tests
{
	public class EncryptionTests
	{
		// Text outside ASCII comes back from encryption unchanged.
		[Fact]
		public void EncryptedTextWithNonAsciiCharactersRoundTrips()
		{
			var info = new EncryptionInfo
			{
				Iterations = 2,
				KeySize = 256,
				Hash = "SHA1",
				Salt = "salt1234",
				Vector = "0123456789abcdef",
				Password = "passphrase"
			};
			var encrypted = Cryptography.Encrypt("Пароль café", info);

			Assert.Equal("Пароль café", Cryptography.Decrypt(encrypted, info));
		}
	}
}
