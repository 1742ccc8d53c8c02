using System;
using System.Security.Cryptography;
using System.Text;

namespace Assets.Scripts.IOToolkit.Storage
{
    /// <summary>
    /// JSON storage whose files are encrypted: AES-256 in CBC mode with PKCS7 padding, the key the
    /// SHA-256 of a passphrase, a random IV in front of the cipher text, all as Base64 text. A file
    /// that does not decode throws on load.
    /// </summary>
    public class CryptoJsonStorage : JsonStorage, ICryptoStorage
    {
        private const string Passphrase = "IOToolkit.Storage.CryptoJsonStorage/saves";
        private const int IvLength = 16;

        private static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes(Passphrase));

        public CryptoJsonStorage()
        {
        }

        protected override string Encode(string json)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                var iv = RandomNumberGenerator.GetBytes(IvLength);
                var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(json), iv, PaddingMode.PKCS7);
                var data = new byte[IvLength + cipher.Length];
                Buffer.BlockCopy(iv, 0, data, 0, IvLength);
                Buffer.BlockCopy(cipher, 0, data, IvLength, cipher.Length);
                return Convert.ToBase64String(data);
            }
        }

        protected override string Decode(string text)
        {
            var data = Convert.FromBase64String(text.Trim());
            if (data.Length <= IvLength)
            {
                throw new CryptographicException("The data is too short to hold an IV and a cipher text.");
            }
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                var plain = aes.DecryptCbc(new ReadOnlySpan<byte>(data, IvLength, data.Length - IvLength),
                    new ReadOnlySpan<byte>(data, 0, IvLength), PaddingMode.PKCS7);
                return Encoding.UTF8.GetString(plain);
            }
        }
    }
}
