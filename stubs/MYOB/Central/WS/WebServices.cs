// Stand-in for the Central web services (see README): the facades the program calls, running in-process on a stored data set.
namespace MYOB.Central.WS.WebServices
{
    public static partial class Core
    {
    }
}
