/*
 * Maps one row of absent_codes onto typed properties; every column has a property, so each
 * column's type comes from that property.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table absent_codes.</summary>
    public class WtAbsentCodes : WtDbRecord<WtAbsentCodes>
    {
        public WtAbsentCodes() : base("absent_codes", "abs_code,abs_desc,abs_pay_code,abs_paid,abs_overtime") { }

        public int AbsCode { get { return (int)Get("abs_code"); } set { Set("abs_code", value); } }
        public string AbsDesc { get { return (string)Get("abs_desc"); } set { Set("abs_desc", value); } }
        public int AbsPayCode { get { return (int)Get("abs_pay_code"); } set { Set("abs_pay_code", value); } }
        /// <summary>
        /// abs_paid and abs_overtime are ints; a loaded value of another type goes through
        /// Convert.ChangeType with the invariant culture.
        /// </summary>
        public int AbsPaid { get { return (int)Get("abs_paid"); } set { Set("abs_paid", value); } }
        public int AbsOvertime { get { return (int)Get("abs_overtime"); } set { Set("abs_overtime", value); } }
    }
}
