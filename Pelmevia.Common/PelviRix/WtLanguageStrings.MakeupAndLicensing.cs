/*
 * Exposes a fixed set of interface texts as read-only static properties, each tied to one resource
 * key. Every getter takes the same path: it checks the shared lookup object WtResourceBase.rmRes,
 * asks it for the entry under its own key, and turns each escaped newline sequence in the stored
 * text into a real line break. When rmRes is null, every property returns
 * WtResourceInternal.m_sNullResources instead, so rmRes has to be assigned before callers can get
 * the real text. Nothing is cached, so each read checks rmRes again and repeats the lookup, and
 * assigning a different rmRes affects the next read of any property.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PelviRix;

namespace PelviRix
{
	/// <summary>
	/// <p>Used to define the resource strings that appear in menus, dialog box
	/// labels, messages, and controls </p>
	/// </summary>
	public partial class WtLanguageStrings
	{
		/// <summary>
		/// Looks up the entry whose key is the literal "LOGIN_FATAL_ERROR". The key is written
		/// separately from the property name, so renaming the property leaves the lookup unchanged.
		/// Changing the literal needs a matching entry in the resource data.
		/// </summary>
		public static string LOGIN_FATAL_ERROR
		{
			// There is no setter, so a single string cannot be overridden here. The returned text
			// changes only if the resource data changes or a different object is placed in
			// WtResourceBase.rmRes.
			get 
			{
				// The null test decides the branch on every read. When rmRes is null,
				// m_sNullResources is returned as it is, without the newline conversion the lookup
				// branch applies.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_FATAL_ERROR").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Uses a key of its own rather than building on LOGIN_FATAL_ERROR. The two texts come from
		/// two separate lookups, and neither is derived from the other.
		/// </summary>
		public static string LOGIN_FATAL_ERROR_REMEMBER
		{
			get 
			{
				// For example, a stored entry "Line one\nLine two", where \n is a literal
				// backslash followed by the letter n, comes back with a real newline between the
				// two parts. A message box then shows it on two lines.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_FATAL_ERROR_REMEMBER").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// MAKEUP_TOOLPREVIOUS and MAKEUP_TOOLNEXT read two distinct keys. Swapping the literals
		/// would swap the displayed texts without any error.
		/// </summary>
		public static string MAKEUP_TOOLPREVIOUS
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_TOOLPREVIOUS").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_TOOLNEXT
		{
			get 
			{
				// Replace matches only the exact two-character sequence of a backslash and n.
				// Other escape sequences in the stored text, such as \t or \r, stay as typed
				// characters.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_TOOLNEXT").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_LBLPREVIOUS
		{
			get 
			{
				// A doubled backslash before n is not kept as an escape. For the stored characters
				// a, \, \, n, b, the match starts at the second backslash, so the result is a, \,
				// newline, b.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_LBLPREVIOUS").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_BTNHELP
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_BTNHELP").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Each call to GetString and Replace builds the result at read time. A caller that needs
		/// the same text many times gets a separate lookup for every read.
		/// </summary>
		public static string MAKEUP_BTNOK
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_BTNOK").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// MAKEUP_LABEL7 and MAKEUP_LABEL6 are independent keys. The number in a name is part of
		/// the key string itself, and nothing computes or checks it.
		/// </summary>
		public static string MAKEUP_LABEL7
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_LABEL7").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_LABEL6
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_LABEL6").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The numbered MAKEUP_CBIN and MAKEUP_CBOUT properties have no indexed accessor. A caller
		/// that picks a text by number must map each number to its property itself, and adding
		/// another number needs a new property and a new resource entry.
		/// </summary>
		public static string MAKEUP_CBIN7
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBIN7").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// MAKEUP_CBOUT7 is tied to MAKEUP_CBIN7 only by the shared digit in the names. Each getter
		/// reads its own entry, so one of them can change without the other.
		/// </summary>
		public static string MAKEUP_CBOUT7
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBOUT7").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBIN6
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBIN6").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBOUT6
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBOUT6").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBIN5
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBIN5").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBOUT5
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBOUT5").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBIN4
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBIN4").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBOUT4
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBOUT4").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBIN3
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBIN3").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBOUT3
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBOUT3").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBIN2
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBIN2").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBOUT2
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBOUT2").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// MAKEUP_LABEL4, MAKEUP_LABEL3 and MAKEUP_LABEL2 each resolve one key through their own
		/// getter, in the same way as the higher-numbered labels above.
		/// </summary>
		public static string MAKEUP_LABEL4
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_LABEL4").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_LABEL3
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_LABEL3").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_LABEL2
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_LABEL2").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBIN1
		{
			
			// Apart from the blank line above it, this getter behaves exactly like the others: the
			// same null test, the same lookup under its own key and the same newline conversion.
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBIN1").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_LBLDATE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_LBLDATE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_CBOUT1
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_CBOUT1").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_LBLINFO
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_LBLINFO").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAKEUP_BTNCANCEL
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_BTNCANCEL").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// When the returned string is assigned to a window or control, that text stays fixed. A
		/// later change of rmRes affects only reads made after it, so already-shown captions keep
		/// the old text.
		/// </summary>
		public static string MAKEUP_WINDOW_TITLE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAKEUP_WINDOW_TITLE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The LIC_ properties return only caption text. They hold no license data, and reading
		/// them has no effect beyond the resource lookup.
		/// </summary>
		public static string LIC_BTNADD
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LIC_BTNADD").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LIC_BTNHELP
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LIC_BTNHELP").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LIC_LBLLICENSES
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LIC_LBLLICENSES").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LIC_BTNDONE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LIC_BTNDONE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LIC_WINDOW_TITLE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LIC_WINDOW_TITLE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The getter returns the entry whole and does no formatting or joining. Any name or value
		/// to be combined with this text has to be added by the caller.
		/// </summary>
		public static string COPY_OF
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("COPY_OF").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_REPORT_VIEWER_TITLE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_REPORT_VIEWER_TITLE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The text is returned the same way whether or not any records exist. Choosing when to
		/// show it is left to the caller.
		/// </summary>
		public static string GRID_ZERO_RECORDS_FOUND
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRID_ZERO_RECORDS_FOUND").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Only the prompt text comes from here. Asking the question and acting on the answer both
		/// happen in the calling code.
		/// </summary>
		public static string GRID_DELETE_RECORD_QUESTION
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRID_DELETE_RECORD_QUESTION").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ERROR_GETTING_FORM_NAME
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_GETTING_FORM_NAME").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string INVENTORY_CREATE_NEW
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("INVENTORY_CREATE_NEW").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string PROGRESS_COMPLETE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PROGRESS_COMPLETE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string SITE_ALL
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("SITE_ALL").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The label text is read from resources like every other property. It does not read or
		/// check any license key value.
		/// </summary>
		public static string LICENSE_KEY_LABEL
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_KEY_LABEL").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string WIZARD_COLUMN
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("WIZARD_COLUMN").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string WIZARD_OVERFLOW_WARNING
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("WIZARD_OVERFLOW_WARNING").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Each address field caption has its own key. The IE_WIZARD_FIELDS properties do not share
		/// text, so translating one field does not change another.
		/// </summary>
		public static string IE_WIZARD_FIELDS_ADDRESS1
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IE_WIZARD_FIELDS_ADDRESS1").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string IE_WIZARD_FIELDS_ADDRESS2
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IE_WIZARD_FIELDS_ADDRESS2").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string IE_WIZARD_FIELDS_CITY
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IE_WIZARD_FIELDS_CITY").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string IE_WIZARD_FIELDS_STATE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IE_WIZARD_FIELDS_STATE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string IE_WIZARD_FIELDS_PO
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IE_WIZARD_FIELDS_PO").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string IE_WIZARD_FIELDS_COUNTRY
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IE_WIZARD_FIELDS_COUNTRY").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string IE_WIZARD_FIELDS_MAIL_DROP
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IE_WIZARD_FIELDS_MAIL_DROP").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// This message and the title in SECURITY_ADMIN_CANNOT_UPDATE_TITLE are fetched by two
		/// separate reads. Each read checks rmRes again, so if rmRes changes between them, the two
		/// texts can come from different resource sets.
		/// </summary>
		public static string SECURITY_ADMIN_CANNOT_UPDATE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("SECURITY_ADMIN_CANNOT_UPDATE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string SECURITY_ADMIN_CANNOT_UPDATE_TITLE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("SECURITY_ADMIN_CANNOT_UPDATE_TITLE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The digits and the word fragments in these DIALOG_ABOUT_LICENSE names are part of the
		/// key literals. The resource entries must be spelled exactly the same way to be found.
		/// </summary>
		public static string DIALOG_ABOUT_LICENSE_FALCON_KEY_2004
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_FALCON_KEY_2004").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_ABOUT_LICENSE_PT2000_KEY_2004
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_PT2000_KEY_2004").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_ABOUT_LICENSE_PDA_KEY_2004
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_PDA_KEY_2004").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_ABOUT_LICENSE_PPC_KEY_2004
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_PPC_KEY_2004").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_ABOUT_LICENSE_UNKNOWN_2004
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_UNKNOWN_2004").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The LICENSE_MSG_ keys keep the mixed casing of their property names. The resource entry
		/// must use the same spelling for the lookup to find it.
		/// </summary>
		public static string LICENSE_MSG_UnableToReadMessage
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_UnableToReadMessage").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_ValidateLicense
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_ValidateLicense").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_GetConnectedClients
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_GetConnectedClients").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_MessageReceivedAtServer
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_MessageReceivedAtServer").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Only the message text is supplied here. Deciding whether a license key is bad, or
		/// whether a limit was reached, happens outside these getters.
		/// </summary>
		public static string LICENSE_MSG_BadLicenseKey
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_BadLicenseKey").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_MaxConnectionError
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_MaxConnectionError").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_MaxRegistrationError
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_MaxRegistrationError").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_UserAlreadyLoggedOn
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_UserAlreadyLoggedOn").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_KeyAndMacAddressDontMatch
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_KeyAndMacAddressDontMatch").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_CannotUseServerKeyOnClient
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_CannotUseServerKeyOnClient").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_ClientRegisteredWithServer
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_ClientRegisteredWithServer").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_LicenseAlreadyLoggedOn
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_LicenseAlreadyLoggedOn").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// LICENSE_MSG_PC and LICENSE_MSG_MOBILE are short entries read the same way. Any text the
		/// caller builds around them is outside this code.
		/// </summary>
		public static string LICENSE_MSG_PC
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_PC").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_MOBILE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_MOBILE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_PPC_Installed
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_PPC_Installed").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_PALM_Installed
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_PALM_Installed").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_WDT2200_Installed
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_WDT2200_Installed").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// LICENSE_MSG_PPC_Installed_Not is its own entry and is not derived by negating
		/// LICENSE_MSG_PPC_Installed. Its wording depends only on what the resource data holds for
		/// this key.
		/// </summary>
		public static string LICENSE_MSG_PPC_Installed_Not
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_PPC_Installed_Not").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_PALM_Installed_Not
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_PALM_Installed_Not").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LICENSE_MSG_WDT2200_Installed_Not
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LICENSE_MSG_WDT2200_Installed_Not").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_SITEEDIT_LIMIT1SITE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_SITEEDIT_LIMIT1SITE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The caption and the message in LOCATION_ERROR_FAIL_TO_RETRIEVE are separate keys.
		/// Missing one entry does not affect how the other is looked up.
		/// </summary>
		public static string LOCATION_ERROR_FAIL_TO_RETRIEVE_CAPTION
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOCATION_ERROR_FAIL_TO_RETRIEVE_CAPTION").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string LOCATION_ERROR_FAIL_TO_RETRIEVE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOCATION_ERROR_FAIL_TO_RETRIEVE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MANUFACTURER_RULES_NO_ADDRESS_TITLE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MANUFACTURER_RULES_NO_ADDRESS_TITLE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ASSET_TAG_MINIMUM_VALUE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ASSET_TAG_MINIMUM_VALUE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The getter supplies only the message. Comparing the begin date with the end date is done
		/// by whatever code shows this text.
		/// </summary>
		public static string ASSET_WARRANTEE_BEGIN_END_DATE_ERROR
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ASSET_WARRANTEE_BEGIN_END_DATE_ERROR").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// ASSET_MODIFIED, ITEM_MODIFIED and EMPLOYEE_MODIFIED each come as a title and message
		/// pair. Every half is a separate read with its own rmRes check.
		/// </summary>
		public static string ASSET_MODIFIED_TITLE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ASSET_MODIFIED_TITLE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ASSET_MODIFIED_MSG
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ASSET_MODIFIED_MSG").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ITEM_MODIFIED_TITLE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ITEM_MODIFIED_TITLE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ITEM_MODIFIED_MSG
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ITEM_MODIFIED_MSG").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string EMPLOYEE_MODIFIED_TITLE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("EMPLOYEE_MODIFIED_TITLE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string EMPLOYEE_MODIFIED_MSG
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("EMPLOYEE_MODIFIED_MSG").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The edit text and the label text for maintenance instructions use different keys, so the
		/// two controls can show different wording.
		/// </summary>
		public static string MAINTENANCE_INSTRUCTIONS_EDIT_TEXT
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAINTENANCE_INSTRUCTIONS_EDIT_TEXT").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string MAINTENANCE_INSTRUCTIONS_LABEL_TEXT
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MAINTENANCE_INSTRUCTIONS_LABEL_TEXT").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ERROR_UNABLE_FIND_LABELER_ASSET
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_UNABLE_FIND_LABELER_ASSET").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ERROR_BLANK_CONDITION
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_BLANK_CONDITION").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ERROR_BLANK_DEPARTMENT
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_BLANK_DEPARTMENT").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// ERROR_ZALLAVEX and the related properties below it resolve five distinct keys. The
		/// shared prefix is only a naming pattern, and no lookup combines or falls back between
		/// them.
		/// </summary>
		public static string ERROR_ZALLAVEX
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_ZALLAVEX").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ERROR_ZALLAVEX_RULES
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_ZALLAVEX_RULES").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ERROR_ZALLAVEX_RULES_CREATE
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_ZALLAVEX_RULES_CREATE").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string ERROR_ZALLAVEX_RULES_METHOD
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_ZALLAVEX_RULES_METHOD").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// This is the last property in the class. A new string follows the same pattern: a
		/// property with a key literal of its own, the rmRes null test, and the newline conversion
		/// on the looked-up text.
		/// </summary>
		public static string ERROR_ZALLAVEX_FORM
		{
			get 
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ERROR_ZALLAVEX_FORM").Replace(@"\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
	}

}
