using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table employee.</summary>
    public class WtEmployee : WtDbRecord<WtEmployee>
    {
        /// <summary>
        /// Each constant equals the string its matching property passes to Get and Set. Renaming a
        /// column means changing the constant, the column list and the property together, or
        /// lookups by constant and by property would diverge.
        /// </summary>
        public const string sEMP_KEY = "emp_key";
        public const string sBADGE_NO = "badge_no";
        public const string sEMP_ID = "emp_id";
        public const string sRECORD_STATUS = "record_status";
        public const string sSTATUS = "status";
        public const string sEMP_SECURITYLEVEL = "emp_securitylevel";
        public const string sAPPROVAL_REQUIRED = "approval_required";
        public const string sMANAGER_APPROVAL_REQUIRED = "manager_approval_required";
        public const string sAPPROVAL_ON_OVERTIME_ONLY = "approval_on_overtime_only";

        /// <summary>
        /// The list is built from literal pieces joined with +, so each piece but the last must end
        /// in a comma; without it "record_status" and "dept_id" would fuse into
        /// "record_statusdept_id". Every name here has one property below, passing the same text to
        /// Get and Set.
        /// </summary>
        public WtEmployee() : base("employee",
            "emp_key,emp_id,badge_no,emp_fname,emp_mname,emp_lname,emp_login,emp_password," +
            "emp_securitylevel,emp_pcpunch_view,emp_job_description,emp_country,status,record_status," +
            "dept_id,group_id,manager_key,approval_required,manager_approval_required," +
            "approval_on_overtime_only,never_export_payroll,full_time_emp,hourly_emp,base_time_zone," +
            "birth_date,start_date,termination_date,next_review,street,street2,city,state,zip_code," +
            "phone,office_phone,email,emergency_contact_info,gender,race,ss_number,qb_entityref_listid") { }

        /// <summary>
        /// The value-typed getters unbox directly. A stored null, or a value boxed as another type
        /// (a long instead of an int, say), throws rather than converting; only the string getters
        /// can return null.
        /// </summary>
        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        /// <summary>
        /// EmpId is decimal while EmpKey is int, so code that compares the two must convert one of
        /// them.
        /// </summary>
        public decimal EmpId { get { return (decimal)Get("emp_id"); } set { Set("emp_id", value); } }
        public string BadgeNo { get { return (string)Get("badge_no"); } set { Set("badge_no", value); } }
        public string EmpFname { get { return (string)Get("emp_fname"); } set { Set("emp_fname", value); } }
        public string EmpMname { get { return (string)Get("emp_mname"); } set { Set("emp_mname", value); } }
        public string EmpLname { get { return (string)Get("emp_lname"); } set { Set("emp_lname", value); } }
        public string EmpLogin { get { return (string)Get("emp_login"); } set { Set("emp_login", value); } }
        public string EmpPassword { get { return (string)Get("emp_password"); } set { Set("emp_password", value); } }
        public int EmpSecuritylevel { get { return (int)Get("emp_securitylevel"); } set { Set("emp_securitylevel", value); } }
        public int EmpPcpunchView { get { return (int)Get("emp_pcpunch_view"); } set { Set("emp_pcpunch_view", value); } }
        public string EmpJobDescription { get { return (string)Get("emp_job_description"); } set { Set("emp_job_description", value); } }
        public string EmpCountry { get { return (string)Get("emp_country"); } set { Set("emp_country", value); } }
        public string Status { get { return (string)Get("status"); } set { Set("status", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
        public int DeptId { get { return (int)Get("dept_id"); } set { Set("dept_id", value); } }
        /// <summary>
        /// GroupId is decimal, the same type as WtGroups.GrpId, so it can be compared with a
        /// group's id without conversion.
        /// </summary>
        public decimal GroupId { get { return (decimal)Get("group_id"); } set { Set("group_id", value); } }
        /// <summary>
        /// ManagerKey is an int like EmpKey, so it can be compared directly with another employee's
        /// EmpKey.
        /// </summary>
        public int ManagerKey { get { return (int)Get("manager_key"); } set { Set("manager_key", value); } }
        public bool ApprovalRequired { get { return (bool)Get("approval_required"); } set { Set("approval_required", value); } }
        public bool ManagerApprovalRequired { get { return (bool)Get("manager_approval_required"); } set { Set("manager_approval_required", value); } }
        public bool ApprovalOnOvertimeOnly { get { return (bool)Get("approval_on_overtime_only"); } set { Set("approval_on_overtime_only", value); } }
        public bool NeverExportPayroll { get { return (bool)Get("never_export_payroll"); } set { Set("never_export_payroll", value); } }
        /// <summary>
        /// FullTimeEmp and HourlyEmp are typed as string, not bool like the approval flags above,
        /// so code reading them must compare text.
        /// </summary>
        public string FullTimeEmp { get { return (string)Get("full_time_emp"); } set { Set("full_time_emp", value); } }
        public string HourlyEmp { get { return (string)Get("hourly_emp"); } set { Set("hourly_emp", value); } }
        public string BaseTimeZone { get { return (string)Get("base_time_zone"); } set { Set("base_time_zone", value); } }
        /// <summary>
        /// The date properties are non-nullable DateTime, so reading one whose column holds null
        /// throws; a caller that expects an empty date, such as an unset TerminationDate, cannot
        /// read it through these properties.
        /// </summary>
        public DateTime BirthDate { get { return (DateTime)Get("birth_date"); } set { Set("birth_date", value); } }
        public DateTime StartDate { get { return (DateTime)Get("start_date"); } set { Set("start_date", value); } }
        public DateTime TerminationDate { get { return (DateTime)Get("termination_date"); } set { Set("termination_date", value); } }
        public DateTime NextReview { get { return (DateTime)Get("next_review"); } set { Set("next_review", value); } }
        public string Street { get { return (string)Get("street"); } set { Set("street", value); } }
        public string Street2 { get { return (string)Get("street2"); } set { Set("street2", value); } }
        public string City { get { return (string)Get("city"); } set { Set("city", value); } }
        public string State { get { return (string)Get("state"); } set { Set("state", value); } }
        public string ZipCode { get { return (string)Get("zip_code"); } set { Set("zip_code", value); } }
        public string Phone { get { return (string)Get("phone"); } set { Set("phone", value); } }
        public string OfficePhone { get { return (string)Get("office_phone"); } set { Set("office_phone", value); } }
        public string Email { get { return (string)Get("email"); } set { Set("email", value); } }
        public string EmergencyContactInfo { get { return (string)Get("emergency_contact_info"); } set { Set("emergency_contact_info", value); } }
        public string Gender { get { return (string)Get("gender"); } set { Set("gender", value); } }
        public string Race { get { return (string)Get("race"); } set { Set("race", value); } }
        public string SsNumber { get { return (string)Get("ss_number"); } set { Set("ss_number", value); } }
        public string QbEntityrefListid { get { return (string)Get("qb_entityref_listid"); } set { Set("qb_entityref_listid", value); } }
    }
}
