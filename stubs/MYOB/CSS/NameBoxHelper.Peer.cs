// Stand-in for MYOB.CSS.NameBoxHelper: turns an AF EditBox into a client-name box (autocomplete over the Central client
// list, ids kept with the names). Needs the AF and WS stand-ins.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MYOB.AF.Core.DataObjects;
using MYOB.AF.Core.UXControls;
using MYOB.Central.Common.Enums;

namespace MYOB.CSS
{
    public static class NameBoxHelper
    {
        public static void Configure(string connectionKey, ContactClientSupplierSearch.AutoCompleteListTypes listType, EditBox box)
        {
            Configure(connectionKey, listType, box, null, TextBoxMode.IdText, false, string.Empty, false, false);
        }

        /// <summary>
        /// Fills the box with the clients (FindClient: clients and prospects; ClientsOnly: clients) and sets it up:
        /// find-button picture, text mode, whether the button takes the picture's size, the message shown for a name not
        /// in the list (and whether to check), and whether inactive clients are listed.
        /// </summary>
        public static void Configure(string connectionKey, ContactClientSupplierSearch.AutoCompleteListTypes listType, EditBox box,
            Image buttonImage, TextBoxMode textBoxMode, bool useButtonImageSize, string autoValidateMessage, bool autoValidateName,
            bool includeInactive)
        {
            if (box == null) return;
            var items = new List<KeyValuePair<int, string>>();
            var seen = new HashSet<int>();
            AddClients(items, seen, connectionKey, eFindType.Clients, includeInactive);
            if (listType == ContactClientSupplierSearch.AutoCompleteListTypes.FindClient)
                AddClients(items, seen, connectionKey, eFindType.Prospects, includeInactive);

            box.SetItems(items);
            box.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            if (buttonImage != null) box.ButtonImage = buttonImage;
            box.TextBoxMode = textBoxMode;
            box.UseButtonImageSize = useButtonImageSize;
            box.AutoValidateMessage = autoValidateMessage;
            box.AutoValidateName = autoValidateName;
        }

        /// <summary>True when the name in the box belongs to more than one listed client.</summary>
        public static bool HasDuplicatedNames(EditBox box, object tag)
        {
            if (box == null || string.IsNullOrEmpty(box.Text)) return false;
            int count = 0;
            foreach (var item in box.Items)
                if (string.Equals(item.Value, box.Text.Trim(), StringComparison.OrdinalIgnoreCase) && ++count > 1) return true;
            return false;
        }

        private static void AddClients(List<KeyValuePair<int, string>> items, HashSet<int> seen, string connectionKey, eFindType type, bool includeInactive)
        {
            var options = includeInactive ? SearchOptions.GetInactive : SearchOptions.None;
            DataSet found = MYOB.Central.WS.WebServices.Find.Search(connectionKey, type, "%", 0, options);
            if (found == null || found.Tables.Count == 0) return;
            DataTable table = found.Tables[0];
            if (!table.Columns.Contains("ID") || !table.Columns.Contains("Name")) return;
            foreach (DataRow row in table.Rows)
            {
                if (row["ID"] == DBNull.Value) continue;
                int id = Convert.ToInt32(row["ID"]);
                if (seen.Add(id)) items.Add(new KeyValuePair<int, string>(id, Convert.ToString(row["Name"])));
            }
        }
    }
}
