// Stand-in for the AF family-group data service (the vendor's spelling): the family groups of the Central data.
using System.Data;
using MYOB.Central.WS;

namespace MYOB.AF.BusinessLogic.Client
{
    public static class FalimyGroupBlo
    {
        /// <summary>FamilyGroupID and FamilyGroupDesc, after a blank row (id 0) when includeBlank.</summary>
        public static DataTable GetFamilyGroupList(bool includeBlank)
        {
            var table = new DataTable("FamilyGroups");
            table.Columns.Add("FamilyGroupID", typeof(int));
            table.Columns.Add("FamilyGroupDesc", typeof(string));
            if (includeBlank) table.Rows.Add(0, "");
            foreach (DataRow r in DataStore.Table("FamilyGroups").Select("", "FamilyGroupDesc")) table.Rows.Add(r["FamilyGroupId"], r["FamilyGroupDesc"]);
            return table;
        }
    }
}
