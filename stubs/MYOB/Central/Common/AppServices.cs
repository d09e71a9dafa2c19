// Stand-in for MYOB.Central.Common.AppServices (see README).
namespace MYOB.Central.Common.AppServices
{
    public static partial class MessageService
    {
    }
}
