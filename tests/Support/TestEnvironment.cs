using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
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

        /// <summary>Runs <paramref name="action"/> and returns the exceptions that reached the program's unhandled-exception handler meanwhile.</summary>
        protected static List<Exception> Unhandled(Action action)
        {
            var errors = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += record;
            try { action(); }
            finally { Application.ThreadException -= record; }
            return errors;
        }
    }
}
