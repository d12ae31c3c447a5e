using System;
using System.Reflection;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Texty hodnot výčtu podle <see cref="EnumNameAttribute"/>.
    /// </summary>
    public static class EnumNameExtensions
    {
        /// <summary>
        /// Krátký název hodnoty; bez atributu název členu výčtu.
        /// </summary>
        public static string GetEnumName(this Enum value)
        {
            var attribute = GetEnumNameAttribute(value);
            return attribute != null ? attribute.Name : value.ToString();
        }

        /// <summary>
        /// Titulek hodnoty; bez titulku krátký název (<see cref="GetEnumName"/>).
        /// </summary>
        public static string GetEnumTitle(this Enum value)
        {
            var attribute = GetEnumNameAttribute(value);
            return attribute != null && attribute.Title != null ? attribute.Title : value.GetEnumName();
        }

        /// <summary>
        /// Popis hodnoty pro uživatele: titulek, bez něj krátký název.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            return value.GetEnumTitle();
        }

        private static EnumNameAttribute GetEnumNameAttribute(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
            return field == null ? null : field.GetCustomAttribute<EnumNameAttribute>();
        }
    }
}
