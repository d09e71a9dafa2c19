using System;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class RemoteHost : MarshalByRefObject, IRemoteHost
    {

        public RemoteHost()
        {

        }

        public ICSSHost GetHost()
        {
            return LocalSettings.Host;
        }

        public bool LoggedIn
        {
            get { return LocalSettings.LoggedIn; }
        }
    }
}
