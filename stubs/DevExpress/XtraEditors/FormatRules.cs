// Stand-in for the format rules of DevExpress.XtraEditors (DevExpress WinForms suite): a rule gives its
// appearance to the cells whose value meets its condition; Expression takes the suite's criteria language
// (fields in [], 'text', numbers, =, <>, <, <=, >, >=, And, Or, Not, IsNullOrEmpty(), Lower(), Upper()).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum FormatCondition { None, Equal, GreaterOrEqual, Expression }

    public abstract class FormatConditionRuleBase
    {
        internal abstract bool IsFit(object value, Func<string, object> field);
        internal abstract AppearanceObject RuleAppearance { get; }
    }

    public class FormatConditionRuleValue : FormatConditionRuleBase
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }

        internal override AppearanceObject RuleAppearance
        {
            get { return Appearance; }
        }

        internal override bool IsFit(object value, Func<string, object> field)
        {
            // Value2 is never read, and any condition other than Equal, GreaterOrEqual and
            // Expression fits no value. The suite's rule also has range conditions such as
            // Between, which use Value2.
            switch (Condition)
            {
                case FormatCondition.Equal: return ValueComparer.Compare(value, Value1) == 0;
                case FormatCondition.GreaterOrEqual: return value != null && ValueComparer.Compare(value, Value1) >= 0;
                case FormatCondition.Expression: return Criteria.Evaluate(Expression, field);
                default: return false;
            }
        }
    }

    /// <summary>Compares cell values as the grid does: numbers by value (also when given as text), the rest as text.</summary>
    internal static class ValueComparer
    {
        internal static int Compare(object a, object b)
        {
            var aNull = a == null || a is DBNull;
            var bNull = b == null || b is DBNull;
            if (aNull || bNull)
                return aNull && bNull ? 0 : aNull ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable comparable)
                return comparable.CompareTo(b);
            if (TryNumber(a, out var x) && TryNumber(b, out var y))
                return x.CompareTo(y);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        private static bool TryNumber(object value, out decimal number)
        {
            number = 0;
            if (value is string text)
                return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number);
            var code = Convert.GetTypeCode(value);
            if (code < TypeCode.SByte || code > TypeCode.Decimal)
                return false;
            number = Convert.ToDecimal(value);
            return true;
        }
    }

    /// <summary>Evaluates a criteria expression against the fields of one row.</summary>
    internal sealed class Criteria
    {
        /// <summary>
        /// Characters that no token matches are skipped without error, so a minus sign is lost and
        /// -5 reads as 5. The suite's criteria language parses signed numbers, arithmetic and many
        /// more functions.
        /// </summary>
        private static readonly Regex s_token = new Regex(
            @"\s*(?:(?<f>\[[^\]]*\])|(?<s>'(?:[^']|'')*')|(?<n>\d+(?:\.\d+)?)|(?<o><>|<=|>=|!=|[=<>(),])|(?<i>[A-Za-z_]\w*))");

        private readonly List<KeyValuePair<char, string>> m_tokens = new List<KeyValuePair<char, string>>();
        private readonly Func<string, object> m_field;
        private int m_pos;

        private Criteria(string expression, Func<string, object> field)
        {
            m_field = field;
            foreach (Match match in s_token.Matches(expression))
            {
                foreach (var kind in new[] { "f", "s", "n", "o", "i" })
                {
                    if (match.Groups[kind].Success)
                        m_tokens.Add(new KeyValuePair<char, string>(kind[0], match.Groups[kind].Value));
                }
            }
        }

        internal static bool Evaluate(string expression, Func<string, object> field)
        {
            return IsTrue(new Criteria(expression, field).Or());
        }

        private static bool IsTrue(object value) { return value is bool b && b; }

        private string Peek
        {
            get { return m_pos < m_tokens.Count ? m_tokens[m_pos].Value : null; }
        }

        private bool Accept(string text)
        {
            if (!string.Equals(Peek, text, StringComparison.OrdinalIgnoreCase))
                return false;
            m_pos++;
            return true;
        }

        private object Or()
        {
            var value = And();
            while (Accept("or"))
                value = IsTrue(And()) | IsTrue(value);
            return value;
        }

        private object And()
        {
            var value = Not();
            while (Accept("and"))
                value = IsTrue(Not()) & IsTrue(value);
            return value;
        }

        private object Not()
        {
            return Accept("not") ? !IsTrue(Not()) : Comparison();
        }

        private object Comparison()
        {
            var left = Primary();
            foreach (var op in new[] { "=", "<>", "!=", "<=", ">=", "<", ">" })
            {
                if (!Accept(op))
                    continue;
                var right = Primary();
                if (left == null || right == null)
                    return false;
                var compared = ValueComparer.Compare(left, right);
                switch (op)
                {
                    case "=": return compared == 0;
                    case "<=": return compared <= 0;
                    case ">=": return compared >= 0;
                    case "<": return compared < 0;
                    case ">": return compared > 0;
                    default: return compared != 0;
                }
            }
            return left;
        }

        private object Primary()
        {
            var token = m_tokens[m_pos++];
            switch (token.Key)
            {
                case 'f': return m_field(token.Value.Substring(1, token.Value.Length - 2));
                case 's': return token.Value.Substring(1, token.Value.Length - 2).Replace("''", "'");
                case 'n': return decimal.Parse(token.Value, CultureInfo.InvariantCulture);
            }
            if (token.Value == "(")
            {
                var inner = Or();
                Accept(")");
                return inner;
            }
            switch (token.Value.ToLowerInvariant())
            {
                case "true": return true;
                case "false": return false;
                case "null": return null;
            }
            Accept("(");
            var argument = Or();
            Accept(")");
            var text = argument == null || argument is DBNull ? null : Convert.ToString(argument);
            switch (token.Value.ToLowerInvariant())
            {
                case "isnullorempty": return string.IsNullOrEmpty(text);
                case "lower": return text?.ToLowerInvariant();
                case "upper": return text?.ToUpperInvariant();
                default: throw new NotSupportedException("Criteria function " + token.Value);
            }
        }
    }
}
