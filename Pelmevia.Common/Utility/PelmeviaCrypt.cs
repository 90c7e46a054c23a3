using System;
using System.Security.Cryptography;
using System.Text;

namespace Pelmevia.Utility
{
    /// <summary>
    /// The reversible encryption of the passwords the suite stores (database password in the
    /// registry, employee and fingerprint-user passwords in the database): Triple DES, written as
    /// Base64 text.
    /// </summary>
    public static class PelmeviaCrypt
    {
        private static readonly byte[] m_Key = Encoding.ASCII.GetBytes("PelmeviaTimeKey-2007-v50");
        private static readonly byte[] m_IV = Encoding.ASCII.GetBytes("WtCrypt1");

        public static string Encrypt(string sText)
        {
            if (string.IsNullOrEmpty(sText))
                return "";
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform enc = des.CreateEncryptor(m_Key, m_IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(sText);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string sEncrypted)
        {
            if (string.IsNullOrEmpty(sEncrypted))
                return "";
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform dec = des.CreateDecryptor(m_Key, m_IV))
            {
                byte[] data = Convert.FromBase64String(sEncrypted);
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
