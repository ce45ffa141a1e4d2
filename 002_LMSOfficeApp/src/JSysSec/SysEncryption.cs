using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace JSysSec
{
    /// <summary>
    /// Reversible encryption of the texts the app keeps or receives: the partial-progress info.json
    /// and the SaveResults reply. AES with a key derived from a fixed pass phrase; the output is
    /// Base64 of the random IV followed by the cipher text.
    /// </summary>
    public static class SysEncryption
    {
        private const string sPassPhrase = "Selravel.LMSOfficeApp";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("JSysSec.SysEncryption");

        public static string Encrypt(string sText)
        {
            using (Aes aes = CreateAes())
            {
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(sText);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string sEncrypted)
        {
            // An empty reply stays empty: the caller checks for it.
            if (string.IsNullOrEmpty(sEncrypted))
                return sEncrypted;
            byte[] data = Convert.FromBase64String(sEncrypted);
            using (Aes aes = CreateAes())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(sPassPhrase, Salt, 1000))
            {
                aes.Key = key.GetBytes(32);
            }
            return aes;
        }
    }
}
