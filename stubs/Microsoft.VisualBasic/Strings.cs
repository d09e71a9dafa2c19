// Stand-in for Microsoft.VisualBasic.Strings: the VB string functions the converted code calls (Nothing counts as "").
using System;
using System.Globalization;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
    public sealed partial class Strings
    {
        private Strings()
        {
        }

        public static int Len(string Expression) => Expression?.Length ?? 0;

        /// <summary>A string's length; for other values, as VB, the bytes their type stores (Nothing is 0).</summary>
        public static int Len(object Expression)
        {
            switch (Type.GetTypeCode(Expression?.GetType()))
            {
                case TypeCode.Empty:
                case TypeCode.DBNull: return 0;
                case TypeCode.String: return ((string)Expression).Length;
                case TypeCode.Boolean:
                case TypeCode.Char:
                case TypeCode.Int16:
                case TypeCode.UInt16: return 2;
                case TypeCode.Byte:
                case TypeCode.SByte: return 1;
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Single: return 4;
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Double:
                case TypeCode.DateTime: return 8;
                case TypeCode.Decimal: return 16;
            }
            if (Expression is char[] chars)
                return chars.Length;
            throw new ArgumentException("Argument 'Expression' is not a valid value.");
        }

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
