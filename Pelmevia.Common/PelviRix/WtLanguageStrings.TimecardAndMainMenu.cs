/*
 * Supplies display text as static string properties, each looking up one key in the shared
 * resource object WtResourceBase.rmRes. Every getter follows the same path. If rmRes is set, it
 * fetches the string stored under a key spelled exactly like the property name and turns each
 * two-character backslash-n sequence into a real line break. If rmRes is null, it returns
 * WtResourceInternal.m_sNullResources instead. Nothing is cached, so the only state the getters
 * share is rmRes, read at the moment of each access.
 */
namespace PelviRix
{
    public partial class WtLanguageStrings
    {
        /// <summary>
        /// The key passed to GetString is a string literal that matches the property name, here
        /// TCRESTORE_FORMRESTORE_TITLE. Renaming the property does not change the key, and editing
        /// the literal changes which resource entry is read, so the two are kept in step by hand.
        /// </summary>
        public static string TCRESTORE_FORMRESTORE_TITLE
        {
            get
            {
                // Reads the static rmRes on every get rather than holding a copy of it. If rmRes
                // is later set to a different resource object, the next read of this property
                // returns text from that object without any other step.
                if (WtResourceBase.rmRes != null) {
                    // The C# literal "\\n" is two characters, a backslash and an n, while "\n" is
                    // one newline character. A stored value Line1\nLine2 written with a literal
                    // backslash is twelve characters and comes back as eleven: Line1, a line
                    // break, Line2.
                    return WtResourceBase.rmRes.GetString("TCRESTORE_FORMRESTORE_TITLE").Replace("\\n", "\n");
                }
                // Fallback when no resource object is set. Every property returns this same
                // m_sNullResources value, so a caller cannot tell from the text which key was
                // requested, and no newline conversion is applied to it.
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Same lookup as the title property; only the key differs. Each property is independent,
        /// so a missing or changed entry for one key affects no other property.
        /// </summary>
        public static string TCRESTORE_LABELTIMECARDSGROUP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    // The resource text is returned as stored apart from the newline conversion.
                    // No trimming, formatting or case change happens here.
                    return WtResourceBase.rmRes.GetString("TCRESTORE_LABELTIMECARDSGROUP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string TCRESTORE_BUTTONRESTORE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("TCRESTORE_BUTTONRESTORE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string TCRESTORE_LABELFROM
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("TCRESTORE_LABELFROM").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// TCRESTORE_WTSEPARATOR goes through the full lookup like any other text. The getter gives
        /// separator keys no special treatment, so whatever the resource holds for this key is what
        /// callers receive.
        /// </summary>
        public static string TCRESTORE_WTSEPARATOR
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("TCRESTORE_WTSEPARATOR").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// TCRESTORE_LABELFROM and TCRESTORE_LABELTO are two separate keys. Reading one never
        /// triggers a lookup of the other, so they can be read in any order.
        /// </summary>
        public static string TCRESTORE_LABELTO
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("TCRESTORE_LABELTO").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string TCRESTORE_BUTTONHELP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("TCRESTORE_BUTTONHELP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Last of the TCRESTORE_ keys. Like the others, it needs nothing from the preceding
        /// getters, and reading it before them gives the same result.
        /// </summary>
        public static string TCRESTORE_BUTTONCANCEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("TCRESTORE_BUTTONCANCEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// First of the Timecard_ keys. These literals mix a capitalised word with an upper-case
        /// suffix and are passed to GetString exactly as written, letter case included.
        /// </summary>
        public static string Timecard_BTNNEXTDAY
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_BTNNEXTDAY").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Each Timecard_ getter repeats the null check and the Replace on its own, with no shared
        /// helper. Changing the fallback or the newline handling therefore means changing every
        /// getter one by one.
        /// </summary>
        public static string Timecard_CBAUTOCALC
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_CBAUTOCALC").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Each access repeats the lookup and the Replace. A caller that needs the same text many
        /// times, such as inside a loop, can keep the returned string instead of reading the
        /// property again.
        /// </summary>
        public static string Timecard_BTNRECALC
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_BTNRECALC").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The previous-pay-period and next-pay-period texts come from two separate keys. The
        /// getters share no state beyond rmRes, so one can change in the resources while the other
        /// stays as it was.
        /// </summary>
        public static string Timecard_BTNPREVIOUSPAYPERIOD
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_BTNPREVIOUSPAYPERIOD").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_BTNNEXTPAYPERIOD
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_BTNNEXTPAYPERIOD").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Timecard_LBLPPTOTAL yields only the fixed text from the resources. Any number shown next
        /// to it is not computed or inserted by this getter.
        /// </summary>
        public static string Timecard_LBLPPTOTAL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_LBLPPTOTAL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_BTNSAVE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_BTNSAVE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_LBLGROUP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_LBLGROUP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The key literal is spelled GBSEPERATOR. The lookup uses this exact spelling, so the
        /// resource entry must carry the same spelling to be found.
        /// </summary>
        public static string Timecard_GBSEPERATOR
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_GBSEPERATOR").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Timecard_LBLBADGE returns the same text for every caller. Nothing in the getter depends
        /// on which record or badge is in use.
        /// </summary>
        public static string Timecard_LBLBADGE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_LBLBADGE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_BTNHELP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_BTNHELP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// If rmRes is null, this property and Timecard_BTNHELP return the same fallback value,
        /// since the null branch ignores the key.
        /// </summary>
        public static string Timecard_BTNDONE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_BTNDONE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The TOOL keys from here through Timecard_TOOLPRINT are each looked up on demand. Their
        /// order in the class has no effect on the lookups or on the values returned.
        /// </summary>
        public static string Timecard_TOOLPREVIOUS
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLPREVIOUS").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_TOOLNEXT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLNEXT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The separator keys numbered 1 to 3 are distinct entries because the number is part of
        /// the key string. Timecard_TOOLSTRIPSEPARATOR1 and Timecard_TOOLSTRIPSEPARATOR2 share a
        /// value only if the resources store the same text under both keys.
        /// </summary>
        public static string Timecard_TOOLSTRIPSEPARATOR1
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLSTRIPSEPARATOR1").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_TOOLABSENCES
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLABSENCES").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_TOOLADJUSTMENTS
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLADJUSTMENTS").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Timecard_TOOLHISTORY follows the same pattern. A backslash-n in its stored text becomes
        /// a line break, which changes the text's length by one character for each occurrence.
        /// </summary>
        public static string Timecard_TOOLHISTORY
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLHISTORY").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_TOOLSTRIPSEPARATOR2
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLSTRIPSEPARATOR2").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_TOOLOVERTIME
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLOVERTIME").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_TOOLSCHEDULE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLSCHEDULE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string Timecard_TOOLMAKEUP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLMAKEUP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The third numbered separator works like the first two. Adding a fourth means adding a
        /// new property with its own literal, because nothing here builds keys from numbers.
        /// </summary>
        public static string Timecard_TOOLSTRIPSEPARATOR3
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLSTRIPSEPARATOR3").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Last of the Timecard_ keys.
        /// </summary>
        public static string Timecard_TOOLPRINT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("Timecard_TOOLPRINT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// First of the MAIN_ keys. GetString receives the whole literal, not a prefix, so
        /// MAIN_LABELS_LABEL and MAIN_LABEL_EDIT are read from entries separate from MAIN_LABEL.
        /// </summary>
        public static string MAIN_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MAIN_AUDIT_LABEL and MENU_AUDIT are different keys. A change to one resource entry
        /// leaves the other property's text as it was.
        /// </summary>
        public static string MAIN_AUDIT_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_AUDIT_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_ADMINISTRATION_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_ADMINISTRATION_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Label and tooltip texts are separate properties, such as MAIN_ADMINISTRATION_LABEL and
        /// this one. A caller that wants both reads two keys and makes two lookups.
        /// </summary>
        public static string MAIN_ADMINISTRATION_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_ADMINISTRATION_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MAIN_FIND and MAIN_FIND_TOOLTIP are read separately. MENU_FIND is a third, unrelated key
        /// even though its suffix is the same.
        /// </summary>
        public static string MAIN_FIND
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_FIND").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_FIND_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_FIND_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MAIN_NEW, MAIN_NEW_LABEL, MAIN_NEW_TOOLTIP and MENU_NEW are four different keys. The
        /// same wording appears in all four only if the resources repeat it under each key.
        /// </summary>
        public static string MAIN_NEW
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_NEW").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_LABELS_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_LABELS_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_REPORTS_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_REPORTS_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_INVENTORY_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_INVENTORY_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MAIN_SEARCH_LABEL is not linked to MENU_HELP_SEARCH. Each getter reads only its own
        /// literal key.
        /// </summary>
        public static string MAIN_SEARCH_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_SEARCH_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_NEW_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_NEW_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_LABELS_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_LABELS_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_REPORTS_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_REPORTS_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The numbered tooltip keys are not in numeric order in the class; for example, the LABELS
        /// tooltips 3 and 4 sit between REPORTS tooltips 2 and 3. Lookups are by key, so position
        /// does not matter.
        /// </summary>
        public static string MAIN_LABELS_TOOLTIP2
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_LABELS_TOOLTIP2").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_REPORTS_TOOLTIP2
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_REPORTS_TOOLTIP2").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_LABELS_TOOLTIP3
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_LABELS_TOOLTIP3").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MAIN_LABELS_TOOLTIP4 is the highest-numbered LABELS tooltip key in this class. Each
        /// numbered key is its own literal, so the numbers carry no order the code relies on.
        /// </summary>
        public static string MAIN_LABELS_TOOLTIP4
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_LABELS_TOOLTIP4").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_REPORTS_TOOLTIP3
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_REPORTS_TOOLTIP3").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_INVENTORY_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_INVENTORY_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_NEW_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_NEW_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MAIN_AUDIT_MODE_TITLE and MAIN_AUDIT_MESSAGE are fetched independently, so a caller that
        /// shows both reads two properties and makes two lookups.
        /// </summary>
        public static string MAIN_AUDIT_MODE_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_AUDIT_MODE_TITLE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// A message meant to span several lines can be stored with backslash-n escapes. The
        /// Replace turns them into line breaks before returning, so First\nSecond comes back on two
        /// lines.
        /// </summary>
        public static string MAIN_AUDIT_MESSAGE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    // Only the exact two-character sequence backslash-n is converted. Other
                    // backslash sequences in the stored text, such as a backslash followed by t,
                    // are returned unchanged.
                    return WtResourceBase.rmRes.GetString("MAIN_AUDIT_MESSAGE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MAIN_INVALID_KEY and MAIN_INVALID_KEY_CAPTION are separate keys. Here "KEY" is part of
        /// the resource key's name and has nothing to do with the lookup key passed to GetString.
        /// </summary>
        public static string MAIN_INVALID_KEY
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_INVALID_KEY").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_INVALID_KEY_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_INVALID_KEY_CAPTION").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// The getter inserts no values into the text. Any placeholder in the stored string is
        /// returned as it is, and the caller must fill it in.
        /// </summary>
        public static string MAIN_LABEL_TOO_LONG
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_LABEL_TOO_LONG").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MAIN_LABEL_EDIT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MAIN_LABEL_EDIT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// First of the DIALOG_LABELCHANGE_ keys. Most of them come in _LABEL and _TOOLTIP pairs
        /// for the same part, such as VISIBLE, REQUIRED and DEFAULT.
        /// </summary>
        public static string DIALOG_LABELCHANGE_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_TITLE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_LABELCHANGE_LABEL_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_LABEL_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_LABELCHANGE_LABEL_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_LABEL_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// This key has TOOLTIP once, while the next one has it twice. They are two distinct keys,
        /// and swapping the two literals would swap the texts these properties return.
        /// </summary>
        public static string DIALOG_LABELCHANGE_TOOLTIP_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_TOOLTIP_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_LABELCHANGE_TOOLTIP_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_TOOLTIP_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_LABELCHANGE_VISIBLE_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_VISIBLE_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_LABELCHANGE_VISIBLE_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_VISIBLE_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_LABELCHANGE_REQUIRED_LABEL differs from DIALOG_LABELCHANGE_LABELREQUIRED further
        /// on. The word order is part of the key, so the two are read from different entries.
        /// </summary>
        public static string DIALOG_LABELCHANGE_REQUIRED_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_REQUIRED_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_LABELCHANGE_REQUIRED_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_REQUIRED_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_LABELCHANGE_DEFAULT_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_DEFAULT_LABEL").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_LABELCHANGE_DEFAULT_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_DEFAULT_TOOLTIP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_LABELCHANGE_LABELREQUIRED has no underscore between LABEL and REQUIRED, so it
        /// does not form a pair with DIALOG_LABELCHANGE_REQUIRED_LABEL.
        /// </summary>
        public static string DIALOG_LABELCHANGE_LABELREQUIRED
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_LABELREQUIRED").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_LABELCHANGE_FORM is the last of this group. Reading it does not depend on any
        /// other DIALOG_LABELCHANGE_ property having been read first.
        /// </summary>
        public static string DIALOG_LABELCHANGE_FORM
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_FORM").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// First of the MENU_ keys. The _TOP keys for FILE, EDIT, VIEW, TOOLS and HELP are separate
        /// entries from the item keys that follow.
        /// </summary>
        public static string MENU_FILE_TOP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_FILE_TOP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_EDIT_TOP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_EDIT_TOP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_VIEW_TOP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_VIEW_TOP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_TOOLS_TOP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_TOOLS_TOP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MENU_SELECT_SITE sits among the _TOP keys but has no _TOP suffix. Its key is looked up
        /// exactly as written.
        /// </summary>
        public static string MENU_SELECT_SITE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_SELECT_SITE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_HELP_TOP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_HELP_TOP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MENU_CHANGE_PASSWORD returns fixed text only. The getter reads no password or account
        /// value.
        /// </summary>
        public static string MENU_CHANGE_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_CHANGE_PASSWORD").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_BACKUP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_BACKUP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MENU_BACKUP and MENU_RESTORE are separate from the TCRESTORE_ keys. Each property reads
        /// only its own literal.
        /// </summary>
        public static string MENU_RESTORE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_RESTORE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_LOGOUT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_LOGOUT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_EXIT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_EXIT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MENU_AUDIT and MENU_AUDIT_START, _END, _RECONCILE and _REPORTS are five keys with no
        /// shared lookup. Each getter fetches only its own entry.
        /// </summary>
        public static string MENU_AUDIT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_AUDIT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_AUDIT_START
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_AUDIT_START").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_AUDIT_END
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_AUDIT_END").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_AUDIT_RECONCILE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_AUDIT_RECONCILE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_AUDIT_REPORTS
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_AUDIT_REPORTS").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MENU_CONTENTS and MENU_HELP_SEARCH sit next to each other, but each getter still
        /// performs its own separate lookup.
        /// </summary>
        public static string MENU_CONTENTS
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_CONTENTS").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_HELP_SEARCH
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_HELP_SEARCH").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_SECURITY
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_SECURITY").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_MAIN_GROUP
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_MAIN_GROUP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MENU_FIND through MENU_ADMIN mirror MAIN_ names, but the MENU_ prefix is part of each
        /// key. A MAIN_ entry never supplies a MENU_ property's text.
        /// </summary>
        public static string MENU_FIND
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_FIND").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_NEW
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_NEW").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_LABELS
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_LABELS").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_REPORTS
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_REPORTS").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string MENU_INVENTORY
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_INVENTORY").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// MENU_ADMIN and MAIN_ADMINISTRATION_LABEL differ in both prefix and spelling, so their
        /// texts come from unrelated entries.
        /// </summary>
        public static string MENU_ADMIN
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("MENU_ADMIN").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// First of the OPTIONS_ keys. The three _ROOT keys for DATABASE, INVENTORY and SUPPORT are
        /// each fetched independently.
        /// </summary>
        public static string OPTIONS_DATABASE_ROOT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("OPTIONS_DATABASE_ROOT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OPTIONS_INVENTORY_ROOT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("OPTIONS_INVENTORY_ROOT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OPTIONS_SUPPORT_ROOT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("OPTIONS_SUPPORT_ROOT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string OPTIONS_DIALOG_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("OPTIONS_DIALOG_TITLE").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// OPTIONS_DIALOG_CHECK_TEXT can hold backslash-n escapes like any other entry. They are
        /// converted to line breaks here, before the caller places the text anywhere.
        /// </summary>
        public static string OPTIONS_DIALOG_CHECK_TEXT
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("OPTIONS_DIALOG_CHECK_TEXT").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// DIALOG_COMPANY_FORM and DIALOG_COMPANY_ADDRESSES_GROUP form the last group and follow
        /// the same null check and newline conversion as all the others.
        /// </summary>
        public static string DIALOG_COMPANY_FORM
        {
            get
            {
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_COMPANY_FORM").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        
        public static string DIALOG_COMPANY_ADDRESSES_GROUP
        {
            get
            {
                // Last lookup in the class. As in every getter, if rmRes holds an object, the
                // fallback text is not used for this key.
                if (WtResourceBase.rmRes != null) {
                    return WtResourceBase.rmRes.GetString("DIALOG_COMPANY_ADDRESSES_GROUP").Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
    }
}
