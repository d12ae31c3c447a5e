/*
 * Row classes inherit GetValue, which returns the dictionary entry for name, or the given default
 * when the key is absent.
 */
using System.Collections.Generic;

namespace BrireDex.PortalParser
{
    public class PortalRowBase
    {
        protected object GetValue(Dictionary<string, object> dictionary, string name, object defaultValue)
        {
            if (dictionary.ContainsKey(name))
            {
                return dictionary[name];
            }
            return defaultValue;
        }
    }
}
