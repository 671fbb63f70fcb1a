using System.Collections.Generic;

namespace ObveVex.Utilities
{
    /// <summary>String helpers.</summary>
    public static class StringUtils
    {
        /// <summary>
        /// The name itself when no existing name equals it, else the name followed by the first
        /// number (1, 2, ...) that gives an unused name.
        /// </summary>
        public static string GetNameWithNumber(string name, IEnumerable<string> existingNames)
        {
            var existing = new HashSet<string>(existingNames ?? new string[0]);
            if (!existing.Contains(name))
            {
                return name;
            }

            var number = 1;
            while (existing.Contains($"{name} {number}"))
            {
                number++;
            }

            return $"{name} {number}";
        }
    }
}
