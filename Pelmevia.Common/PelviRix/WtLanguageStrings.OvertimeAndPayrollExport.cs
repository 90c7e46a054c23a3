#pragma warning disable 1591

namespace PelviRix {
    
    
    public partial class WtLanguageStrings {
        
        /// <summary>
        /// Every getter below has this shape. The key literal passed to GetString is written
        /// separately from the property name, so renaming only the property keeps the lookup on the
        /// old key. Changing the key literal means the resource entry must carry the new name for
        /// the lookup to reach it.
        /// </summary>
        public static string NOTES_BTNCANCEL {
            // The getter holds no state of its own. It reads rmRes on each access and builds its
            // result from that, so two reads can differ if rmRes is reassigned between them.
            get {
                // The null test runs on every access rather than once. A read before rmRes is
                // assigned gets the fallback, and the same property returns resource text once
                // rmRes is set.
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("NOTES_BTNCANCEL").Replace("\\n", "\n");
                // Reached only when rmRes is null. Every property returns this one shared value in
                // that case, so a caller cannot tell from the result which key was requested.
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The key NOTES_GBSEPERATOR is passed exactly as spelled here, and the resource entry must
        /// use the same spelling for the lookup to find it.
        /// </summary>
        public static string NOTES_GBSEPERATOR {
            get {
                // Worked example of the conversion: if this entry held the characters x,
                // backslash, n, y, the getter returns x, a newline, then y. A backslash followed
                // by another letter, such as t, stays as two characters, because only the
                // backslash-n pair is replaced.
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("NOTES_GBSEPERATOR").Replace("\\n", "\n");
                // Same fallback as every other property, so code that compares this text against
                // another property's text sees them as equal while rmRes is null.
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// If this entry splits its text with backslash-n pairs, the caller receives real newlines.
        /// Code that measures or lays out the text therefore sees the split form, not the stored
        /// one.
        /// </summary>
        public static string NOTES_LBLNOTEINFO {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("NOTES_LBLNOTEINFO").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// NOTES_BTNOK, OTOVER_BTNOK and Rates_BTNOK are three separate keys. Each prefix fetches
        /// its own entry, even where the stored texts happen to match.
        /// </summary>
        public static string NOTES_BTNOK {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("NOTES_BTNOK").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The OTOVER_ keys start here and run through OTOVER_BTNCANCEL. They share the getter
        /// pattern and differ only in the key literal.
        /// </summary>
        public static string OTOVER_TOOLPREVIOUS {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_TOOLPREVIOUS").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Paired by name with OTOVER_TOOLPREVIOUS above, but the two read independent entries, and
        /// nothing in either getter links them.
        /// </summary>
        public static string OTOVER_TOOLNEXT {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_TOOLNEXT").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OTOVER_LBLPREVIOUSNEXT is a key of its own, not a joining of the two keys before it. The
        /// getter does no concatenation.
        /// </summary>
        public static string OTOVER_LBLPREVIOUSNEXT {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LBLPREVIOUSNEXT").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Fetched on each read, so a caller that stores the returned text keeps the value from
        /// that moment, even if rmRes changes later.
        /// </summary>
        public static string OTOVER_BTNHELP {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_BTNHELP").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_BTNOK {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_BTNOK").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The numbered OTOVER_LABEL, OTOVER_CBOT and OTOVER_CBOVER properties below carry their
        /// number inside the key literal. OTOVER_LABEL18 and OTOVER_LABEL19 are unrelated entries,
        /// and no index arithmetic is involved in choosing one.
        /// </summary>
        public static string OTOVER_LABEL18 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL18").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL19 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL19").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OTOVER_CBOT27 and OTOVER_CBOT7 differ only by the leading digit of the suffix. Each
        /// getter passes its full literal, so neither lookup can land on the other entry.
        /// </summary>
        public static string OTOVER_CBOT27 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT27").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The numbered properties are declared from high to low, but declaration order has no
        /// effect, since each property looks up its key independently.
        /// </summary>
        public static string OTOVER_CBOT7 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT7").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OTOVER_CBOVER7 sits beside OTOVER_CBOT7 in name only. The two getters share nothing
        /// except the rmRes reference.
        /// </summary>
        public static string OTOVER_CBOVER7 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOVER7").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OTOVER_LABEL16 and OTOVER_LABEL17 are declared in ascending order within their pair,
        /// while the pairs themselves descend. Either order gives the same results.
        /// </summary>
        public static string OTOVER_LABEL16 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL16").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL17 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL17").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Like the 27 and 7 pair above, OTOVER_CBOT26 and OTOVER_CBOT6 are distinct literal keys,
        /// not a number and its offset.
        /// </summary>
        public static string OTOVER_CBOT26 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT26").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT6 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT6").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOVER6 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOVER6").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The pattern of two labels, then CBOT2x, CBOTx and CBOVERx, repeats for each number down
        /// to 1. Each property in it is still a plain, independent lookup.
        /// </summary>
        public static string OTOVER_LABEL14 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL14").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL15 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL15").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT25 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT25").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT5 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT5").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOVER5 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOVER5").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL12 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL12").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL13 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL13").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Adding another numbered entry needs a new property with its own literal. The getters do
        /// not build keys from numbers at runtime.
        /// </summary>
        public static string OTOVER_CBOT24 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT24").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT4 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT4").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOVER4 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOVER4").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL10 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL10").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL11 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL11").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT23 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT23").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT3 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT3").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOVER3 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOVER3").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OTOVER_LABEL8 and OTOVER_LABEL9 continue the label pairs. The key is the exact literal,
        /// with no zero padding.
        /// </summary>
        public static string OTOVER_LABEL8 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL8").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL9 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL9").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT22 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT22").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT2 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT2").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOVER2 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOVER2").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OTOVER_LBLOT2 is a distinct key from OTOVER_LBLOT below, not a second value of it. Their
        /// order in the file does not matter, because each lookup stands alone.
        /// </summary>
        public static string OTOVER_LBLOT2 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LBLOT2").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LBLOT {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LBLOT").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Converted like every other entry, so any backslash-n pair stored under
        /// OTOVER_LBLOVERRIDE reaches the caller as a line break.
        /// </summary>
        public static string OTOVER_LBLOVERRIDE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LBLOVERRIDE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OTOVER_LABEL7 is declared before OTOVER_LABEL6, the reverse of the other pairs. This has
        /// no effect on the lookups.
        /// </summary>
        public static string OTOVER_LABEL7 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL7").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_LABEL6 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_LABEL6").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOT21 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT21").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OTOVER_CBOT1, like OTOVER_CBOT21 above, passes its whole literal, so the shorter key is
        /// not a prefix match for the longer one.
        /// </summary>
        public static string OTOVER_CBOT1 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOT1").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OTOVER_CBOVER1 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_CBOVER1").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Last of the OTOVER_ keys. OTOVER_BTNCANCEL, NOTES_BTNCANCEL, PAYEX_BTNCANCEL and
        /// Rates_BTNCANCEL each fetch a different entry.
        /// </summary>
        public static string OTOVER_BTNCANCEL {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("OTOVER_BTNCANCEL").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The PAYEX_ keys begin here and run through PAYEX_BUTTON1, using the same null test,
        /// lookup and newline conversion.
        /// </summary>
        public static string PAYEX_FORMPAYROLLEXPORT_TITLE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_FORMPAYROLLEXPORT_TITLE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// PAYEX_BTNHELP, OTOVER_BTNHELP and Rates_BTNHELP are separate entries, and a change to
        /// one leaves the others as they are.
        /// </summary>
        public static string PAYEX_BTNHELP {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_BTNHELP").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_GROUPBOX4 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_GROUPBOX4").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_BTNEXPORT {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_BTNEXPORT").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_BTNCANCEL {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_BTNCANCEL").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_GBEMPLOYEES {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_GBEMPLOYEES").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Returned text is only ever resource content or the shared fallback, never built from the
        /// key name itself.
        /// </summary>
        public static string PAYEX_CBSHOW {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_CBSHOW").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// An info entry like this one is a likely place for multi-line text. Stored backslash-n
        /// pairs come back as real newlines.
        /// </summary>
        public static string PAYEX_LBLFILTERINFO {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_LBLFILTERINFO").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_LBLFILTERGROUP {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_LBLFILTERGROUP").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_LBLFILTERDEPT {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_LBLFILTERDEPT").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Even a short entry goes through the same Replace call. Text without a backslash-n pair
        /// comes back with the same content.
        /// </summary>
        public static string PAYEX_LBLOR {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_LBLOR").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_GBPERIOD {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_GBPERIOD").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// PAYEX_LBLTO and PAYEX_LBLFROM are independent lookups. The getters impose no order
        /// between them.
        /// </summary>
        public static string PAYEX_LBLTO {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_LBLTO").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_LBLFROM {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_LBLFROM").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// PAYEX_DTFROMINFO is looked up by its literal like the rest. No date value is involved in
        /// producing the text.
        /// </summary>
        public static string PAYEX_DTFROMINFO {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_DTFROMINFO").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYEX_LBLPERIODINFO {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_LBLPERIODINFO").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Last PAYEX_ key. The numbered suffix is part of the literal, as with the OTOVER_
        /// numbered keys.
        /// </summary>
        public static string PAYEX_BUTTON1 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYEX_BUTTON1").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The PAYROLLEXPORT_ keys that follow use a different prefix from PAYEX_ above, so the two
        /// groups never share an entry.
        /// </summary>
        public static string PAYROLLEXPORT_MSG_NOFILENAME {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYROLLEXPORT_MSG_NOFILENAME").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// A message from these properties keeps any line breaks encoded as backslash-n in the
        /// resource, so the caller receives multi-line text without further processing.
        /// </summary>
        public static string PAYROLLEXPORT_MSG_INVALIDDATA {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYROLLEXPORT_MSG_INVALIDDATA").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string PAYROLLEXPORT_MSG_NOCOMPANYID {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYROLLEXPORT_MSG_NOCOMPANYID").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The key's length does not affect the lookup; the full literal is passed as is. The
        /// getter only supplies the text and plays no part in detecting the condition its name
        /// describes.
        /// </summary>
        public static string PAYROLLEXPORT_ERROR_MSG_HANDLE_RECORD_UPDATED_SINCE_EDIT_START {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYROLLEXPORT_ERROR_MSG_HANDLE_RECORD_UPDATED_SINCE_EDIT_START").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Any formatting tokens in the stored text are returned untouched, because only
        /// backslash-n pairs are rewritten; filling them is left to the caller.
        /// </summary>
        public static string PAYROLLEXPORT_SUCCESS_EMPLOYEE_SAVED {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYROLLEXPORT_SUCCESS_EMPLOYEE_SAVED").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// As with the other PAYROLLEXPORT_ entries, the fallback is returned while rmRes is null,
        /// so this property yields the shared fallback text instead of an error message.
        /// </summary>
        public static string PAYROLLEXPORT_EMPLOYEE_ERROR_MSG_HANDLE_SQLTIMEOUT {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("PAYROLLEXPORT_EMPLOYEE_ERROR_MSG_HANDLE_SQLTIMEOUT").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// From here on the properties no longer share one prefix. Each is still an independent
        /// lookup through the same rmRes.
        /// </summary>
        public static string MAIN_TITLE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("MAIN_TITLE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// INSTALL_ERROR follows the same path as every other key. If rmRes is null when this is
        /// read, the caller gets the shared fallback, not the stored text.
        /// </summary>
        public static string INSTALL_ERROR {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("INSTALL_ERROR").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The returned value is the resource text after newline conversion. A backslash-n pair
        /// stored in this entry would become a newline in the value, because the getter treats
        /// every key the same way.
        /// </summary>
        public static string BACKUP_DEFAULT_FILENAME {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("BACKUP_DEFAULT_FILENAME").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The getter returns fixed text for this key and makes no check on any key value itself.
        /// </summary>
        public static string DIALOG_LICENSE_GOOD_KEY {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_GOOD_KEY").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// LICENSE_TIME_REMAINING_BETA and LICENSE_TIME_REMAINING below are separate keys. The
        /// longer name is not derived from the shorter one.
        /// </summary>
        public static string LICENSE_TIME_REMAINING_BETA {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("LICENSE_TIME_REMAINING_BETA").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string LICENSE_TIME_REMAINING {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("LICENSE_TIME_REMAINING").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Read on each access like the others, so this title follows whatever rmRes is current at
        /// the time of the read.
        /// </summary>
        public static string EXPIRATION_MESSAGE_TITLE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("EXPIRATION_MESSAGE_TITLE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The three DIALOG_ABOUT_LICENSE_MOBILEASSET keys, with the _DEMO suffix, no suffix and
        /// the _LICENSE suffix, read three separate entries.
        /// </summary>
        public static string DIALOG_ABOUT_LICENSE_MOBILEASSET_DEMO {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_MOBILEASSET_DEMO").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_ABOUT_LICENSE_MOBILEASSET {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_MOBILEASSET").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Suffix order inside the key matters. DIALOG_ABOUT_LICENSE_MOBILEASSET_LICENSE and
        /// NEST_DIALOG_ABOUT_LICENSE_MOBILEASSET_LICENSE below are different literals.
        /// </summary>
        public static string DIALOG_ABOUT_LICENSE_MOBILEASSET_LICENSE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_MOBILEASSET_LICENSE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The NEST_ keys mirror the three above with an added prefix. Because the full literal is
        /// looked up, a missing NEST_ entry does not fall back to the unprefixed one in this
        /// getter.
        /// </summary>
        public static string NEST_DIALOG_ABOUT_LICENSE_MOBILEASSET_DEMO {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("NEST_DIALOG_ABOUT_LICENSE_MOBILEASSET_DEMO").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string NEST_DIALOG_ABOUT_LICENSE_MOBILEASSET {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("NEST_DIALOG_ABOUT_LICENSE_MOBILEASSET").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string NEST_DIALOG_ABOUT_LICENSE_MOBILEASSET_LICENSE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("NEST_DIALOG_ABOUT_LICENSE_MOBILEASSET_LICENSE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Returns whatever text the resource holds for this key. The getter computes nothing from
        /// the running program.
        /// </summary>
        public static string MOBILEASSET_CURRENT_VERSION {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("MOBILEASSET_CURRENT_VERSION").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The Rates_ keys use mixed case, and the literal is passed to GetString exactly as
        /// written, including the lowercase letters.
        /// </summary>
        public static string Rates_GROUPBOX1 {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("Rates_GROUPBOX1").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Rates_BTNHELP {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("Rates_BTNHELP").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Rates_BTNOK is a separate entry from NOTES_BTNOK and OTOVER_BTNOK, even though the
        /// suffix is the same.
        /// </summary>
        public static string Rates_BTNOK {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("Rates_BTNOK").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Rates_BTNCANCEL {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("Rates_BTNCANCEL").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Instruction text is a likely place for stored line breaks. Each backslash-n pair here
        /// reaches the caller as a newline, one pass per read.
        /// </summary>
        public static string Rates_LBLINSTRUCTIONS {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("Rates_LBLINSTRUCTIONS").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Rates_LBLDATE and Rates_LBLRATE differ by a single letter, and each getter's literal
        /// keeps them apart.
        /// </summary>
        public static string Rates_LBLDATE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("Rates_LBLDATE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Rates_LBLRATE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("Rates_LBLRATE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The DIALOG_FILTER_ keys start here and run to the end of the class. Each is an
        /// independent lookup with the same null test.
        /// </summary>
        public static string DIALOG_FILTER_ADD {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_ADD").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_FILTER_DELETEALL and DIALOG_FILTER_DELETE_ALL near the end differ only by an
        /// underscore, and each reads its own entry.
        /// </summary>
        public static string DIALOG_FILTER_DELETEALL {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_DELETEALL").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_FILTER_FILTER_SETUP and DIALOG_FILTER_SETUP further down are separate keys. The
        /// repeated FILTER word is part of this literal.
        /// </summary>
        public static string DIALOG_FILTER_FILTER_SETUP {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_FILTER_SETUP").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_FILTER_FILTER_LIST {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_FILTER_LIST").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_FILTER_NO_FILTER and DIALOG_FILTER_NO_DIALOG are fetched independently, with
        /// nothing shared but rmRes.
        /// </summary>
        public static string DIALOG_FILTER_NO_FILTER {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_NO_FILTER").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_FILTER_NO_DIALOG {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_NO_DIALOG").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_FILTER_NOT_VALID {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_NOT_VALID").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_FILTER_SETUP {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_SETUP").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_FILTER_CHECK {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_CHECK").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_FILTER_REPLACE_ASK and DIALOG_FILTER_REPLACE_CAPTION below are separate lookups.
        /// Any pairing of the two is left to the caller.
        /// </summary>
        public static string DIALOG_FILTER_REPLACE_ASK {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_REPLACE_ASK").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_FILTER_REPLACE_CAPTION {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_REPLACE_CAPTION").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_FILTER_TITLE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_TITLE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_FILTER_DELETE is not a prefix lookup. It returns only the entry stored under this
        /// exact key, never the _ALL variant.
        /// </summary>
        public static string DIALOG_FILTER_DELETE {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_DELETE").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Last property. It gets the same fallback as the rest when rmRes is null, and its key is
        /// DIALOG_FILTER_DELETE_ALL exactly, not DIALOG_FILTER_DELETEALL.
        /// </summary>
        public static string DIALOG_FILTER_DELETE_ALL {
            get {
                if (WtResourceBase.rmRes!=null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FILTER_DELETE_ALL").Replace("\\n", "\n");
                return WtResourceInternal.m_sNullResources;
            }
        }
    }
}

#pragma warning restore 1591
