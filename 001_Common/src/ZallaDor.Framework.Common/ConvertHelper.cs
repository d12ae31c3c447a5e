using System.Globalization;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Převody hodnot uložených jako text (nastavení).
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// Celé číslo z textu; nejde-li text převést, vrací <paramref name="defaultValue"/>.
        /// </summary>
        public static int GetValue(string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        /// <summary>
        /// Logická hodnota z textu ("True"/"False", jak ji ukládá nastavení, nebo "1"/"0", jak ji zapisují skripty databáze);
        /// nejde-li text převést, vrací <paramref name="defaultValue"/>.
        /// </summary>
        public static bool GetValue(string value, bool defaultValue)
        {
            bool result;
            if (bool.TryParse(value, out result))
            {
                return result;
            }

            return value == "1" ? true : value == "0" ? false : defaultValue;
        }

        /// <summary>
        /// Logická hodnota jako text pro uložení.
        /// </summary>
        public static string GetValue(bool value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
