using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CompanyHouse.Util
{
    public static class KeyGenerator
    {
        /// <summary>
        /// Deterministic: AES under the SHA-256 of key, with a fixed IV, as Base64, so the same
        /// key and text always give the same result to compare with a stored one.
        /// </summary>
        public static string EncryptString(string key, string plainText)
        {
            using (var sha = SHA256.Create())
            using (var aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = new byte[16];
                using (var encryptor = aes.CreateEncryptor())
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }
    }
}
