using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Gartetix.GartetixX.Crypto
{
    /// <summary>
    /// AES-256-CBC with a key derived from a pass phrase. The cipher text has the layout of
    /// `openssl enc -aes-256-cbc -pbkdf2 -a`: Base64 of "Salted__", an 8-byte salt and the
    /// encrypted bytes; key and IV come from PBKDF2-HMAC-SHA256 with 10000 iterations.
    /// </summary>
    public static class StringCipher
    {
        public static string Decrypt(string aCipherText, string aPassPhrase)
        {
            byte[] lData = Convert.FromBase64String(aCipherText);
            byte[] lSalt = lData.Skip(8).Take(8).ToArray();
            using (Rfc2898DeriveBytes lDerive = new Rfc2898DeriveBytes(aPassPhrase, lSalt, 10000, HashAlgorithmName.SHA256))
            using (Aes lAes = Aes.Create())
            {
                lAes.Key = lDerive.GetBytes(32);
                lAes.IV = lDerive.GetBytes(16);
                using (ICryptoTransform lDecryptor = lAes.CreateDecryptor())
                {
                    byte[] lPlain = lDecryptor.TransformFinalBlock(lData, 16, lData.Length - 16);
                    return Encoding.UTF8.GetString(lPlain);
                }
            }
        }
    }
}
