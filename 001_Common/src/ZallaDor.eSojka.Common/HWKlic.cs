using System;
using System.Security.Cryptography;
using System.Text;

namespace ZallaDor.eSojka.Common
{
    /// <summary>
    /// Hardwarový klíč počítače, ke kterému se váže licence.
    /// </summary>
    public static class HWKlíč
    {
        /// <summary>
        /// Vytvoří klíč tohoto počítače: SHA-1 (šestnáctkově) z názvu počítače, počtu procesorů a platformy systému.
        /// </summary>
        public static string Generuj()
        {
            string identity = string.Join("|", Environment.MachineName, Environment.ProcessorCount, Environment.OSVersion.Platform);
            using (SHA1 sha = SHA1.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(identity))).Replace("-", string.Empty);
            }
        }
    }
}
