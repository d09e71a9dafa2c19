// Stand-in for the Central web-services server's database (see README): the tables of CentralData.xml, shipped beside
// the program, loaded into one DataSet. Writes are saved to a working copy, so what one screen saves the next one reads.
using System;
using System.Data;
using System.IO;

namespace MYOB.Central.WS
{
    public static class DataStore
    {
        private static DataSet _data;
        private static readonly object _lock = new object();

        /// <summary>The shipped data file, beside the program.</summary>
        public static string SourceFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CentralData.xml");

        /// <summary>The working copy: VPM_CENTRAL_DATA, else CentralData.work.xml in the user's application data.</summary>
        public static string WorkingFile =>
            Environment.GetEnvironmentVariable("VPM_CENTRAL_DATA") ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VPM", "CentralData.work.xml");

        public static DataSet Data
        {
            get
            {
                lock (_lock)
                {
                    if (_data == null)
                    {
                        var ds = new DataSet("CentralData");
                        ds.ReadXml(File.Exists(WorkingFile) ? WorkingFile : SourceFile, XmlReadMode.ReadSchema);
                        _data = ds;
                    }
                    return _data;
                }
            }
        }

        public static DataTable Table(string name) => Data.Tables[name] ?? throw new InvalidOperationException("No table " + name + " in the Central data.");

        public static void Save()
        {
            lock (_lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(WorkingFile)));
                Data.WriteXml(WorkingFile, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>Forgets the loaded data and the working copy, so the next read starts from the shipped file.</summary>
        public static void Reset()
        {
            lock (_lock)
            {
                _data = null;
                if (File.Exists(WorkingFile)) File.Delete(WorkingFile);
            }
        }
    }
}
