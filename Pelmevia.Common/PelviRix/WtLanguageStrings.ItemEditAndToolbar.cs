/*
 * Serves named texts from the shared resource lookup in WtResourceBase.rmRes as static read-only
 * string properties. The keys cover item and supplier edit-form messages, group labels, toolbar
 * tooltips and import/export dialog texts. Every getter takes the same path: it tests rmRes for
 * null, looks up the key whose literal matches the property name, and turns each two-character
 * backslash-n sequence in the result into a real line feed. When rmRes is null the getter skips
 * the lookup and returns WtResourceInternal.m_sNullResources unchanged. Nothing is cached, so each
 * read reflects whatever rmRes holds at that moment, and rmRes must be assigned before the first
 * read for real texts to appear.
 */
namespace PelviRix
{
    #region Using Directives

    using System;

    #endregion

    public partial class WtLanguageStrings
    {
        #region Public Properties

        /** Duplicate Item Warning for Dialogue EditForm */

        public static string DIALOG_EDIT_FORM_ITEM_ERROR_DUPLICATE_ITEM_NUMBER_CAPTION
        {
            // The property has only a getter and no setter, so its text can change only through
            // the resource entry and never by assignment in code.
            get
            {
                // The null test on rmRes comes first, so GetString is never called on a null
                // reference. When rmRes is null, the conditional returns the fallback string and
                // skips both the lookup and the Replace.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ITEM_ERROR_DUPLICATE_ITEM_NUMBER_CAPTION").
                               Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /// <summary>
        /// This message pairs with the caption property above. The two read distinct keys, but
        /// while rmRes is null both return the same shared fallback string, so a caller cannot tell
        /// caption from message in that state.
        /// </summary>
        public static string DIALOG_EDIT_FORM_ITEM_ERROR_DUPLICATE_ITEM_NUMBER
        {
            get
            {
                // Replace acts on every occurrence, left to right and without overlap. A stored
                // text of A, backslash-n, B, backslash-n, C comes back as three lines, A, B and C,
                // separated by single line feeds.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ITEM_ERROR_DUPLICATE_ITEM_NUMBER").
                               Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /** Fail to retrieve Warning for Dialogue EditForm */

        public static string DIALOG_EDIT_FORM_ITEM_ERROR_FAIL_TO_RETRIEVE_CAPTION
        {
            // The key literal matches the property name character for character. Renaming the
            // property leaves the lookup key as it is, while editing the literal needs a resource
            // entry under the new key.
            get
            {
                // Replace returns a new string and does not change what rmRes handed back, so each
                // read repeats the conversion on fresh lookup output.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ITEM_ERROR_FAIL_TO_RETRIEVE_CAPTION").
                               Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_ITEM_ERROR_FAIL_TO_RETRIEVE
        {
            get
            {
                // Only a line feed is inserted, not a carriage return followed by a line feed:
                // each stored backslash-n becomes the single character U+000A.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ITEM_ERROR_FAIL_TO_RETRIEVE").Replace(
                               @"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /** Invalid ItemNumber  Warning for Dialogue EditForm */

        public static string DIALOG_EDIT_FORM_ITEM_ERROR_INVALID_ITEM_NUMBER_CAPTION
        {
            // The caption reads its own key, so the title and the message for an invalid item
            // number can differ in wording and in line breaks.
            get
            {
                // In a stored text of backslash, backslash, n, the search matches the second and
                // third characters. The result is one backslash followed by a line feed.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ITEM_ERROR_INVALID_ITEM_NUMBER_CAPTION").
                               Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_ITEM_ERROR_INVALID_ITEM_NUMBER
        {
            get
            {
                // Text with no backslash-n passes through with the same characters, and an empty
                // resource text stays empty.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ITEM_ERROR_INVALID_ITEM_NUMBER").Replace(
                               @"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /// <summary>
        /// Like the other error texts in this group, the value is fetched again on every access.
        /// Showing it twice in a row performs two lookups and two Replace passes.
        /// </summary>
        public static string DIALOG_EDIT_FORM_ITEM_ERROR_BROKEN_MANUFACTURER_LINK
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ITEM_ERROR_BROKEN_MANUFACTURER_LINK").
                               Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_ITEM_ERROR_BROKEN_SUPPLIER_LINK
        {
            get
            {
                // The verbatim literal @"\n" used here and the regular literal "\\n" used in later
                // getters both denote the two characters backslash and n. Switching a getter
                // between the two forms does not change its output.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ITEM_ERROR_BROKEN_SUPPLIER_LINK").Replace(
                               @"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_ITEM_MIN_STOCK_LEVEL_WARNING
        {
            get
            {
                // rmRes is read at call time, so reassigning WtResourceBase.rmRes makes the next
                // read return text from the new lookup without any reset here.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_ITEM_MIN_STOCK_LEVEL_WARNING").Replace(
                               "\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_ITEM_MAX_STOCK_LEVEL_WARNING
        {
            get
            {
                // The fallback m_sNullResources is returned exactly as stored and gets no Replace,
                // so any backslash-n inside it reaches the caller unconverted.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_ITEM_MAX_STOCK_LEVEL_WARNING").Replace(
                               "\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /** Fail to Retrieve Warning for Dialogue EditForm */

        public static string DIALOG_EDIT_FORM_SUPPLIER_ERROR_FAIL_TO_RETRIEVE_CAPTION
        {
            // The supplier errors use the same caption and message split as the item errors. Each
            // property fetches its own key, and no text is derived from another.
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_SUPPLIER_ERROR_FAIL_TO_RETRIEVE_CAPTION").
                               Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_SUPPLIER_ERROR_FAIL_TO_RETRIEVE
        {
            get
            {
                // The same null test guards the supplier messages: while rmRes is null, each of
                // them yields the one shared fallback value instead of its own text.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_SUPPLIER_ERROR_FAIL_TO_RETRIEVE").
                               Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_SUPPLIER_ERROR_NO_ADDRESS
        {
            get
            {
                // The getter does no formatting of its own, so placeholders in the stored text, if
                // there are any, stay as they are for the caller to handle.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_SUPPLIER_ERROR_NO_ADDRESS").Replace(
                               @"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /** Duplicate Supplier Warning for Dialogue EditForm */

        public static string DIALOG_EDIT_FORM_SUPPLIER_ERROR_DUPLICATE_SUPPLIER_NUMBER_CAPTION
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_SUPPLIER_ERROR_DUPLICATE_SUPPLIER_NUMBER_CAPTION")
                               .Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_SUPPLIER_ERROR_DUPLICATE_SUPPLIER_NUMBER
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_SUPPLIER_ERROR_DUPLICATE_SUPPLIER_NUMBER").
                               Replace(@"\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /** Groupbox label for Dialogue ItemForm */

        public static string DIALOG_ITEM_FORM_TRACKBY_GROUP
        {
            get
            {
                // Group labels go through the same conversion, so a stored backslash-n puts a line
                // break into the label text itself.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_ITEM_FORM_TRACKBY_GROUP").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_ITEM_FORM_DEFAULT_LOCATION_GROUP
        {
            get
            {
                // Leading and trailing spaces in the stored text are kept, because Replace touches
                // only backslash-n pairs and no trimming happens.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_ITEM_FORM_DEFAULT_LOCATION_GROUP").Replace(
                               "\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_CONTACTGROUP_LABEL
        {
            get
            {
                // The key literal and the resource entry must match exactly for this label to
                // resolve. The property name plays no part in the lookup beyond being copied into
                // the literal.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_CONTACTGROUP_LABEL").Replace(
                               "\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_ITEM_FORM_MEASUREMENT_GROUP
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_ITEM_FORM_MEASUREMENT_GROUP").Replace(
                               "\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /** Contact Creation in DialogueForm */

        public static string DIALOG_EDIT_ITEM_FORM_NEW_MANUFACTURER
        {
            // This item-form text and DIALOG_EDIT_FORM_NEW_MANUFACTURER further down read
            // different keys, so each can be worded on its own in the resources.
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_ITEM_FORM_NEW_MANUFACTURER").Replace(
                               "\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /** Contact Creation in DialogueForm */

        public static string DIALOG_EDIT_ITEM_FORM_NEW_SUPPLIER
        {
            get
            {
                // The value depends only on the key and the current rmRes, not on any state held
                // by this class.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_ITEM_FORM_NEW_SUPPLIER").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_ITEM_FORM_NEW_LOCATION
        {
            get
            {
                // DIALOG_EDIT_ITEM_FORM_NEW_LOCATION and DIALOG_EDIT_FORM_NEW_LOCATION below are
                // separate entries even though both end in NEW_LOCATION. Changing one resource
                // text leaves the other as it was.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_ITEM_FORM_NEW_LOCATION").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        /** Contact Creation in DialogueForm */

        public static string DIALOG_EDIT_FORM_NEW_SUPPLIER
        {
            get
            {
                // Each of these new-entry texts has a separate _TITLE property, and the getter
                // never combines the two. A caller that needs both the text and its title reads
                // two properties.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_SUPPLIER").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_NEW_SUPPLIER_TITLE
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_SUPPLIER_TITLE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_NEW_CATEGORY
        {
            get
            {
                // The category text and its title below are independent lookups. If one key is
                // renamed in the resources, the other still resolves.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_CATEGORY").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_NEW_CATEGORY_TITLE
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_CATEGORY_TITLE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_NEW_MANUFACTURER
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_MANUFACTURER").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_NEW_MANUFACTURER_TITLE
        {
            get
            {
                // The title getters apply the same backslash-n conversion as the body texts, so a
                // title can also carry a line break if the stored text holds one.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_MANUFACTURER_TITLE").Replace(
                               "\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_NEW_LOCATION
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_LOCATION").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_EDIT_FORM_NEW_LOCATION_TITLE
        {
            get
            {
                // This is the last of the new-entry titles. Like the others, it returns the shared
                // fallback instead of its own text while rmRes is null.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_LOCATION_TITLE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_ITEM_FORM_EDIT_STOCK
        {
            get
            {
                // This is a single text with no caption partner. It is read the same way and falls
                // back the same way when there is no lookup.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_ITEM_FORM_EDIT_STOCK").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_FIND
        {
            get
            {
                // Each tooltip getter performs exactly one lookup keyed by its own name. No
                // tooltip is built from another, so the toolbar texts are independent entries.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_FIND").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_REMOVEFILTER
        {
            get
            {
                // Tooltip texts can carry line breaks too: a stored backslash-n becomes a line
                // feed before the text is returned to the caller.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_REMOVEFILTER").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_NEW
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_NEW").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_EDIT
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_EDIT").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_DELETE
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_DELETE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_MOVE
        {
            get
            {
                // This move tooltip and TOOLBAR_TOOLTIP_MOVE_ASSET further down read different
                // keys, so the two can be worded apart.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_MOVE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_DUPLICATE
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_DUPLICATE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_CHECKIN
        {
            get
            {
                // The check-in and check-out tooltips are looked up separately. The getters impose
                // no pairing, so their resource entries can be edited one at a time.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_CHECKIN").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_CHECKOUT
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_CHECKOUT").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_ADDINVENTORY
        {
            get
            {
                // The add-inventory and remove-inventory tooltips follow the same single-lookup
                // pattern, with no shared key part computed between them.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_ADDINVENTORY").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_REMOVEINVENTORY
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_REMOVEINVENTORY").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_RECEIVE
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_RECEIVE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_PICK
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_PICK").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_MAINTAIN_STOCK_LEVEL
        {
            get
            {
                // A long key like this one is used as is. No prefix or suffix is added before the
                // lookup, so the resource entry must carry the full name.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_MAINTAIN_STOCK_LEVEL").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_SHOWLOT
        {
            get
            {
                // The SHOW tooltips from here on each read one key and apply the same conversion.
                // Their order in this file has no effect on the values they return.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_SHOWLOT").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_SHOWDATECODE
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_SHOWDATECODE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_SHOWSERIALNUMBER
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_SHOWSERIALNUMBER").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_SHOWPALLET
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_SHOWPALLET").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_SHOWPO
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_SHOWPO").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_SHOWSUPPLIER
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_SHOWSUPPLIER").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_SHOWCUSTOMER
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_SHOWCUSTOMER").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_MOVE_ASSET
        {
            get
            {
                // The asset tooltips are ordinary lookups as well. Nothing in these getters checks
                // where or whether they are used.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_MOVE_ASSET").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string TOOLBAR_TOOLTIP_DISPOSE_ASSET
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("TOOLBAR_TOOLTIP_DISPOSE_ASSET").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_TITLE_1
        {
            get
            {
                // The numbered titles are separate keys with the digit written into each literal.
                // No index is computed, so another step needs its own property and its own
                // resource entry.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_TITLE_1").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_TITLE_2
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_TITLE_2").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_TITLE_3
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_TITLE_3").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_SUBJECT_0
        {
            get
            {
                // The _0 subject and direction texts are plain lookups like the rest; the number
                // is only part of the key string.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_SUBJECT_0").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DIRECTION_0
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_0").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_CHOOSE_GROUP_CAPTION
        {
            get
            {
                // The getter takes no parameters and does not know whether import or export is
                // active, so it returns the same caption either way.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_CHOOSE_GROUP_CAPTION").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_1
        {
            get
            {
                // Texts with the same number but opposite directions, such as DIRECTION_IMPORT_1
                // and DIRECTION_EXPORT_1, are distinct keys. The caller picks one, since no getter
                // selects by direction.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_1").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_1
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_1").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_1
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_1").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_2
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_2").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_2
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_2").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_SUBJECT_EXPORT_2
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_SUBJECT_EXPORT_2").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_2
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_2").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_FIELD_SELECTION_EXPORT_GROUP_CAPTION
        {
            get
            {
                // The long caption key is used word for word, including its FIELD_SELECTION and
                // EXPORT parts. A shortened key would not find this entry.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FIELD_SELECTION_EXPORT_GROUP_CAPTION").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_SUBJECT_EXPORT_3
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_SUBJECT_EXPORT_3").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_3
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_3").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_FORMAT_IMPORT_GROUP_CAPTION
        {
            get
            {
                // The import and export format captions are separate keys read with the same
                // pattern, so each page gets its own stored caption.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FORMAT_IMPORT_GROUP_CAPTION").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_FORMAT_EXPORT_GROUP_CAPTION
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FORMAT_EXPORT_GROUP_CAPTION").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_3
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_3").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_3
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_3").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_FIELD_MAPPING_GROUP_CAPTION
        {
            get
            {
                // This caption goes through the same null test and line-feed conversion as the
                // column headers at the end of this class.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FIELD_MAPPING_GROUP_CAPTION").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_FILE_FILTER
        {
            get
            {
                // The file-filter text gets the same backslash-n conversion as every other
                // property here. A resource entry that needs a literal backslash-n would not keep
                // it through this getter.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FILE_FILTER").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DELIMITER_NONE
        {
            get
            {
                // Each delimiter property returns whatever text the resource holds under its key.
                // Nothing in the getter maps that text to a delimiter character.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER_NONE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DELIMITER_SPACE
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER_SPACE").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DELIMITER_TAB
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER_TAB").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DELIMITER_COMMA
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER_COMMA").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DELIMITER_DASH
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER_DASH").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DELIMITER_SLASH
        {
            get
            {
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER_SLASH").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_DELIMITER_SEMI_COLON
        {
            get
            {
                // This works like the other delimiter texts, and the SEMI_COLON spelling in the
                // key literal must match the resource entry exactly.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER_SEMI_COLON").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_FIELD_MAPPING_COLUMN_1
        {
            get
            {
                // The two column texts read separate keys numbered 1 and 2. The numbers are part
                // of the literal and carry no order that the code enforces.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FIELD_MAPPING_COLUMN_1").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        public static string DIALOG_IMPORT_EXPORT_FIELD_MAPPING_COLUMN_2
        {
            get
            {
                // Like every getter here, this one holds no state and can be read any number of
                // times. Each read returns the lookup result for whatever rmRes is in place at
                // that moment.
                return
                    (WtResourceBase.rmRes != null
                         ? WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FIELD_MAPPING_COLUMN_2").Replace("\\n", "\n")
                         : WtResourceInternal.m_sNullResources);
            }
        }

        #endregion
    }
}
