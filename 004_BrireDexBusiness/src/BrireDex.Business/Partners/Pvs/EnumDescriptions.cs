/*
 * Turns an enum constant into the text of its DescriptionAttribute, and falls back to the
 * constant's own name when the field has none. The formatters in this namespace first resolve a
 * value to a name and then call the name-based overload.
 */
using System;
using System.ComponentModel;
using System.Reflection;


namespace BrireDex.Business.Partners.Pvs
{
    public class EnumDescriptions
    {
        /// <summary>
        /// simply run: EnumDescriptions.GetDescription(Colors.Yellow); result:zluta
        /// </summary>
        /// <param name="value">node.DataItem GetType</param>
        public static string GetDescription(Enum value)
        {
            // The lookup goes by the constant's name, so value must be a named member of its enum.
            // Only the first matching attribute is used.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);  
            if (attributes.Length==0)           {                return value.ToString();          }
            return attributes[0].Description;
        }

        static public string GetDescription(Type enumType, string enumConstantName)
        {

            DescriptionAttribute[] attributes = (DescriptionAttribute[])enumType.GetField(enumConstantName).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length == 0)
            { return enumConstantName; }
            return attributes[0].Description;

        }
    }
}
