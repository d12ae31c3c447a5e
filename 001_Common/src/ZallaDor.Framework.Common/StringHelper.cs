namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Práce s řetězci.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Jako <see cref="string.Format(string, object[])"/>; bez argumentů vrací <paramref name="format"/> beze změny
        /// (text smí obsahovat složené závorky).
        /// </summary>
        public static string Format(string format, params object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return format;
            }

            return string.Format(format, args);
        }

        /// <summary>
        /// Prvních <paramref name="length"/> znaků textu (kratší text vrací celý).
        /// </summary>
        public static string Left(string value, int length)
        {
            if (value == null || value.Length <= length)
            {
                return value;
            }

            return value.Substring(0, length);
        }

        /// <summary>
        /// Zda je text null, prázdný nebo jen z bílých znaků.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
