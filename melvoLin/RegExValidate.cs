/*
 * Checks a field's text against the pattern of its ValidationTypes member.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace melvoLin
{
    public static class RegExValidate
    {
        private static readonly Dictionary<ValidationTypes, Regex> Patterns = new Dictionary<ValidationTypes, Regex>
        {
            { ValidationTypes.Numeric, new Regex(@"^[0-9]+$") }
        };

        /// <summary>
        /// True when the whole of sText matches the pattern of eType.
        /// </summary>
        public static bool Process(ValidationTypes eType, string sText)
        {
            return sText != null && Patterns[eType].IsMatch(sText);
        }
    }
}
