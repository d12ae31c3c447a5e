using System;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Výjimka zpracování odpovědí partnerů, se zprávou sestavenou z formátu a argumentů.
    /// </summary>
    [Serializable]
    public class BradatiaException : Exception
    {
        /// <summary>
        /// Konstruktor; zpráva vznikne jako <see cref="StringHelper.Format(string, object[])"/>.
        /// </summary>
        public BradatiaException(string format, params object[] args)
            : base(StringHelper.Format(format, args))
        {
        }
    }
}
