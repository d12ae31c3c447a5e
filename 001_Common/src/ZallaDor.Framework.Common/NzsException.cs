using System;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Výjimka aplikace se zprávou sestavenou z formátu a argumentů.
    /// </summary>
    [Serializable]
    public class NzsException : Exception
    {
        /// <summary>
        /// Konstruktor; zpráva vznikne jako <see cref="StringHelper.Format(string, object[])"/>.
        /// </summary>
        public NzsException(string format, params object[] args)
            : base(StringHelper.Format(format, args))
        {
        }
    }
}
