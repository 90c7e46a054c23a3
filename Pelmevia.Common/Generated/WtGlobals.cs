using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table globals.</summary>
    public class WtGlobals : WtDbRecord<WtGlobals>
    {
        /// <summary>
        /// Pieces of the list are joined with +, and each ends in a comma so the next name starts a
        /// new entry; without it "sys_company_address2" and "sys_company_city" would join into one
        /// name.
        /// </summary>
        public WtGlobals() : base("globals",
            "sys_id,sys_db_version,databasebackup,sys_1st_day,sys_logon_req,sys_server_time_zone," +
            "sys_view_demographics,sys_restrict_employee_manager,sys_company_name,sys_company_address1,sys_company_address2," +
            "sys_company_city,sys_company_state,sys_company_zip,sys_company_phone,sys_pay_period,sys_pay_period_start," +
            "sys_pay_period_day1,sys_pay_period_day2,sys_payroll_export,sys_payroll_file,sys_payroll_company_id,sys_ignore_repeat") { }

        /// <summary>
        /// The int, bool and DateTime getters unbox the stored value, so a null or a value boxed as
        /// another numeric type throws a NullReferenceException or InvalidCastException rather than
        /// yielding a default.
        /// </summary>
        public int SysId { get { return (int)Get("sys_id"); } set { Set("sys_id", value); } }
        public string SysDbVersion { get { return (string)Get("sys_db_version"); } set { Set("sys_db_version", value); } }
        public string Databasebackup { get { return (string)Get("databasebackup"); } set { Set("databasebackup", value); } }
        public int Sys1stDay { get { return (int)Get("sys_1st_day"); } set { Set("sys_1st_day", value); } }
        public int SysLogonReq { get { return (int)Get("sys_logon_req"); } set { Set("sys_logon_req", value); } }
        /// <summary>
        /// The server time zone is stored as free text, as is each employee's BaseTimeZone, so
        /// comparing the two is a string comparison unless the caller parses them.
        /// </summary>
        public string SysServerTimeZone { get { return (string)Get("sys_server_time_zone"); } set { Set("sys_server_time_zone", value); } }
        public bool SysViewDemographics { get { return (bool)Get("sys_view_demographics"); } set { Set("sys_view_demographics", value); } }
        public bool SysRestrictEmployeeManager { get { return (bool)Get("sys_restrict_employee_manager"); } set { Set("sys_restrict_employee_manager", value); } }
        public string SysCompanyName { get { return (string)Get("sys_company_name"); } set { Set("sys_company_name", value); } }
        public string SysCompanyAddress1 { get { return (string)Get("sys_company_address1"); } set { Set("sys_company_address1", value); } }
        public string SysCompanyAddress2 { get { return (string)Get("sys_company_address2"); } set { Set("sys_company_address2", value); } }
        public string SysCompanyCity { get { return (string)Get("sys_company_city"); } set { Set("sys_company_city", value); } }
        public string SysCompanyState { get { return (string)Get("sys_company_state"); } set { Set("sys_company_state", value); } }
        public string SysCompanyZip { get { return (string)Get("sys_company_zip"); } set { Set("sys_company_zip", value); } }
        public string SysCompanyPhone { get { return (string)Get("sys_company_phone"); } set { Set("sys_company_phone", value); } }
        /// <summary>
        /// SysPayPeriod, SysPayPeriodDay1 and SysPayPeriodDay2 are plain ints and SysPayPeriodStart
        /// a DateTime; nothing in this record checks their ranges or that they agree with each
        /// other.
        /// </summary>
        public int SysPayPeriod { get { return (int)Get("sys_pay_period"); } set { Set("sys_pay_period", value); } }
        public DateTime SysPayPeriodStart { get { return (DateTime)Get("sys_pay_period_start"); } set { Set("sys_pay_period_start", value); } }
        public int SysPayPeriodDay1 { get { return (int)Get("sys_pay_period_day1"); } set { Set("sys_pay_period_day1", value); } }
        public int SysPayPeriodDay2 { get { return (int)Get("sys_pay_period_day2"); } set { Set("sys_pay_period_day2", value); } }
        /// <summary>The payroll export type (the code of the export definition), its file and the company id the payroll provider gave.</summary>
        public string SysPayrollExport { get { return (string)Get("sys_payroll_export"); } set { Set("sys_payroll_export", value); } }
        /// <summary>
        /// Both are plain strings; nothing here checks that the file or company id is set before an
        /// export reads them.
        /// </summary>
        public string SysPayrollFile { get { return (string)Get("sys_payroll_file"); } set { Set("sys_payroll_file", value); } }
        public string SysPayrollCompanyId { get { return (string)Get("sys_payroll_company_id"); } set { Set("sys_payroll_company_id", value); } }
        /// <summary>Minutes within which a repeated punch is ignored.</summary>
        public int SysIgnoreRepeat { get { return (int)Get("sys_ignore_repeat"); } set { Set("sys_ignore_repeat", value); } }
    }
}
