/*
 * Maps one row of the absences table onto typed properties through WtDbRecord, which reads the
 * column list once per type, on the first construction, and keeps it in static fields.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table absences.</summary>
    public class WtAbsences : WtDbRecord<WtAbsences>
    {
        /// <summary>
        /// absence_id carries type letter i and has no property, so it is reached by name, as with
        /// SetFieldValue or AddKeyField; every other column needs a property named by its
        /// capitalised parts, or the first construction fails.
        /// </summary>
        public WtAbsences() : base("absences",
            "absence_id:i,emp_key,absence_date,absence_code,absence_time,absence_added_by," +
            "absence_added_on,absence_removed_by,absence_removed_on,record_status") { }

        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public DateTime AbsenceDate { get { return (DateTime)Get("absence_date"); } set { Set("absence_date", value); } }
        public int AbsenceCode { get { return (int)Get("absence_code"); } set { Set("absence_code", value); } }
        public int AbsenceTime { get { return (int)Get("absence_time"); } set { Set("absence_time", value); } }
        public int AbsenceAddedBy { get { return (int)Get("absence_added_by"); } set { Set("absence_added_by", value); } }
        public DateTime AbsenceAddedOn { get { return (DateTime)Get("absence_added_on"); } set { Set("absence_added_on", value); } }
        /// <summary>
        /// A NULL absence_removed_by reads as 0 and a NULL absence_removed_on as DateTime.MinValue,
        /// because Get falls back to the type's default.
        /// </summary>
        public int AbsenceRemovedBy { get { return (int)Get("absence_removed_by"); } set { Set("absence_removed_by", value); } }
        public DateTime AbsenceRemovedOn { get { return (DateTime)Get("absence_removed_on"); } set { Set("absence_removed_on", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
