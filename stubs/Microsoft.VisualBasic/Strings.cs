// Stand-in for Microsoft.VisualBasic.Strings: the VB string functions the converted code calls (Nothing counts as "").
using System;
using System.Globalization;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
    public sealed class Strings
    {
        private Strings()
        {
        }

        public static int Len(string Expression) => Expression?.Length ?? 0;

        public static string Trim(string str) => str == null ? "" : str.Trim(' ', '\u3000');

        public static string LTrim(string str) => str == null ? "" : str.TrimStart(' ', '\u3000');

        /// <summary>Length characters from the 1-based Start (fewer at the end of the string).</summary>
        public static string Mid(string str, int Start, int Length)
        {
            if (Start <= 0)
                throw new ArgumentException("Argument 'Start' must be greater than zero.");
            if (Length < 0)
                throw new ArgumentException("Argument 'Length' must be greater or equal to zero.");
            if (str == null || Start > str.Length)
                return "";
            return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
        }

        public static int StrComp(string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
        {
            return Operators.CompareString(String1, String2, Compare == CompareMethod.Text);
        }

        /// <summary>Formats a value with a .NET format string; an empty style gives the value as CStr would.</summary>
        public static string Format(object Expression, string Style = "")
        {
            if (Expression == null)
                return "";
            if (string.IsNullOrEmpty(Style))
                return Conversions.ToString(Expression);
            if (Expression is IFormattable formattable)
                return formattable.ToString(Style, CultureInfo.CurrentCulture);
            return Conversions.ToString(Expression);
        }
    }
}
