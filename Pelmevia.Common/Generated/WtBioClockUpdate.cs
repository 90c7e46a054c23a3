/*
 * Maps one row of bioclock_update, a badge_no with its lastupdate time.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table bioclock_update.</summary>
    public class WtBioClockUpdate : WtDbRecord<WtBioClockUpdate>
    {
        public WtBioClockUpdate() : base("bioclock_update", "badge_no,lastupdate") { }

        public int BadgeNo { get { return (int)Get("badge_no"); } set { Set("badge_no", value); } }
        /// <summary>
        /// A NULL lastupdate reads as DateTime.MinValue.
        /// </summary>
        public DateTime Lastupdate { get { return (DateTime)Get("lastupdate"); } set { Set("lastupdate", value); } }
    }
}
