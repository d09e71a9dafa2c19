// Stand-in for Microsoft.VisualBasic.CompilerServices.Conversions: the VB CType/CStr/CInt... rules the converted code calls.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    /// <summary>VB conversions: numbers round half to even, True is -1, strings parse in the current culture, enums become their number.</summary>
    public sealed partial class Conversions
    {
        private Conversions()
        {
        }

        public static string ToString(object value)
        {
            if (value == null)
                return null;
            if (value is string s)
                return s;
            if (value is Enum)
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
            switch (value)
            {
                case bool b: return ToString(b);
                case DateTime d: return ToString(d);
                case double dbl: return ToString(dbl);
                case float f: return f.ToString("R", NumberFormatInfo.CurrentInfo);
                case decimal m: return ToString(m);
                case char c: return c.ToString();
                case char[] chars: return new string(chars);
                case IConvertible conv: return conv.ToString(CultureInfo.CurrentCulture);
            }
            throw new InvalidCastException("Conversion from type '" + value.GetType().Name + "' to type 'String' is not valid.");
        }

        public static string ToString(bool value) => value ? "True" : "False";
        public static string ToString(char value) => value.ToString();
        public static string ToString(int value) => value.ToString(CultureInfo.CurrentCulture);
        public static string ToString(long value) => value.ToString(CultureInfo.CurrentCulture);
        public static string ToString(short value) => value.ToString(CultureInfo.CurrentCulture);
        public static string ToString(double value) => value.ToString("R", NumberFormatInfo.CurrentInfo);
        public static string ToString(decimal value) => value.ToString("G", NumberFormatInfo.CurrentInfo);

        /// <summary>A date alone shows as a short date, a time alone (on day 1/1/0001) as a long time, otherwise both.</summary>
        public static string ToString(DateTime value)
        {
            long timeTicks = value.TimeOfDay.Ticks;
            if (timeTicks == value.Ticks || (value.Year == 1899 && value.Month == 12 && value.Day == 30))
                return value.ToString("T", CultureInfo.CurrentCulture);
            if (timeTicks == 0)
                return value.ToString("d", CultureInfo.CurrentCulture);
            return value.ToString("G", CultureInfo.CurrentCulture);
        }

        public static int ToInteger(string value) => checked((int)Math.Round(ParseDouble(value, "Integer")));

        public static int ToInteger(object value)
        {
            if (value == null)
                return 0;
            if (value is string s)
                return ToInteger(s);
            switch (value)
            {
                case bool b: return b ? -1 : 0;
                case int i: return i;
                case double d: return checked((int)Math.Round(d));
                case float f: return checked((int)Math.Round(f));
                case decimal m: return checked((int)Math.Round(m));
            }
            if (value is Enum || IsNumeric(value))
                return checked((int)Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture)));
            throw CastError(value, "Integer");
        }

        public static short ToShort(string value) => checked((short)Math.Round(ParseDouble(value, "Short")));

        public static short ToShort(object value)
        {
            if (value is string s)
                return ToShort(s);
            return checked((short)ToInteger(value));
        }

        public static decimal ToDecimal(string value)
        {
            if (value == null)
                return 0m;
            string text = value.Trim();
            if (TryParseHex(text, out long hex))
                return hex;
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal result))
                return result;
            return (decimal)ParseDouble(value, "Decimal");
        }

        public static decimal ToDecimal(object value)
        {
            if (value == null)
                return 0m;
            if (value is string s)
                return ToDecimal(s);
            if (value is bool b)
                return b ? -1m : 0m;
            if (value is Enum || IsNumeric(value))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            throw CastError(value, "Decimal");
        }

        /// <summary>"True"/"False" in any case, or a number (non-zero is True).</summary>
        public static bool ToBoolean(string value)
        {
            if (value == null)
                value = "";
            string text = value.Trim();
            if (string.Equals(text, "True", StringComparison.OrdinalIgnoreCase))
                return true;
            if (string.Equals(text, "False", StringComparison.OrdinalIgnoreCase))
                return false;
            return ParseDouble(value, "Boolean") != 0;
        }

        public static bool ToBoolean(object value)
        {
            if (value == null)
                return false;
            if (value is bool b)
                return b;
            if (value is string s)
                return ToBoolean(s);
            if (value is Enum || IsNumeric(value))
                return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
            throw CastError(value, "Boolean");
        }

        /// <summary>Parses a date and/or time in the current culture; VB date literals (#...#) are accepted.</summary>
        public static DateTime ToDate(string value)
        {
            string text = (value ?? "").Trim();
            if (text.Length > 1 && text[0] == '#' && text[text.Length - 1] == '#')
            {
                if (DateTime.TryParse(text.Substring(1, text.Length - 2), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out DateTime literal))
                    return literal;
            }
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out DateTime result))
                return result;
            throw new InvalidCastException("Conversion from string \"" + value + "\" to type 'Date' is not valid.");
        }

        public static DateTime ToDate(object value)
        {
            if (value == null)
                return DateTime.MinValue;
            if (value is DateTime d)
                return d;
            if (value is string s)
                return ToDate(s);
            throw CastError(value, "Date");
        }

        internal static double ToDouble(object value)
        {
            if (value == null)
                return 0;
            if (value is string s)
                return ParseDouble(s, "Double");
            if (value is bool b)
                return b ? -1 : 0;
            if (value is Enum || IsNumeric(value))
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            throw CastError(value, "Double");
        }

        internal static bool IsNumeric(object value)
        {
            switch (Type.GetTypeCode(value?.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return !(value is Enum);
            }
            return false;
        }

        /// <summary>A number written in the current culture (thousands separators and currency allowed), or &amp;H/&amp;O.</summary>
        internal static bool TryParseDouble(string value, out double result)
        {
            string text = (value ?? "").Trim();
            if (TryParseHex(text, out long hex))
            {
                result = hex;
                return true;
            }
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out result);
        }

        private static double ParseDouble(string value, string typeName)
        {
            if (TryParseDouble(value, out double result))
                return result;
            throw new InvalidCastException("Conversion from string \"" + value + "\" to type '" + typeName + "' is not valid.");
        }

        private static bool TryParseHex(string text, out long result)
        {
            result = 0;
            if (text.Length < 3 || text[0] != '&')
                return false;
            char kind = char.ToUpperInvariant(text[1]);
            try
            {
                if (kind == 'H')
                {
                    result = Convert.ToInt64(text.Substring(2), 16);
                    return true;
                }
                if (kind == 'O')
                {
                    result = Convert.ToInt64(text.Substring(2), 8);
                    return true;
                }
            }
            catch (FormatException)
            {
            }
            return false;
        }

        private static InvalidCastException CastError(object value, string typeName)
        {
            return new InvalidCastException("Conversion from type '" + value.GetType().Name + "' to type '" + typeName + "' is not valid.");
        }
    }
}
