/*
 * Exposes read-only static string properties whose text is looked up by key on the static
 * WtResourceBase.rmRes. Each getter passes a key identical to its own property name, then turns
 * every two-character backslash-n sequence in the stored text into a real line break. When rmRes
 * is null, every getter returns WtResourceInternal.m_sNullResources instead, so rmRes must be
 * assigned before callers receive looked-up text. Nothing is cached here: each read repeats the
 * lookup, so a later change to rmRes shows up on the next access.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace PelviRix
{
	public partial class WtLanguageStrings
	{

		#region Private Members
		#endregion
		#region Public Members

		/// <summary>
		/// The key passed to GetString is this property's name spelled exactly, so renaming the
		/// property without renaming its resource entry, or the reverse, breaks the link between
		/// them.
		/// </summary>
		public static string DIALOG_COMPANY_ERROR_REQUIRED
		{
			// The getter has no backing field, so each access repeats both the lookup and the
			// Replace.
			get
			{
				// This null test on rmRes is the only check before the lookup. It chooses between
				// the looked-up text and the shared fallback string, and every property below
				// repeats it in the same form.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_COMPANY_ERROR_REQUIRED").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Whenever rmRes is set, the value returned is never the raw resource text. It always
		/// passes through the newline Replace first.
		/// </summary>
		public static string DIALOG_COMPANY_ADDRESS_RADIO
		{
			get
			{
				// As an example, stored text Name\nAddress is 13 characters with a backslash and
				// an n at positions 4 and 5. It comes back as 12 characters, with one newline at
				// position 4, and shows as two lines.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_COMPANY_ADDRESS_RADIO").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_COMPANY_CORPORATE_LABEL
		{
			get
			{
				// The C# literal "\\n" in the call is two characters, a backslash and an n, while
				// "\n" is a single newline character. Writing "\n" as the first argument would
				// search for real newlines and leave the escaped pairs in the result.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_COMPANY_CORPORATE_LABEL").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_COMPANY_SHIPPING_LABEL
		{
			get
			{
				// When rmRes is null, the lookup is skipped and no key is examined at all. Every
				// property in this file then returns the same m_sNullResources value, so these
				// texts cannot be told apart until rmRes is set.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_COMPANY_SHIPPING_LABEL").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_COMPANY_RECEIVING_LABEL
		{
			get
			{
				// Because the lookup runs inside the getter, two reads of this property can return
				// different text if rmRes is replaced between them. Keep the result in a local
				// when one consistent value is needed across several uses.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_COMPANY_RECEIVING_LABEL").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_COMPANY_ADDRESS_TYPE
		{
			get
			{
				// Replace substitutes every occurrence, not just the first. Stored text a\nb\nc
				// holds two escaped pairs and is returned as three lines.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_COMPANY_ADDRESS_TYPE").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ERROR_REQUIRED_FIELD
		{
			get
			{
				// Text that holds no escaped pair comes back with the same characters as stored,
				// because Replace finds nothing to substitute.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ERROR_REQUIRED_FIELD").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LABEL_TOO_LONG
		{
			get
			{
				// An empty stored entry passes through the if branch and the Replace unchanged, so
				// the result is an empty string rather than the fallback. Only a null rmRes
				// selects m_sNullResources.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LABEL_TOO_LONG").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DUPLICATE_LABEL
		{
			get
			{
				// This code passes the key string to GetString exactly as written, with no
				// trimming or change of case. The resource entry therefore has to match
				// DUPLICATE_LABEL as spelled here.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DUPLICATE_LABEL").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// From here on the spacing inside the parentheses differs from the properties above. The
		/// logic and the key-equals-name rule are unchanged.
		/// </summary>
		public static string DIALOG_WARNING_SINGLE_DELETE_CONFIRMATION
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_WARNING_SINGLE_DELETE_CONFIRMATION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_WARNING_MULTIPLE_DELETE_CONFIRMATION
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_WARNING_MULTIPLE_DELETE_CONFIRMATION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_NEWMANUFACTURERFORM_TITLE
		{
			get
			{
				// Dialog titles are looked up the same way as message bodies. A title stored with
				// an escaped pair also gets a real line break.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_NEWMANUFACTURERFORM_TITLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_SELECT_ONE_TITLE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_SELECT_ONE_TITLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_SELECT_ONE_BUTTON
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_SELECT_ONE_BUTTON" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The properties from here to the end of the class all follow the same three-step shape.
		/// To add one, copy that shape and add an entry with the identical key to whatever rmRes
		/// reads from.
		/// </summary>
		public static string MENU_MOBILE_TOP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_TOP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDA
		{
			get
			{
				// MENU_MOBILE_PDA is a key distinct from the longer MENU_MOBILE_PDA_ names below.
				// Each property looks up only its own full key, and nothing here matches by
				// prefix.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDA" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDT
		{
			get
			{
				// Likewise, MENU_MOBILE_PDT and each MENU_MOBILE_PDT_ property read separate
				// entries. Changing one entry leaves the others as they were.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_IMPORT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_IMPORT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDA_DB
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDA_DB" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDA_USER
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDA_USER" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDA_UI
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDA_UI" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDT_FALCON
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDT_FALCON" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDT_DB
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDT_DB" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDT_SETUP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDT_SETUP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDT_SEND
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDT_SEND" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PDT_RECEIVE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDT_RECEIVE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The digits in this name are part of the key string, so the resource entry must carry
		/// them exactly as written.
		/// </summary>
		public static string MENU_MOBILE_PDT_WDT2200
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PDT_WDT2200" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_PC_TO_HH
		{
			get
			{
				// Every getter here is static and reads only the shared rmRes, so the result is
				// the same no matter which part of the program asks for it.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_PC_TO_HH" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_MOBILE_HH_TO_PC
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_MOBILE_HH_TO_PC" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		#endregion

		/// <summary>
		/// This property and every one after it lie outside the Public Members region. Region
		/// markers only group code for the editor; access comes from the public static modifiers.
		/// </summary>
		public static string DIALOG_NEW_TITLE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_NEW_TITLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_NEW_GROUP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_NEW_GROUP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GENERAL_FIND_BUTTON
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GENERAL_FIND_BUTTON" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The ON and OFF texts are two separate entries, and this code picks no state. Each
		/// property returns only its own entry, and choosing between them is left to whatever reads
		/// them.
		/// </summary>
		public static string GENERAL_PIN_BUTTON_ON
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GENERAL_PIN_BUTTON_ON" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GENERAL_PIN_BUTTON_OFF
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GENERAL_PIN_BUTTON_OFF" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GENERAL_PINALL_BUTTON_ON
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GENERAL_PINALL_BUTTON_ON" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_ITEM_GROUP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_ITEM_GROUP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_TRACK_BY_GROUP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_TRACK_BY_GROUP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_MAX
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_MAX" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_QUANTITY_AT_LOCATION
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_QUANTITY_AT_LOCATION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Any placeholders this text may hold are not filled in here. The getter applies only the
		/// newline substitution and leaves any further formatting to the caller.
		/// </summary>
		public static string DIALOG_ADD_QUANTITY_RANGE_ERROR
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_QUANTITY_RANGE_ERROR" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_TO_LOCATION_TIP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_TO_LOCATION_TIP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_DATA_TAB
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_DATA_TAB" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_GRID_TAB
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_GRID_TAB" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_REMOVE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_REMOVE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_REMOVE_ALL
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_REMOVE_ALL" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The commit text follows the same rule as the rest. A null rmRes yields the fallback, so
		/// a caller that shows it before resources are loaded shows m_sNullResources instead.
		/// </summary>
		public static string DIALOG_ADD_COMMIT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_COMMIT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_TO_LOCATION
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_TO_LOCATION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_DATE_ACQUIRED
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_DATE_ACQUIRED" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_MOVE_ADD_TO_PENDING
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_MOVE_ADD_TO_PENDING" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_MOVE_DISCARD
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_MOVE_DISCARD" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_MOVE_FROM
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_MOVE_FROM" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_MOVE_MASS_MOVE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_MOVE_MASS_MOVE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Each print-receipt property reads its own separate key. Their entries can therefore
		/// differ in wording even where the properties look alike.
		/// </summary>
		public static string DIALOG_REMOVE_PRINT_RECEIPT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_REMOVE_PRINT_RECEIPT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADJUST_PRINT_RECEIPT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADJUST_PRINT_RECEIPT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_AUDIT_PRINT_RECEIPT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_AUDIT_PRINT_RECEIPT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ADD_PRINT_RECEIPT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_PRINT_RECEIPT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_CHECKIN_PRINT_RECEIPT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECKIN_PRINT_RECEIPT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_CHECKIN_TO_LOCATION
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECKIN_TO_LOCATION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The tooltip is a separate entry from DIALOG_CHECKIN_TO_LOCATION above, so editing one
		/// resource value does not change the other.
		/// </summary>
		public static string DIALOG_CHECKIN_TO_LOCATION_TOOLTIP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECKIN_TO_LOCATION_TOOLTIP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_CHECKOUT_PRINT_RECEIPT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECKOUT_PRINT_RECEIPT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_MOVE_PRINT_RECEIPT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_MOVE_PRINT_RECEIPT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_CHECK_CUSTOMER_GROUP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECK_CUSTOMER_GROUP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_CHECKOUT_RETURN_GROUP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECKOUT_RETURN_GROUP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The DEFAULT, CUSTOM and NONE properties are three independent lookups. This code does
		/// not relate them or pick one.
		/// </summary>
		public static string DIALOG_CHECKOUT_RETURN_DEFAULT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECKOUT_RETURN_DEFAULT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_CHECKOUT_RETURN_CUSTOM
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECKOUT_RETURN_CUSTOM" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_CHECKOUT_RETURN_NONE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_CHECKOUT_RETURN_NONE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string PDA_PEND_ASSIGN_NONE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "PDA_PEND_ASSIGN_NONE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_EDIT_ITEM_REQUIRE_GROUP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_ITEM_REQUIRE_GROUP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_EDIT_ITEM_QTY_AVAILABLE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_ITEM_QTY_AVAILABLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_EDIT_ITEM_QTY_CHECKEDOUT
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_ITEM_QTY_CHECKEDOUT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_EDIT_ITEM_QTY_INHOUSE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_ITEM_QTY_INHOUSE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The commit and discard check texts and their matching title properties further down are
		/// four separate lookups. Each one falls back on its own to m_sNullResources when rmRes is
		/// null.
		/// </summary>
		public static string DIALOG_INV_COMMIT_CHECK
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INV_COMMIT_CHECK" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_INV_DISCARD_CHECK
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INV_DISCARD_CHECK" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_SHOW_AGAIN
		{
			get
			{
				// This if is written without a space after the keyword, unlike its neighbours. The
				// condition and the branches are the same as everywhere else.
				if(WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_SHOW_AGAIN" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_INV_COMMIT_TITLE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INV_COMMIT_TITLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_INV_DISCARD_TITLE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INV_DISCARD_TITLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_INV_SN_CHECKED_OUT
		{
			get
			{
				// This message goes through the same single Replace, so any line breaks meant to
				// appear in it must be stored as escaped pairs.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INV_SN_CHECKED_OUT" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
	
		public static string COMBO_NEW
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "COMBO_NEW" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string COMBO_FIND
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "COMBO_FIND" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The START and END texts are separate entries. Each getter returns only its own entry and
		/// joins nothing, so any text meant to sit between them is not supplied here.
		/// </summary>
		public static string DIALOG_INVENTORY_NEW_MESSAGE_START
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INVENTORY_NEW_MESSAGE_START" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_INVENTORY_NEW_MESSAGE_END
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INVENTORY_NEW_MESSAGE_END" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_INVENTORY_NEW_MESSAGE_TITLE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INVENTORY_NEW_MESSAGE_TITLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// The build number text comes from rmRes like every other entry here, not from assembly
		/// metadata. It changes only when its resource entry changes, and a null rmRes gives
		/// m_sNullResources here too.
		/// </summary>
		public static string APPLICATION_BUILDNUMBER
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "APPLICATION_BUILDNUMBER" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_INVALID_SELECTION
		{
			get
			{
				// Error texts get no special handling. They use the same lookup, the same
				// substitution and the same fallback as labels and titles.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INVALID_SELECTION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_INVALID_ITEM
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INVALID_ITEM" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_INVALID_ITEM_NO_QUANTITY
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_INVALID_ITEM_NO_QUANTITY" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_MOVE_INVALID_TO_LOCATION
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_MOVE_INVALID_TO_LOCATION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_MOVE_ERROR_SAME_LOCATION
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_MOVE_ERROR_SAME_LOCATION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_ERROR_CAPTION
		{
			get
			{
				// A caption and a body are kept as separate keys, so one dialog can take its title
				// and its message from two different lookups.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ERROR_CAPTION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_ERROR_TRANSACTION_ERROR_CONTINUE
		{
			get
			{
				// A message that offers a choice to continue is stored as plain text. Any buttons
				// or result handling belong to the code that shows it, not to this getter.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ERROR_TRANSACTION_ERROR_CONTINUE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_ADD_MESSAGE_TITLE
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_MESSAGE_TITLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_ADD_NO_POS
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_ADD_NO_POS" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_SITE_TITLE
		{
			get
			{
				// The site properties below pair a label with a tooltip for each of two entries.
				// All four are separate lookups, so each resource entry can be edited on its own.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_SITE_TITLE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_SITE_PRIMARY_LABEL
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_SITE_PRIMARY_LABEL" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_SITE_PRIMARY_TOOLTIP
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_SITE_PRIMARY_TOOLTIP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		public static string DIALOG_SITE_SECONDARY_LABEL
		{
			get
			{
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_SITE_SECONDARY_LABEL" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_SITE_SECONDARY_TOOLTIP
		{
			get
			{
				// If the tooltip text is meant to span several lines, its entry must contain the
				// escaped pair. The getter then converts it into a real line break before
				// returning.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DIALOG_SITE_SECONDARY_TOOLTIP" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string AUDIT_CAPTION
		{
			get
			{
				// The audit caption and the confirmation below are independent entries, each read
				// fresh on every access.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "AUDIT_CAPTION" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string AUDIT_ARE_YOU_SURE
		{
			get
			{
				// As in every other getter, a prompt stored with escaped breaks is returned with
				// real newlines, ready to display without further unescaping.
				if ( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "AUDIT_ARE_YOU_SURE" ).Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
	}
}
