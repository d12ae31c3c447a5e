/*
 * Turns a boxed bool into a Czech test-line or live-line label. GetFormat returns this formatter
 * for every type. A null or non-bool arg makes the cast throw.
 */
using System;

namespace BrireDex.Business.Partners.Pvs
{
    public class TestLineFormatter : IFormatProvider, ICustomFormatter
    {
        public TestLineFormatter() { }

        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string formatString, object arg, IFormatProvider formatProvider)
        {
            bool isTest = (bool) arg;
            if (isTest)
                return "Testovací linka";
            else
                return "Ostrá linka";
        }
    }
}
