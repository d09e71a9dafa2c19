using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MYOB.CSSInterface;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// The extra fields of an entity (the wizard's Extra fields page): one box per field of the entity type, mandatory
    /// fields marked and checked. Key attributes (ABN, ACN, TFN/IRD, date of birth, balance month) come from the main
    /// details page through the form event bus for the wizard's entity tag; all but the balance month, which that page
    /// does not read, go back to it the same way.
    /// </summary>
    public class frmExtraFields : frmBase
    {
        public delegate void MandatoryFieldChangedEventHandler(bool allFieldsAreValid);
        public event MandatoryFieldChangedEventHandler MandatoryFieldChanged;

        private const string EntityTagLabel = "EntityTag";
        private const string MainDetailsForm = "Renladex.VPM.Client.UIHelperClasses.frmMainDetails";
        private const string ThisForm = "Renladex.VPM.Client.UIHelperClasses.frmExtraFields";

        private readonly DataTable _fields;
        private readonly string _entityTag;
        private readonly Dictionary<DataRow, TextBox> _boxes = new Dictionary<DataRow, TextBox>();
        private readonly ErrorProvider _errors = new ErrorProvider();
        private readonly Panel pnlFields;

        public frmExtraFields(int extraFieldType, int entityId, bool wizardMode, string entityTag, Form owner)
        {
            ExtraFieldType = extraFieldType;
            EntityId = entityId;
            WizardMode = wizardMode;
            OwnerForm = owner;
            _entityTag = entityTag ?? "";
            ClientSize = new Size(496, 300);
            pnlFields = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(pnlFields);

            DataSet ds = MYOB.Central.WS.WebServices.Core.Retrieve_Entity_ExtraFields(LocalSettings.ConnectionStringKey, extraFieldType, entityId);
            _fields = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            _fields.AcceptChanges();   // the XML sends the original value id beside the current one
            BuildBoxes();

            CSSFormEventHandler.Instance.AddHandle(MainDetailsForm, "ToUpdateContactKeyAttributes", OnMainDetailsKeyAttributes);
            Validated += (s, e) => PublishKeyAttributes();   // on leaving the page (Mono raises no Leave for a form)
        }

        public int ExtraFieldType { get; }
        public int EntityId { get; }
        public bool WizardMode { get; }
        public Form OwnerForm { get; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CSSFormEventHandler.Instance.RemoveHandle(MainDetailsForm, "ToUpdateContactKeyAttributes", OnMainDetailsKeyAttributes);
                _errors.Dispose();
            }
            base.Dispose(disposing);
        }

        private void BuildBoxes()
        {
            string captionColumn = new[] { "Description", "ExtraFieldDescription", "Caption", "Name" }.FirstOrDefault(_fields.Columns.Contains);
            int top = 8;
            foreach (DataRow field in _fields.Rows)
            {
                bool multiple = Flag(field, "AllowMultiple");
                string caption = captionColumn == null ? Text(field, "ExtraFieldID") : Text(field, captionColumn);
                pnlFields.Controls.Add(new Label
                {
                    Text = caption + (IsMandatory(field) ? " *" : ""),
                    Location = new Point(8, top + 3), Size = new Size(170, 20), AutoEllipsis = true
                });
                var box = new TextBox
                {
                    Location = new Point(184, top), Width = 280, Multiline = multiple, Height = multiple ? 60 : 20,
                    ScrollBars = multiple ? ScrollBars.Vertical : ScrollBars.None, Text = Text(field, "Value"),
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                };
                box.TextChanged += (s, e) => MandatoryFieldChanged?.Invoke(AllMandatoryFilled());
                pnlFields.Controls.Add(box);
                _boxes[field] = box;
                top += box.Height + 8;
            }
        }

        /// <summary>True when every mandatory field has a value; empty ones are flagged.</summary>
        public bool IsValid()
        {
            bool valid = true;
            foreach (var pair in _boxes)
            {
                bool missing = IsMandatory(pair.Key) && pair.Value.Text.Trim().Length == 0;
                _errors.SetError(pair.Value, missing ? LocalSettings.VPMRSErrors.GetString("frmExtraFields.Mandatory.Message") : "");
                valid &= !missing;
            }
            return valid;
        }

        private bool AllMandatoryFilled() => _boxes.All(p => !IsMandatory(p.Key) || p.Value.Text.Trim().Length > 0);

        /// <summary>
        /// Single-value fields as &lt;NewDataSet IsClient=".."&gt;&lt;Table IsCategory ExtraValueID ExtraFieldID Value OrigExtraValueID/&gt;…,
        /// the same shape the main details page writes for its key attributes.
        /// </summary>
        public void GetExtraFieldXML(XmlTextWriter xw, bool isClient)
        {
            xw.WriteStartElement("NewDataSet");
            xw.WriteAttributeString("IsClient", isClient ? "1" : "0");
            foreach (var pair in _boxes.Where(p => !Flag(p.Key, "AllowMultiple")))
            {
                DataRow field = pair.Key;
                xw.WriteStartElement("Table");
                xw.WriteAttributeString("IsCategory", Text(field, "IsCategory"));
                xw.WriteAttributeString("ExtraValueID", Text(field, "ExtraValueID"));
                xw.WriteAttributeString("ExtraFieldID", Text(field, "ExtraFieldID"));
                xw.WriteAttributeString("Value", pair.Value.Text.Trim());
                xw.WriteAttributeString("OrigExtraValueID", _fields.Columns.Contains("ExtraValueID")
                    ? UIHelperClass.NZ(field["ExtraValueID", DataRowVersion.Original], "").ToString() : "");
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        /// <summary>Fields that take several values (one per line) as &lt;MultipleExtraFields&gt;&lt;Table ExtraFieldID Value/&gt;….</summary>
        public void GetMultipleExtraFieldXML(XmlTextWriter xw)
        {
            xw.WriteStartElement("MultipleExtraFields");
            foreach (var pair in _boxes.Where(p => Flag(p.Key, "AllowMultiple")))
            {
                foreach (string value in pair.Value.Lines.Select(l => l.Trim()).Where(l => l.Length > 0))
                {
                    xw.WriteStartElement("Table");
                    xw.WriteAttributeString("ExtraFieldID", Text(pair.Key, "ExtraFieldID"));
                    xw.WriteAttributeString("Value", value);
                    xw.WriteEndElement();
                }
            }
            xw.WriteEndElement();
        }

        // Key attributes: bus key -> system type code of the extra field.
        private static readonly Dictionary<string, string> KeyAttributeCodes = new Dictionary<string, string>
        {
            { "ABN", "ABN" }, { "ACN", "ACN" }, { "TFN", "TFN" }, { "DocReference2", "TFN" },
            { "DocReference1", "BALMTH" }, { "DateOfBirth", "DOB" }
        };

        private void OnMainDetailsKeyAttributes(object sender, EventArgs e)
        {
            var args = e as FrameworkEventArgs;
            if (args == null || !args.PropertyBag.Contains(EntityTagLabel) || Convert.ToString(args.PropertyBag[EntityTagLabel]) != _entityTag)
                return;
            foreach (var key in KeyAttributeCodes)
            {
                if (!args.PropertyBag.Contains(key.Key)) continue;
                TextBox box = BoxForCode(key.Value) ?? (key.Value == "TFN" ? BoxForCode("IRD") : null);
                if (box == null) continue;
                object value = args.PropertyBag[key.Key];
                box.Text = value is DateTime date ? (date.Year <= 1900 ? "" : date.ToShortDateString()) : Convert.ToString(value);
            }
        }

        /// <summary>Sends the key attributes typed here back to the main details page.</summary>
        private void PublishKeyAttributes()
        {
            if (_entityTag.Length == 0) return;
            var args = new FrameworkEventArgs();
            args.PropertyBag.Add(EntityTagLabel, _entityTag);
            AddIfPresent(args, "ABN", "ABN");
            AddIfPresent(args, "ACN", "ACN");
            if (!AddIfPresent(args, "TFN", "TFN")) AddIfPresent(args, "TFN", "IRD");
            TextBox dob = BoxForCode("DOB");
            if (dob != null)
            {
                DateTime date;
                args.PropertyBag.Add("DateOfBirth", DateTime.TryParse(dob.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : new DateTime(1900, 1, 1));
            }
            CSSFormEventHandler.Instance.FrameWorkEvent(ThisForm, "ToUpdateContactKeyAttributes", args);
        }

        private bool AddIfPresent(FrameworkEventArgs args, string key, string code)
        {
            TextBox box = BoxForCode(code);
            if (box == null) return false;
            args.PropertyBag.Add(key, box.Text.Trim());
            return true;
        }

        private TextBox BoxForCode(string code)
        {
            if (!_fields.Columns.Contains("ExtraFieldSystemTypeCode")) return null;
            return _boxes.Where(p => string.Equals(Text(p.Key, "ExtraFieldSystemTypeCode"), code, StringComparison.OrdinalIgnoreCase))
                         .Select(p => p.Value).FirstOrDefault();
        }

        private bool IsMandatory(DataRow field) => Flag(field, "Mandatory") || Flag(field, "IsMandatory");

        private static bool Flag(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row[column] is DBNull) return false;
            object v = row[column];
            return v is bool b ? b : v.ToString() == "1" || v.ToString().Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        private static string Text(DataRow row, string column) =>
            row.Table.Columns.Contains(column) ? UIHelperClass.NZ(row[column], "").ToString() : "";
    }
}
