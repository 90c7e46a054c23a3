/*
 * Wraps one payroll_codes row. The constructor registers the table and five column names with the
 * base record, and the properties read and write those columns by the same names.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table payroll_codes.</summary>
    public class WtPayrollCodes : WtDbRecord<WtPayrollCodes>
    {
        public WtPayrollCodes() : base("payroll_codes", "paycd_id,paycd_payroll_cd,paycd_desc,qb_entityref_listid,record_status") { }

        public int PaycdId { get { return (int)Get("paycd_id"); } set { Set("paycd_id", value); } }
        public string PaycdPayrollCd { get { return (string)Get("paycd_payroll_cd"); } set { Set("paycd_payroll_cd", value); } }
        public string PaycdDesc { get { return (string)Get("paycd_desc"); } set { Set("paycd_desc", value); } }
        /// <summary>
        /// The string getters pass a stored null through unchanged, unlike the int getters, which
        /// throw on it.
        /// </summary>
        public string QbEntityrefListid { get { return (string)Get("qb_entityref_listid"); } set { Set("qb_entityref_listid", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
