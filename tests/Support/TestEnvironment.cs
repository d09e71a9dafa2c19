using System;
using System.IO;
using MYOB.Central.WS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    /// <summary>Each test starts from the shipped Central data, written to a working copy of its own.</summary>
    public abstract class TestBase : IDisposable
    {
        static TestBase()
        {
            Environment.SetEnvironmentVariable("VPM_CENTRAL_DATA", Path.Combine(Path.GetTempPath(), "vpm-tests-" + Guid.NewGuid().ToString("N"), "CentralData.xml"));
            Environment.SetEnvironmentVariable("VPM_OUTBOX", Path.Combine(Path.GetTempPath(), "vpm-tests-outbox-" + Guid.NewGuid().ToString("N")));
        }

        protected TestBase()
        {
            DataStore.Reset();
        }

        public virtual void Dispose()
        {
            Session.End();
            DataStore.Reset();
        }

        /// <summary>Runs <paramref name="action"/> while the server cannot write its store (a folder stands where its file goes).</summary>
        protected static void StoreFails(Action action)
        {
            File.Delete(DataStore.WorkingFile);
            Directory.CreateDirectory(DataStore.WorkingFile);
            try { action(); }
            finally { Directory.Delete(DataStore.WorkingFile); }
        }
    }
}
