#pragma warning disable 1591
#pragma warning disable 1573

namespace PelviRix
{
    using System;
    using System.Text;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Includes resource strings for the host application's language
    /// </summary>
    public partial class WtLanguageStrings
    {
        /// <summary>
        /// The resource string for 'GROUP_LBLMEALROUNDINFO'
        /// </summary>
        public static string GROUP_LBLMEALROUNDINFO
        {
            // Every getter in this class has the same shape: test whether resources are loaded,
            // look up the key named in the literal, then turn escaped line breaks into real ones.
            // Nothing is cached, so each read repeats the lookup and reflects whatever
            // WtResourceBase.rmRes holds at that moment. Text copied into a control before
            // resources load keeps the fallback until the property is read again.
            get
            {
                // When rmRes is null, the shared m_sNullResources text is returned as it is,
                // without the Replace step, so any escaped line breaks in it stay unconverted.
                // Otherwise the two-character sequence of a backslash followed by n becomes a
                // single newline. For example, a stored "Line one\nLine two" with a literal
                // backslash is 18 characters and comes back as 17, split over two lines.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLMEALROUNDINFO").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LABEL26'
        /// </summary>
        public static string GROUP_LABEL26
        {
            // These properties are static, so any form can read them without an instance. They
            // hold no state of their own and depend only on WtResourceBase.rmRes and
            // WtResourceInternal.m_sNullResources.
            get
            {
                // The key literal must match the stored resource name character for character. It
                // is a plain string, so renaming the property does not rename the key, and the two
                // can drift apart.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LABEL26").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LABEL27'
        /// </summary>
        public static string GROUP_LABEL27
        {
            // The fallback is one shared value, so every property returns identical text while
            // rmRes is null. A screen built during that time shows the same text on each label,
            // button and title.
            get
            {
                // Replace compares ordinally and is case-sensitive, so only a lowercase
                // backslash-n is converted. A stored backslash-N or backslash-r stays as two
                // visible characters.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LABEL27").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBMEAL2'
        /// </summary>
        public static string GROUP_GBMEAL2
        {
            // A value with no escaped line break comes back with the same characters, so keys
            // without line breaks need no special handling.
            get
            {
                // A stored double backslash before n is not read as an escaped backslash. For the
                // three characters backslash, backslash, n, the last two are replaced, leaving one
                // backslash in front of the newline.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBMEAL2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLM2TYPEINFO'
        /// </summary>
        public static string GROUP_LBLM2TYPEINFO
        {
            // An empty stored value passes through Replace unchanged and comes back empty, not as
            // the fallback text.
            get
            {
                // The Replace call needs GetString to return a string for this key. A null result
                // would throw here instead of falling back to m_sNullResources, because that
                // fallback covers only the case where no resources are loaded at all.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLM2TYPEINFO").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBMEAL2'
        /// </summary>
        public static string GROUP_CBMEAL2
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBMEAL2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBM2AUTO'
        /// </summary>
        public static string GROUP_CBM2AUTO
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBM2AUTO").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GROUPBOX9'
        /// </summary>
        public static string GROUP_GROUPBOX9
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GROUPBOX9").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LABEL22'
        /// </summary>
        public static string GROUP_LABEL22
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LABEL22").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBM2DAILY'
        /// </summary>
        public static string GROUP_RBM2DAILY
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBM2DAILY").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBM2PRIOR'
        /// </summary>
        public static string GROUP_RBM2PRIOR
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBM2PRIOR").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLM2TIMEREQUIRED'
        /// </summary>
        public static string GROUP_LBLM2TIMEREQUIRED
        {
            // The first and second meal-break keys differ only in the digit after M. A copy of one
            // block made for the other must change both the property name and the literal, or the
            // second meal setting shows the first one's text.
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLM2TIMEREQUIRED").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLM2DURATION'
        /// </summary>
        public static string GROUP_LBLM2DURATION
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLM2DURATION").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLM2TYPE'
        /// </summary>
        public static string GROUP_LBLM2TYPE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLM2TYPE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBMEAL1'
        /// </summary>
        public static string GROUP_CBMEAL1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBMEAL1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBMEAL1'
        /// </summary>
        public static string GROUP_GBMEAL1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBMEAL1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLM1TYPEINFO'
        /// </summary>
        public static string GROUP_LBLM1TYPEINFO
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLM1TYPEINFO").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBM1AUTO'
        /// </summary>
        public static string GROUP_CBM1AUTO
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBM1AUTO").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBM1ELIGIBLE'
        /// </summary>
        public static string GROUP_GBM1ELIGIBLE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBM1ELIGIBLE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LABEL18'
        /// </summary>
        public static string GROUP_LABEL18
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LABEL18").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBM1DAILY'
        /// </summary>
        public static string GROUP_RBM1DAILY
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBM1DAILY").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBM1PRIOR'
        /// </summary>
        public static string GROUP_RBM1PRIOR
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBM1PRIOR").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLM1TIMEREQUIRED'
        /// </summary>
        public static string GROUP_LBLM1TIMEREQUIRED
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLM1TIMEREQUIRED").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLM1DURATION'
        /// </summary>
        public static string GROUP_LBLM1DURATION
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLM1DURATION").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLM1TYPE'
        /// </summary>
        public static string GROUP_LBLM1TYPE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLM1TYPE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_TABOVERTIME'
        /// </summary>
        public static string GROUP_TABOVERTIME
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_TABOVERTIME").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOT2AFTER'
        /// </summary>
        public static string GROUP_GBOT2AFTER
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOT2AFTER").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOTDAY'
        /// </summary>
        public static string GROUP_GBOTDAY
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOTDAY").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTDAY7'
        /// </summary>
        public static string GROUP_LBLOTDAY7
        {
            get
            {
                // The seven day labels run from 7 down to 1. Their order in the class has no
                // effect, because each key is looked up by name on its own.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTDAY7").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTDAY6'
        /// </summary>
        public static string GROUP_LBLOTDAY6
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTDAY6").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTDAY5'
        /// </summary>
        public static string GROUP_LBLOTDAY5
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTDAY5").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTDAY4'
        /// </summary>
        public static string GROUP_LBLOTDAY4
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTDAY4").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTDAY3'
        /// </summary>
        public static string GROUP_LBLOTDAY3
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTDAY3").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTDAY2'
        /// </summary>
        public static string GROUP_LBLOTDAY2
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTDAY2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTDAY1'
        /// </summary>
        public static string GROUP_LBLOTDAY1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTDAY1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOTOPTIONS'
        /// </summary>
        public static string GROUP_GBOTOPTIONS
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOTOPTIONS").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOPTIONCALIFORNIA'
        /// </summary>
        public static string GROUP_CBOTOPTIONCALIFORNIA
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOPTIONCALIFORNIA").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOPTIONSEXPORTSCHEDULEONLY'
        /// </summary>
        public static string GROUP_CBOTOPTIONSEXPORTSCHEDULEONLY
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOPTIONSEXPORTSCHEDULEONLY").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOTDEFAULT'
        /// </summary>
        public static string GROUP_GBOTDEFAULT
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOTDEFAULT").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBOTBEST'
        /// </summary>
        public static string GROUP_RBOTBEST
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBOTBEST").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBOTWEEKLY'
        /// </summary>
        public static string GROUP_RBOTWEEKLY
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBOTWEEKLY").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBOTDAILY'
        /// </summary>
        public static string GROUP_RBOTDAILY
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBOTDAILY").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOTAFTER'
        /// </summary>
        public static string GROUP_GBOTAFTER
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOTAFTER").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOVERDAY7'
        /// </summary>
        public static string GROUP_CBOTOVERDAY7
        {
            get
            {
                // The overtime day check boxes share numbers with the GROUP_LBLOTDAY labels but
                // use separate keys. Changing the translation of one set leaves the other
                // unchanged.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOVERDAY7").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOVERDAY6'
        /// </summary>
        public static string GROUP_CBOTOVERDAY6
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOVERDAY6").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOVERDAY5'
        /// </summary>
        public static string GROUP_CBOTOVERDAY5
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOVERDAY5").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOVERDAY4'
        /// </summary>
        public static string GROUP_CBOTOVERDAY4
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOVERDAY4").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOVERDAY3'
        /// </summary>
        public static string GROUP_CBOTOVERDAY3
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOVERDAY3").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOVERDAY2'
        /// </summary>
        public static string GROUP_CBOTOVERDAY2
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOVERDAY2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBOTOVERDAY1'
        /// </summary>
        public static string GROUP_CBOTOVERDAY1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBOTOVERDAY1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GROUPBOX16'
        /// </summary>
        public static string GROUP_GROUPBOX16
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GROUPBOX16").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTDAYSREQ'
        /// </summary>
        public static string GROUP_LBLOTDAYSREQ
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTDAYSREQ").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTWEEKLYTOTAL'
        /// </summary>
        public static string GROUP_LBLOTWEEKLYTOTAL
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTWEEKLYTOTAL").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GROUPBOX17'
        /// </summary>
        public static string GROUP_GROUPBOX17
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GROUPBOX17").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTPAYROLLCODE'
        /// </summary>
        public static string GROUP_LBLOTPAYROLLCODE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTPAYROLLCODE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_LBLOTPAYFACTOR'
        /// </summary>
        public static string GROUP_LBLOTPAYFACTOR
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_LBLOTPAYFACTOR").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOTTOTAL'
        /// </summary>
        public static string GROUP_GBOTTOTAL
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOTTOTAL").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOTPAYROLL'
        /// </summary>
        public static string GROUP_GBOTPAYROLL
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOTPAYROLL").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOT2TOTAL'
        /// </summary>
        public static string GROUP_GBOT2TOTAL
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOT2TOTAL").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_GBOT2PAYROLL'
        /// </summary>
        public static string GROUP_GBOT2PAYROLL
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_GBOT2PAYROLL").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_BTNHELP'
        /// </summary>
        public static string GROUP_BTNHELP
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_BTNHELP").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_BTNCLOSE'
        /// </summary>
        public static string GROUP_BTNCLOSE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_BTNCLOSE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBPRIOR'
        /// </summary>
        public static string GROUP_CBPRIOR
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBPRIOR").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_BTNSAVE'
        /// </summary>
        public static string GROUP_BTNSAVE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_BTNSAVE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_ERROR_MSG_HANDLE_RECORD_UPDATED_SINCE_EDIT_START'
        /// </summary>
        public static string GROUP_ERROR_MSG_HANDLE_RECORD_UPDATED_SINCE_EDIT_START
        {
            get
            {
                // While no resources are loaded, this error text returns the same fallback as
                // every other property. A message shown during that time does not tell the user
                // which condition occurred.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_ERROR_MSG_HANDLE_RECORD_UPDATED_SINCE_EDIT_START").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'SUCCESS_GROUP_SAVED'
        /// </summary>
        public static string SUCCESS_GROUP_SAVED
        {
            get
            {
                // SUCCESS_GROUP_SAVED and GROUP_SAVED are separate keys, each translated on its
                // own. Changing the wording of one leaves the other as it was.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("SUCCESS_GROUP_SAVED").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'EDIT_GROUPFORM_TITLE'
        /// </summary>
        public static string EDIT_GROUPFORM_TITLE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("EDIT_GROUPFORM_TITLE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_ERROR_MSG_HANDLE_SQLTIMEOUT'
        /// </summary>
        public static string GROUP_ERROR_MSG_HANDLE_SQLTIMEOUT
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_ERROR_MSG_HANDLE_SQLTIMEOUT").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_SAVED'
        /// </summary>
        public static string GROUP_SAVED
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_SAVED").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBOTAND'
        /// </summary>
        public static string GROUP_RBOTAND
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBOTAND").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_RBOTNONE'
        /// </summary>
        public static string GROUP_RBOTNONE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_RBOTNONE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'GROUP_CBREPORTTARDYEMPLOYEES'
        /// </summary>
        public static string GROUP_CBREPORTTARDYEMPLOYEES
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("GROUP_CBREPORTTARDYEMPLOYEES").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_PROCESSHOLIDAYS_TITLE'
        /// </summary>
        public static string HOLIDAY_PROCESSHOLIDAYS_TITLE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_PROCESSHOLIDAYS_TITLE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LBLPAYCODE'
        /// </summary>
        public static string HOLIDAY_LBLPAYCODE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LBLPAYCODE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LBLABSENCECODE'
        /// </summary>
        public static string HOLIDAY_LBLABSENCECODE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LBLABSENCECODE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LBLHOLIDAYDATE'
        /// </summary>
        public static string HOLIDAY_LBLHOLIDAYDATE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LBLHOLIDAYDATE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LABEL4'
        /// </summary>
        public static string HOLIDAY_LABEL4
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LABEL4").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LABEL3'
        /// </summary>
        public static string HOLIDAY_LABEL3
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LABEL3").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LABEL2'
        /// </summary>
        public static string HOLIDAY_LABEL2
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LABEL2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LABEL1'
        /// </summary>
        public static string HOLIDAY_LABEL1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LABEL1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_GROUPBOX1'
        /// </summary>
        public static string HOLIDAY_GROUPBOX1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_GROUPBOX1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LBLSTEP4'
        /// </summary>
        public static string HOLIDAY_LBLSTEP4
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LBLSTEP4").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LBLSTEP3'
        /// </summary>
        public static string HOLIDAY_LBLSTEP3
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LBLSTEP3").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LBLSTEP2'
        /// </summary>
        public static string HOLIDAY_LBLSTEP2
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LBLSTEP2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_BTNHELP'
        /// </summary>
        public static string HOLIDAY_BTNHELP
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_BTNHELP").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_BTNAPPLY'
        /// </summary>
        public static string HOLIDAY_BTNAPPLY
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_BTNAPPLY").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_BTNDONE'
        /// </summary>
        public static string HOLIDAY_BTNDONE
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_BTNDONE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'HOLIDAY_LBLSTEP1'
        /// </summary>
        public static string HOLIDAY_LBLSTEP1
        {
            get
            {
                // HOLIDAY_LBLSTEP1 sits after steps 4 to 2, so a search for the step keys has to
                // cover the whole holiday block.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("HOLIDAY_LBLSTEP1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_IMPORTEXPORTWIZARD_TITLE'
        /// </summary>
        public static string IMPEXP_IMPORTEXPORTWIZARD_TITLE
        {
            get
            {
                // Form titles go through the same path. A title read before resources load shows
                // the fallback text in the caption until it is set again.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_IMPORTEXPORTWIZARD_TITLE").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_WTTABPAGE1'
        /// </summary>
        public static string IMPEXP_WTTABPAGE1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_WTTABPAGE1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLSTEPINDICATOR1'
        /// </summary>
        public static string IMPEXP_LBLSTEPINDICATOR1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLSTEPINDICATOR1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLSUBJECT1'
        /// </summary>
        public static string IMPEXP_LBLSUBJECT1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLSUBJECT1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLDETAILS1'
        /// </summary>
        public static string IMPEXP_LBLDETAILS1
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLDETAILS1").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_WTTABPAGE2'
        /// </summary>
        public static string IMPEXP_WTTABPAGE2
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_WTTABPAGE2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLSTEPINDICATOR2'
        /// </summary>
        public static string IMPEXP_LBLSTEPINDICATOR2
        {
            get
            {
                // From this page onward the DETAILS key comes before SUBJECT. Each pair is still
                // kept apart only by its trailing number, which must stay in step with the page
                // number in the matching WTTABPAGE key.
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLSTEPINDICATOR2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLDETAILS2'
        /// </summary>
        public static string IMPEXP_LBLDETAILS2
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLDETAILS2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLSUBJECT2'
        /// </summary>
        public static string IMPEXP_LBLSUBJECT2
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLSUBJECT2").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_WTTABPAGE3'
        /// </summary>
        public static string IMPEXP_WTTABPAGE3
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_WTTABPAGE3").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLSTEPINDICATOR3'
        /// </summary>
        public static string IMPEXP_LBLSTEPINDICATOR3
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLSTEPINDICATOR3").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLDETAILS3'
        /// </summary>
        public static string IMPEXP_LBLDETAILS3
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLDETAILS3").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLSUBJECT3'
        /// </summary>
        public static string IMPEXP_LBLSUBJECT3
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLSUBJECT3").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_WTTABPAGE4'
        /// </summary>
        public static string IMPEXP_WTTABPAGE4
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_WTTABPAGE4").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLSTEPINDICATOR4'
        /// </summary>
        public static string IMPEXP_LBLSTEPINDICATOR4
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLSTEPINDICATOR4").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLDETAILS4'
        /// </summary>
        public static string IMPEXP_LBLDETAILS4
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLDETAILS4").Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The resource string for 'IMPEXP_LBLSUBJECT4'
        /// </summary>
        public static string IMPEXP_LBLSUBJECT4
        {
            get
            {
                return null == WtResourceBase.rmRes ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("IMPEXP_LBLSUBJECT4").Replace("\\n", "\n");
            }
        }
    }
}
