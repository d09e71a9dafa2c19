// Stand-in for the MYOB CSSInterface remoting contract: what one running instance hands another over IPC.
namespace MYOB.CSSInterface
{
    public interface IRemoteHost
    {
        ICSSHost GetHost();
        bool LoggedIn { get; }
    }
}
