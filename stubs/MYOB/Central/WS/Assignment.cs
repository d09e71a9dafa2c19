// Stand-in for the Central web services (see README): the Assignment service (assignments, jobs, job schedules,
// stationing, creating and rolling forward jobs) over the stored data set.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services.Protocols;
using System.Xml;
using static MYOB.Central.WS.DataStore;

namespace MYOB.Central.WS.WebServices
{
    public static class Assignment
    {
        private const int CheckNameAction = 1, PartialRollForwardAction = 2;

        /// <summary>The assignment (Tables[0]: code, name, type, office, department, client) and its jobs (Tables[1]).</summary>
        public static DataSet Get_Assignment_Data(string connectionKey, int assignmentId, int employeeId)
        {
            var ds = new DataSet("AssignmentData");
            var info = ds.Tables.Add("Assignment");
            foreach (var c in new[] { "AssignmentId", "ClientId", "Code", "Name", "AssignmentDescription", "ClientName", "ClientCode",
                                      "OfficeName", "DepartmentName", "CompanyName", "CentreName", "AssignmentStatusId" })
                info.Columns.Add(c, c.EndsWith("Id") ? typeof(int) : typeof(string));
            var a = Row("Assignments", "AssignmentId", assignmentId);
            if (a != null)
            {
                var client = Row("Clients", "ClientId", a["ClientId"]);
                info.Rows.Add(a["AssignmentId"], a["ClientId"], a["Code"], a["Name"],
                    Lookup("AssignmentTypes", "AssignmentTypeId", a["AssignmentTypeId"], "AssignmentDescription"),
                    ClientName(client), Val(client, "Code"),
                    Lookup("Offices", "OfficeId", a["OfficeId"], "OfficeName"),
                    Lookup("Departments", "DepartmentId", a["DepartmentId"], "DepartmentName"),
                    Lookup("Companies", "CompanyId", a["CompanyId"], "CompanyName"),
                    Lookup("Centres", "CentreId", a["CentreId"], "CentreName"), a["AssignmentStatusId"]);
            }
            ds.Tables.Add(JobTable("Jobs", Rows("AssignmentSchedules", "AssignmentId = " + assignmentId, "EndDate")));
            return ds;
        }

        /// <summary>The stationing choices, by index: 0 companies, 1 offices, 2 departments, 3 centres, 4 nominals,
        /// 5 employees, 6 employees a job can be assigned to.</summary>
        public static DataSet RetrieveJobStationedData(string connectionKey)
        {
            var ds = new DataSet("Stationed");
            foreach (var name in new[] { "Companies", "Offices", "Departments", "Centres", "Nominals" })
                ds.Tables.Add(Table(name).Copy());
            var employees = ds.Tables.Add("Employees");
            employees.Columns.Add("EmployeeID", typeof(int));
            employees.Columns.Add("EmployeeName");
            foreach (DataRow e in Rows("Employees", "", "LastName, FirstName"))
                employees.Rows.Add(e["EmployeeId"], EmployeeName(e["EmployeeId"]));
            var assignable = employees.Copy();
            assignable.TableName = "AssignedTo";
            ds.Tables.Add(assignable);
            return ds;
        }

        /// <summary>The stationing a new job starts with: the template's (assignTemplateId > 0), else the client's.</summary>
        public static DataSet RetrieveJobStationedDefaults(string connectionKey, int assignTemplateId, int clientId)
        {
            var ds = new DataSet("StationedDefaults");
            var t = ds.Tables.Add("Defaults");
            foreach (var c in new[] { "Company", "Dept", "Office", "Manager", "Partner", "Centre", "Nominal" }) t.Columns.Add(c, typeof(int));
            t.Columns.Add("PartnerName");
            var template = Row("AssignmentTemplates", "AssignTemplateId", assignTemplateId);
            var client = Row("Clients", "ClientId", clientId);
            object Pick(string column)
            {
                var v = Val(template, column);
                return v == DBNull.Value ? Val(client, column) : v;
            }
            var row = t.Rows.Add(Pick("CompanyId"), Pick("DepartmentId"), Pick("OfficeId"), Pick("ManagerId"), Pick("PartnerId"),
                Pick("CentreId"), Pick("NominalId"));
            row["PartnerName"] = (object)EmployeeName(row["Partner"]) ?? DBNull.Value;
            return ds;
        }

        /// <summary>The stages of a schedule template (table StageTemplates); no rows when the template has no schedule.</summary>
        public static DataSet RetrieveJobSchedDetails(string connectionKey, int assignTemplateId)
        {
            var ds = new DataSet("ScheduleDetails");
            ds.Tables.Add(StageTable("StageTemplates", Rows("StageTemplates", "AssignTemplateId = " + assignTemplateId, "Step")));
            return ds;
        }

        /// <summary>A job to edit (or the assignment a job is added to, when assignmentScheduleId is 0): tables
        /// AssignmentDetails, StageDetails, JobNames and ScheduleDetails.</summary>
        public static DataSet RetrieveJobDetails(string connectionKey, int assignmentId, int assignmentScheduleId)
        {
            var a = Row("Assignments", "AssignmentId", assignmentId) ?? throw Fault("Assignment " + assignmentId + " does not exist.");
            var job = assignmentScheduleId > 0 ? Row("AssignmentSchedules", "AssignmentScheduleId", assignmentScheduleId) : null;
            if (assignmentScheduleId > 0 && (job == null || Int(job["AssignmentId"]) != assignmentId))
                throw Fault("Job " + assignmentScheduleId + " is not a job of assignment " + assignmentId + ".");
            var ds = new DataSet("JobDetails");
            var details = ds.Tables.Add("AssignmentDetails");
            foreach (var c in new[] { "NameRight", "CodeRight", "ClientName" }) details.Columns.Add(c);
            foreach (var c in new[] { "AssignTemplateId", "CompanyId", "DepartmentId", "OfficeId", "ManagerId", "PartnerId", "CentreId", "NominalId" })
                details.Columns.Add(c, typeof(int));
            var d = details.Rows.Add(a["Name"], a["Code"], ClientName(Row("Clients", "ClientId", a["ClientId"])), a["AssignTemplateId"]);
            foreach (var c in new[] { "CompanyId", "DepartmentId", "OfficeId", "ManagerId", "PartnerId", "CentreId", "NominalId" })
                d[c] = Val(job, c) != DBNull.Value ? job[c] : a[c];
            ds.Tables.Add(StageTable("StageDetails", job == null ? new DataRow[0] : Rows("ScheduleStages", "AssignmentScheduleId = " + assignmentScheduleId, "Step")));
            var names = ds.Tables.Add("JobNames");
            names.Columns.Add("Description");
            foreach (DataRow j in Rows("AssignmentSchedules", "AssignmentId = " + assignmentId, "Description"))
                names.Rows.Add(j["Description"]);
            ds.Tables.Add(JobTable("ScheduleDetails", job == null ? new DataRow[0] : new[] { job }));
            return ds;
        }

        /// <summary>The names of the jobs on the client's assignment with the given code.</summary>
        public static DataSet RetrieveJobNames(string connectionKey, int clientId, string assignCode)
        {
            var ds = new DataSet("JobNames");
            var t = ds.Tables.Add("JobNames");
            t.Columns.Add("Description");
            foreach (DataRow a in Rows("Assignments", "ClientId = " + clientId))
                if (string.Equals(a["Code"].ToString(), assignCode, StringComparison.OrdinalIgnoreCase))
                    foreach (DataRow j in Rows("AssignmentSchedules", "AssignmentId = " + a["AssignmentId"], "Description"))
                        t.Rows.Add(j["Description"]);
            return ds;
        }

        /// <summary>Creates the assignments and jobs of a &lt;NewJobs&gt; document; returns the created jobs.</summary>
        public static DataSet CreateJobs(string connectionKey, string xml)
        {
            var doc = Load(xml, "NewJobs");
            var clientId = Int(doc.SelectSingleNode("/NewJobs/ClientDetails/Client/@ClientId")?.Value);
            var client = Row("Clients", "ClientId", clientId) ?? throw Fault("Client " + clientId + " does not exist.");
            var templates = doc.SelectNodes("/NewJobs/ClientDetails/Assign/Table").Cast<XmlElement>()
                .Select(e => Int(e.GetAttribute("AssignTemplateId"), -1)).ToList();
            foreach (XmlElement jd in doc.SelectNodes("/NewJobs/JobDetails"))
                if (!templates.Contains(JobTemplate(jd)))
                    throw Fault("The job details name template " + JobTemplate(jd) + ", which no new assignment uses.");
            var created = CreatedTable();
            lock (Data)
            {
                // one assignment per Assign/Table, keyed by its template id (-1 = a new assignment without a template)
                var byTemplate = new Dictionary<int, DataRow>();
                foreach (XmlElement e in doc.SelectNodes("/NewJobs/ClientDetails/Assign/Table"))
                {
                    var templateId = Int(e.GetAttribute("AssignTemplateId"), -1);
                    var template = Row("AssignmentTemplates", "AssignTemplateId", templateId);
                    var a = Table("Assignments").NewRow();
                    a["ClientId"] = clientId;
                    a["AssignTemplateId"] = template == null ? (object)DBNull.Value : templateId;
                    a["Name"] = e.GetAttribute("AssignName");
                    a["Code"] = e.GetAttribute("AssignCode");
                    a["AssignmentTypeId"] = Int(e.GetAttribute("AssignmentType"), Int(Val(template, "AssignmentTypeId")));
                    a["AssignmentStatusId"] = 1;
                    var defaults = RetrieveJobStationedDefaults(connectionKey, templateId, clientId).Tables[0].Rows[0];
                    SetStationing(a, defaults["Company"], defaults["Office"], defaults["Dept"], defaults["Centre"], defaults["Nominal"],
                        defaults["Manager"], defaults["Partner"]);
                    Table("Assignments").Rows.Add(a);
                    byTemplate[templateId] = a;
                }
                foreach (XmlElement jd in doc.SelectNodes("/NewJobs/JobDetails"))
                {
                    var templateId = JobTemplate(jd);
                    var a = byTemplate[templateId];
                    var job = AddJob(a, jd, templateId);
                    if (job != null) created.Rows.Add(job["AssignmentScheduleId"], a["AssignmentId"], clientId, job["Description"]);
                }
                Save();
            }
            return created.DataSet;
        }

        /// <summary>Adds a job to an assignment (assignmentScheduleId 0) or updates a job, from the JobDetails of a
        /// &lt;NewJobs&gt; document; returns the added or updated job.</summary>
        public static DataSet UpdateAddJobs(string connectionKey, int assignmentId, int assignmentScheduleId, string xml)
        {
            var doc = Load(xml, "NewJobs");
            var a = Row("Assignments", "AssignmentId", assignmentId) ?? throw Fault("Assignment " + assignmentId + " does not exist.");
            var created = CreatedTable();
            lock (Data)
            {
                foreach (XmlElement jd in doc.SelectNodes("/NewJobs/JobDetails"))
                {
                    DataRow job;
                    if (assignmentScheduleId > 0)
                    {
                        job = Row("AssignmentSchedules", "AssignmentScheduleId", assignmentScheduleId);
                        if (job == null || Int(job["AssignmentId"]) != assignmentId)
                            throw Fault("Job " + assignmentScheduleId + " is not a job of assignment " + assignmentId + ".");
                        FillJob(job, jd);
                    }
                    else job = AddJob(a, jd, Int(a["AssignTemplateId"], -1));
                    if (job != null) created.Rows.Add(job["AssignmentScheduleId"], assignmentId, a["ClientId"], job["Description"]);
                }
                Save();
            }
            return created.DataSet;
        }

        /// <summary>Rolls jobs forward (see the &lt;RollForwardJobs&gt; document of the roll-forward wizard). Action 1 returns
        /// the jobs whose new name already exists on their assignment (a DataSet without tables when there are none);
        /// 2 creates the new jobs except those; 3 creates them all. The source jobs are left as they are.</summary>
        public static DataSet RollForwardJobs(string connectionKey, string xml, int action)
        {
            var doc = Load(xml, "RollForwardJobs");
            var duplicates = new DataTable("Duplicates");
            foreach (var c in new[] { "AssignmentScheduleId", "ScheduleName", "ClientCode", "ClientAssignmentName" })
                duplicates.Columns.Add(c, c == "AssignmentScheduleId" ? typeof(int) : typeof(string));
            var created = CreatedTable();

            // the jobs to roll: no schedules, no closed or held assignments, one job (the latest target) per assignment
            var jobs = new Dictionary<int, (DataRow job, XmlElement spec)>();
            foreach (XmlElement e in doc.SelectNodes("/RollForwardJobs/Job"))
            {
                var job = Row("AssignmentSchedules", "AssignmentScheduleId", Int(e.GetAttribute("AssignmentScheduleId")));
                if (job == null || Rows("ScheduleStages", "AssignmentScheduleId = " + job["AssignmentScheduleId"]).Length > 0) continue;
                var a = Row("Assignments", "AssignmentId", job["AssignmentId"]);
                if (a == null || Int(a["AssignmentStatusId"], 1) != 1) continue;
                var key = Int(a["AssignmentId"]);
                if (!jobs.TryGetValue(key, out var kept) || Date(job["EndDate"]) > Date(kept.job["EndDate"])) jobs[key] = (job, e);
            }

            lock (Data)
            {
                foreach (var (job, spec) in jobs.Values)
                {
                    var newName = spec["NewName"]?.InnerText.Trim() ?? "";
                    var a = Row("Assignments", "AssignmentId", job["AssignmentId"]);
                    var duplicate = Rows("AssignmentSchedules", "AssignmentId = " + a["AssignmentId"])
                        .Any(j => string.Equals(j["Description"].ToString(), newName, StringComparison.OrdinalIgnoreCase));
                    if (duplicate)
                    {
                        var client = Row("Clients", "ClientId", a["ClientId"]);
                        duplicates.Rows.Add(job["AssignmentScheduleId"], newName, Val(client, "Code"), ClientName(client) + "/" + a["Name"]);
                    }
                    if (action == CheckNameAction || (duplicate && action == PartialRollForwardAction)) continue;
                    var copy = RollForward(job, newName, spec);
                    created.Rows.Add(copy["AssignmentScheduleId"], a["AssignmentId"], a["ClientId"], copy["Description"]);
                }
                if (action != CheckNameAction) Save();
            }
            if (action != CheckNameAction) return created.DataSet;
            var result = new DataSet("RollForwardJobs");
            if (duplicates.Rows.Count > 0) result.Tables.Add(duplicates);
            return result;
        }

        /// <summary>The new job: a copy of the source job with the new name, the target (and start) moved by the increment,
        /// and the fields not retained cleared.</summary>
        private static DataRow RollForward(DataRow source, string newName, XmlElement spec)
        {
            var weeks = Int(spec.SelectSingleNode("Increment/Weeks")?.InnerText);
            var months = Int(spec.SelectSingleNode("Increment/Months")?.InnerText);
            bool Retained(string item) => string.Equals(spec.SelectSingleNode("RetainedItems/" + item)?.InnerText.Trim(), "Yes", StringComparison.OrdinalIgnoreCase);
            var table = Table("AssignmentSchedules");
            var copy = table.NewRow();
            foreach (DataColumn c in table.Columns)
                if (!c.AutoIncrement) copy[c] = source[c];
            copy["Description"] = newName;
            copy["StartDate"] = Shift(source["StartDate"], weeks, months);
            copy["EndDate"] = Shift(source["EndDate"], weeks, months);
            if (!Retained("AssignedTo")) copy["AssignedToEmployeeId"] = DBNull.Value;
            if (!Retained("Budget")) copy["FeeBudget"] = 0m;
            if (!Retained("Notes")) copy["Note"] = DBNull.Value;
            table.Rows.Add(copy);
            return copy;
        }

        /// <summary>A date moved by weeks or months; a month-end stays a month-end (31 Jan + 1 month = end of February).</summary>
        internal static object Shift(object date, int weeks, int months)
        {
            if (date == DBNull.Value) return date;
            var d = (DateTime)date;
            if (months == 0) return d.AddDays(7 * weeks);
            var moved = d.AddMonths(months);
            return d.Day == DateTime.DaysInMonth(d.Year, d.Month)
                ? new DateTime(moved.Year, moved.Month, DateTime.DaysInMonth(moved.Year, moved.Month))
                : moved;
        }

        // ---- helpers

        /// <summary>A client's name: the name of its contact.</summary>
        private static string ClientName(DataRow client) => client == null ? null : Db.ContactName(Int(client["ContactId"]));

        /// <summary>The template of the new assignment a JobDetails element belongs to (Stationed/@JobAssignTemplate).</summary>
        private static int JobTemplate(XmlElement jobDetails) => Int(jobDetails["Stationed"]?.GetAttribute("JobAssignTemplate"), -1);

        private static DataRow AddJob(DataRow assignment, XmlElement details, int templateId)
        {
            if (details.SelectSingleNode("Job|Schedule") == null)
            {
                // no job (job name "None"): any stationing given applies to the assignment
                ApplyStationing(assignment, details["Stationed"]);
                return null;
            }
            var table = Table("AssignmentSchedules");
            var job = table.NewRow();
            job["AssignmentId"] = assignment["AssignmentId"];
            foreach (var c in new[] { "CompanyId", "OfficeId", "DepartmentId", "CentreId", "NominalId", "ManagerId", "PartnerId" })
                job[c] = assignment[c];
            job["FeeBudget"] = 0m;
            FillJob(job, details);
            table.Rows.Add(job);
            if (details["Schedule"] != null)
                foreach (DataRow s in Rows("StageTemplates", "AssignTemplateId = " + templateId, "Step"))
                    Table("ScheduleStages").Rows.Add(null, job["AssignmentScheduleId"], s["Step"], s["StageDescription"],
                        s["TotalBudgetedTime"], s["MaxProjEndDate"], s["MilestoneDescription"]);
            return job;
        }

        private static void FillJob(DataRow job, XmlElement details)
        {
            if (details["Job"] is XmlElement j)
            {
                job["Description"] = j.GetAttribute("JobName");
                job["AssignedToEmployeeId"] = j.HasAttribute("AssignTo") ? (object)Int(j.GetAttribute("AssignTo")) : DBNull.Value;
                job["FeeBudget"] = Money(j.GetAttribute("Budget"));
                job["EndDate"] = j.HasAttribute("Target") ? (object)XmlDate(j.GetAttribute("Target")) : DBNull.Value;
                var note = details.SelectSingleNode("Notes//NoteText");
                job["Note"] = note == null ? (object)DBNull.Value : note.InnerText;
            }
            else if (details["Schedule"] is XmlElement s)
            {
                job["Description"] = s.GetAttribute("Description");
                job["StartDate"] = s.HasAttribute("StartDate") ? (object)XmlDate(s.GetAttribute("StartDate")) : DBNull.Value;
                job["EndDate"] = s.HasAttribute("EndDate") ? (object)XmlDate(s.GetAttribute("EndDate")) : DBNull.Value;
                job["FeeBudget"] = Money(s.GetAttribute("FeeBudget"));
                job["TimeProcessingCategoryTypeId"] = s.HasAttribute("TimeProcCatType") ? (object)Int(s.GetAttribute("TimeProcCatType")) : DBNull.Value;
            }
            ApplyStationing(job, details["Stationed"]);
        }

        private static void ApplyStationing(DataRow row, XmlElement stationed)
        {
            if (stationed == null || !stationed.HasAttribute("Company")) return;
            object A(string name) => stationed.HasAttribute(name) && Int(stationed.GetAttribute(name)) > 0 ? (object)Int(stationed.GetAttribute(name)) : DBNull.Value;
            SetStationing(row, A("Company"), A("Office"), A("Dept"), A("Centre"), A("Nominal"), A("Manager"), A("Partner"));
        }

        private static void SetStationing(DataRow row, object company, object office, object dept, object centre, object nominal, object manager, object partner)
        {
            row["CompanyId"] = company; row["OfficeId"] = office; row["DepartmentId"] = dept; row["CentreId"] = centre;
            row["NominalId"] = nominal; row["ManagerId"] = manager; row["PartnerId"] = partner;
        }

        private static DataTable JobTable(string name, IEnumerable<DataRow> jobs)
        {
            var t = new DataTable(name);
            t.Columns.Add("AssignmentScheduleId", typeof(int));
            t.Columns.Add("AssignmentId", typeof(int));
            t.Columns.Add("Description");
            t.Columns.Add("StartDate", typeof(DateTime));
            t.Columns.Add("EndDate", typeof(DateTime));
            t.Columns.Add("FeeBudget", typeof(decimal));
            t.Columns.Add("TimeProcessingCategoryTypeId", typeof(int));
            t.Columns.Add("AssignedToEmployeeId", typeof(int));
            t.Columns.Add("AssignedToEmployeeName");
            t.Columns.Add("Note");
            foreach (var j in jobs)
                t.Rows.Add(j["AssignmentScheduleId"], j["AssignmentId"], j["Description"], j["StartDate"], j["EndDate"], j["FeeBudget"],
                    j["TimeProcessingCategoryTypeId"], j["AssignedToEmployeeId"], (object)EmployeeName(j["AssignedToEmployeeId"]) ?? DBNull.Value, j["Note"]);
            return t;
        }

        private static DataTable StageTable(string name, IEnumerable<DataRow> stages)
        {
            var t = new DataTable(name);
            t.Columns.Add("Step", typeof(int));
            t.Columns.Add("StageDescription");
            t.Columns.Add("TotalBudgetedTime", typeof(decimal));
            t.Columns.Add("MaxProjEndDate", typeof(DateTime));
            t.Columns.Add("MilestoneDescription");
            foreach (var s in stages)
                t.Rows.Add(s["Step"], s["StageDescription"], s["TotalBudgetedTime"], s["MaxProjEndDate"], s["MilestoneDescription"]);
            return t;
        }

        private static DataTable CreatedTable()
        {
            var t = new DataSet("CreatedSchedules").Tables.Add("CreatedSchedules");
            t.Columns.Add("AssignmentScheduleId", typeof(int));
            t.Columns.Add("AssignmentId", typeof(int));
            t.Columns.Add("ClientId", typeof(int));
            t.Columns.Add("Description");
            return t;
        }

        private static XmlDocument Load(string xml, string root)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(xml ?? ""); }
            catch (XmlException ex) { throw Fault("The " + root + " document is not valid XML: " + ex.Message); }
            if (doc.DocumentElement?.Name != root) throw Fault("Expected a " + root + " document.");
            return doc;
        }

        private static decimal Money(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return 0m;
            var cleaned = new string(text.Where(ch => char.IsDigit(ch) || ch == '.' || ch == '-' || ch == '(').ToArray());
            var negative = cleaned.StartsWith("(") || cleaned.StartsWith("-");
            return decimal.TryParse(cleaned.Trim('(', '-'), NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? (negative ? -v : v) : 0m;
        }

        private static DateTime XmlDate(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture);

        private static DateTime Date(object value) => value == DBNull.Value ? DateTime.MinValue : (DateTime)value;

        internal static SoapException Fault(string message) => new SoapException(message, SoapException.ServerFaultCode);
    }
}
