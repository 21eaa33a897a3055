/*
 * Encrypts and decrypts strings with a symmetric algorithm in CBC mode, Rijndael by default, and
 * carries ciphertext as Base64 text. The key is derived from Password and Salt with
 * PasswordDeriveBytes using the given hash name and iteration count; the IV is the ASCII bytes of
 * Vector. Encrypt prefixes the plaintext with a random hex string so equal inputs encrypt
 * differently, and Decrypt strips that prefix. Both calls must receive the same EncryptionInfo
 * values.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Zenvidex.Fenvolin.Tools
{
    public static class Cryptography
    {
        private static readonly RandomNumberGenerator _random = RandomNumberGenerator.Create();

        public static string Encrypt(string data, EncryptionInfo encryptionInfo)
        {
            return Encrypt<RijndaelManaged>(data, encryptionInfo);
        }

        public static string Decrypt(string data, EncryptionInfo encryptionInfo)
        {
            return Decrypt<RijndaelManaged>(data, encryptionInfo);
        }

        public static string Encrypt<T>(string data, EncryptionInfo encryptionInfo) where T : SymmetricAlgorithm, new()
        {
            // Null input passes through as null rather than throwing.
            if (data == null)
            {
                return null;
            }

            // Vector must encode to as many bytes as the algorithm's block size, which is 16 for
            // the default Rijndael block.
            byte[] vectorBytes = Encoding.ASCII.GetBytes(encryptionInfo.Vector);
            byte[] saltBytes = Encoding.ASCII.GetBytes(encryptionInfo.Salt);

            // KeySize is in bits. KeySize/8 random bytes become two hex characters each, so the
            // prefix is KeySize/4 characters; for example, 256 gives 32 bytes and 64 characters.
            byte[] saltValueBytes = new byte[encryptionInfo.KeySize / 8];
            _random.GetBytes(saltValueBytes);
            byte[] dataValueBytes = Encoding.UTF8.GetBytes(
                                        Converter.ToHexString(saltValueBytes)
                                        + data
                                        );

            byte[] encryptedData;

            using (T symmetricKey = new T())
            {
                // The same inputs on both sides derive the same key bytes, which is what lets
                // Decrypt reverse Encrypt.
                byte[] keyBytes = new PasswordDeriveBytes(
                        encryptionInfo.Password,
                        saltBytes,
                        encryptionInfo.Hash,
                        encryptionInfo.Iterations
                    ).GetBytes(encryptionInfo.KeySize / 8);

                symmetricKey.Mode = CipherMode.CBC;
                using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, vectorBytes))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(dataValueBytes, 0, dataValueBytes.Length);
                            cryptoStream.FlushFinalBlock();
                            // ToArray is read only after FlushFinalBlock, so the padded final
                            // block is included.
                            encryptedData = memoryStream.ToArray();
                        }
                    }
                }

                // Clear wipes the algorithm's key material before disposal.
                symmetricKey.Clear();
            }

            return Convert.ToBase64String(encryptedData);
        }

        public static string Decrypt<T>(string data, EncryptionInfo encryptionInfo) where T : SymmetricAlgorithm, new()
        {
            if (data == null)
            {
                return null;
            }

            byte[] vectorBytes = Encoding.ASCII.GetBytes(encryptionInfo.Vector);
            byte[] saltBytes = Encoding.ASCII.GetBytes(encryptionInfo.Salt);
            byte[] encryptedData = Convert.FromBase64String(data);

            byte[] dataValueBytes;
            int decryptedByteCount = 0;

            using (T symmetricKey = new T())
            {
                byte[] keyBytes = new PasswordDeriveBytes(
                        encryptionInfo.Password,
                        saltBytes,
                        encryptionInfo.Hash,
                        encryptionInfo.Iterations
                    ).GetBytes(encryptionInfo.KeySize / 8);

                symmetricKey.Mode = CipherMode.CBC;
                using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, vectorBytes))
                {
                    using (MemoryStream memoryStream = new MemoryStream(encryptedData))
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                        {
                            // Ciphertext length is an upper bound for the plaintext, because
                            // padding only adds bytes.
                            dataValueBytes = new byte[encryptedData.Length];
                            decryptedByteCount = cryptoStream.Read(dataValueBytes, 0, dataValueBytes.Length);
                        }
                    }
                }
            }

            // Drops the KeySize/4 hex prefix added by Encrypt. Hex digits are single UTF-8 bytes,
            // so the character count matches.
            return Encoding.UTF8.GetString(dataValueBytes, 0, decryptedByteCount).Substring(encryptionInfo.KeySize / 4);
        }
    }
}
