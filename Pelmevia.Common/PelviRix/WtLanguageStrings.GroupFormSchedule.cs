/*
 * Exposes localized display strings as static read-only properties, each of which looks up one
 * fixed key in the shared resource manager WtResourceBase.rmRes on every read and turns each
 * two-character backslash-n sequence in the stored text into a real line break. Nothing is cached,
 * so whatever rmRes holds at the moment of the read decides the text, and reads made while rmRes
 * is null yield WtResourceInternal.m_sNullResources instead. The earlier properties use a
 * null-conditional chain with ??, and the later ones use an explicit null test with ?:; both give
 * the same result whether rmRes is null or set.
 */
namespace PelviRix
{
    using System;
    using System.Resources;
    using System.Windows.Forms;


    public partial class WtLanguageStrings
    {
        /// <summary>
        /// The ?. skips the whole chain, Replace included, when rmRes is null, and ?? then supplies
        /// m_sNullResources. When rmRes is set, GetString looks the key up for the current UI
        /// culture and its result goes straight into Replace, so ?? covers only an unset rmRes, not
        /// a key that the resources lack. The key literal matches the property name, and renaming
        /// one means changing the other and the resource entry together.
        /// </summary>
        public static string DIALOG_CONTEXT_MENU_CHECK_OUT =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_CHECK_OUT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// Replace matches the literal pattern: in C# source "\\n" is the two characters backslash
        /// and n, while "\n" is one newline character. A stored value typed as A\nB, four
        /// characters with backslash and n in the middle, comes back as three characters: A, a
        /// newline, B.
        /// </summary>
        public static string DIALOG_CONTEXT_MENU_ADD_INV =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_ADD_INV").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// Because the getter is expression-bodied, each access repeats both the lookup and the
        /// Replace. A caller that keeps the returned string keeps the old text, so a later change
        /// to rmRes or to the UI culture shows up only when the property is read again.
        /// </summary>
        public static string DIALOG_CONTEXT_MENU_REMOVE_INV =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_REMOVE_INV").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// ResourceManager falls back per key from the current UI culture to its parent cultures
        /// and then to the neutral resources. Paired entries such as this one and the next can
        /// therefore come from different cultures if only one of them is translated.
        /// </summary>
        public static string DIALOG_CONTEXT_MENU_SORT_ASC =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_SORT_ASC").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_CONTEXT_MENU_SORT_DESC =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_SORT_DESC").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// Replace rewrites every occurrence, not just the first, and compares ordinally. Stored
        /// text A\nB\nC, typed with two backslash-n pairs, comes back as three lines.
        /// </summary>
        public static string DIALOG_CONTEXT_MENU_HIDE_COL =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_HIDE_COL").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_CONTEXT_MENU_UNHIDE_COL =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_UNHIDE_COL").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// Only the exact backslash-n pair is rewritten. Other escape-like text, such as a
        /// backslash followed by t, stays in the result as typed.
        /// </summary>
        public static string DIALOG_CONTEXT_MENU_DISPOSE =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_DISPOSE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_CONTEXT_MENU_STAGE =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_STAGE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// A doubled backslash is not treated as an escape of its own: stored text typed as
        /// backslash, backslash, n comes back as one backslash followed by a newline, because only
        /// the last two characters form the matched pair.
        /// </summary>
        public static string DIALOG_CONTEXT_MENU_SHIP =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_SHIP").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_CONTEXT_MENU_CANCEL =>
            WtResourceBase.rmRes?.GetString("DIALOG_CONTEXT_MENU_CANCEL").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// The key is matched as written. ResourceManager is case-sensitive unless IgnoreCase is
        /// set on rmRes, so an entry stored as Yes would not be found for the key YES.
        /// </summary>
        public static string YES =>
            WtResourceBase.rmRes?.GetString("YES").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string NO =>
            WtResourceBase.rmRes?.GetString("NO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// Neither the null-conditional nor ?? catches exceptions. If GetString cannot find a
        /// usable resource set for the culture or the neutral resources, its
        /// MissingManifestResourceException propagates to whoever reads this property.
        /// </summary>
        public static string ERROR_ERROR =>
            WtResourceBase.rmRes?.GetString("ERROR_ERROR").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string MENU_ABOUT =>
            WtResourceBase.rmRes?.GetString("MENU_ABOUT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string MENU_OPTIONS =>
            WtResourceBase.rmRes?.GetString("MENU_OPTIONS").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// ?? has lower precedence than the member chain, so it applies to the whole result of
        /// rmRes?.GetString(...).Replace(...) rather than to rmRes alone. For a null rmRes the
        /// chain yields null, and ?? replaces it with the fallback.
        /// </summary>
        public static string MESSAGE_TITLE =>
            WtResourceBase.rmRes?.GetString("MESSAGE_TITLE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string MENU_HELP_INDEX =>
            WtResourceBase.rmRes?.GetString("MENU_HELP_INDEX").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// DIALOG_OK and DIALOG_OK_COMMIT are separate keys that are matched whole. Sharing a
        /// prefix gives no fallback from one to the other, so each needs its own resource entry.
        /// </summary>
        public static string DIALOG_OK =>
            WtResourceBase.rmRes?.GetString("DIALOG_OK").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_OK_COMMIT =>
            WtResourceBase.rmRes?.GetString("DIALOG_OK_COMMIT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_HELP =>
            WtResourceBase.rmRes?.GetString("DIALOG_HELP").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_CANCEL =>
            WtResourceBase.rmRes?.GetString("DIALOG_CANCEL").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// As with the OK pair, this key and DIALOG_CANCEL are looked up independently, and the
        /// text of one never substitutes for the other.
        /// </summary>
        public static string DIALOG_CANCEL_DISCARD =>
            WtResourceBase.rmRes?.GetString("DIALOG_CANCEL_DISCARD").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_CLOSE =>
            WtResourceBase.rmRes?.GetString("DIALOG_CLOSE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_SELECT =>
            WtResourceBase.rmRes?.GetString("DIALOG_SELECT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_DONE =>
            WtResourceBase.rmRes?.GetString("DIALOG_DONE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_BACK =>
            WtResourceBase.rmRes?.GetString("DIALOG_BACK").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_NEXT =>
            WtResourceBase.rmRes?.GetString("DIALOG_NEXT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_FINISH =>
            WtResourceBase.rmRes?.GetString("DIALOG_FINISH").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_UP =>
            WtResourceBase.rmRes?.GetString("DIALOG_UP").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_DOWN =>
            WtResourceBase.rmRes?.GetString("DIALOG_DOWN").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string DIALOG_SAVE =>
            WtResourceBase.rmRes?.GetString("DIALOG_SAVE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// The GROUP_ keys follow the same pattern as the dialog keys above: one fixed string per
        /// property, resolved on each read against whatever rmRes holds.
        /// </summary>
        public static string GROUP_GROUPBOX5 =>
            WtResourceBase.rmRes?.GetString("GROUP_GROUPBOX5").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_TOOLPREVIOUS =>
            WtResourceBase.rmRes?.GetString("GROUP_TOOLPREVIOUS").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_TOOLNEXT =>
            WtResourceBase.rmRes?.GetString("GROUP_TOOLNEXT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_GBGROUPNAME =>
            WtResourceBase.rmRes?.GetString("GROUP_GBGROUPNAME").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_TABSCHEDULE =>
            WtResourceBase.rmRes?.GetString("GROUP_TABSCHEDULE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_GROUPBOX21 =>
            WtResourceBase.rmRes?.GetString("GROUP_GROUPBOX21").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLOVERNIGHT =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLOVERNIGHT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_CBINOUTONLY =>
            WtResourceBase.rmRes?.GetString("GROUP_CBINOUTONLY").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLVISUALDAY =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLVISUALDAY").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLVISUALSCHEDULE =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLVISUALSCHEDULE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_GBOVERNIGHT =>
            WtResourceBase.rmRes?.GetString("GROUP_GBOVERNIGHT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_GBREGULARHOURS =>
            WtResourceBase.rmRes?.GetString("GROUP_GBREGULARHOURS").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL10 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL10").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_GBTEMPLATE =>
            WtResourceBase.rmRes?.GetString("GROUP_GBTEMPLATE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL1 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL1").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// The day keys are declared from 7 down to 1. Declaration order has no effect, because
        /// each getter looks up its own key by name.
        /// </summary>
        public static string GROUP_LBLDAY7 =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLDAY7").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLDAY6 =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLDAY6").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLDAY5 =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLDAY5").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLDAY4 =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLDAY4").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLDAY3 =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLDAY3").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLDAY2 =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLDAY2").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLDAY1 =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLDAY1").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// The numbered LABEL keys are not contiguous or ordered here; each stands alone, and
        /// adding or removing one touches only its own property and resource entry.
        /// </summary>
        public static string GROUP_LABEL5 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL5").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL4 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL4").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL3 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL3").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_TABINOUT =>
            WtResourceBase.rmRes?.GetString("GROUP_TABINOUT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_GBIN =>
            WtResourceBase.rmRes?.GetString("GROUP_GBIN").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLINGRACEINFO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLINGRACEINFO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL7 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL7").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL6 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL6").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL2 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL2").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// Any multi-line text for this key depends on the Replace step; without it, a backslash
        /// and n typed into the resource would appear literally in the text.
        /// </summary>
        public static string GROUP_LBLINROUNDINFO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLINROUNDINFO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLINEARLYININFO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLINEARLYININFO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLGRACE =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLGRACE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLROUNDUP =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLROUNDUP").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_CBEARLYIN =>
            WtResourceBase.rmRes?.GetString("GROUP_CBEARLYIN").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLROUNDTO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLROUNDTO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_GBOUT =>
            WtResourceBase.rmRes?.GetString("GROUP_GBOUT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLOUTGRACEINFO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLOUTGRACEINFO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL11 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL11").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL9 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL9").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LABEL8 =>
            WtResourceBase.rmRes?.GetString("GROUP_LABEL8").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLOUTROUNDINFO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLOUTROUNDINFO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// A resource value that contains no backslash-n pair comes back unchanged apart from the
        /// lookup itself.
        /// </summary>
        public static string GROUP_LBLOUTLATEOUTINFO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLOUTLATEOUTINFO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLOUTGRACE =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLOUTGRACE").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLOUTAFTER =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLOUTAFTER").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_CBLATEOUT =>
            WtResourceBase.rmRes?.GetString("GROUP_CBLATEOUT").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLOUTROUNDTO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLOUTROUNDTO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_TABBREAKS =>
            WtResourceBase.rmRes?.GetString("GROUP_TABBREAKS").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_GBROUNDING =>
            WtResourceBase.rmRes?.GetString("GROUP_GBROUNDING").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLBREAKROUNDINFO =>
            WtResourceBase.rmRes?.GetString("GROUP_LBLBREAKROUNDINFO").Replace("\\n", "\n") ?? 
            WtResourceInternal.m_sNullResources;

        /// <summary>
        /// From here the null test is written as a conditional expression. It reads rmRes once for
        /// the test and again for the lookup, and when rmRes is set the lookup and Replace run
        /// exactly as in the ?. form above.
        /// </summary>
        public static string GROUP_LBLBREAKROUNDAFTER =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLBREAKROUNDAFTER").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLBREAKROUNDTO =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLBREAKROUNDTO").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        /// <summary>
        /// ?: evaluates only the chosen branch, so with a null rmRes GetString is never called and
        /// the getter returns whatever m_sNullResources holds at that moment.
        /// </summary>
        public static string GROUP_CBBREAK1 =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_CBBREAK1").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_GBBREAK1 =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_GBBREAK1").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLB1TYPEINFO =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB1TYPEINFO").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        /// <summary>
        /// As in the ?. form, a null returned by GetString for a key the resources lack is passed
        /// to Replace; only a null rmRes leads to the fallback branch.
        /// </summary>
        public static string GROUP_CBB1AUTO =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_CBB1AUTO").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_GBB1ELIGIBILITY =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_GBB1ELIGIBILITY").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLB1ELIGTIMEUNITS =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB1ELIGTIMEUNITS").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_RBB1DAILY =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_RBB1DAILY").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_RBB1PRIOR =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_RBB1PRIOR").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLB1ELIGTIME =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB1ELIGTIME").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        /// <summary>
        /// The key literal must match the resource entry character for character, including the
        /// spelling DURRATION used here, which differs from the DURATION used by the break 2
        /// counterpart further down.
        /// </summary>
        public static string GROUP_LBLB1DURRATION =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB1DURRATION").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLB1TYPE =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB1TYPE").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        /// <summary>
        /// The break 2 keys mirror the break 1 keys one for one, but each looks up its own entry,
        /// so the two sets can hold different text and must be translated separately.
        /// </summary>
        public static string GROUP_GBBREAK2 =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_GBBREAK2").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLB2TYPEINFO =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB2TYPEINFO").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_CBB2AUTO =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_CBB2AUTO").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_GBB2ELIGIBILITY =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_GBB2ELIGIBILITY").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLB2ELIGTIMEUNITS =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB2ELIGTIMEUNITS").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_RBB2DAILY =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_RBB2DAILY").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_RBB2PRIOR =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_RBB2PRIOR").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLB2ELIGTIME =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB2ELIGTIME").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_CBBREAK2 =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_CBBREAK2").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        /// <summary>
        /// This key uses the spelling DURATION, unlike the break 1 key above; both resource entries
        /// must match their own literal.
        /// </summary>
        public static string GROUP_LBLB2DURATION =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB2DURATION").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        public static string GROUP_LBLB2TYPE =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_LBLB2TYPE").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        /// <summary>
        /// Declaring a getter in either form gives the same result, so new entries can follow
        /// whichever pattern is nearer without changing behavior.
        /// </summary>
        public static string GROUP_TABMEALS =>
            WtResourceBase.rmRes != null
                ? WtResourceBase.rmRes.GetString("GROUP_TABMEALS").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;

        /// <summary>
        /// Last property in this part of the partial class; it follows the same ?: form and the
        /// same fallback rule as the entries above it.
        /// </summary>
        public static string GROUP_GBMEALROUNDING =>
            WtResourceBase.rmRes != null 
                ? WtResourceBase.rmRes.GetString("GROUP_GBMEALROUNDING").Replace("\\n", "\n")
                : WtResourceInternal.m_sNullResources;
    }
}
