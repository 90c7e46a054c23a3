/*
 * Exposes read-only static string properties that supply display text for inventory, location,
 * site, customer, manufacturer and supplier dialogs, each fetched by key. Every getter reads the
 * shared WtResourceBase.rmRes at call time. When rmRes is null, the getter returns
 * WtResourceInternal.m_sNullResources. Otherwise it fetches the entry whose key matches the
 * property name and turns each literal backslash-n pair in it into a real newline. Nothing is
 * cached, so rmRes must be assigned before any property can return more than the shared fallback.
 */
using System;
using System.Collections.Generic;
using System.Text; 

namespace PelviRix
{
    public partial class WtLanguageStrings
    {   
        //Inventory====================        
        
        public static string DIALOG_LIST_LIST_FORM_GROUPBOX1_LABEL
        {
            // The null test runs before GetString, so no member is reached on an absent rmRes. In
            // that case every property here yields the same m_sNullResources value, so labels
            // cannot be told apart by key until rmRes is set.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_LIST_LIST_FORM_GROUPBOX1_LABEL").Replace("\\n", "\n"); }            
        }

        /// <summary>
        /// As with every property here, the key passed to GetString is the property's own name,
        /// written as a string literal. The compiler does not tie the two together, so renaming the
        /// property leaves the lookup key unchanged unless the literal is edited too.
        /// </summary>
        public static string DIALOG_LIST_MANUFACTURER_FORM_TITLE
        {
            // The "\\n" search text is a backslash followed by the letter n, not a newline
            // character. A stored value written as Part one\nPart two comes back as two lines.
            // Other escape pairs such as \t are left exactly as typed.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_LIST_MANUFACTURER_FORM_TITLE").Replace("\\n", "\n"); }            
        }
        
        //Manufacturer==================
        public static string DIALOG_EDIT_MANUFACTURER_FORM_TITLE
        {
            // Replace builds a new string, so each read repeats both the lookup and the
            // conversion. A caller that shows the same text many times can keep the returned value
            // rather than reading the property again.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_EDIT_MANUFACTURER_FORM_TITLE").Replace("\\n", "\n"); }            
        }

        //Customer======================
        public static string DIALOG_EDIT_FORM_ADDRESS_GROUP_LABEL
        {
            // No setter is declared, so this text can only be changed through the data that
            // rmRes.GetString reads, never by assigning to the property.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ADDRESS_GROUP_LABEL").Replace("\\n", "\n"); }            
        }

        public static string DIALOG_EDIT_FORM_TAB1_LABEL
        {
            // DIALOG_EDIT_FORM_TAB1_LABEL and DIALOG_EDIT_FORM_TAB2_LABEL are two independent
            // keys. Each is fetched by its own GetString call and shares nothing with the other
            // except rmRes.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_TAB1_LABEL").Replace("\\n", "\n"); }            
        }

        public static string DIALOG_EDIT_FORM_TAB2_LABEL
        {
            // The result of GetString goes straight into Replace with no fallback of its own. Only
            // a null rmRes is handled in this getter, so how an absent key turns out depends
            // entirely on rmRes.GetString.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_TAB2_LABEL").Replace("\\n", "\n"); }            
        }

        //Custom Fields=================
        public static string DIALOG_CUSTOM_FIELDS_STRING_TAB
        {
            // Because rmRes is read afresh on every call, reassigning WtResourceBase.rmRes while
            // the program runs changes what these properties return from the next read onward. No
            // reset step is needed in this class.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_CUSTOM_FIELDS_STRING_TAB").Replace("\\n", "\n"); }
        }
    
        public static string DIALOG_CUSTOM_FIELDS_NUMBER_TAB
        {
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_CUSTOM_FIELDS_NUMBER_TAB").Replace("\\n", "\n"); }
        }

        public static string DIALOG_CUSTOM_FIELDS_STRING_GROUP
        {
            // The custom-field group captions (string, numbers, dates) share one getter shape.
            // Adding another group means a new property whose key literal matches its name, plus a
            // matching entry in the data that rmRes looks up.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_CUSTOM_FIELDS_STRING_GROUP").Replace("\\n", "\n"); }
        }
        public static string DIALOG_CUSTOM_FIELDS_NUMBERS_GROUP
        {
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_CUSTOM_FIELDS_NUMBERS_GROUP").Replace("\\n", "\n"); }
        }

        public static string DIALOG_CUSTOM_FIELDS_DATES_GROUP
        {
            // A dates entry holding several lines still depends on the backslash-n convention. A
            // real line break stored in the data is passed through untouched, since Replace only
            // rewrites the two-character sequence.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_CUSTOM_FIELDS_DATES_GROUP").Replace("\\n", "\n"); }
        }
    
        // Labels ==================================================================

        public static string DIALOG_LABELS_TITLE
        {
            // The Labels group keys are looked up exactly like the others. The section banners
            // above groups are plain comments and have no effect on lookup or grouping at run
            // time.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_LABELS_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LABELS_LIST_GROUP 
        {
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_LABELS_LIST_GROUP").Replace("\\n", "\n"); }
        }
    
        public static string DIALOG_LABELS_NEW
        {
            // The returned text is whatever the lookup yields after newline conversion. No
            // trimming, formatting or placeholder substitution happens here.
            get { return (WtResourceBase.rmRes==null)?WtResourceInternal.m_sNullResources:WtResourceBase.rmRes.GetString("DIALOG_LABELS_NEW").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LABELS_BROWSE
        {
            // From here on the ternary is spaced differently, which is formatting only. The null
            // check, the fallback and the newline conversion behave the same as in the getters
            // above.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LABELS_BROWSE").Replace("\\n", "\n"); }
        }
  
        public static string DIALOG_LABELS_BROWSE_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LABELS_BROWSE_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LABELS_FILTER
        {
            // A value needing a literal backslash followed by n cannot survive this getter,
            // because every such pair in the stored text becomes a newline.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LABELS_FILTER").Replace("\\n", "\n"); }
        }

        public static string WTLABELER_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("WTLABELER_TITLE").Replace("\\n", "\n"); }
        }

        /// <summary>
        /// WTLABELER_NOT_EXIST and WTLABELER_TITLE are separate keys. Declaring them side by side
        /// has no effect on lookup; only the key literal matters.
        /// </summary>
        public static string WTLABELER_NOT_EXIST
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("WTLABELER_NOT_EXIST").Replace("\\n", "\n"); }
        }

       // Delete ==================================================================
        public static string DIALOG_DELETE_TITLE
        {
            // DIALOG_DELETE_TITLE is a single generic key distinct from the entity-specific delete
            // keys further down. Each is resolved on its own.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_DELETE_TITLE").Replace("\\n", "\n"); }
        }

       // List =================================================================== 
        public static string DIALOG_LIST_FORM_TOTAL_RECORDS
        {
            // DIALOG_LIST_FORM_TOTAL_RECORDS, DIALOG_LIST_FORM_CURRENT_POSITION and
            // DIALOG_LIST_FORM_OF are returned as separate strings. Nothing in this class joins
            // them or inserts numbers, so any combined sentence is assembled by whoever reads
            // them.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_FORM_TOTAL_RECORDS").Replace("\\n", "\n"); }
        }
    
        public static string DIALOG_LIST_FORM_CURRENT_POSITION
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_FORM_CURRENT_POSITION").Replace("\\n", "\n"); }
        }
    
        public static string DIALOG_LIST_FORM_DELETING
        {
            // With rmRes null, even this text reads as m_sNullResources. A caller comparing the
            // result against a known value would see the same string for every key.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_FORM_DELETING").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LIST_FORM_OF
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_FORM_OF").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LIST_FORM_EMPTY_INVENTORY_LIST
        {
            // Empty or unusual stored values are returned as they are after the newline pass. An
            // empty entry gives an empty string, because Replace on an empty string returns an
            // empty string.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_FORM_EMPTY_INVENTORY_LIST").Replace("\\n", "\n"); }
        }

        // Location =================================================================== 
        public static string DIALOG_LIST_LOCATION_FORM_TITLE
        {
            // The Location group starts here. Its keys carry the LOCATION part, which keeps them
            // distinct from the customer, manufacturer and supplier keys of similar purpose.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_LOCATION_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LOCATION_DELETE_WARNING_1
        {
            // The numbered warning keys _1 to _4 are independent entries. The number is part of
            // the key text only, and nothing here orders, concatenates or counts them.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_DELETE_WARNING_1").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LOCATION_DELETE_WARNING_2
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_DELETE_WARNING_2").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LOCATION_DELETE_WARNING_3
        {
            // Declaration order does not follow the suffix numbers; for example, WARNING_4 is
            // declared after SELECT_RECORD_WARNING. Since lookup is by name, the position of a
            // property in the file has no effect.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_DELETE_WARNING_3").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LOCATION_DELETE_FAILED_DEFAULT
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_DELETE_FAILED_DEFAULT").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LOCATION_SELECT_RECORD_WARNING
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_SELECT_RECORD_WARNING").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LOCATION_DELETE_WARNING_4
        {
            // Like the other numbered warnings, this key is a literal. A typo in the suffix only
            // surfaces at run time, when GetString is asked for a key that differs from the
            // property name.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_DELETE_WARNING_4").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LOCATION_SELECT_ONE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_SELECT_ONE").Replace("\\n", "\n"); }
        }

        // Edit ===================================================================
        public static string DIALOG_EDIT_LOCATION_FORM_TITLE
        {
            // The Edit, New and Replace sections below follow the same getter shape. The banner
            // comments group them for readers and have no effect on their behaviour.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_LOCATION_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_LOCATION_CHANGE_LOCATION
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_LOCATION_CHANGE_LOCATION").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_LOCATION_FORM_EDIT_SITE
        {
            // DIALOG_EDIT_LOCATION_FORM_EDIT_SITE lives under the location edit keys, but it is
            // still a standalone lookup with no link to the Site section further down.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_LOCATION_FORM_EDIT_SITE").Replace("\\n", "\n"); }
        }

        // New ====================================================================
        public static string DIALOG_NEW_LOCATION_FORM_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_NEW_LOCATION_FORM_TITLE").Replace("\\n", "\n"); }
        }

        // Replace  ===============================================================

        public static string DIALOG_LOCATION_REPLACE_DEFAULT
        {
            // DIALOG_LOCATION_REPLACE_DEFAULT and its _TITLE counterpart are two lookups. A caller
            // wanting both reads two properties, and the lookup runs twice.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_REPLACE_DEFAULT").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LOCATION_REPLACE_DEFAULT_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_REPLACE_DEFAULT_TITLE").Replace("\\n", "\n"); }
        }

        // Shared ====================================================================

        public static string DIALOG_LOCATION_TEXT_2
        {
            // The Shared section's names do not make the text shared in code. Each _TEXT_2
            // property (location, item, manufacturer, supplier) has its own key, so the stored
            // values may differ even though the getters match.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_TEXT_2").Replace("\\n", "\n"); }
        }
         
        public static string DIALOG_LOCATION_SELECT_SITE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LOCATION_SELECT_SITE").Replace("\\n", "\n"); }
        }

        // Inventory Item
        public static string DIALOG_ITEM_TEXT_2
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_ITEM_TEXT_2").Replace("\\n", "\n"); }
        }

        public static string DIALOG_MANUFACTURER_TEXT_2
        {
            // DIALOG_MANUFACTURER_TEXT_2 follows the same null-then-lookup path. Swapping rmRes
            // between reads can make two reads of this property return different text.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_MANUFACTURER_TEXT_2").Replace("\\n", "\n"); }
        }


        public static string DIALOG_SUPPLIER_TEXT_2
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_SUPPLIER_TEXT_2").Replace("\\n", "\n"); }
        }

        // Site =================================================================== 
        public static string DIALOG_EDIT_SITE_TITLE
        {
            // The Site group holds titles, labels, tooltips and errors. Tooltip text goes through
            // the same newline conversion, so a multi-line tooltip is written with backslash-n in
            // the stored value.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SITE_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_SITE_CURRENT_SITE_LABEL_1
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SITE_CURRENT_SITE_LABEL_1").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_SITE_CHANGE_TO_SITE_LABEL
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SITE_CHANGE_TO_SITE_LABEL").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_SITE_TOOLTIP_CURRENTSITE
        {
            // DIALOG_EDIT_SITE_TOOLTIP_CURRENTSITE and DIALOG_EDIT_SITE_TOOLTIP_TOSITE are paired
            // with the two label keys above. All four are fetched separately, each with its own
            // null check on rmRes.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SITE_TOOLTIP_CURRENTSITE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_SITE_TOOLTIP_TOSITE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SITE_TOOLTIP_TOSITE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_SITE_ERROR_DUPLICATE_CODE
        {
            // Despite its name, this getter makes no duplicate check of its own. It only returns
            // the text stored under DIALOG_EDIT_SITE_ERROR_DUPLICATE_CODE.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SITE_ERROR_DUPLICATE_CODE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_SITE_WARNING
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SITE_WARNING").Replace("\\n", "\n"); }
        }

        //delete confirmatation
        public static string DIALOG_FORM_DELETE_CAPTION
        {
            // DIALOG_FORM_DELETE_CAPTION is a generic caption key alongside the customer-specific
            // DIALOG_CUSTOMER_TEXT_1 and _2 that follow it.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_FORM_DELETE_CAPTION").Replace("\\n", "\n"); }
        }

        public static string DIALOG_CUSTOMER_TEXT_1
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_CUSTOMER_TEXT_1").Replace("\\n", "\n"); }
        }

        public static string DIALOG_CUSTOMER_TEXT_2
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_CUSTOMER_TEXT_2").Replace("\\n", "\n"); }
        }
        public static string DIALOG_LIST_CUSTOMER_FORM_TITLE
        {
            // The customer list, new and edit titles are three keys. A caller switching between
            // new and edit forms picks the property; nothing here chooses between them.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_CUSTOMER_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_NEW_CUSTOMER_FORM_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_NEW_CUSTOMER_FORM_TITLE").Replace("\\n", "\n"); }
        }
        public static string DIALOG_EDIT_CUSTOMER_FORM_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_CUSTOMER_FORM_TITLE").Replace("\\n", "\n"); }
        }
        public static string DIALOG_EDIT_CUSTOMER_FORM_ADDRESS_TYPE_BILLING
        {
            // Billing and shipping address-type labels for customers use their own keys. The
            // manufacturer and supplier billing labels further down are separate entries, even
            // though their getters are identical.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_CUSTOMER_FORM_ADDRESS_TYPE_BILLING").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_CUSTOMER_FORM_ADDRESS_TYPE_SHIPPING
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_CUSTOMER_FORM_ADDRESS_TYPE_SHIPPING").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_CUSTOMER_FORM_CUSTOMER_PHONE
        {
            // DIALOG_EDIT_CUSTOMER_FORM_CUSTOMER_PHONE and DIALOG_CUSTOMER_PHONE, below, are
            // different keys. Changing the stored text of one does not change the other.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_CUSTOMER_FORM_CUSTOMER_PHONE").Replace("\\n", "\n"); }
        }
        //Delete confiration dialog
        public static string DIALOG_CUSTOMER_DELETE_WARNING_1
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_CUSTOMER_DELETE_WARNING_1").Replace("\\n", "\n"); }
        }

        public static string DIALOG_CUSTOMER_DELETE_WARNING_ASSET
        {
            // DIALOG_CUSTOMER_DELETE_WARNING_ASSET is fetched independently of
            // DIALOG_CUSTOMER_DELETE_WARNING_1. Any combining of the two warnings happens in the
            // caller.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_CUSTOMER_DELETE_WARNING_ASSET").Replace("\\n", "\n"); }
        }


       public static string DIALOG_CUSTOMER_PHONE
        {
           // The indentation of this member differs from its neighbours. The getter is still the
           // same null check, lookup and newline conversion.
           get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_CUSTOMER_PHONE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_MANUFACTURER_CONTACT_PHONE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_MANUFACTURER_CONTACT_PHONE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_SUPPLIER_CONTACT_PHONE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_SUPPLIER_CONTACT_PHONE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_FORM_CUSTOMER_ERROR_FAIL_TO_RETRIEVE_CAPTION
        {
            // Each _CAPTION key here pairs with a message key. A message box showing both needs
            // two reads, and each read runs its own null check and lookup.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_CUSTOMER_ERROR_FAIL_TO_RETRIEVE_CAPTION").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_FORM_CUSTOMER_ERROR_FAIL_TO_RETRIEVE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_CUSTOMER_ERROR_FAIL_TO_RETRIEVE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_FORM_CUSTOMER_ERROR_DUPLICATE_CUSTOMER_NUMBER_CAPTION
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_CUSTOMER_ERROR_DUPLICATE_CUSTOMER_NUMBER_CAPTION").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_FORM_CUSTOMER_ERROR_DUPLICATE_CUSTOMER_NUMBER
        {
            // This is the message text for the duplicate customer number case. The getter only
            // fetches text and plays no part in detecting duplicates.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_CUSTOMER_ERROR_DUPLICATE_CUSTOMER_NUMBER").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_FORM_NEW_ADDRESS_TYPE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_ADDRESS_TYPE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_FORM_NEW_ADDRESS_TYPE_TITLE
        {
            // DIALOG_EDIT_FORM_NEW_ADDRESS_TYPE_TITLE pairs with
            // DIALOG_EDIT_FORM_NEW_ADDRESS_TYPE. Both fall back to the same m_sNullResources while
            // rmRes is null.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_ADDRESS_TYPE_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_MANUFACTURER_FORM_ADDRESS_TYPE_BILLING
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_MANUFACTURER_FORM_ADDRESS_TYPE_BILLING").Replace("\\n", "\n"); }
        }

        //manufactuerer fail to retrieveconfirmation dialog
        public static string DIALOG_EDIT_FORM_MANUFACTURER_ERROR_FAIL_TO_RETRIEVE_CAPTION
        {
            // The manufacturer fail-to-retrieve caption and message mirror the customer pair above
            // but use their own keys, so their text can be set independently.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_MANUFACTURER_ERROR_FAIL_TO_RETRIEVE_CAPTION").Replace("\\n", "\n"); }
        }
        public static string DIALOG_EDIT_FORM_MANUFACTURER_ERROR_FAIL_TO_RETRIEVE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_MANUFACTURER_ERROR_FAIL_TO_RETRIEVE").Replace("\\n", "\n"); }
        }

        //Contact phone field in edit
        public static string DIALOG_EDIT_MANUFACTURER_FORM_PHONE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_MANUFACTURER_FORM_PHONE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_ITEM_DELETE
        {
            // DIALOG_ITEM_DELETE, DIALOG_MANUFACTURER_DELETE and DIALOG_SUPPLIER_DELETE are
            // separate entries. Each entity's delete wording is looked up on its own.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_ITEM_DELETE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_MANUFACTURER_DELETE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_MANUFACTURER_DELETE").Replace("\\n", "\n"); }
        }
        public static string DIALOG_MANUFACTURER_DELETE_WARNING
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_MANUFACTURER_DELETE_WARNING").Replace("\\n", "\n"); }
        }
        public static string DIALOG_MANUFACTURER_DELETE_2
        {
            // The _DELETE, _DELETE_WARNING and _DELETE_2 keys for manufacturers are three
            // independent strings. Nothing here fixes the order in which a caller shows them.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_MANUFACTURER_DELETE_2").Replace("\\n", "\n"); }
        }

        public static string DIALOG_SUPPLIER_DELETE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_SUPPLIER_DELETE").Replace("\\n", "\n"); }
        }
        public static string DIALOG_SUPPLIER_DELETE_WARNING
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_SUPPLIER_DELETE_WARNING").Replace("\\n", "\n"); }
        }
        public static string DIALOG_SUPPLIER_DELETE_2
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_SUPPLIER_DELETE_2").Replace("\\n", "\n"); }
        }
        public static string DIALOG_LIST_SUPPLIER_FORM_PHONE
        {
            // DIALOG_LIST_SUPPLIER_FORM_PHONE is a list-form key, distinct from
            // DIALOG_SUPPLIER_CONTACT_PHONE above, and is resolved separately.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_SUPPLIER_FORM_PHONE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LIST_SUPPLIER_FORM_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_SUPPLIER_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_SUPPLIER_FORM_ADDRESS_TYPE_BILLING
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SUPPLIER_FORM_ADDRESS_TYPE_BILLING").Replace("\\n", "\n"); }
        }

        public static string DIALOG_NEW_SUPPLIER_FORM_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_NEW_SUPPLIER_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_SUPPLIER_FORM_TITLE
        {
            // The supplier new and edit titles follow the same pattern as the customer ones. A
            // missing rmRes turns both into m_sNullResources.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_SUPPLIER_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LIST_ITEM_FORM_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_ITEM_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_NEW_ITEM_FORM_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_NEW_ITEM_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_EDIT_ITEM_FORM_TITLE
        {
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_EDIT_ITEM_FORM_TITLE").Replace("\\n", "\n"); }
        }

        public static string DIALOG_LIST_INVENTORY_FORM_TITLE
        {
            // As with every getter in this class, a new entry of this kind needs both the property
            // and a matching key in the data read through rmRes. Without that key, the result
            // depends on how rmRes.GetString handles unknown names.
            get { return (WtResourceBase.rmRes == null) ? WtResourceInternal.m_sNullResources : WtResourceBase.rmRes.GetString("DIALOG_LIST_INVENTORY_FORM_TITLE").Replace("\\n", "\n"); }
        }
    }
}
