/*
 * Derives repeatable Guids from strings or ints by hashing them, and also exposes one fixed Guid.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace RALNONO.Common.Helpers
{
    /// <summary>
    /// GUID generator for special entities
    /// </summary>
    public static class GuidGenerator
    {
        public static Guid CreateFromString(string value)
        {
            var provider = MD5.Create();
            // The 16-byte MD5 hash fills a Guid exactly, so equal input always gives an equal
            // Guid. Encoding.Default depends on the system code page, so non-ASCII text can hash
            // differently from one machine to another.
            var md5Hash = provider.ComputeHash(Encoding.Default.GetBytes(value));
            return new Guid(md5Hash);
        }


        public static Guid CreateFromInt(int value)
        {
            // CreateFromInt(5) hashes the text "5" and returns the same Guid as
            // CreateFromString("5").
            return CreateFromString(value.ToString());
        }

        public static Guid OneToAll => Guid.Parse("11111111-1111-1111-1111-111111111111");
    }

}
