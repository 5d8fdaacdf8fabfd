using System;
using System.Security.Cryptography;
using System.Text;

namespace ClassLibrary.Entities.Helper
{
    /// <summary>
    /// Password hashing; only the hash is stored, so a login hashes the typed password the same way
    /// and compares the two strings.
    /// </summary>
    public static class Security
    {
        public static string GetHashString(string inputString)
        {
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(inputString));
            return Convert.ToHexString(hash);
        }
    }
}
