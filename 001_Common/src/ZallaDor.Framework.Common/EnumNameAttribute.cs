using System;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Texty hodnoty výčtu pro uživatele: krátký název a delší titulek (popis).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EnumNameAttribute : Attribute
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="name">Krátký název.</param>
        public EnumNameAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="name">Krátký název.</param>
        /// <param name="title">Titulek (popis).</param>
        public EnumNameAttribute(string name, string title)
        {
            Name = name;
            Title = title;
        }

        /// <summary>
        /// Krátký název.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Titulek (popis); null, nebyl-li zadán.
        /// </summary>
        public string Title { get; }
    }
}
