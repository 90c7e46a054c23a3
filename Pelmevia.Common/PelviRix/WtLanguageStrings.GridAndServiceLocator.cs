/*
 * Adds more static text properties to WtLanguageStrings. Each one reads the shared
 * WtResourceBase.rmRes at call time and returns either its resource entry, found under a key
 * spelled like the property, or the common WtResourceInternal.m_sNullResources text when rmRes is
 * null. The getters here use if and else instead of the ternary form of the schedule strings, but
 * each case gives the same result. Looked-up text has its backslash-n pairs turned into line
 * breaks, and the fallback does not. No value is cached, so each read repeats the lookup.
 */
using System;

namespace PelviRix
{
	// The strings of the service locator's and the list grid helper's windows.
	public partial class WtLanguageStrings
	{
		/// <summary>
		/// The return inside the if ends the getter on the found branch, so the final return is
		/// reached only when rmRes is null. The two paths never both run.
		/// </summary>
		public static String TITLE_DIALOG
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "TITLE_DIALOG" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The key is spelled TITILE_ERROR, the same as the property. The resource entry must carry
		/// that exact spelling for the lookup to find it.
		/// </summary>
		public static String TITILE_ERROR
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "TITILE_ERROR" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// A column header is fixed when a caller assigns it. A header set while rmRes is null
		/// keeps the fallback text until the caller reads the property again.
		/// </summary>
		public static String COLUMN_HEADER_IP_ADDRESS
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "COLUMN_HEADER_IP_ADDRESS" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		public static String COLUMN_HEADER_PORT
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "COLUMN_HEADER_PORT" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// A longer instruction can span several lines by writing backslash and n in the stored
		/// text. For example, a value with one such pair returns two lines, with a real line break
		/// where the pair was.
		/// </summary>
		public static String LABEL_INSTRUCTION
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "LABEL_INSTRUCTION" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Every getter in this file tests rmRes before calling GetString on it, so no path here
		/// dereferences a null rmRes.
		/// </summary>
		public static String MSG_SELECT_A_RECORD
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "MSG_SELECT_A_RECORD" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}

        /// <summary>
        /// From here on, the getters use an explicit else. It changes nothing, since the if branch
        /// already returns, and the results match those of the properties above.
        /// </summary>
        public static String TOOLBAR_TOOLTIP_PRINT { get {   
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("TOOLBAR_TOOLTIP_PRINT").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String TOOLBAR_TOOLTIP_EXPORT { get {   
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("TOOLBAR_TOOLTIP_EXPORT").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ; 
            }
        }
        public static String TOOLBAR_TOOLTIP_GROUP { get {   
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("TOOLBAR_TOOLTIP_GROUP").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ; 
            }
        }
        public static String TOOLBAR_TOOLTIP_HIDDEN { get {   
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("TOOLBAR_TOOLTIP_HIDDEN").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ; 
            }
        }
        /// <summary>
        /// Context menu text goes through the same Replace, so a caption holding a backslash-n pair
        /// comes back with a real line break in it.
        /// </summary>
        public static String DIALOG_CONTEXT_MENU_SHOW_COLUMNS { get {   
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("DIALOG_CONTEXT_MENU_SHOW_COLUMNS").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String DIALOG_CONTEXT_MENU_GROUP_BOX { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("DIALOG_CONTEXT_MENU_GROUP_BOX").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String DIALOG_CONTEXT_MENU_GROUP_COL { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("DIALOG_CONTEXT_MENU_GROUP_COL").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        /// <summary>
        /// The name is used as it stands as the resource key. Prefix and all, the string passed to
        /// GetString matches the property name exactly.
        /// </summary>
        public static String JANUS_GRID_FIELD_CHOOSER_TITLE { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("JANUS_GRID_FIELD_CHOOSER_TITLE").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String JANUS_GRID_PRINT_PAGE { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("JANUS_GRID_PRINT_PAGE").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String JANUS_GRID_DIALOGSAVE_EXPORTFILTER { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("JANUS_GRID_DIALOGSAVE_EXPORTFILTER").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String JANUS_GRID_EXPORTSAVE { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("JANUS_GRID_EXPORTSAVE").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        /// <summary>
        /// Only the text of the question comes from here. Which buttons a message box shows is set
        /// by its caller, since this property returns nothing but a string.
        /// </summary>
        public static String JANUS_GRID_EXPORT_ASK_VISIBLEONLY_YES_NO_CANCEL { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("JANUS_GRID_EXPORT_ASK_VISIBLEONLY_YES_NO_CANCEL").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String GROUPBYBOXINFO
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("GROUPBYBOXINFO").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        /// <summary>
        /// The trailing space after the name in the declaration has no effect. The key string
        /// passed to GetString has none, and that string is what must match the resource entry.
        /// </summary>
        public static String CALENDARNONEBUTTON 
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("CALENDARNONEBUTTON").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String CALENDARTODAYBUTTON
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("CALENDARTODAYBUTTON").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        /// <summary>
        /// RECORDNAVIGATOR and RECORDNAVIGATORERROR, which follows, are two independent keys. A
        /// lookup of one never falls back to the other, and with rmRes null both return the same
        /// shared text.
        /// </summary>
        public static String RECORDNAVIGATOR
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("RECORDNAVIGATOR").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String RECORDNAVIGATORERROR
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("RECORDNAVIGATORERROR").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String EMPTYGRIDINFO
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("EMPTYGRIDINFO").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATEEMPTY
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString ("OUTLOOKDATEEMPTY").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
		/// <summary>
		/// This getter is laid out differently from its neighbours, but its logic is the same: the
		/// rmRes test, the lookup by its own name, and the line-break conversion.
		/// </summary>
		public static String OUTLOOKDATEOLDER
		{ get {
			  if(WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString("OUTLOOKDATEOLDER").Replace ("\\n", "\n") ;
			  else 
				return WtResourceInternal.m_sNullResources ;
		  }
		}
        public static String OUTLOOKDATELASTMONTH
        { get {
                if(WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATELASTMONTH").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        /// <summary>
        /// The date labels from OUTLOOKDATEEMPTY down to OUTLOOKDATEBEYONDNEXTMONTH are separate
        /// lookups. This class holds no date logic, so the code that reads them decides which label
        /// belongs to which date.
        /// </summary>
        public static String OUTLOOKDATEEARLIERTHISMONTH
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATEEARLIERTHISMONTH").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATETHREEWEEKSAGO
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATETHREEWEEKSAGO").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATETWOWEEKSAGO
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATETWOWEEKSAGO").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATELASTWEEK
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATELASTWEEK").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATEYESTERDAY
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATEYESTERDAY").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATETODAY
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATETODAY").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATETOMORROW
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATETOMORROW").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATENEXTWEEK
        { get {
                // The missing space before != changes nothing. The comparison is the same null
                // test as in the other getters.
                if (WtResourceBase.rmRes!= null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATENEXTWEEK").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATETWOWEEKSAWAY
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATETWOWEEKSAWAY").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATETHREEWEEKSAWAY
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATETHREEWEEKSAWAY").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATELATERTHISMONTH
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATELATERTHISMONTH").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String OUTLOOKDATENEXTMONTH
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATENEXTMONTH").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        /// <summary>
        /// This is the last getter of the file. A property added after it should keep the same
        /// three steps and a key equal to its name so that it behaves like the rest.
        /// </summary>
        public static String OUTLOOKDATEBEYONDNEXTMONTH
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATEBEYONDNEXTMONTH").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
	}
}
