/*
 * Maps one row of bioscan_fingerprints, including the finger_print bytes, and exposes the fp_id
 * column name for building keys.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table bioscan_fingerprints.</summary>
    public class WtBioFingerPrints : WtDbRecord<WtBioFingerPrints>
    {
        /// <summary>
        /// The column name for AddKeyField or AddSortByField, such as
        /// AddKeyField(WtBioFingerPrints.sFP_ID) before Retrieve.
        /// </summary>
        public const string sFP_ID = "fp_id";

        public WtBioFingerPrints() : base("bioscan_fingerprints",
            "fp_id,badge_no,finger_index,finger_print,password,privilege,user_enabled,user_name," +
            "lastupdated") { }

        public int FpId { get { return (int)Get("fp_id"); } set { Set("fp_id", value); } }
        public int BadgeNo { get { return (int)Get("badge_no"); } set { Set("badge_no", value); } }
        public int FingerIndex { get { return (int)Get("finger_index"); } set { Set("finger_index", value); } }
        /// <summary>
        /// byte[] is not a value type, so a NULL finger_print reads as null rather than an empty
        /// array; loaded bytes are stored without conversion.
        /// </summary>
        public byte[] FingerPrint { get { return (byte[])Get("finger_print"); } set { Set("finger_print", value); } }
        public string Password { get { return (string)Get("password"); } set { Set("password", value); } }
        public int Privilege { get { return (int)Get("privilege"); } set { Set("privilege", value); } }
        /// <summary>
        /// user_enabled loads as true only from a bool true or from a value that is "T" once
        /// trimmed and upper-cased.
        /// </summary>
        public bool UserEnabled { get { return (bool)Get("user_enabled"); } set { Set("user_enabled", value); } }
        public string UserName { get { return (string)Get("user_name"); } set { Set("user_name", value); } }
        public DateTime Lastupdated { get { return (DateTime)Get("lastupdated"); } set { Set("lastupdated", value); } }
    }
}
