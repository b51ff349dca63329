/*
 * Turns a plate string into a short fingerprint: its ASCII bytes are SHA-1 hashed, the hash is
 * written as uppercase hex, and only the last six hex characters are kept.
 */
using System;
using System.Linq;
        using System.Security.Cryptography;
using System.Text;

namespace RALNONO.Common.Helpers
{
    public static class LprManager
    {
        static SHA1 _sha = new SHA1CryptoServiceProvider();

        public static string Get26BitShaConversion(string plate)
        {
            
            var encodedValue = Encoding.ASCII.GetBytes(plate);
            var hash = _sha.ComputeHash(encodedValue);

            string hex = HexStringFromBytes(hash);
            // SHA-1 yields 20 bytes, which is 40 hex characters, so Substring(34, 6) keeps the
            // final three bytes.
            return hex.Substring(hex.Length - 6, 6);
        }

        private static string HexStringFromBytes(byte[] bytes)
        {
            var sb = new StringBuilder();

            foreach (byte b in bytes)
            {
                var hex = b.ToString("x2");

                sb.Append(hex.ToUpper());
            }
            return sb.ToString();
        }
    }
}
