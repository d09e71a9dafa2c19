using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using MYOB.CSS;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class Remote
    {

        public Remote()
        {

        }

        public void RegisterChannel()
        {

            try
            {

                BinaryServerFormatterSinkProvider serverProv = new BinaryServerFormatterSinkProvider();
                serverProv.TypeFilterLevel = TypeFilterLevel.Low;

                Hashtable props = new Hashtable();
                props["portName"] = CssContext.DefaultChannelName;
                props["name"] = CssContext.DefaultChannelName;
                props["exclusiveAddressUse"] = true;

                IpcChannel channel = new IpcChannel(props, null, serverProv);
                ChannelServices.RegisterChannel(channel, false);

                RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteHost), "RemoteHost", WellKnownObjectMode.Singleton);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(Host), "Host", WellKnownObjectMode.Singleton);

            }
            catch (Exception)
            {
                LocalSettings.WriteTraceItem("Unable to register ipc channel");
            }
        }

        public string RegisterNamedChannel(string serverName, string database)
        {
            IpcChannel channel;
            string channelName = string.Empty;

            int counter = 0;
            BinaryServerFormatterSinkProvider serverProv = new BinaryServerFormatterSinkProvider();
            Hashtable props = new Hashtable();
            serverProv.TypeFilterLevel = TypeFilterLevel.Low;

            props = new Hashtable();
            channelName = CssContext.GetChannelName(serverName, database, counter);
            props["portName"] = channelName;
            props["name"] = channelName;
            props["exclusiveAddressUse"] = true;

            channel = null;
            do
            {
                try
                {
                    channel = new IpcChannel(props, null, serverProv);
                }
                catch (Exception ex) when (ex is RemotingException || ex is System.Reflection.TargetInvocationException)
                {
                    serverProv = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Low }; // Mono: a failed channel spoils the provider
                    counter += 1;
                    channelName = CssContext.GetChannelName(serverName, database, counter);
                    props["portName"] = channelName;
                    props["name"] = channelName;
                }
            } while (channel == null && counter < 10);
            try
            {
                ChannelServices.RegisterChannel(channel, false);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteHost), "RemoteHost", WellKnownObjectMode.Singleton);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(Host), "Host", WellKnownObjectMode.Singleton);

            }
            catch (RemotingException)
            {
                LocalSettings.WriteTraceItem("Unable to register ipc channel" + CssContext.GetChannelName(serverName, database));
            }
            return channelName;
        }

        public RemoteHost ReturnRemoteHost()
        {
            RemoteHost r;

            try
            {
                r = Activator.GetObject(typeof(RemoteHost), "ipc://" + CssContext.DefaultChannelName + "/RemoteHost") as RemoteHost;
            }
            catch (Exception)
            {
                LocalSettings.WriteTraceItem("Unable to retrieve remote host");
                r = null;
            }
            return r;
        }

        public static void UnRegisterChannel()
        {
            try
            {
                UnRegisterNamedChannel(CssContext.DefaultChannelName);

            }
            catch (Exception)
            {
                LocalSettings.WriteTraceItem("Unable to unregister ipc channel");
            }
        }

        public static void UnRegisterNamedChannel(string lookupChannelName)
        {
            IpcChannel channel;
            foreach (IChannel r in ChannelServices.RegisteredChannels)
            {
                if (r is IpcChannel)
                {
                    channel = (IpcChannel)r;
                    if (string.Compare(channel.ChannelName, lookupChannelName, true) == 0)
                    {
                        try
                        {
                            ChannelServices.UnregisterChannel(channel);
                        }
                        catch (RemotingException ex)
                        {
                            LocalSettings.WriteTraceItem("Unable to unregister ipc channel `" + lookupChannelName + "`" + "\r\n" + ex.Message);
                        }
                        break;
                    }
                }
            }

        }
    }
}
