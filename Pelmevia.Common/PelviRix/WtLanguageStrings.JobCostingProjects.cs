#pragma warning disable 1591

namespace PelviRix {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
        public partial class WtLanguageStrings {
            
            public static string FORM_JOBCOSTING_EXPANDO_EXPORT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_JOBCOSTING_EXPANDO_EXPORT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            
            public static string FORM_JOBCOSTING_EXPANDO_IMPORT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_JOBCOSTING_EXPANDO_IMPORT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            
            public static string FORM_JOBCOSTING_EXPANDO_ARCHIVE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_JOBCOSTING_EXPANDO_ARCHIVE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_JOBCOSTING_EXPANDO_REPORTMENU {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_JOBCOSTING_EXPANDO_REPORTMENU").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_JOBCOSTING_MSG_SELECTED_REPORT_DOESNTEXIST {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_JOBCOSTING_MSG_SELECTED_REPORT_DOESNTEXIST").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_JOBCOSTING_MSG_CLOCKSETUPNOTFOUND {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_JOBCOSTING_MSG_CLOCKSETUPNOTFOUND").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTSSUBPROJECTS_TREENODEPROJECT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTSSUBPROJECTS_TREENODEPROJECT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTSSUBPROJECTS_TREENODECLOSEDPROJECTS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTSSUBPROJECTS_TREENODECLOSEDPROJECTS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTSSUBPROJECTS_TREENODENEWPROJECT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTSSUBPROJECTS_TREENODENEWPROJECT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTSSUBPROJECTS_TREENODENEWSUBPROJECT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTSSUBPROJECTS_TREENODENEWSUBPROJECT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTSSUBPROJECTS_GROUPPROJECTS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTSSUBPROJECTS_GROUPPROJECTS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTSSUBPROJECTS_TREENODECOPYOFPROJECT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTSSUBPROJECTS_TREENODECOPYOFPROJECT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_GROUP {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_GROUP").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_LABEL_NAME {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_LABEL_NAME").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_LABEL_NUMBER {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_LABEL_NUMBER").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_LABEL_ALT_PROJECT_NUMBER {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_LABEL_ALT_PROJECT_NUMBER").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_LABEL_MANAGER {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_LABEL_MANAGER").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_LABEL_CLIENT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_LABEL_CLIENT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_LABEL_STATUS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_LABEL_STATUS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_LABEL_NOTES {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_LABEL_NOTES").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_ACTUALCOSTTODATE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_ACTUALCOSTTODATE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_ACTUALHOURSTODATE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_ACTUALHOURSTODATE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_BUDGETCOST {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_BUDGETCOST").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_BUDGETHOURS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_BUDGETHOURS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_STARTDATE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_STARTDATE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECTS_DUEDATE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECTS_DUEDATE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_GROUP {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_GROUP").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_GROUP_PROPERTIES {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_GROUP_PROPERTIES").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_LABEL_SUBPROJECTNAME {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_LABEL_SUBPROJECTNAME").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_LABEL_NOTES {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_LABEL_NOTES").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_LABEL_NUMBER {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_LABEL_NUMBER").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_LABEL_NAME {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_LABEL_NAME").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_LABEL_TEMPLATE_NUMBER {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_LABEL_TEMPLATE_NUMBER").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_LABEL_TEMPLATE_NAME {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_LABEL_TEMPLATE_NAME").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_MSG_AREYOUSURETODELETE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_MSG_AREYOUSURETODELETE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_DEFAULT_SUBPROJECTNUMBER {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_DEFAULT_SUBPROJECTNUMBER").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_SUBPROJECTS_NOTASKS_LABEL_DESCRIPTION {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_SUBPROJECTS_NOTASKS_LABEL_DESCRIPTION").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_SUBPROJECTS_TREEMENU_NEWPROJECT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_SUBPROJECTS_TREEMENU_NEWPROJECT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_SUBPROJECTS_TREEMENU_MANAGESUBPROJECTS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_SUBPROJECTS_TREEMENU_MANAGESUBPROJECTS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_SUBPROJECTS_TREEMENU_COPYPROJECTS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_SUBPROJECTS_TREEMENU_COPYPROJECTS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_SUBPROJECTS_TREEMENU_DELETEPROJECTS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_SUBPROJECTS_TREEMENU_DELETEPROJECTS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_SUBPROJECTS_TREEMENU_DELETESUBPROJECTS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_SUBPROJECTS_TREEMENU_DELETESUBPROJECTS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_SUBPROJECTS_MSG_CANNOT_DELETE_SUBPROJECT_NOTADMIN {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_SUBPROJECTS_MSG_CANNOT_DELETE_SUBPROJECT_NOTADMIN").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_SUBPROJECTS_MSG_CANNOT_DELETE_PROJECT_NOTADMIN {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_SUBPROJECTS_MSG_CANNOT_DELETE_PROJECT_NOTADMIN").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_MSG_WARNING_PROJECTHASCOST {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_MSG_WARNING_PROJECTHASCOST").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_MSG_WARNING_SUBPROJECTHASCOST {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_MSG_WARNING_SUBPROJECTHASCOST").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TASK_TEMPLATES_TITLE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TASK_TEMPLATES_TITLE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TASKTEMPLATE_LABEL_INFORMATION {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TASKTEMPLATE_LABEL_INFORMATION").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TASKTEMPLATE_LABEL_ENTERNAME {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TASKTEMPLATE_LABEL_ENTERNAME").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TASKTEMPLATE_MSG_TASKRESERVED {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TASKTEMPLATE_MSG_TASKRESERVED").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TASKTEMPLATE_MSG_TASKEXISTSALREADY {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TASKTEMPLATE_MSG_TASKEXISTSALREADY").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TASKTEMPLATE_MSG_TASKTEMPLATEINUSE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TASKTEMPLATE_MSG_TASKTEMPLATEINUSE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_MSG_PROJECTEXISTSALREADY {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_MSG_PROJECTEXISTSALREADY").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_PROJECT_MSG_PROJECTNUMBERMUSTBENUMERIC {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_PROJECT_MSG_PROJECTNUMBERMUSTBENUMERIC").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TUTOR_LABEL_STEP1 {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TUTOR_LABEL_STEP1").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TUTOR_LABEL_STEP2 {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TUTOR_LABEL_STEP2").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TUTOR_LABEL_STEP3 {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TUTOR_LABEL_STEP3").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TUTOR_LABEL_STEP4 {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TUTOR_LABEL_STEP4").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TUTOR_LABEL_STEPDESC1 {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TUTOR_LABEL_STEPDESC1").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TUTOR_LABEL_STEPDESC2 {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TUTOR_LABEL_STEPDESC2").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TUTOR_LABEL_STEPDESC3 {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TUTOR_LABEL_STEPDESC3").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_TUTOR_LABEL_STEPDESC4 {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_TUTOR_LABEL_STEPDESC4").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_DAYS_IN_ERROR_TITLE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_DAYS_IN_ERROR_TITLE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_DAYS_IN_ERROR_GROUP_DATETIMESELECTION {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_DAYS_IN_ERROR_GROUP_DATETIMESELECTION").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_DAYS_IN_ERROR_GROUP_DAYSINERROR {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_DAYS_IN_ERROR_GROUP_DAYSINERROR").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_DAYS_IN_ERROR_COLUMNHEADER_DAYINERROR {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_DAYS_IN_ERROR_COLUMNHEADER_DAYINERROR").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_DAYS_IN_ERROR_CLEARFLAG {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_DAYS_IN_ERROR_CLEARFLAG").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_JOB_EMPLOYEE_TOTALS_GROUP_DATETIME_RANGESELECTION {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_JOB_EMPLOYEE_TOTALS_GROUP_DATETIME_RANGESELECTION").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_JOB_EMPLOYEE_TOTALS_GROUP_EMPLOYEE_TOTALS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_JOB_EMPLOYEE_TOTALS_GROUP_EMPLOYEE_TOTALS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_JOB_EMPLOYEE_TOTALS_COLUMNHEADER_DATE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_JOB_EMPLOYEE_TOTALS_COLUMNHEADER_DATE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_JOB_EMPLOYEE_TOTALS_COLUMNHEADER_TOTALHOURS_PER_DAY {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_JOB_EMPLOYEE_TOTALS_COLUMNHEADER_TOTALHOURS_PER_DAY").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_PROJECT_TOTALS_GROUP_DATETIMESELECTION {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_PROJECT_TOTALS_GROUP_DATETIMESELECTION").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_PROJECT_TOTALS_LABEL_FROM {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_PROJECT_TOTALS_LABEL_FROM").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_PROJECT_TOTALS_LABEL_TO {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_PROJECT_TOTALS_LABEL_TO").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_PROJECT_TOTALS_GROUP_DISPLAY_TOTALS {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_PROJECT_TOTALS_GROUP_DISPLAY_TOTALS").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_PROJECT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_PROJECT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_SUBPROJECT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_SUBPROJECT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_SUBPROJECT_TOTAL_TIME {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_SUBPROJECT_TOTAL_TIME").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_PROJECT_TOTAL_TIME {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_PROJECT_TOTAL_TIME").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string DIALOG_CONTEXT_MENU_NEW {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_NEW").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string DIALOG_CONTEXT_MENU_EDIT {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_EDIT").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string DIALOG_CONTEXT_MENU_DELETE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_DELETE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string DIALOG_CONTEXT_MENU_DUPLICATE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_DUPLICATE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string DIALOG_CONTEXT_MENU_FIND {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_FIND").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string DIALOG_CONTEXT_MENU_TOGGLE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_TOGGLE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string DIALOG_CONTEXT_MENU_MOVE {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_MOVE").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
            
            public static string DIALOG_CONTEXT_MENU_CHECK_IN {
                get {
                    if ((WtResourceBase.rmRes != null)) {
                        return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_CHECK_IN").Replace("\\n", "\n");
                    }
                    return WtResourceInternal.m_sNullResources;
                }
            }
        }
}

#pragma warning restore 1591
