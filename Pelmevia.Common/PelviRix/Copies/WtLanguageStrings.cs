/*
 * Holds fixed English display text for a report viewer and its filter and find dialogs, plus
 * SQL-style operator fragments for building filter conditions. Every member is a string constant,
 * so the class keeps no state and needs no instance or call order.
 */
using System;
using System.Collections.Generic;

namespace PelviRix
{
    /// <summary>
    /// With no access modifier this class is internal, so only its own assembly can read these
    /// constants, and as const values they are copied into that code at compile time.
    /// </summary>
    class WtLanguageStrings
    {
        public const string DIALOG_VIEWER_TITLE = "Report Viewer";
        public const string DIALOG_VIEWER_FILTER_SETUP = "Viewer Filter Setup";
        /// <summary>
        /// Each operator fragment carries its own padding spaces so it can sit directly between a
        /// field name and a value without added separators.
        /// </summary>
        public const string DIALOG_FIND_ADVANCED_NOT_LIKE = " NOT LIKE ";
        public const string DIALOG_FIND_ADVANCED_LIKE = " LIKE ";
        public const string DIALOG_FIND_ADVANCED_IS_NULL = " IS NULL ";
        public const string DIALOG_FIND_ADVANCED_IS_NOT_NULL = "IS NOT NULL ";
        public const string DIALOG_EDITFILTERLABEL_TITLE = "Edit Filter Label";
        public const string DIALOG_EDITFILTERLABEL_BTN_SAVE = "&Save";
        public const string DIALOG_EDITFILTERLABEL_BTN_CANCEL = "&Cancel";
        public const string BTNHELP = "&Help";
        public const string DIALOG_EDITFILTERLABEL_DATAGRID_C1 = "Column 1";
        public const string DIALOG_EDITFILTERLABEL_DATAGRID_C2 = "Column 2";

        public const string RPT_PLEASE_WAIT_TITLE = "Progress Dialog";
        public const string RPT_PLEASE_WAIT_MSG = "Please Wait...";
        public const string RPT_PLEASE_WAIT_MSG_TICKET = "Please Wait.";

        public const string BTN_CLOSE = "C&lose";

        public const string DIALOG_HELP = "Help";

        public const string DIALOG_FILTER_TITLE = "Filter";

        public const string DIALOG_FIND_FIELD = "Field";
        public const string DIALOG_FIND_VALUE = "Value";
        public const string DIALOG_OK = "&OK";
        public const string DIALOG_FIND_ADVANCED_OPERATOR = "Advanced";
        public const string DIALOG_FILTER_ADD = "Add";
        public const string DIALOG_FIND_ADVANCED_DELETE = "Delete";
        public const string DIALOG_FIND_ADVANCED_CHECK = "Check";
        public const string DIALOG_FILTER_DELETEALL = "Delete all";
        public const string DIALOG_FILTER_FILTER_SETUP = "Setup";
        public const string DIALOG_FILTER_FILTER_LIST = "List";
        public const string DIALOG_FILTER_NO_FILTER = "No Filter";
        public const string DIALOG_FILTER_NO_DIALOG = "No Dialog";
        /// <summary>
        /// These match the text that bool.ToString() gives for true and false.
        /// </summary>
        public const string TRUE = "True";
        public const string FALSE = "False";
        public const string DIALOG_FILTER_NOT_VALID = "Not Valid";
        public const string DIALOG_FILTER_SETUP = "Setup";
        public const string DIALOG_FILTER_REPLACE_ASK = "Replace?";
        public const string DIALOG_FILTER_REPLACE_CAPTION = "Information";
        /// <summary>
        /// Padded on both sides so conditions joined with it stay apart, as in "A = 1 AND B = 2".
        /// </summary>
        public const string DIALOG_FILTER_AND = " AND ";
        public const string DIALOG_FILTER_DELETE = "Delete";
        public const string DIALOG_FILTER_NO_ERRORS = "No errors";
        public const string DIALOG_FILTER_CHECK = "Check";
        public const string COMBO_MORE = "More";
        /// <summary>
        /// Same text as DIALOG_FILTER_DELETEALL but a separate constant, so editing one leaves the
        /// other unchanged.
        /// </summary>
        public const string DIALOG_FILTER_DELETE_ALL = "Delete all";
        public const string DIALOG_REPORTS_FILTER = "Filter";
        public const string DIALOG_REPORTS_BROWSE_TITLE = "Browse";

    }
}
