// Stand-in for MYOB.AF.Core.Telemetry: usage tracking. Nothing leaves the machine; each tracked feature is one debug log line.
using System;
using MYOB.Central.Common.AppServices;

namespace MYOB.AF.Core.Telemetry
{
    /// <summary>A feature use to be tracked: a name and its properties.</summary>
    public class TrackableFeature
    {
        public TrackableFeature(string name, params string[] properties) { Name = name; Properties = properties ?? new string[0]; }
        public string Name { get; private set; }
        public string[] Properties { get; private set; }
        public override string ToString() { return Name + "(" + string.Join(", ", Properties) + ")"; }
    }

    public static class TrackableFeatures
    {
        public static TrackableFeature AFHotfix(string hotfixList) { return new TrackableFeature("AFHotfix", hotfixList); }

        public static TrackableFeature AFUserLogin(string user, bool loggedInWithMyMyob, string region, string userRegion)
        {
            return new TrackableFeature("AFUserLogin", user, loggedInWithMyMyob.ToString(), region, userRegion);
        }

        public static TrackableFeature AFServerConnected(string version, string edition, string versionFullText)
        {
            return new TrackableFeature("AFServerConnected", version, edition, versionFullText);
        }

        public static TrackableFeature AFCreateClient() { return new TrackableFeature("AFCreateClient"); }

        public static class AccountantFramework
        {
            public static class Startup
            {
                /// <summary>Names of the start-up steps.</summary>
                public static class Elements
                {
                    public const string Splash = "Splash";
                    public const string Login = "Login";
                    public const string MainForm = "MainForm";
                }
            }
        }
    }

    public static class TelemetryService
    {
        private static string _session;

        public static void Init(string serialNumber, string productVersion, string productName)
        {
            _session = productName + " " + productVersion;
            Logger.Instance.Debug("Telemetry", "Telemetry kept local for " + _session + " (serial '" + serialNumber + "')");
        }

        public static void Track(object feature)
        {
            if (feature == null) return;
            Logger.Instance.Debug("Telemetry", "Feature used: " + feature);
        }
    }
}
