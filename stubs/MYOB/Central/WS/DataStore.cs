// Stand-in for the Central web-services server's database (see README): the tables of CentralData.xml, shipped beside
// the program, loaded into one DataSet. Writes are saved to a working copy, so what one screen saves the next one reads.
using System;
using System.Data;
using System.IO;

namespace MYOB.Central.WS
{
    public static partial class DataStore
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
                        DefineCoreTables(ds);
                        DefineJobTables(ds);
                        ds.ReadXml(File.Exists(WorkingFile) ? WorkingFile : SourceFile, XmlReadMode.IgnoreSchema);
                        ds.AcceptChanges();
                        _data = ds;
                    }
                    return _data;
                }
            }
        }

        static partial void DefineCoreTables(DataSet ds);
        static partial void DefineJobTables(DataSet ds);

        /// <summary>Adds a table: each column is "Name" (string) or "Name:type" with type int, long, bool, date, decimal,
        /// double or guid; a leading '+' makes the column the table's auto-numbered key.</summary>
        internal static DataTable AddTable(DataSet ds, string name, params string[] columns)
        {
            if (ds.Tables.Contains(name)) return ds.Tables[name]; // defined by both areas (same key; the later one names fewer columns)
            var table = ds.Tables.Add(name);
            foreach (var spec in columns)
            {
                var key = spec.StartsWith("+");
                var parts = spec.TrimStart('+').Split(':');
                var type = parts.Length < 2 ? typeof(string) : parts[1] switch
                {
                    "int" => typeof(int), "long" => typeof(long), "bool" => typeof(bool), "date" => typeof(DateTime),
                    "decimal" => typeof(decimal), "double" => typeof(double), "guid" => typeof(Guid),
                    _ => throw new ArgumentException("Unknown column type " + parts[1]),
                };
                var column = table.Columns.Add(parts[0], type);
                if (key)
                {
                    column.AutoIncrement = true;
                    column.AutoIncrementSeed = 1;
                    table.PrimaryKey = new[] { column };
                }
            }
            return table;
        }

        public static DataTable Table(string name) => Data.Tables[name] ?? throw new InvalidOperationException("No table " + name + " in the Central data.");

        public static void Save()
        {
            lock (_lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(WorkingFile)));
                Data.WriteXml(WorkingFile, XmlWriteMode.IgnoreSchema);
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
