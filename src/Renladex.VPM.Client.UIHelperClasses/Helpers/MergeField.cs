using System;
using System.Data;
using System.Linq;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Mail-merge fields: the server's merge data made ready for merging into documents and e-mails.</summary>
    public class MergeField
    {
        /// <summary>
        /// A copy of the server's merge data whose merge rows (Tables[2]) hold no empty text values: a missing text field
        /// merges as "" and text is trimmed. Key and number columns are left as they are (DBNull means "none" there).
        /// </summary>
        public DataSet PostProcessMergeData(DataSet mergeData)
        {
            DataSet result = mergeData.Copy();
            if (result.Tables.Count < 3)
            {
                return result;
            }

            DataTable rows = result.Tables[2];
            var textColumns = rows.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(string) && !c.ReadOnly).ToList();
            foreach (DataRow row in rows.Rows)
            {
                foreach (DataColumn column in textColumns)
                {
                    row[column] = row[column] == DBNull.Value ? string.Empty : ((string)row[column]).Trim();
                }
            }
            rows.AcceptChanges();
            return result;
        }
    }
}
