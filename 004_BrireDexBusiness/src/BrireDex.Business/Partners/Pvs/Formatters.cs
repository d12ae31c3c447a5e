/*
 * Custom format providers that print enum values as their DescriptionAttribute texts, one class
 * per enum: MessageState from the model and three enums declared here. Each class returns itself
 * from GetFormat, so passing an instance to string.Format makes its Format handle every format
 * item. Format ignores the format string and maps the argument to a constant name with
 * Enum.GetName. When the value has no named constant, it substitutes a fallback constant, then
 * passes the name to EnumDescriptions.GetDescription.
 */
using BrireDex.Business.Model;
using System;
using System.ComponentModel;


namespace BrireDex.Business.Partners.Pvs
{
    public class MessageStateFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Returning this for any requested type lets one object act as both the provider and the
        /// ICustomFormatter.
        /// </summary>
        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string formatString, object arg, IFormatProvider formatProvider)
        {
            // Enum.GetName accepts the enum or its underlying integer and returns null for a value
            // with no named constant, such as 99.
            string stateRipName = Enum.GetName(typeof(MessageState), arg);
            // An undefined value prints the Unknown description, so the name-based attribute
            // lookup always gets an existing field name.
            if (stateRipName == null) { stateRipName = MessageState.Unknown.ToString(); }
            return EnumDescriptions.GetDescription(typeof(MessageState), stateRipName);
        }
    }

    public class ResponseTypeFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Format accepts these constants or their integers. For example, 7 resolves to
        /// DataResponse and prints that member's description, while 99 falls back to None.
        /// </summary>
        public enum ResponseTypes
        {
            [Description("Neznámá odpověď")]
            None = 0,
            [Description("Potvrzeno přijetí zprávy")]
            SubmissionAcknowledgement = 1,
            [Description("Zpráva přijata")]
            SubmissionResponse = 2,
            [Description("Chyba při požadavku na ukončení")]
            SubmissionErrorDelete = 3,
            [Description("Chyba")]
            SubmissionError = 4,
            [Description("Potvrzen požadavek na ukončení")]
            DeleteAcknowledgement = 5,
            [Description("Ukončení potvrzeno")]
            DeleteResponse = 6,
            [Description("Obdržena data ve zpracování")]
            DataResponse = 7,
            [Description("Zpráva rozšifrována")]
            SubmissionResponseDecrypted = 8,
            // bez protějšku, jen ve volajících (BrireDex.Win: PvsDetailControl, VzpDetailControl)
            [Description("Chybová zpráva")]
            ExtractErrorMessage = 9,
            [Description("Chybová odpověď")]
            AnyErrorResponse = 10,
            [Description("Chybová odpověď VZP")]
            OdpovedVzpErr = 11,
            [Description("Chyba komunikace")]
            Chyba_Komunikace = 12,
        }

        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string formatString, object arg, IFormatProvider formatProvider)
        {
            string stateRipName = Enum.GetName(typeof(ResponseTypes), arg);
            // An undefined value falls back to None, the member with value 0.
            if (stateRipName == null) { stateRipName = ResponseTypes.None.ToString(); }
            return EnumDescriptions.GetDescription(typeof(ResponseTypes), stateRipName);
        }
    }

    public class ErrorTypeFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// For unknown values the fallback is Undefined (0), not None, which is a separate member
        /// with value 1.
        /// </summary>
        public enum ErrorTypes
        {
            [Description("Neznámá chyba")]
            Undefined = 0,
            [Description("")]
            None = 1,
            [Description("Závažná chyba")]
            Fatal = 2,
            [Description("Zotavitelná chyba")]
            Recoverable = 3,
            [Description("Chyba v datech")]
            Business = 4,
        }
        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string formatString, object arg, IFormatProvider formatProvider)
        {
            string stateRipName = Enum.GetName(typeof(ErrorTypes), arg);
            // Any value outside 0 to 4 prints the Undefined text.
            if (stateRipName == null) { stateRipName = ErrorTypes.Undefined.ToString(); }
            return EnumDescriptions.GetDescription(typeof(ErrorTypes), stateRipName);
        }
    }

    public class FinishedStatesFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Unfinished is also the fallback, so an unknown value prints the same text as value 0.
        /// </summary>
        public enum FinishedStates
        {
            [Description("Rozpracováno")]
            Unfinished = 0,
            [Description("Úspěšně ukončeno")]
            Finished = 1,
            [Description("Ukončeno s chybou")]
            FinishedWithErrors = 2,
            [Description("Exportováno")]
            Exported = 3,
        }
        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string formatString, object arg, IFormatProvider formatProvider)
        {
            string stateRipName = Enum.GetName(typeof(FinishedStates), arg);
            if (stateRipName == null) { stateRipName = FinishedStates.Unfinished.ToString(); }
            return EnumDescriptions.GetDescription(typeof(FinishedStates), stateRipName);
        }
    }
}
