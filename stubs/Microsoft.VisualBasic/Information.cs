// Stand-in for Microsoft.VisualBasic.Information and DateAndTime: the checks and clock the converted code calls.
using System;

namespace Microsoft.VisualBasic
{
    public sealed partial class Information
    {
        private Information()
        {
        }

        public static bool IsNothing(object Expression) => Expression == null;

        public static bool IsDBNull(object Expression) => Expression is DBNull;

        /// <summary>Highest index of the given 1-based dimension (-1 for an empty array).</summary>
        public static int UBound(Array Array, int Rank = 1)
        {
            if (Array == null)
                throw new ArgumentNullException(nameof(Array));
            if (Rank < 1 || Rank > Array.Rank)
                throw new RankException("Argument 'Rank' is not valid.");
            return Array.GetUpperBound(Rank - 1);
        }
    }

    public sealed partial class DateAndTime
    {
        private DateAndTime()
        {
        }

        public static DateTime Now => DateTime.Now;
    }
}
