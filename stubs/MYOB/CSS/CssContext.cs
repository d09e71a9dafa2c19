// Stand-in for MYOB.CSS.CssContext: the process-wide plug-in context (current host, context string) and the IPC channel naming
// used to find another running instance signed on to the same server and database.
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Text;
using MYOB.CSSInterface;

namespace MYOB.CSS
{
    public partial class CssContext
    {
        /// <summary>How many numbered channels one server/database pair may have (Remote.RegisterNamedChannel tries 0..9).</summary>
        private const int MaxChannelCounter = 10;

        private static readonly CssContext _instance = new CssContext();
        private static readonly object _clientChannelLock = new object();
        private static IpcClientChannel _clientChannel;

        public static CssContext Instance { get { return _instance; } }

        /// <summary>The channel every instance listens on when central remoting is switched on.</summary>
        public static string DefaultChannelName { get { return "MYOB.CSS.Central"; } }

        /// <summary>The host of this process (the product's Host once signed in).</summary>
        public CSSHost Host { get; set; }

        /// <summary>The context string of the signed-on session.</summary>
        public string Context { get; set; }

        public static string GetChannelName(string serverName, string databaseName)
        {
            return GetChannelName(serverName, databaseName, 0);
        }

        /// <summary>A channel name for a server/database pair and a counter, safe to use as a file or pipe name.</summary>
        public static string GetChannelName(string serverName, string databaseName, int counter)
        {
            var name = new StringBuilder("MYOB.CSS.");
            foreach (char c in ((serverName ?? "") + "." + (databaseName ?? "")).ToLowerInvariant())
                name.Append(char.IsLetterOrDigit(c) || c == '.' || c == '-' || c == '_' ? c : '_');
            name.Append('.').Append(counter);
            return name.ToString();
        }

        /// <summary>
        /// The host of another running instance signed on to this server and database, or null when none answers.
        /// Never throws.
        /// </summary>
        public ICSSHost GetNamedHost(string serverName, string databaseName)
        {
            if (string.IsNullOrEmpty(serverName) || string.IsNullOrEmpty(databaseName)) return null;
            try
            {
                EnsureClientChannel();
            }
            catch (Exception)
            {
                return null;
            }

            for (int counter = 0; counter < MaxChannelCounter; counter++)
            {
                try
                {
                    string url = "ipc://" + GetChannelName(serverName, databaseName, counter) + "/RemoteHost";
                    var remote = (IRemoteHost)Activator.GetObject(typeof(IRemoteHost), url);
                    if (remote == null || !remote.LoggedIn) continue;
                    ICSSHost host = remote.GetHost();
                    if (host != null) return host;
                }
                catch (Exception)
                {
                    // nobody listening on this channel (or it went away): try the next one
                }
            }
            return null;
        }

        private static void EnsureClientChannel()
        {
            lock (_clientChannelLock)
            {
                if (_clientChannel != null) return;
                foreach (IChannel channel in ChannelServices.RegisteredChannels)
                {
                    // a server IpcChannel registered by this process can also send
                    if (channel is IpcChannel || channel is IpcClientChannel) return;
                }
                // the parameterless constructor: Mono's (name, provider) one throws
                _clientChannel = new IpcClientChannel();
                ChannelServices.RegisterChannel(_clientChannel, false);
            }
        }
    }
}
