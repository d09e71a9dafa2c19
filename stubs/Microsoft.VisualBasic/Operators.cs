// Stand-in for Microsoft.VisualBasic.CompilerServices.Operators: VB's comparisons and arithmetic on strings and Object values.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    /// <summary>VB operators: Nothing stands for the other operand's empty value, strings meet numbers as numbers.</summary>
    public sealed partial class Operators
    {
        private Operators()
        {
        }

        /// <summary>-1, 0 or 1; Nothing is "". Text compare ignores case (current culture), otherwise ordinal.</summary>
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            if (ReferenceEquals(Left, Right))
                return 0;
            Left = Left ?? "";
            Right = Right ?? "";
            int result = TextCompare
                ? CultureInfo.CurrentCulture.CompareInfo.Compare(Left, Right, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)
                : string.CompareOrdinal(Left, Right);
            return Math.Sign(result);
        }

        public static bool ConditionalCompareObjectEqual(object Left, object Right, bool TextCompare) => CompareObject(Left, Right, TextCompare, "=") == 0;

        public static bool ConditionalCompareObjectGreater(object Left, object Right, bool TextCompare) => CompareObject(Left, Right, TextCompare, ">") > 0;

        /// <summary>VB '+': strings concatenate, numbers add in the wider type, Nothing is the other side's empty value.</summary>
        public static object AddObject(object Left, object Right)
        {
            Left = Left is DBNull && Right is string ? null : Left;
            Right = Right is DBNull && Left is string ? null : Right;
            if (Left == null && Right == null)
                return 0;
            if ((Left is string || Left is char || Left == null) && (Right is string || Right is char || Right == null))
                return string.Concat(Left?.ToString() ?? "", Right?.ToString() ?? "");
            if (Left is DateTime || Right is DateTime)
                return Conversions.ToString(Left) + Conversions.ToString(Right);
            return Arithmetic(Left, Right, "+", (a, b) => a + b, (a, b) => a + b);
        }

        public static object SubtractObject(object Left, object Right)
        {
            if (Left == null && Right == null)
                return 0;
            return Arithmetic(Left, Right, "-", (a, b) => a - b, (a, b) => a - b);
        }

        private static object Arithmetic(object left, object right, string op, Func<decimal, decimal, decimal> exact, Func<double, double, double> floating)
        {
            NumberKind kind = (NumberKind)Math.Max((int)KindOf(left ?? right, op, right ?? left), (int)KindOf(right ?? left, op, left ?? right));
            if (kind == NumberKind.Double)
                return floating(Conversions.ToDouble(left), Conversions.ToDouble(right));
            decimal value = exact(Conversions.ToDecimal(left), Conversions.ToDecimal(right));
            if (kind == NumberKind.Decimal)
                return value;
            if (kind <= NumberKind.Integer && value >= int.MinValue && value <= int.MaxValue)
                return kind == NumberKind.Short && value >= short.MinValue && value <= short.MaxValue ? (object)(short)value : (int)value;
            if (value >= long.MinValue && value <= long.MaxValue)
                return (long)value;
            return value;
        }

        private enum NumberKind { Short, Integer, Long, Decimal, Double }

        private static NumberKind KindOf(object value, string op, object other)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean:
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                    return NumberKind.Short;
                case TypeCode.UInt16:
                case TypeCode.Int32:
                    return NumberKind.Integer;
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return NumberKind.Long;
                case TypeCode.Decimal:
                    return NumberKind.Decimal;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.String:
                case TypeCode.Char:
                    return NumberKind.Double;
            }
            throw new InvalidCastException("Operator '" + op + "' is not defined for type '" + value.GetType().Name + "' and type '" + other.GetType().Name + "'.");
        }

        /// <summary>Compares two values the VB way; throws InvalidCastException when VB defines no comparison (e.g. DBNull).</summary>
        private static int CompareObject(object left, object right, bool textCompare, string op)
        {
            if (left == null && right == null)
                return 0;
            if (left == null)
                left = EmptyOf(right);
            if (right == null)
                right = EmptyOf(left);
            if (left is Enum)
                left = Convert.ChangeType(left, Enum.GetUnderlyingType(left.GetType()), CultureInfo.InvariantCulture);
            if (right is Enum)
                right = Convert.ChangeType(right, Enum.GetUnderlyingType(right.GetType()), CultureInfo.InvariantCulture);

            bool leftText = left is string || left is char;
            bool rightText = right is string || right is char;
            if (leftText && rightText)
                return CompareString(left.ToString(), right.ToString(), textCompare);
            if (left is DateTime || right is DateTime)
            {
                if ((left is DateTime || leftText) && (right is DateTime || rightText))
                    return Conversions.ToDate(left).CompareTo(Conversions.ToDate(right));
            }
            else if (left is bool && right is bool)
            {
                return ((bool)left).CompareTo((bool)right) * -1;
            }
            else if (left is bool && rightText || right is bool && leftText)
            {
                return (Conversions.ToBoolean(left) ? -1 : 0).CompareTo(Conversions.ToBoolean(right) ? -1 : 0);
            }
            else if ((Conversions.IsNumeric(left) || leftText || left is bool) && (Conversions.IsNumeric(right) || rightText || right is bool))
            {
                if (left is double || left is float || right is double || right is float || leftText || rightText)
                    return Conversions.ToDouble(left).CompareTo(Conversions.ToDouble(right));
                return Conversions.ToDecimal(left).CompareTo(Conversions.ToDecimal(right));
            }
            throw new InvalidCastException("Operator '" + op + "' is not defined for type '" + left.GetType().Name + "' and type '" + right.GetType().Name + "'.");
        }

        private static object EmptyOf(object other)
        {
            switch (other)
            {
                case string _: return "";
                case char _: return "";
                case DateTime _: return DateTime.MinValue;
                case bool _: return false;
                case DBNull _: return other;
            }
            return other is Enum || Conversions.IsNumeric(other) ? (object)0 : other;
        }
    }
}
