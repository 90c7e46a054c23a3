namespace PelviRix {
    using System;
    
    public partial class WtLanguageStrings {
        
        public static string MSG_PICK_USER {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_PICK_USER").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_PICK_ONE_USER {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_PICK_ONE_USER").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_NO_TIME_PING_OK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_NO_TIME_PING_OK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_NO_TIME_PING_FAILED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_NO_TIME_PING_FAILED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_NO_SELECTED_CLOCKS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_NO_SELECTED_CLOCKS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_AUTO_POLL_CHANGED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_AUTO_POLL_CHANGED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_CLOCK_LIST_ZERO_ITEM {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_CLOCK_LIST_ZERO_ITEM").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_INVALID_DOWNLOAD_INTERVAL {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_INVALID_DOWNLOAD_INTERVAL").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_CANNOT_BE_MASTER_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_CANNOT_BE_MASTER_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_ALL_USER_FP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_ALL_USER_FP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_SELECTED_USER_FP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_SELECTED_USER_FP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_ALREADY_HAS_MASTER_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_ALREADY_HAS_MASTER_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_NO_MASTER_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_NO_MASTER_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_UNKNOWN_CLOCK_MUST_BE_INACTIVE {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_UNKNOWN_CLOCK_MUST_BE_INACTIVE").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_SAVE_FP_SUCCEED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_SAVE_FP_SUCCEED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_SAVE_FP_FAILED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_SAVE_FP_FAILED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_RESTORE_FP_SUCCEED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_RESTORE_FP_SUCCEED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_RESTORE_FP_FAILED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_RESTORE_FP_FAILED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_RESTORE_FP_CONFIRM {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_RESTORE_FP_CONFIRM").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_CANNOT_SET_TIME_FORMAT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_CANNOT_SET_TIME_FORMAT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_SET_CLOCK_TIME_FORMAT_FAILED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_SET_CLOCK_TIME_FORMAT_FAILED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_SELECT_ONE_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_SELECT_ONE_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_PRIMARY_BIO_SET_TO_INACTIVE {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_PRIMARY_BIO_SET_TO_INACTIVE").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_NO_MASTER_BIO_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_NO_MASTER_BIO_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_NO_SECONDARY_BIO_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_NO_SECONDARY_BIO_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_ADMIN_ACCESS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_ADMIN_ACCESS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_XFER_FP_SUCCEED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_XFER_FP_SUCCEED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_XFER_FP_FAILED {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_XFER_FP_FAILED").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_OPERATION_TIMEOUT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_OPERATION_TIMEOUT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string MSG_SERVICE_NOT_RUNNING {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("MSG_SERVICE_NOT_RUNNING").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_AUTO_DOWNLOAD {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_AUTO_DOWNLOAD").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_AUTO_DOWNLOAD_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_AUTO_DOWNLOAD_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_AUTO_POLLING {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_AUTO_POLLING").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_AUTO_POLLING_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_AUTO_POLLING_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_CAT_SERVER_SETTINGS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_CAT_SERVER_SETTINGS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_CLOCK_TIME {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_CLOCK_TIME").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_CLOCK_TIME_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_CLOCK_TIME_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_CLOCK_TYPE {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_CLOCK_TYPE").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_CLOCK_TYPE_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_CLOCK_TYPE_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_CURRENT_STATUS_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_CURRENT_STATUS_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_DESCRIPTION {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_DESCRIPTION").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_DESCRIPTION_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_DESCRIPTION_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_DOWNLOAD_INTERVAL {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_DOWNLOAD_INTERVAL").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_DOWNLOAD_INTERVAL_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_DOWNLOAD_INTERVAL_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_ENTER_NEW_DESCRIPTION {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_ENTER_NEW_DESCRIPTION").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_IPADDRESS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_IPADDRESS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_IPADDRESS_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_IPADDRESS_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_MACADDRESS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_MACADDRESS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_MACADDRESS_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_MACADDRESS_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_POLLING_INTERVAL_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_POLLING_INTERVAL_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_SELECT_CLOCK_TYPE {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_SELECT_CLOCK_TYPE").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_SELECT_CLOCK_TYPE_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_SELECT_CLOCK_TYPE_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_SERVER_NAME {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_SERVER_NAME").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_SERVER_NAME_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_SERVER_NAME_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_SERVER_PORT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_SERVER_PORT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_SERVER_PORT_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_SERVER_PORT_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_SET_POLLING_INTERVAL {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_SET_POLLING_INTERVAL").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_STATUS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_STATUS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_STATUS_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_STATUS_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_TIME_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_TIME_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_PRIMARY_BIO_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_PRIMARY_BIO_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_PRIMARY_BIO_CLOCK_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_PRIMARY_BIO_CLOCK_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_TIME_FORMAT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_TIME_FORMAT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_TIME_FORMAT_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_TIME_FORMAT_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string PROP_12_HOUR_FORMAT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_12_HOUR_FORMAT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }
        public static string PROP_24_HOUR_FORMAT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("PROP_24_HOUR_FORMAT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string RB_ADD_CLOCK_MANUALLY {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("RB_ADD_CLOCK_MANUALLY").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string RB_SEARCH_FOR_NEW_CLOCKS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("RB_SEARCH_FOR_NEW_CLOCKS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string RB_ALL_USERS_FP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("RB_ALL_USERS_FP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string RB_SELECTED_USERS_FP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("RB_SELECTED_USERS_FP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string STATUS_MSG_CLOCK_VERIFICATION_COMPLETE {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("STATUS_MSG_CLOCK_VERIFICATION_COMPLETE").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string STATUS_MSG_ERROR_GETTING_PUNCHES {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("STATUS_MSG_ERROR_GETTING_PUNCHES").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string STATUS_MSG_FINISHED_GETTING_PUNCHES_OK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("STATUS_MSG_FINISHED_GETTING_PUNCHES_OK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string STATUS_MSG_SHOW_PUNCH_COUNT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("STATUS_MSG_SHOW_PUNCH_COUNT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string STATUS_MSG_GETTING_PUNCHES {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("STATUS_MSG_GETTING_PUNCHES").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string STATUS_MSG_START {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("STATUS_MSG_START").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string STATUS_MSG_VERIFYING_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("STATUS_MSG_VERIFYING_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string TITLE_CLOCK_SETTINGS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("TITLE_CLOCK_SETTINGS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string TITLE_CLOCK_SETUP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("TITLE_CLOCK_SETUP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string TITLE_NEW_CLOCK {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("TITLE_NEW_CLOCK").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string TITLE_SERVICE_SETTINGS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("TITLE_SERVICE_SETTINGS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string TITLE_TRANSFER_FINGERPRINT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("TITLE_TRANSFER_FINGERPRINT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string BTN_AUTOMATICDOWNLOAD {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("BTN_AUTOMATICDOWNLOAD").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string BTN_AUTOMATICSYNC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("BTN_AUTOMATICSYNC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string BTN_AUTOMATICBACKUP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("BTN_AUTOMATICBACKUP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string BTN_SETUPBACKUP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("BTN_SETUPBACKUP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string BTN_BACKUP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("BTN_BACKUP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string BTN_RESTORE {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("BTN_RESTORE").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string LBLBACKUPSPEC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("LBLBACKUPSPEC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string LBLRESTORESPEC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("LBLRESTORESPEC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string LABEL_EXPORT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("LABEL_EXPORT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string LABEL_PRINT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("LABEL_PRINT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string TITLE_AUTOMATIC_DOWNLOAD {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("TITLE_AUTOMATIC_DOWNLOAD").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GROUP_LIST_AUTOMATICDOWNLOADS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GROUP_LIST_AUTOMATICDOWNLOADS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GROUP_LIST_AUTOMATICSYNC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GROUP_LIST_AUTOMATICSYNC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GROUP_LIST_AUTOMATICBACKUP {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GROUP_LIST_AUTOMATICBACKUP").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GRIDEXCOL_CLOCKTYPEDESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GRIDEXCOL_CLOCKTYPEDESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GRIDEXCOL_IPADDRESS {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GRIDEXCOL_IPADDRESS").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GRIDEXCOL_AUTOPOLL {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GRIDEXCOL_AUTOPOLL").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GRIDEXCOL_STATUSDESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GRIDEXCOL_STATUSDESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GRIDEXCOL_DESC {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GRIDEXCOL_DESC").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string GRIDEXCOL_LASTDOWNLOAD {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("GRIDEXCOL_LASTDOWNLOAD").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }

        public static string CBO_CHOICE_SELECT {
            get {
                if ((WtResourceBase.rmRes != null)) {
                    return WtResourceBase.rmRes.GetString("CBO_CHOICE_SELECT").Replace("\\n", "\n");
                }
                else {
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }
    }
}
