using System;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Výjimka pro neošetřenou hodnotu (větev programu, která nemá nastat).
    /// </summary>
    [Serializable]
    public class NzsExceptionUnknownCase : NzsException
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="paramName">Název parametru nebo proměnné.</param>
        /// <param name="value">Neošetřená hodnota.</param>
        public NzsExceptionUnknownCase(string paramName, string value)
            : base("Chyba programu: neošetřená hodnota '{1}' parametru '{0}'.", paramName, value)
        {
        }
    }
}
