using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// The signed-in employee's permissions: the security groups they belong to and the tasks those groups grant,
    /// as the server stores them. Task names come in two styles, "#Client #Add Job" (also "#Help @Can Run Script")
    /// and "[Client] [Delete List]"; both name the same task when their parts match (case is ignored).
    /// </summary>
    public class Security
    {
        private static readonly object Lock = new object();
        private static int _loadedFor = -1;
        private static string _loadedKey;
        private static HashSet<string> _granted = new HashSet<string>();
        private static HashSet<string> _known = new HashSet<string>();

        /// <summary>Loads the employee's permissions; returns the number of security groups they belong to (0 = none).</summary>
        public int GetSecurityPermissions(int employeeId)
        {
            return Load(employeeId);
        }

        /// <summary>True if the signed-in employee may do the task.</summary>
        public static bool SecForm(string task)
        {
            EnsureLoaded();
            lock (Lock)
                return _granted.Contains(Normalise(task));
        }

        /// <summary>True if the task is defined in the database (whoever holds it).</summary>
        public static bool TaskExists(string task)
        {
            EnsureLoaded();
            lock (Lock)
                return _known.Contains(Normalise(task));
        }

        private static void EnsureLoaded()
        {
            bool stale;
            lock (Lock)
                stale = _loadedFor != LocalSettings.EmployeeID || _loadedKey != LocalSettings.ConnectionStringKey;
            if (stale)
                Load(LocalSettings.EmployeeID);
        }

        private static int Load(int employeeId)
        {
            var granted = new HashSet<string>();
            var known = new HashSet<string>();
            var groups = 0;
            if (employeeId > 0)
            {
                // Tables[0]: the employee's security groups; Tables[1]: every task (TaskName) and whether one of those groups grants it (Granted)
                var data = WebServices.Core.GetSecurityPermissions(LocalSettings.ConnectionStringKey, employeeId);
                groups = data.Tables[0].Rows.Count;
                foreach (DataRow row in data.Tables[1].Rows)
                {
                    var name = Normalise(Convert.ToString(row["TaskName"]));
                    known.Add(name);
                    if (row["Granted"] != DBNull.Value && Convert.ToBoolean(row["Granted"]))
                        granted.Add(name);
                }
            }
            lock (Lock)
            {
                _granted = granted;
                _known = known;
                _loadedFor = employeeId;
                _loadedKey = LocalSettings.ConnectionStringKey;
            }
            return groups;
        }

        /// <summary>"#A #B", "#A @B" and "[A] [B]" all become "a|b".</summary>
        internal static string Normalise(string task)
        {
            task = (task ?? string.Empty).Trim();
            IEnumerable<string> parts;
            if (task.StartsWith("["))
                parts = Regex.Matches(task, @"\[([^\]]*)\]").Cast<Match>().Select(m => m.Groups[1].Value);
            else if (task.StartsWith("#") || task.StartsWith("@"))
                parts = task.Split(new[] { '#', '@' }, StringSplitOptions.RemoveEmptyEntries);
            else
                parts = new[] { task };
            return string.Join("|", parts.Select(p => Regex.Replace(p.Trim(), @"\s+", " ").ToLowerInvariant()).Where(p => p.Length > 0));
        }
    }
}
