/*
 * Holds one user_preferences row: an employee key, a form number and a code, plus a recent id,
 * value and date. Each is read and written by column name through the base record with a fixed
 * cast.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table user_preferences.</summary>
    public class WtUserPreferences : WtDbRecord<WtUserPreferences>
    {
        public WtUserPreferences() : base("user_preferences", "emp_key,form_no,code,recent_id,recent_value,recent_date") { }

        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public int FormNo { get { return (int)Get("form_no"); } set { Set("form_no", value); } }
        public string Code { get { return (string)Get("code"); } set { Set("code", value); } }
        public int RecentId { get { return (int)Get("recent_id"); } set { Set("recent_id", value); } }
        public string RecentValue { get { return (string)Get("recent_value"); } set { Set("recent_value", value); } }
        public DateTime RecentDate { get { return (DateTime)Get("recent_date"); } set { Set("recent_date", value); } }
    }
}
