// Stand-in for MYOB Central common string extensions: e-mail address check.
using System.Text.RegularExpressions;

namespace MYOB.Central.Common
{
    public static class StringExtensions
    {
        private static readonly Regex EmailPattern = new Regex(@"^[^@\s;,<>]+@[^@\s;,<>]+\.[^@\s;,<>.]+$", RegexOptions.CultureInvariant);

        /// <summary>Whether the text is one e-mail address (name@domain.tld).</summary>
        public static bool IsValidEmail(this string text)
        {
            return !string.IsNullOrWhiteSpace(text) && EmailPattern.IsMatch(text.Trim());
        }
    }
}
