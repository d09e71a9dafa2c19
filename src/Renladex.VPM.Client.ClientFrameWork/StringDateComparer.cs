using System;
using System.Collections;

namespace Renladex.VPM.Client.ClientFrameWork
{
    // Sorts grid cells that hold dates as text by the date they show; blanks and non-dates sort first, as text.
    public class StringDateComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            bool xIsDate = DateTime.TryParse(Convert.ToString(x), out DateTime dx);
            bool yIsDate = DateTime.TryParse(Convert.ToString(y), out DateTime dy);
            if (xIsDate && yIsDate)
                return DateTime.Compare(dx, dy);
            if (xIsDate != yIsDate)
                return xIsDate ? 1 : -1;
            return string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCulture);
        }
    }
}
