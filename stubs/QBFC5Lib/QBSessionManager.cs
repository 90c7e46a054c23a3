// Stands in for QBFC5Lib.QBSessionManager, the SDK's connection to the accounting package (a host
// program that can't be had here). A session opens the company file its BeginSession names: a text
// file, one record a line, a kind and its fields as tab-separated Name=Value pairs, e.g.
//     Country=US
//     Employee	ListID=E1	EditSequence=1	FirstName=Ada	LastName=Pay	IsActive=true	IsUsingTimeData=false
//     PayrollItemWage	ListID=W1	Name=Regular	IsActive=true
// Queries answer from it (the employees, the wage payroll items, the time entries; it holds no
// customers, vendors, items or transactions, so their queries find nothing and their adds and
// changes are refused); an employee's change and a new time entry are written back to it:
//     TimeTracking	TxnID=1	TxnDate=2024-01-02	EntityRef=E1	PayrollItemWageRef=W1	Duration=08:00:00	...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace QBFC5Lib
{
    public class QBSessionManager
    {
        /// <summary>The qbXML versions the stand-in answers.</summary>
        private static readonly string[] Versions = { "1.0", "1.1", "2.0", "2.1", "3.0", "4.0", "5.0" };

        private string m_sFile;
        private string m_sCountry;
        private List<Dictionary<string, string>> m_Records;

        public void OpenConnection(string sAppId, string sAppName)
        {
        }

        public void BeginSession(string sCompanyFile, ENOpenMode mode)
        {
            // An empty name throws here, unlike the SDK, where an empty company file name opens
            // the company file already open in the host program.
            if (string.IsNullOrEmpty(sCompanyFile))
                throw new InvalidOperationException("No company file is open: the session must name one");
            m_Records = new List<Dictionary<string, string>>();
            foreach (string sLine in File.ReadAllLines(sCompanyFile))
            {
                if (sLine.Trim() == "")
                    continue;
                string[] parts = sLine.Split('\t');
                Dictionary<string, string> rec = new Dictionary<string, string>();
                rec["Kind"] = parts[0].Contains("=") ? "" : parts[0];
                foreach (string sPart in parts.Where(p => p.Contains("=")))
                    rec[sPart.Substring(0, sPart.IndexOf('='))] = sPart.Substring(sPart.IndexOf('=') + 1);
                m_Records.Add(rec);
            }
            m_sFile = sCompanyFile;
            m_sCountry = m_Records.Where(r => r.ContainsKey("Country")).Select(r => r["Country"]).FirstOrDefault() ?? "US";
        }

        public void EndSession()
        {
            m_sFile = null;
            m_Records = null;
        }

        /// <summary>
        /// Does nothing here, while the SDK's CloseConnection ends the connection that
        /// OpenConnection made.
        /// </summary>
        public void CloseConnection()
        {
        }

        public string GetCurrentCompanyFileName()
        {
            return m_sFile;
        }

        public Array QBXMLVersionsForSession
        {
            get { return SessionVersions(); }
        }

        /// <summary>
        /// Gives the fixed Versions list for every company file, with the country put in front of
        /// each version for a non-US file (a CA file gives CA1.0 to CA5.0), rather than the
        /// versions the host program reports.
        /// </summary>
        private string[] SessionVersions()
        {
            Session();
            return Versions.Select(v => m_sCountry == "US" ? v : m_sCountry + v).ToArray();
        }

        /// <summary>A request set of the company's edition, of a version the stand-in speaks.</summary>
        public IMsgSetRequest CreateMsgSetRequest(string sCountry, short nMajor, short nMinor)
        {
            Session();
            if (sCountry != m_sCountry)
                throw new InvalidOperationException("The company file is of the " + m_sCountry + " edition, not " + sCountry);
            if (!Versions.Contains(nMajor + "." + nMinor))
                throw new InvalidOperationException("qbXML version " + nMajor + "." + nMinor + " is not supported");
            IMsgSetRequest rq = new IMsgSetRequest();
            rq.Country = sCountry;
            return rq;
        }

        public IMsgSetResponse DoRequests(IMsgSetRequest request)
        {
            Session();
            IMsgSetResponse response = new IMsgSetResponse();
            foreach (object rq in request.Requests)
                response.ResponseList.Items.Add(Answer(rq));
            return response;
        }

        private void Session()
        {
            if (m_Records == null)
                throw new InvalidOperationException("No session has begun");
        }

        private IResponse Answer(object rq)
        {
            IResponse rs = new IResponse();
            if (rq is IHostQuery)
            {
                IHostRet host = new IHostRet();
                host.SupportedQBXMLVersionList.Items.AddRange(SessionVersions());
                rs.Detail = host;
            }
            else if (rq is IEmployeeQuery)
            {
                IORListQuery q = ((IEmployeeQuery)rq).ORListQuery;
                IEmployeeRetList list = new IEmployeeRetList();
                foreach (Dictionary<string, string> rec in Find("Employee", q))
                    list.Items.Add(Employee(rec));
                rs.Detail = list.Count > 0 ? list : null;
            }
            else if (rq is IPayrollItemWageQuery)
            {
                IPayrollItemWageRetList list = new IPayrollItemWageRetList();
                foreach (Dictionary<string, string> rec in Find("PayrollItemWage", ((IPayrollItemWageQuery)rq).ORListQuery))
                {
                    IPayrollItemWageRet ret = new IPayrollItemWageRet();
                    ret.ListID = QBValue<string>.Of<IQBIDType>(rec["ListID"]);
                    ret.Name = Str(rec, "Name");
                    ret.IsActive = Bool(rec, "IsActive");
                    ret.TimeCreated = Time(rec, "TimeCreated");
                    ret.TimeModified = Time(rec, "TimeModified");
                    list.Items.Add(ret);
                }
                rs.Detail = list.Count > 0 ? list : null;
            }
            else if (rq is ITimeTrackingQuery)
            {
                ITimeTrackingRetList list = new ITimeTrackingRetList();
                // Every time entry in the file is returned and the query's filters are ignored,
                // unlike the SDK, which returns only the entries that match them.
                foreach (Dictionary<string, string> rec in m_Records.Where(r => r["Kind"] == "TimeTracking"))
                    list.Items.Add(TimeEntry(rec));
                rs.Detail = list.Count > 0 ? list : null;
            }
            else if (rq is IEmployeeMod)
            {
                IEmployeeMod mod = (IEmployeeMod)rq;
                Dictionary<string, string> rec = Record("Employee", mod.ListID.GetValue());
                if (rec == null)
                    return Error(rs, 500, "The employee " + mod.ListID.GetValue() + " is not in the company file");
                if (Str(rec, "EditSequence") == null || rec["EditSequence"] != mod.EditSequence.GetValue())
                    return Error(rs, 3180, "The employee has been changed since it was read");
                // Only the IsUsingTimeData flag is taken from the change and its other fields are
                // ignored, unlike the SDK, which changes each field the request sets.
                if (mod.EmployeePayrollInfoMod.IsUsingTimeDataToCreatePaychecks.IsSet)
                    rec["IsUsingTimeData"] = mod.EmployeePayrollInfoMod.IsUsingTimeDataToCreatePaychecks.Value ? "true" : "false";
                rec["EditSequence"] = (int.Parse(rec["EditSequence"]) + 1).ToString();
                rec["TimeModified"] = DateTime.Now.ToString("s");
                Save();
                rs.Detail = Employee(rec);
            }
            else if (rq is ITimeTrackingAdd)
            {
                ITimeTrackingAdd add = (ITimeTrackingAdd)rq;
                if (!add.TxnDate.IsSet || !add.Duration.IsSet || Record("Employee", add.EntityRef.ListID.IsSet ? add.EntityRef.ListID.Value : "") == null)
                    return Error(rs, 3140, "A time entry needs a date, a duration and an employee of the company file");
                if (add.PayrollItemWageRef.ListID.IsSet && Record("PayrollItemWage", add.PayrollItemWageRef.ListID.Value) == null)
                    return Error(rs, 3140, "The wage payroll item " + add.PayrollItemWageRef.ListID.Value + " is not in the company file");
                Dictionary<string, string> rec = new Dictionary<string, string>();
                rec["Kind"] = "TimeTracking";
                rec["TxnID"] = (m_Records.Count(r => r["Kind"] == "TimeTracking") + 1).ToString();
                rec["TxnDate"] = add.TxnDate.Value.ToString("yyyy-MM-dd");
                rec["EntityRef"] = add.EntityRef.ListID.Value;
                foreach (KeyValuePair<string, IQBBaseRef> kv in new Dictionary<string, IQBBaseRef> { { "PayrollItemWageRef", add.PayrollItemWageRef },
                    { "CustomerRef", add.CustomerRef }, { "ItemServiceRef", add.ItemServiceRef }, { "ClassRef", add.ClassRef } })
                    if (kv.Value.ListID.IsSet)
                        rec[kv.Key] = kv.Value.ListID.Value;
                rec["Duration"] = add.Duration.Value.ToString("c");
                if (add.Rate.IsSet)
                    rec["Rate"] = add.Rate.Value.ToString(CultureInfo.InvariantCulture);
                rec["IsBillable"] = add.IsBillable.IsSet && add.IsBillable.Value ? "true" : "false";
                if (add.Notes.IsSet)
                    rec["Notes"] = add.Notes.Value.Replace('\t', ' ');
                rec["TimeCreated"] = rec["TimeModified"] = DateTime.Now.ToString("s");
                rec["EditSequence"] = "1";
                m_Records.Add(rec);
                Save();
                rs.Detail = TimeEntry(rec);
            }
            else if (rq.GetType().Name.EndsWith("Query"))
            {
                rs.StatusCode = 1;
                rs.StatusMessage = "A query request did not find a matching object in the company file";
            }
            else
            {
                return Error(rs, 3250, "The company file holds no " + rq.GetType().Name.Substring(1));
            }
            return rs;
        }

        private static IResponse Error(IResponse rs, int nCode, string sMessage)
        {
            rs.StatusCode = nCode;
            rs.StatusSeverity = "Error";
            rs.StatusMessage = sMessage;
            return rs;
        }

        /// <summary>The records of a kind the list query asks for (its list ids, or those changed since its date).</summary>
        private IEnumerable<Dictionary<string, string>> Find(string sKind, IORListQuery q)
        {
            return m_Records.Where(r => r["Kind"] == sKind
                && (q.ListIDList.Count == 0 || r.ContainsKey("ListID") && q.ListIDList.Items.Contains(r["ListID"]))
                && (!q.ListFilter.FromModifiedDate.IsSet || Time(r, "TimeModified") == null || Time(r, "TimeModified").Value >= q.ListFilter.FromModifiedDate.Value));
        }

        private Dictionary<string, string> Record(string sKind, string sListId)
        {
            return m_Records.FirstOrDefault(r => r["Kind"] == sKind && r.ContainsKey("ListID") && r["ListID"] == sListId);
        }

        private static IEmployeeRet Employee(Dictionary<string, string> rec)
        {
            IEmployeeRet ret = new IEmployeeRet();
            ret.ListID = QBValue<string>.Of<IQBIDType>(rec["ListID"]);
            ret.EditSequence = Str(rec, "EditSequence");
            ret.Name = Str(rec, "Name");
            ret.FirstName = Str(rec, "FirstName");
            ret.MiddleName = Str(rec, "MiddleName");
            ret.LastName = Str(rec, "LastName");
            ret.IsActive = Bool(rec, "IsActive");
            ret.TimeCreated = Time(rec, "TimeCreated");
            ret.TimeModified = Time(rec, "TimeModified");
            ret.EmployeePayrollInfo = new IEmployeePayrollInfo();
            ret.EmployeePayrollInfo.IsUsingTimeDataToCreatePaychecks = Bool(rec, "IsUsingTimeData");
            return ret;
        }

        private static ITimeTrackingRet TimeEntry(Dictionary<string, string> rec)
        {
            ITimeTrackingRet ret = new ITimeTrackingRet();
            ret.TxnID = QBValue<string>.Of<IQBIDType>(rec["TxnID"]);
            ret.TxnNumber = QBValue<int>.Of<IQBIntType>(int.Parse(rec["TxnID"]));
            ret.TxnDate = QBValue<DateTime>.Of<IQBDateType>(DateTime.ParseExact(rec["TxnDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture));
            ret.EditSequence = Str(rec, "EditSequence");
            ret.Notes = Str(rec, "Notes");
            ret.IsBillable = Bool(rec, "IsBillable");
            ret.TimeCreated = Time(rec, "TimeCreated");
            ret.TimeModified = Time(rec, "TimeModified");
            if (rec.ContainsKey("Rate"))
                ret.Rate = QBValue<double>.Of<IQBPriceType>(double.Parse(rec["Rate"], CultureInfo.InvariantCulture));
            return ret;
        }

        private static IQBStringType Str(Dictionary<string, string> rec, string sName)
        {
            return rec.ContainsKey(sName) ? QBValue<string>.Of<IQBStringType>(rec[sName]) : null;
        }

        private static IQBBoolType Bool(Dictionary<string, string> rec, string sName)
        {
            return rec.ContainsKey(sName) ? QBValue<bool>.Of<IQBBoolType>(bool.Parse(rec[sName])) : null;
        }

        private static IQBDateTimeType Time(Dictionary<string, string> rec, string sName)
        {
            return rec.ContainsKey(sName) ? QBValue<DateTime>.Of<IQBDateTimeType>(DateTime.Parse(rec[sName], CultureInfo.InvariantCulture)) : null;
        }

        /// <summary>Writes the company file back, one record a line as it was read.</summary>
        private void Save()
        {
            File.WriteAllLines(m_sFile, m_Records.Select(r => string.Join("\t",
                (r["Kind"] == "" ? new string[0] : new[] { r["Kind"] }).Concat(r.Where(kv => kv.Key != "Kind").Select(kv => kv.Key + "=" + kv.Value)))).ToArray());
        }
    }
}
