using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Whether a contact is an organisation or a person.</summary>
    public enum ContactEntityTypeEnum
    {
        Organisation,
        Person
    }

    /// <summary>The outcome of a check: the message and caption to show when it fails.</summary>
    public class ValidationResult
    {
        public bool IsValid { get; set; } = true;
        public string Message { get; set; } = "";
        public string Caption { get; set; } = "";
    }

    /// <summary>Checks and formats the value of a system extra field (key attribute). An empty value is valid.</summary>
    public abstract class ValidationFormat
    {
        protected ValidationFormat(SystemExtraField field, object value, ContactEntityTypeEnum entityType)
        {
            Field = field;
            Value = value;
            EntityType = entityType;
        }

        public SystemExtraField Field { get; }
        public object Value { get; }
        public ContactEntityTypeEnum EntityType { get; }

        public abstract ValidationResult Validate();

        /// <summary>The value as it should be shown.</summary>
        public abstract string Format();

        protected ValidationResult Invalid()
        {
            return new ValidationResult
            {
                IsValid = false,
                Message = LocalSettings.VPMRSErrors.GetString("ValidationFormat." + Field + ".Invalid.Message"),
                Caption = LocalSettings.VPMRSErrors.GetString("ValidationFormat.Invalid.Caption")
            };
        }
    }

    /// <summary>ABN (11 digits, modulus 89), ACN (9 digits, modulus 10), TFN (8 or 9 digits, modulus 11) and NZ IRD numbers.</summary>
    public class BusinessNumberValidationFormat : ValidationFormat
    {
        public BusinessNumberValidationFormat(string value, SystemExtraField field, int extraFieldId, ContactEntityTypeEnum entityType)
            : base(field, value ?? "", entityType)
        {
        }

        /// <summary>The digits only.</summary>
        public string RemoveFormatting() => GlobalFunctions.RemoveNonNumeric(Value.ToString());

        public override ValidationResult Validate()
        {
            string raw = Value.ToString().Trim();
            if (raw.Length == 0) return new ValidationResult();
            if (Regex.IsMatch(raw, @"[^\d\s\-]")) return Invalid();
            int[] d = RemoveFormatting().Select(c => c - '0').ToArray();
            bool ok;
            switch (Field)
            {
                case SystemExtraField.ABN: ok = IsValidAbn(d); break;
                case SystemExtraField.ACN: ok = IsValidAcn(d); break;
                case SystemExtraField.TFN: ok = IsValidTfn(d); break;
                case SystemExtraField.IRD: ok = IsValidIrd(d); break;
                default: ok = true; break;
            }
            return ok ? new ValidationResult() : Invalid();
        }

        public override string Format()
        {
            string digits = RemoveFormatting();
            switch (Field)
            {
                case SystemExtraField.ABN when digits.Length == 11: return Group(digits, 2, 3, 3, 3);
                case SystemExtraField.ACN when digits.Length == 9: return Group(digits, 3, 3, 3);
                case SystemExtraField.TFN when digits.Length == 9: return Group(digits, 3, 3, 3);
                case SystemExtraField.TFN when digits.Length == 8: return Group(digits, 3, 3, 2);
                case SystemExtraField.IRD when digits.Length == 9: return Group(digits, 3, 3, 3).Replace(' ', '-');
                case SystemExtraField.IRD when digits.Length == 8: return Group(digits, 2, 3, 3).Replace(' ', '-');
                default: return Value.ToString().Trim();
            }
        }

        private static bool IsValidAbn(int[] d)
        {
            if (d.Length != 11) return false;
            int[] weights = { 10, 1, 3, 5, 7, 9, 11, 13, 15, 17, 19 };
            int sum = (d[0] - 1) * weights[0];
            for (int i = 1; i < 11; i++) sum += d[i] * weights[i];
            return sum % 89 == 0;
        }

        private static bool IsValidAcn(int[] d)
        {
            if (d.Length != 9) return false;
            int sum = 0;
            for (int i = 0; i < 8; i++) sum += d[i] * (8 - i);
            return (10 - sum % 10) % 10 == d[8];
        }

        private static bool IsValidTfn(int[] d)
        {
            int[] weights = d.Length == 9 ? new[] { 1, 4, 3, 7, 5, 8, 6, 9, 10 } : d.Length == 8 ? new[] { 10, 7, 8, 4, 6, 3, 5, 1 } : null;
            return weights != null && d.Select((digit, i) => digit * weights[i]).Sum() % 11 == 0;
        }

        private static bool IsValidIrd(int[] d)
        {
            if (d.Length != 8 && d.Length != 9) return false;
            long number = long.Parse(string.Concat(d));
            if (number < 10000000 || number > 150000000) return false;
            int[] nine = d.Length == 8 ? new[] { 0 }.Concat(d).ToArray() : d;
            int check = IrdCheckDigit(nine, new[] { 3, 2, 7, 6, 5, 4, 3, 2 });
            if (check == 10) check = IrdCheckDigit(nine, new[] { 7, 4, 3, 2, 5, 2, 7, 6 });
            return check != 10 && check == nine[8];
        }

        private static int IrdCheckDigit(int[] nine, int[] weights)
        {
            int remainder = nine.Take(8).Select((digit, i) => digit * weights[i]).Sum() % 11;
            return remainder == 0 ? 0 : 11 - remainder;
        }

        private static string Group(string digits, params int[] sizes)
        {
            var parts = new System.Collections.Generic.List<string>();
            int at = 0;
            foreach (int size in sizes) { parts.Add(digits.Substring(at, size)); at += size; }
            return string.Join(" ", parts);
        }
    }

    /// <summary>A date of birth: not in the future and not before 1900 (the blank date means "none").</summary>
    public class DateOfBirthValidationFormat : ValidationFormat
    {
        public DateOfBirthValidationFormat(object value, ContactEntityTypeEnum entityType)
            : base(SystemExtraField.DateOfBirth, value, entityType)
        {
        }

        public override ValidationResult Validate()
        {
            DateTime date = UIHelperClass.DeNullToDate(Value);
            if (date == MyobDate.BlankDate) return new ValidationResult();
            return date.Year >= 1900 && date.Date <= DateTime.Today ? new ValidationResult() : Invalid();
        }

        public override string Format()
        {
            DateTime date = UIHelperClass.DeNullToDate(Value);
            return date == MyobDate.BlankDate ? "" : date.ToShortDateString();
        }
    }

    /// <summary>A field with no rule of its own: always valid, shown as typed.</summary>
    public class TextValidationFormat : ValidationFormat
    {
        public TextValidationFormat(SystemExtraField field, object value, ContactEntityTypeEnum entityType) : base(field, value, entityType) { }
        public override ValidationResult Validate() => new ValidationResult();
        public override string Format() => UIHelperClass.NZ(Value, "").ToString();
    }

    public static class ValidationFormatFactory
    {
        /// <summary>The check for a system extra field.</summary>
        public static ValidationFormat RetrieveValidationFormat(SystemExtraField field, object value, int extraFieldId, ContactEntityTypeEnum entityType)
        {
            switch (field)
            {
                case SystemExtraField.ABN:
                case SystemExtraField.ACN:
                case SystemExtraField.TFN:
                case SystemExtraField.IRD:
                    return new BusinessNumberValidationFormat(UIHelperClass.NZ(value, "").ToString(), field, extraFieldId, entityType);
                case SystemExtraField.DateOfBirth:
                    return new DateOfBirthValidationFormat(value, entityType);
                default:
                    return new TextValidationFormat(field, value, entityType);
            }
        }
    }

    /// <summary>UK National Insurance numbers and Unique Taxpayer References. A failed check tells the user why.</summary>
    public static class PerTaxNiUTRValidate
    {
        /// <summary>Two prefix letters (not D, F, I, Q, U, V; second not O; not BG, GB, NK, KN, TN, NT, ZZ), six digits, suffix A-D.</summary>
        public static bool NiNumValidate(string niNumber)
        {
            string ni = Regex.Replace(niNumber ?? "", @"\s", "").ToUpperInvariant();
            bool ok = Regex.IsMatch(ni, @"^[A-CEGHJ-PR-TW-Z][A-CEGHJ-NPR-TW-Z]\d{6}[A-D]$")
                      && !new[] { "BG", "GB", "NK", "KN", "TN", "NT", "ZZ" }.Contains(ni.Substring(0, 2));
            if (!ok) Tell("PerTaxNiUTRValidate.NiNumber.Invalid");
            return ok;
        }

        /// <summary>Ten digits.</summary>
        public static bool UTRValidate(string utr)
        {
            bool ok = Regex.IsMatch(Regex.Replace(utr ?? "", @"\s", ""), @"^\d{10}$");
            if (!ok) Tell("PerTaxNiUTRValidate.UTR.Invalid");
            return ok;
        }

        private static void Tell(string key)
        {
            MessageBox.Show(LocalSettings.VPMRSErrors.GetString(key + ".Message"), LocalSettings.VPMRSErrors.GetString(key + ".Caption"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>Whether the system extra fields (TFN, ABN, ...) are mapped to contact extra fields in the set-up.</summary>
    public static class ExtraSystemFieldsMapped
    {
        public static bool SystemExtraFieldsMapped { get; set; }

        public static bool IsSystemExtraFieldsMapped()
        {
            DataSet ds = MYOB.Central.WS.WebServices.Core.Retrieve_Entity_ExtraFields(LocalSettings.ConnectionStringKey, 2, 0);
            if (ds.Tables.Count == 0 || !ds.Tables[0].Columns.Contains("ExtraFieldSystemTypeCode")) return false;
            return ds.Tables[0].Rows.Cast<DataRow>().Any(r => UIHelperClass.NZ(r["ExtraFieldSystemTypeCode"], "").ToString().Trim().Length > 0);
        }
    }

    /// <summary>The blank date (1 Jan 1900) and its use in date boxes.</summary>
    public static class MyobDate
    {
        public static readonly DateTime BlankDate = new DateTime(1900, 1, 1);

        /// <summary>Sets the date, or empties the box for the blank date.</summary>
        public static void SetValueInDateCombo(ref CalendarCombo dateCombo, DateTime value)
        {
            if (value.Date == BlankDate) dateCombo.IsNullDate = true;
            else
            {
                dateCombo.Value = value;
                dateCombo.IsNullDate = false;
            }
        }
    }
}
