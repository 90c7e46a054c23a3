/*
 * Serves localized text as static read-only properties, each reading one fixed key from the shared
 * resource object WtResourceBase.rmRes. Every named property checks that rmRes is set, fetches the
 * entry, and turns each literal backslash-n pair into a real newline. When rmRes is null, the
 * property returns WtResourceInternal.m_sNullResources instead. GetString serves any key given at
 * run time. It differs from the properties by passing the text through
 * WtResourceBase.OnStringReplacer and by catching lookup failures. No value is cached, so rmRes
 * must be assigned before the first read, and replacing it changes what every later read returns.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace PelviRix
{
	public partial class WtLanguageStrings
	{
		/// <summary>
		/// ProductName is static, so one value is shared by every caller in the process. The setter
		/// stores whatever it is given, null included, with no check or notification, and the
		/// getter hands it back unchanged.
		/// </summary>
		static public string ProductName
		{
			get
			{
				return m_ProductName;
			}
			set
			{
				m_ProductName=value;
			}
		}

		/// <summary>
		/// Looks up a key chosen at run time, for text that has no named property below. Example:
		/// GetString("ABOUT_BTNDONE") reads the same entry as the ABOUT_BTNDONE property, but the
		/// two can return different text. Only this method runs OnStringReplacer, and only the
		/// property translates backslash-n into a newline.
		/// </summary>
		static public string GetString(string sKey)
		{
			// Starts from the no-resources marker. An unset rmRes then yields the same fallback
			// the properties give, rather than null.
			string res=WtResourceInternal.m_sNullResources;
			// The lookup is attempted only when the shared resource object exists; nothing here
			// loads or creates it.
			if(WtResourceBase.rmRes!=null)
			{
				try
				{
					// GetObject yields an object, and the cast to string throws when the entry
					// holds some other type; that exception is taken by the catch below.
					res=(string)WtResourceBase.rmRes.GetObject(sKey);	
					// Replacement runs after a successful lookup and only on this path, so
					// substitutions made by OnStringReplacer appear in text read through GetString
					// and never in text read through the named properties.
					res=WtResourceBase.OnStringReplacer(res);
				}
				catch
				{
					// Any exception from the lookup, the cast or the replacer ends here. The
					// caller gets visible text that names the key, e.g. "** GetString failed to
					// find ABOUT_BUILD", rather than an exception. Such text can only be told
					// apart from a real string by its leading asterisks.
					return "** GetString failed to find "+sKey;
				}
			}
			// Holds the replaced text on success, or the unchanged marker when rmRes was null.
			return res;
		}

		/// <summary>
		/// Every named property below repeats this shape: read rmRes on each access, fetch the
		/// entry for a string literal, translate escapes. The literal, not the property name, picks
		/// the entry. Renaming a property therefore leaves its lookup unchanged, while a typo in
		/// the literal points at a different entry.
		/// </summary>
		static public string ABOUT_GBVERSION 
		{
			get 
			{
				// Tested on every read rather than once, so assigning or swapping rmRes takes
				// effect on the very next access of any property, with nothing to reset.
				if(WtResourceBase.rmRes!=null)
				{
					// Only the two-character sequence backslash then n becomes a line break, so an
					// entry stored as First\nSecond comes back as two lines; other sequences such
					// as \t stay literal. No OnStringReplacer pass and no try/catch wrap this
					// call, so anything the lookup throws reaches the caller.
					return WtResourceBase.rmRes.GetString("ABOUT_GBVERSION").Replace( @"\n", "\n" );
				}
				else
				{
					// Same fallback text that GetString returns while rmRes is null, so both paths
					// look alike to callers in that state.
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Each getter performs a fresh lookup and a fresh Replace on every access. A caller
		/// reading the same property many times repeats that work each time, and a caller that
		/// keeps the result keeps the text from the moment of reading.
		/// </summary>
		static public string ABOUT_BTNCLIP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_BTNCLIP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLSERVERVERSION 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLSERVERVERSION").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLSERVER 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLSERVER").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLDATABASEVERSION 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLDATABASEVERSION").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLAPPLICATIONVERSION 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLAPPLICATIONVERSION").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Getters do not depend on one another. Reading ABOUT_GBLICENSE never touches the
		/// neighbouring license and key entries, so they can be reordered or removed singly.
		/// </summary>
		static public string ABOUT_GBLICENSE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_GBLICENSE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_BTNMANAGELICENSES 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_BTNMANAGELICENSES").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLMANAGERSUSED 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLMANAGERSUSED").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLEMPLOYEESUSED 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLEMPLOYEESUSED").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLLICENSEKEY 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLLICENSEKEY").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLMANAGERSALLOWED 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLMANAGERSALLOWED").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_BTNLICENSE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_BTNLICENSE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLEMPLOYEESALLOWED 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLEMPLOYEESALLOWED").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_LBLCOPYRIGHT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_LBLCOPYRIGHT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABOUT_BTNDONE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_BTNDONE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Nothing in this getter computes or formats the value; it is whatever the resource entry
		/// holds after newline translation.
		/// </summary>
		static public string ABOUT_BUILD 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABOUT_BUILD").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Keys sharing the ABS_ prefix start here. The prefix only groups entries by name and
		/// changes nothing in how the getter works.
		/// </summary>
		static public string ABS_TOOLPREVIOUS 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABS_TOOLPREVIOUS").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABS_TOOLNEXT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABS_TOOLNEXT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// ABS_BTNCANCEL is a separate key from BTNCANCEL and Backup_WTCANCELBUTTON further down.
		/// Each can hold different text, and each needs its own entry in the resource data.
		/// </summary>
		static public string ABS_BTNCANCEL 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABS_BTNCANCEL").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABS_BTNHELP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABS_BTNHELP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABS_BTNOK 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABS_BTNOK").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABS_LBLTIME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABS_LBLTIME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ABS_LBLCODE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ABS_LBLCODE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// ADJ_ keys begin here. Like every getter in the class, these only return text and keep no
		/// state between calls.
		/// </summary>
		static public string ADJ_LBLRANGE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ADJ_LBLRANGE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ADJ_LBLINFO 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ADJ_LBLINFO").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ADJ_TOOLEXPORT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ADJ_TOOLEXPORT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ADJ_TOOLPRINT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ADJ_TOOLPRINT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ADJ_BTNHELP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ADJ_BTNHELP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string ADJ_BTNDONE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ADJ_BTNDONE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// A window title is read the same way as a button label. Newline translation applies here
		/// too, so the entry should not contain a backslash-n unless a line break is wanted in the
		/// title.
		/// </summary>
		static public string ADJ_WINDOW_TITLE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("ADJ_WINDOW_TITLE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// The BACKUP_ entries include values such as a file name, type and extension. They pass
		/// through the same newline translation as labels, so a backslash-n inside one of them
		/// would become a line break in the returned value.
		/// </summary>
		static public string BACKUP_FILE_NAME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_NAME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_FILE_TYPE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_TYPE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// BACKUP_FILE_TYPE and BACKUP_FILE_TYPE_VALUE are two independent keys. The getter makes
		/// no link between them, so keeping their texts consistent is up to the resource data.
		/// </summary>
		static public string BACKUP_FILE_TYPE_VALUE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_TYPE_VALUE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_FILE_PATH 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_PATH").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_BTN_BROWSE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_BTN_BROWSE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_OPEN 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_OPEN").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_FILE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_FILE_EXISTS_TITLE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_EXISTS_TITLE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_FILE_EXISTS 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_EXISTS").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_FILE_NOT_FOUND_TITLE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_NOT_FOUND_TITLE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_FILE_NOT_FOUND 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_NOT_FOUND").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_FILE_TITLE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_TITLE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_TITLE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_TITLE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Returned as stored apart from newline translation; no leading dot is added or removed
		/// here.
		/// </summary>
		static public string BACKUP_FILE_EXTENSION 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_FILE_EXTENSION").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Message text can span several lines by storing backslash-n in the entry; this getter
		/// converts each pair, and the caller receives real newline characters.
		/// </summary>
		static public string BACKUP_SUCCESS_MSG 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_SUCCESS_MSG").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_LOCATION_LABEL 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_LOCATION_LABEL").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_LOCATION_TOOLTIP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_LOCATION_TOOLTIP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Like the other file-related keys, this one gets no path handling: no trimming, no
		/// combining with a folder, no check for invalid characters.
		/// </summary>
		static public string BACKUP_AUDIT_FILE_NAME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_AUDIT_FILE_NAME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_SCHEDULED_OK 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_SCHEDULED_OK").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BACKUP_SCHEDULED_FAILED 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BACKUP_SCHEDULED_FAILED").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// MSG_REQUIRED_FILENAME sits between the BACKUP_ and RESTORE_ groups but follows the same
		/// pattern. The order of properties in the class has no effect on any lookup.
		/// </summary>
		static public string MSG_REQUIRED_FILENAME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("MSG_REQUIRED_FILENAME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// RESTORE_ keys are looked up independently of the BACKUP_ ones; each getter reads only
		/// its own key.
		/// </summary>
		static public string RESTORE_SUCCESS_MSG 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_SUCCESS_MSG").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string RESTORE_FAILURE_MSG 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_FAILURE_MSG").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string RESTORE_USERS_CONNECTED 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_USERS_CONNECTED").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string RESTORE_USERS_DISCONNECT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_USERS_DISCONNECT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string RESTORE_TITLE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_TITLE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string RESTORE_LOCATION_LABEL 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_LOCATION_LABEL").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string RESTORE_LOCATION_TOOLTIP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_LOCATION_TOOLTIP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string RESTORE_OPEN_CONNECTIONS 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_OPEN_CONNECTIONS").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string RESTORE_BACKUP_DOES_NOT_EXIST 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_BACKUP_DOES_NOT_EXIST").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// A confirmation text is just a string here; showing it and acting on the answer happen
		/// wherever the value is used.
		/// </summary>
		static public string RESTORE_ARE_YOU_SURE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("RESTORE_ARE_YOU_SURE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// These mixed-case Backup_ keys are distinct strings from the upper-case BACKUP_ keys
		/// above. Backup_LOCATIONLABEL and BACKUP_LOCATION_LABEL read separate entries and can
		/// differ.
		/// </summary>
		static public string Backup_LBL_BACKUPINFO 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_LBL_BACKUPINFO").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string Backup_LBL_SCHEDULEINFO 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_LBL_SCHEDULEINFO").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string Backup_LBLSPEC 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_LBLSPEC").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string Backup_BUTTONSCHEDULES 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_BUTTONSCHEDULES").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Even an entry that may be a short separator goes through the same lookup and Replace as
		/// longer texts, so it is translated like any other string.
		/// </summary>
		static public string Backup_WTSEPARATOR 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_WTSEPARATOR").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string Backup_LOCATIONLABEL 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_LOCATIONLABEL").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string Backup_WTCANCELBUTTON 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_WTCANCELBUTTON").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string Backup_WTOKBUTTON 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_WTOKBUTTON").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string Backup_WTHELPBUTTON 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("Backup_WTHELPBUTTON").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// CHHIST_ keys start here and follow the same shape. Their TOOL entries sit next to the
		/// ADJ_ ones, such as ADJ_TOOLEXPORT, but are read from separate entries.
		/// </summary>
		static public string CHHIST_LBLRANGE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_LBLRANGE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string CHHIST_LBLREADME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_LBLREADME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string CHHIST_BTNHELP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_BTNHELP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string CHHIST_LBLINFO 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_LBLINFO").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string CHHIST_BTNDONE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_BTNDONE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string CHHIST_TOOLGROUP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_TOOLGROUP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string CHHIST_TOOLFILTER 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_TOOLFILTER").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string CHHIST_TOOLEXPORT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_TOOLEXPORT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string CHHIST_TOOLPRINT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("CHHIST_TOOLPRINT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// BTNHELP, BUTTONHELP and WTHELPBUTTON, along with the per-group help keys such as
		/// ABS_BTNHELP and ADJ_BTNHELP, are all separate entries. Changing one in the resource data
		/// leaves the others as they were.
		/// </summary>
		static public string BTNHELP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BTNHELP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BUTTONHELP 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BUTTONHELP").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string WTHELPBUTTON 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("WTHELPBUTTON").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Generic button keys without a group prefix follow. They are read on their own key, never
		/// as a fallback for a missing grouped key.
		/// </summary>
		static public string BTNOK 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BTNOK").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BTNCANCEL 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BTNCANCEL").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string BTNEXIT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("BTNEXIT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Long keys are written out in full in the literal, and the lookup uses the whole string.
		/// Shortening or re-casing the literal would select another entry than the one this
		/// property names.
		/// </summary>
		static public string DIALOG_JOB_TIME_CHANGE_LABEL_CURRENTDATETIME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_LABEL_CURRENTDATETIME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_LABEL_CURRENTHOURS 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_LABEL_CURRENTHOURS").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_LABEL_EDITTIME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_LABEL_EDITTIME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_GROUP_HISTORY_OF_TIMEUPDATES 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_GROUP_HISTORY_OF_TIMEUPDATES").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_TYPE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_TYPE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_TIME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_TIME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_USER 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_USER").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_DATEADDED 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_DATEADDED").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_TITLE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_TITLE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// No validation happens here; the getter only returns text, and any numbers in its name
		/// play no part in the lookup.
		/// </summary>
		static public string DIALOG_JOB_TIME_CHANGE_MSG_JOBTIME0TO24 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_MSG_JOBTIME0TO24").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string DIALOG_JOB_TIME_CHANGE_MSG_TOOMUCHTIME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_JOB_TIME_CHANGE_MSG_TOOMUCHTIME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// FORM_DIALOG_PROMPT_NEW_PROJECT_ entries follow the same shape. The title, check box and
		/// label text are each fetched on their own access.
		/// </summary>
		static public string FORM_DIALOG_PROMPT_NEW_PROJECT_TITLE 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("FORM_DIALOG_PROMPT_NEW_PROJECT_TITLE").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string FORM_DIALOG_PROMPT_NEW_PROJECT_CHECK_HASTASKS 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("FORM_DIALOG_PROMPT_NEW_PROJECT_CHECK_HASTASKS").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		static public string FORM_DIALOG_PROMPT_NEW_PROJECT_LABEL_PROJECTNAME 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("FORM_DIALOG_PROMPT_NEW_PROJECT_LABEL_PROJECTNAME").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Adding a string means either adding a getter in this shape with its own key literal, or
		/// reading the key through GetString. The two give different results for the same entry,
		/// since GetString applies OnStringReplacer instead of newline translation.
		/// </summary>
		static public string DIALOG_VIEW_DAY_PUNCHES_COLUMNHEADER_TIMEIN 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_VIEW_DAY_PUNCHES_COLUMNHEADER_TIMEIN").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}

		/// <summary>
		/// Like every other getter, this one returns the null-resources marker rather than throwing
		/// when rmRes is unset.
		/// </summary>
		static public string DIALOG_VIEW_DAY_PUNCHES_COLUMNHEADER_TIMEOUT 
		{
			get 
			{
				if(WtResourceBase.rmRes!=null)
				{
					return WtResourceBase.rmRes.GetString("DIALOG_VIEW_DAY_PUNCHES_COLUMNHEADER_TIMEOUT").Replace( @"\n", "\n" );
				}
				else
				{
					return WtResourceInternal.m_sNullResources;
				}
			}
		}
	}
}
