using System;
using System.IO;

namespace ZallaDor.eSojka.Common
{
    /// <summary>
    /// Kódování Base32 (RFC 4648, abeceda A–Z a 2–7) pro licenční klíče.
    /// </summary>
    public static class Base32Transform
    {
        private const string c_alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        /// <summary>
        /// Převede text Base32 na bajty. Velikost písmen nerozhoduje; pomlčky, mezery a doplňky '=' se přeskakují.
        /// </summary>
        /// <exception cref="FormatException">Text obsahuje znak mimo abecedu Base32.</exception>
        public static byte[] FromBase32(string text)
        {
            using (var output = new MemoryStream())
            {
                int buffer = 0;
                int bits = 0;
                foreach (char c in text.ToUpperInvariant())
                {
                    if (c == '-' || c == '=' || char.IsWhiteSpace(c))
                    {
                        continue;
                    }

                    int value = c_alphabet.IndexOf(c);
                    if (value < 0)
                    {
                        throw new FormatException(string.Format("Znak '{0}' nepatří do abecedy Base32.", c));
                    }

                    buffer = (buffer << 5) | value;
                    bits += 5;
                    if (bits >= 8)
                    {
                        bits -= 8;
                        output.WriteByte((byte)(buffer >> bits));
                        buffer &= (1 << bits) - 1;
                    }
                }

                return output.ToArray();
            }
        }
    }
}
