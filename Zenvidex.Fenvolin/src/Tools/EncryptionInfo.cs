/*
 * Holds the settings Cryptography reads: the key-derivation inputs, key size in bits, salt, IV
 * text and password.
 */
namespace Zenvidex.Fenvolin.Tools
{
    public sealed class EncryptionInfo
    {
        public int Iterations { get; set; }
        public int KeySize { get; set; }
        public string Hash { get; set; }
        public string Salt { get; set; }
        public string Vector { get; set; }
        public string Password { get; set; }
    }
}
