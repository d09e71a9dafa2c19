using System;
using System.Linq;

namespace Renladex.VPM.Client.UIHelperClasses
{
    public static class GlobalFunctions
    {
        /// <summary>The digits of the text only (phone numbers, tax numbers).</summary>
        public static string RemoveNonNumeric(string text)
        {
            return new string((text ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>Whole years from the date of birth to today, as text; "" for a blank or future date.</summary>
        public static string ReturnAgeInYears(DateTime dateOfBirth)
        {
            DateTime today = DateTime.Today;
            if (dateOfBirth.Year <= 1900 || dateOfBirth > today) return "";
            int age = today.Year - dateOfBirth.Year;
            if (dateOfBirth.Date > today.AddYears(-age)) age--;
            return age.ToString();
        }
    }
}
