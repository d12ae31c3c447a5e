using System;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Kontroly argumentů.
    /// </summary>
    public static class AssertHelper
    {
        /// <summary>
        /// Vyhodí <see cref="ArgumentNullException"/>, je-li hodnota null.
        /// </summary>
        public static void AssertIsNotNull(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value), "Hodnota nesmí být prázdná (null).");
            }
        }

        /// <summary>
        /// Vyhodí <see cref="ArgumentException"/>, je-li text null nebo prázdný.
        /// </summary>
        public static void AssertIsNotEmpty(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException("Text nesmí být prázdný.", nameof(value));
            }
        }
    }
}
