// Stand-in for the AF core data service: the practice's name from the Central data.
using MYOB.Central.WS;

namespace MYOB.AF.BusinessLogic.Core
{
    public static class CoreBlo
    {
        public static string GetPracticeName() => DataStore.Table("ServerInfo").Rows[0]["PracticeName"] as string ?? "";
    }
}
