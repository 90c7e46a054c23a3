using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table globals.</summary>
    public class WtGlobals : WtDbRecord<WtGlobals>
    {
        public WtGlobals() : base("globals",
            "sys_id,sys_db_version,databasebackup,sys_1st_day,sys_logon_req,sys_server_time_zone," +
            "sys_view_demographics,sys_restrict_employee_manager") { }

        public int SysId { get { return (int)Get("sys_id"); } set { Set("sys_id", value); } }
        public string SysDbVersion { get { return (string)Get("sys_db_version"); } set { Set("sys_db_version", value); } }
        public string Databasebackup { get { return (string)Get("databasebackup"); } set { Set("databasebackup", value); } }
        public int Sys1stDay { get { return (int)Get("sys_1st_day"); } set { Set("sys_1st_day", value); } }
        public int SysLogonReq { get { return (int)Get("sys_logon_req"); } set { Set("sys_logon_req", value); } }
        public string SysServerTimeZone { get { return (string)Get("sys_server_time_zone"); } set { Set("sys_server_time_zone", value); } }
        public bool SysViewDemographics { get { return (bool)Get("sys_view_demographics"); } set { Set("sys_view_demographics", value); } }
        public bool SysRestrictEmployeeManager { get { return (bool)Get("sys_restrict_employee_manager"); } set { Set("sys_restrict_employee_manager", value); } }
    }
}
