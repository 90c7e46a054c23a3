/*
 * Exposes localized UI text as static read-only properties of the partial WtLanguageStrings class:
 * titles, buttons, labels, messages and state names. Each getter checks the shared
 * WtResourceBase.rmRes at the moment of the read and, when it is set, looks up the entry whose key
 * is the same text as the property name through rmRes.GetString. It then turns every literal
 * backslash-n pair in that text into a real line break. When rmRes is null it returns
 * WtResourceInternal.m_sNullResources unchanged. Nothing is cached, so each read reflects whatever
 * rmRes holds at that moment.
 */
namespace PelviRix
{
    #region Namespace
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Resources;
    using System.Windows.Forms;
    #endregion

   public partial class WtLanguageStrings
    {
        #region String Resources
        
        #region Asset Edit
        /// <summary>
        /// The pattern every property below follows is a null check on WtResourceBase.rmRes, then a
        /// lookup keyed by the property's own name, then newline unescaping. The key here is the
        /// literal "ASSET_EDIT_TRANS_FORMAT_CHECKIN", so the resource entry must carry exactly that
        /// name for this getter to find it.
        /// </summary>
        public static string ASSET_EDIT_TRANS_FORMAT_CHECKIN
        {
            // Runs in full on every access, with no backing field. A caller that stores the
            // returned string keeps the old text, while one that reads the property again gets a
            // fresh lookup against the current rmRes.
            get
            {
                // Guards the dereference of the static rmRes. Without it, any read made before
                // rmRes is assigned would throw a NullReferenceException instead of falling back
                // to the shared placeholder text.
                if (WtResourceBase.rmRes != null)
                {
                    // "\\n" in C# source is the two characters backslash and n, and "\n" is one
                    // newline character. A stored value of Line one\nLine two, written with a
                    // literal backslash, comes back as two lines. Other escapes such as
                    // backslash-t are left as typed.
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_FORMAT_CHECKIN").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Looks up the literal key "ASSET_EDIT_TRANS_FORMAT_CHECKOUT". Renaming this property does
        /// not rename the key, because the string passed to GetString is written out separately and
        /// must be changed by hand to stay matched.
        /// </summary>
        public static string ASSET_EDIT_TRANS_FORMAT_CHECKOUT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // Replace runs only on the looked-up text. The else branch below hands back
                    // m_sNullResources as it is, so any backslash-n pairs in that fallback would
                    // stay unconverted.
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_FORMAT_CHECKOUT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Backed by its own key, "ASSET_EDIT_TRANS_FORMAT_ADJUSTIN", which is distinct from the
        /// ADJUSTOUT entry that follows. Each direction can therefore be translated independently.
        /// </summary>
        public static string ASSET_EDIT_TRANS_FORMAT_ADJUSTIN
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_FORMAT_ADJUSTIN").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Uses the key "ASSET_EDIT_TRANS_FORMAT_ADJUSTOUT". The getter has the same shape as its
        /// ADJUSTIN neighbour and differs only in the key text, so a copy-paste edit that forgets
        /// to change the key would silently return the wrong entry.
        /// </summary>
        public static string ASSET_EDIT_TRANS_FORMAT_ADJUSTOUT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // Any line breaks in this entry are produced by the Replace call, not by the
                    // resource data itself, so translators write them as backslash-n.
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_FORMAT_ADJUSTOUT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// "ASSET_EDIT_TRANS_FORMAT_AUDITIN" and the "ASSET_EDIT_TRANS_FORMAT_AUDIT" key below are
        /// two separate entries. One being a prefix of the other has no effect, because the lookup
        /// matches the whole key.
        /// </summary>
        public static string ASSET_EDIT_TRANS_FORMAT_AUDITIN
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_FORMAT_AUDITIN").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "ASSET_EDIT_TRANS_FORMAT_AUDIT", independent of the AUDITIN entry above.
        /// </summary>
        public static string ASSET_EDIT_TRANS_FORMAT_AUDIT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_FORMAT_AUDIT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "ASSET_EDIT_TRANS_FORMAT_MAINT". Like the other format entries in this region, its
        /// text comes back with backslash-n pairs already converted to line breaks.
        /// </summary>
        public static string ASSET_EDIT_TRANS_FORMAT_MAINT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_FORMAT_MAINT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "ASSET_EDIT_TRANS_TO_CUSTOMER". The key and the property name are identical, as
        /// they are for every property in this class.
        /// </summary>
        public static string ASSET_EDIT_TRANS_TO_CUSTOMER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_TO_CUSTOMER").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "ASSET_EDIT_TRANS_TO_EMPLOYEE", the counterpart key to the TO_CUSTOMER entry.
        /// </summary>
        public static string ASSET_EDIT_TRANS_TO_EMPLOYEE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_EDIT_TRANS_TO_EMPLOYEE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Attachment
        /// <summary>
        /// Reads "ATTACH_TYPE_FORM". The ATTACH_TYPE_FORM_LABEL entry below is a different key, so
        /// the two texts can differ.
        /// </summary>
        public static string ATTACH_TYPE_FORM
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ATTACH_TYPE_FORM").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "ATTACH_TYPE_FORM_LABEL", a separate entry from ATTACH_TYPE_FORM even though the
        /// two names share a prefix.
        /// </summary>
        public static string ATTACH_TYPE_FORM_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ATTACH_TYPE_FORM_LABEL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "ATTACH_TYPE_ASSET" from rmRes when it is set.
        /// </summary>
        public static string ATTACH_TYPE_ASSET
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ATTACH_TYPE_ASSET").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "ATTACH_TYPE_ITEM". With rmRes null, this and every sibling property return the
        /// same fallback, so callers cannot tell the attachment types apart in that state.
        /// </summary>
        public static string ATTACH_TYPE_ITEM
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ATTACH_TYPE_ITEM").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "ATTACH_TYPE_EMPLOYEE"; this key is distinct from the EMPLOYEE_TXT and
        /// LABEL_EMPLOYEE keys further down.
        /// </summary>
        public static string ATTACH_TYPE_EMPLOYEE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ATTACH_TYPE_EMPLOYEE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "ATTACH_DEFAULT".
        /// </summary>
        public static string ATTACH_DEFAULT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ATTACH_DEFAULT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "SET_DEFAULT_PICTURE". It sits in the Attachment region but is looked up like
        /// every other entry, with no prefix added to the key.
        /// </summary>
        public static string SET_DEFAULT_PICTURE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("SET_DEFAULT_PICTURE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Employee
        /// <summary>
        /// Reads "DIALOG_LIST_EMPLOYEE_FORM_TITLE".
        /// </summary>
        public static string DIALOG_LIST_EMPLOYEE_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DIALOG_LIST_EMPLOYEE_FORM_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "EMPLOYEE_NEW_FORM_TITLE". It is separate from EMPLOYEE_EDIT_FORM_TITLE, so the
        /// new and edit forms can show different titles.
        /// </summary>
        public static string EMPLOYEE_NEW_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("EMPLOYEE_NEW_FORM_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "EMPLOYEE_EDIT_FORM_TITLE".
        /// </summary>
        public static string EMPLOYEE_EDIT_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("EMPLOYEE_EDIT_FORM_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "EMPLOYEE_FORM_PHONE_TYPE_WORK".
        /// </summary>
        public static string EMPLOYEE_FORM_PHONE_TYPE_WORK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("EMPLOYEE_FORM_PHONE_TYPE_WORK").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "EMPLOYEE_FORM_ADDRESS_TYPE_WORK", which is kept apart from the phone-type key
        /// above.
        /// </summary>
        public static string EMPLOYEE_FORM_ADDRESS_TYPE_WORK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("EMPLOYEE_FORM_ADDRESS_TYPE_WORK").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "EMPLOYEE_FORM_TAB_GENERAL". Together with the next two keys, this region holds
        /// three tab entries.
        /// </summary>
        public static string EMPLOYEE_FORM_TAB_GENERAL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("EMPLOYEE_FORM_TAB_GENERAL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "EMPLOYEE_FORM_TAB_HISTORY".
        /// </summary>
        public static string EMPLOYEE_FORM_TAB_HISTORY
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("EMPLOYEE_FORM_TAB_HISTORY").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "EMPLOYEE_FORM_TAB_PICTURE".
        /// </summary>
        public static string EMPLOYEE_FORM_TAB_PICTURE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("EMPLOYEE_FORM_TAB_PICTURE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "EMPLOYEE_TXT", a separate key from LABEL_EMPLOYEE and ATTACH_TYPE_EMPLOYEE.
        /// </summary>
        public static string EMPLOYEE_TXT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("EMPLOYEE_TXT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region About License
        /// <summary>
        /// Reads "DIALOG_ABOUT_LICENSE_PDA_KEY"; this is the only entry in its region.
        /// </summary>
        public static string DIALOG_ABOUT_LICENSE_PDA_KEY
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_PDA_KEY").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        #endregion

        #region DIALOG_LIST_DEPT_FORM
        /// <summary>
        /// Reads "DIALOG_LIST_DEPT_FORM_TITLE".
        /// </summary>
        public static string DIALOG_LIST_DEPT_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DIALOG_LIST_DEPT_FORM_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region DEPT_EDIT
        /// <summary>
        /// Reads "DEPT_EDIT".
        /// </summary>
        public static string DEPT_EDIT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DEPT_EDIT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region DEPT_NEW
        /// <summary>
        /// Reads "DEPT_NEW".
        /// </summary>
        public static string DEPT_NEW
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DEPT_NEW").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region DEPT_EDIT_GB_DEPT
        /// <summary>
        /// Reads "DEPT_EDIT_GB_DEPT". The key is unrelated to ASSET_CLASS_EDIT_GB_DEPT despite the
        /// shared suffix, so each can carry its own text.
        /// </summary>
        public static string DEPT_EDIT_GB_DEPT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DEPT_EDIT_GB_DEPT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region List Class
        /// <summary>
        /// Reads "DIALOG_LIST_CLASS_FORM_TITLE".
        /// </summary>
        public static string DIALOG_LIST_CLASS_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DIALOG_LIST_CLASS_FORM_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion
        
        #region Asset Class
        /// <summary>
        /// Reads "ASSET_CLASS_EDIT".
        /// </summary>
        public static string ASSET_CLASS_EDIT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_CLASS_EDIT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "ASSET_CLASS_NEW".
        /// </summary>
        public static string ASSET_CLASS_NEW
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_CLASS_NEW").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "ASSET_CLASS_EDIT_GB_DEPT", a separate entry from DEPT_EDIT_GB_DEPT.
        /// </summary>
        public static string ASSET_CLASS_EDIT_GB_DEPT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("ASSET_CLASS_EDIT_GB_DEPT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region New Class
        /// <summary>
        /// Reads "NEW_CLASS_MSG". Message bodies like this one are where backslash-n pairs in the
        /// stored text become multi-line output after the Replace.
        /// </summary>
        public static string NEW_CLASS_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_CLASS_MSG").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "NEW_CLASS_MSG_TITLE". It is kept as its own key alongside the message body, and
        /// the two are looked up independently.
        /// </summary>
        public static string NEW_CLASS_MSG_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_CLASS_MSG_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region New Site
        /// <summary>
        /// Reads "NEW_SITE_MSG".
        /// </summary>
        public static string NEW_SITE_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_SITE_MSG").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "NEW_SITE_MSG_TITLE".
        /// </summary>
        public static string NEW_SITE_MSG_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_SITE_MSG_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region New Dept
        /// <summary>
        /// Reads "NEW_DEPT_MSG".
        /// </summary>
        public static string NEW_DEPT_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_DEPT_MSG").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "NEW_DEPT_MSG_TITLE".
        /// </summary>
        public static string NEW_DEPT_MSG_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_DEPT_MSG_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region New Item
        /// <summary>
        /// Reads "NEW_ITEM_MSG".
        /// </summary>
        public static string NEW_ITEM_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_ITEM_MSG").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "NEW_ITEM_MSG_TITLE".
        /// </summary>
        public static string NEW_ITEM_MSG_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_ITEM_MSG_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Manager Not Found
        /// <summary>
        /// Reads "MANAGER_NOT_FOUND_MSG". Unlike the neighbouring message regions, this one has no
        /// paired title key in this class.
        /// </summary>
        public static string MANAGER_NOT_FOUND_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("MANAGER_NOT_FOUND_MSG").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region New Phone Type
        /// <summary>
        /// Reads "NEW_PHONE_TYPE_MSG".
        /// </summary>
        public static string NEW_PHONE_TYPE_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_PHONE_TYPE_MSG").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "NEW_PHONE_TYPE_MSG_TITLE".
        /// </summary>
        public static string NEW_PHONE_TYPE_MSG_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_PHONE_TYPE_MSG_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region New Condition Type
        /// <summary>
        /// Reads "NEW_CONDITION_TYPE_MSG".
        /// </summary>
        public static string NEW_CONDITION_TYPE_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_CONDITION_TYPE_MSG").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "NEW_CONDITION_TYPE_MSG_TITLE".
        /// </summary>
        public static string NEW_CONDITION_TYPE_MSG_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("NEW_CONDITION_TYPE_MSG_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Delete Item
        /// <summary>
        /// Reads "DELETE_ITEM_INUSE". It is one of three separate keys in this region alongside
        /// FAIL and TITLE, so the in-use and failure texts are kept apart.
        /// </summary>
        public static string DELETE_ITEM_INUSE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DELETE_ITEM_INUSE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "DELETE_ITEM_FAIL".
        /// </summary>
        public static string DELETE_ITEM_FAIL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DELETE_ITEM_FAIL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "DELETE_ITEM_TITLE".
        /// </summary>
        public static string DELETE_ITEM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DELETE_ITEM_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Delete Employee
        /// <summary>
        /// Reads "DELETE_EMPLOYEE_INUSE". This region has the same three-key layout as the Delete
        /// Item region but uses its own keys, so wording for items and employees can differ.
        /// </summary>
        public static string DELETE_EMPLOYEE_INUSE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DELETE_EMPLOYEE_INUSE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "DELETE_EMPLOYEE_FAIL".
        /// </summary>
        public static string DELETE_EMPLOYEE_FAIL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DELETE_EMPLOYEE_FAIL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "DELETE_EMPLOYEE_TITLE".
        /// </summary>
        public static string DELETE_EMPLOYEE_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("DELETE_EMPLOYEE_TITLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region CLASS_DLG
        /// <summary>
        /// Reads "CLASS_DLG_YEARS".
        /// </summary>
        public static string CLASS_DLG_YEARS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("CLASS_DLG_YEARS").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "CLASS_DLG_MONTHS".
        /// </summary>
        public static string CLASS_DLG_MONTHS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("CLASS_DLG_MONTHS").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "CLASS_DLG_LIFE".
        /// </summary>
        public static string CLASS_DLG_LIFE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("CLASS_DLG_LIFE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region BUTTON
        /// <summary>
        /// Reads "BUTTON_NEW". The caption is not cached, so a control that copies it once will not
        /// pick up a later change to rmRes unless it reads the property again.
        /// </summary>
        public static string BUTTON_NEW
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_NEW").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_DELETE", a separate key from BUTTON_DELETESELECTION.
        /// </summary>
        public static string BUTTON_DELETE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_DELETE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_HELP". UI_BUTTON_HELP further down is a different key, so the two help
        /// captions can differ.
        /// </summary>
        public static string BUTTON_HELP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_HELP").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "BUTTON_SAVE".
        /// </summary>
        public static string BUTTON_SAVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_SAVE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_OK".
        /// </summary>
        public static string BUTTON_OK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_OK").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_CANCEL".
        /// </summary>
        public static string BUTTON_CANCEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_CANCEL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_CANCEL0". This is its own key, separate from BUTTON_CANCEL, so each
        /// resource entry must be maintained separately.
        /// </summary>
        public static string BUTTON_CANCEL0
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_CANCEL0").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_CLOSE".
        /// </summary>
        public static string BUTTON_CLOSE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_CLOSE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "BUTTON_EDIT".
        /// </summary>
        public static string BUTTON_EDIT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_EDIT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_SELECTALL". It is independent of Unpro_BTNSELECTALL and
        /// CBO_FILTER_SELECT_ALL, which are looked up under their own keys.
        /// </summary>
        public static string BUTTON_SELECTALL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_SELECTALL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_CLEARALL".
        /// </summary>
        public static string BUTTON_CLEARALL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_CLEARALL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_DELETESELECTION".
        /// </summary>
        public static string BUTTON_DELETESELECTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_DELETESELECTION").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_REVERT".
        /// </summary>
        public static string BUTTON_REVERT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_REVERT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_REFRESHDATA".
        /// </summary>
        public static string BUTTON_REFRESHDATA
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_REFRESHDATA").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_COPY".
        /// </summary>
        public static string BUTTON_COPY
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_COPY").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "BUTTON_DETAILS".
        /// </summary>
        public static string BUTTON_DETAILS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_DETAILS").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "BUTTON_VIEW_PUNCH_TIMES". It is the longest key in the BUTTON region and follows
        /// the same null-check-then-lookup path.
        /// </summary>
        public static string BUTTON_VIEW_PUNCH_TIMES
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("BUTTON_VIEW_PUNCH_TIMES").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region FORM
        /// <summary>
        /// Reads "FORM_MSG_PROMTSAVE". The key is spelled exactly as written here, and the resource
        /// entry must use the same spelling for the lookup to find it.
        /// </summary>
        public static string FORM_MSG_PROMTSAVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("FORM_MSG_PROMTSAVE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "FORM_MSG_ENTERVALUE".
        /// </summary>
        public static string FORM_MSG_ENTERVALUE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("FORM_MSG_ENTERVALUE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "FORM_MSG_FROMTODATEERROR". Any line break inside this message comes from a
        /// backslash-n pair in the stored text.
        /// </summary>
        public static string FORM_MSG_FROMTODATEERROR
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("FORM_MSG_FROMTODATEERROR").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        #endregion

        #region LEBEL
       
        /// <summary>
        /// Reads "LABEL_PROJECT", the first of the label keys in this region.
        /// </summary>
        public static string LABEL_PROJECT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("LABEL_PROJECT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "LABEL_SUBPROJECT", a separate entry from LABEL_PROJECT.
        /// </summary>
        public static string LABEL_SUBPROJECT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("LABEL_SUBPROJECT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "LABEL_EMPLOYEE".
        /// </summary>
        public static string LABEL_EMPLOYEE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("LABEL_EMPLOYEE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "LABEL_FILTER".
        /// </summary>
        public static string LABEL_FILTER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("LABEL_FILTER").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "LABEL_FROM_DATE". It is paired by name with LABEL_TO_DATE, but the two are
        /// fetched independently.
        /// </summary>
        public static string LABEL_FROM_DATE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("LABEL_FROM_DATE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "LABEL_TO_DATE".
        /// </summary>
        public static string LABEL_TO_DATE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("LABEL_TO_DATE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "LABEL_DAY".
        /// </summary>
        public static string LABEL_DAY
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("LABEL_DAY").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        #endregion

        #region Company Resource
        /// <summary>
        /// Reads "JOBTRACKING_COMPANY_NAME". Like every entry here, its value comes from the
        /// resource data, and nothing in this class supplies a default.
        /// </summary>
        public static string JOBTRACKING_COMPANY_NAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("JOBTRACKING_COMPANY_NAME").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads "JOBTRACKING_PRODUCT_NAME".
        /// </summary>
        public static string JOBTRACKING_PRODUCT_NAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("JOBTRACKING_PRODUCT_NAME").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "JOBTRACKING_PRODUCT_VERSION". The version text is whatever the resource entry
        /// holds; nothing here derives it from the assembly.
        /// </summary>
        public static string JOBTRACKING_PRODUCT_VERSION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("JOBTRACKING_PRODUCT_VERSION").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Punch Type
        /// <summary>
        /// Reads "PUNCH_TYPE_CALCULATED".
        /// </summary>
        public static string PUNCH_TYPE_CALCULATED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("PUNCH_TYPE_CALCULATED").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "PUNCH_TYPE_MANUAL". The blank line inside its else branch does not change the
        /// flow; the fallback is returned just as in the other getters.
        /// </summary>
        public static string PUNCH_TYPE_MANUAL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("PUNCH_TYPE_MANUAL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;

            }
        }
        #endregion

        #region Field Type Eror Message
        /// <summary>
        /// Reads "FIELD_TYPE_ERROR_MSG_FIELDISNUMERIC".
        /// </summary>
        public static string FIELD_TYPE_ERROR_MSG_FIELDISNUMERIC
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("FIELD_TYPE_ERROR_MSG_FIELDISNUMERIC").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "FIELD_TYPE_ERROR_MSG_FIELDISDOUBLE", a separate entry from the numeric one so
        /// each field type can have its own error wording.
        /// </summary>
        public static string FIELD_TYPE_ERROR_MSG_FIELDISDOUBLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("FIELD_TYPE_ERROR_MSG_FIELDISDOUBLE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion
        #region ComboAll for Filter
        /// <summary>
        /// Reads "CBO_FILTER_SELECT_ALL".
        /// </summary>
        public static string CBO_FILTER_SELECT_ALL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("CBO_FILTER_SELECT_ALL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Punch Rules
        /// <summary>
        /// Reads "PUNCH_RULES_STATE_EMPLOYEEINTHEBUILDING", the first of four state keys in this
        /// region.
        /// </summary>
        public static string PUNCH_RULES_STATE_EMPLOYEEINTHEBUILDING
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("PUNCH_RULES_STATE_EMPLOYEEINTHEBUILDING").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "PUNCH_RULES_STATE_EMPLOYEEWORK_OTHERPROJECTS".
        /// </summary>
        public static string PUNCH_RULES_STATE_EMPLOYEEWORK_OTHERPROJECTS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("PUNCH_RULES_STATE_EMPLOYEEWORK_OTHERPROJECTS").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "PUNCH_RULES_STATE_EMPLOYEEWORK_LUNCHBREAK".
        /// </summary>
        public static string PUNCH_RULES_STATE_EMPLOYEEWORK_LUNCHBREAK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("PUNCH_RULES_STATE_EMPLOYEEWORK_LUNCHBREAK").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "PUNCH_RULES_STATE_EMPLOYEEWORK_OUTOFBUILDING". While rmRes is null, all four
        /// state properties return the same fallback value.
        /// </summary>
        public static string PUNCH_RULES_STATE_EMPLOYEEWORK_OUTOFBUILDING
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("PUNCH_RULES_STATE_EMPLOYEEWORK_OUTOFBUILDING").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Restore Database Message
        /// <summary>
        /// Reads "MESSAGE_RESTORE_NOT_ALLOWED_MULTIPLEUSERSCONNECTED". Long messages like this can
        /// span lines through backslash-n pairs in the stored value.
        /// </summary>
        public static string MESSAGE_RESTORE_NOT_ALLOWED_MULTIPLEUSERSCONNECTED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("MESSAGE_RESTORE_NOT_ALLOWED_MULTIPLEUSERSCONNECTED").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Please Wait Message
        /// <summary>
        /// Reads "MESSAGE_PLEASE_WAIT_LOADING". The lookup runs each time the property is read, so
        /// a caller that shows it repeatedly pays for one GetString call per read.
        /// </summary>
        public static string MESSAGE_PLEASE_WAIT_LOADING
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("MESSAGE_PLEASE_WAIT_LOADING").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region UltraGird Print Report
        /// <summary>
        /// Reads "UI_GRID_PRINT".
        /// </summary>
        public static string UI_GRID_PRINT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("UI_GRID_PRINT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region UltraGrid Export to Excel
        /// <summary>
        /// Reads "UI_GRID_EXPORT".
        /// </summary>
        public static string UI_GRID_EXPORT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("UI_GRID_EXPORT").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region UltraForm Buttons
        /// <summary>
        /// Reads "UI_BUTTON_HELP", independent of BUTTON_HELP.
        /// </summary>
        public static string UI_BUTTON_HELP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("UI_BUTTON_HELP").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Reads "UI_BUTTON_DONE".
        /// </summary>
        public static string UI_BUTTON_DONE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return WtResourceBase.rmRes.GetString("UI_BUTTON_DONE").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Unprocessed Punch
        #region Seperator
        /// <summary>
        /// Reads "Unpro_SEPERATOR". The key keeps its mixed-case prefix and this spelling, and the
        /// property passes that exact text to GetString.
        /// </summary>
        public static string Unpro_SEPERATOR
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // Replace converts only backslash-n pairs, so any other characters in the
                    // stored text come back as they are.
                    return WtResourceBase.rmRes.GetString("Unpro_SEPERATOR").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Btn Select All
        /// <summary>
        /// Reads "Unpro_BTNSELECTALL", separate from BUTTON_SELECTALL, so the two select-all
        /// captions can differ.
        /// </summary>
        public static string Unpro_BTNSELECTALL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // The same null-check, lookup and newline-unescape sequence as every other
                    // property in this class; only the key text differs.
                    return WtResourceBase.rmRes.GetString("Unpro_BTNSELECTALL").Replace("\\n", "\n");
                }
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
