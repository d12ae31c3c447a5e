/*
 * Keeps a lookup from keys to descriptions in which the first value added for a key wins and later
 * duplicates are ignored.
 */
using System.Collections.Generic;

namespace BrireDex.Win.Reports
{
    public class DescriptionHelper
    {
        Dictionary<string, string> _dictionary;
        public DescriptionHelper()
        {
            _dictionary = new Dictionary<string, string>();
        }

        public void Add(string key, string value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, value);
            }
        }

        public string GetDescription(string key)
        {
            if (!string.IsNullOrEmpty(key) && _dictionary.ContainsKey(key))
            {
                return _dictionary[key];
            }

            // Null, empty or unknown keys are handed back as they are.
            return key;
        }
        
    }
}
