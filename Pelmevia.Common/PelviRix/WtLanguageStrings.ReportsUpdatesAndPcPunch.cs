/*
 * Exposes read-only static string properties on WtLanguageStrings, each of which fetches one named
 * entry through the shared WtResourceBase.rmRes object. Every two-character backslash-n sequence
 * in the fetched text is turned into a real newline before it is returned. Nothing is cached: each
 * read checks rmRes for null and fetches again, so whatever rmRes holds at the moment of the read
 * decides the result. While rmRes is null, every property returns the single shared fallback
 * WtResourceInternal.m_sNullResources unchanged. The properties never call one another, so they
 * can be read in any order.
 */
namespace PelviRix
{
	using System;
	using System.Resources;
	using System.Windows.Forms;

	public partial class WtLanguageStrings
	{
		/// <summary>
		/// Reads the entry "Unpro_BTNHELP". The key is a string literal, so renaming the property
		/// leaves the lookup unchanged. Renaming the resource entry without editing this literal
		/// makes the lookup miss.
		/// </summary>
		public static string Unpro_BTNHELP
		{
			get
			{
				// This null check is the only guard on the lookup path. Once it passes, Replace is
				// called directly on whatever GetString returns, so the key has to resolve to a
				// non-null string. A null result would throw NullReferenceException here rather
				// than reach the fallback below.
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_BTNHELP" ).Replace( "\\n", "\n" );
				// Reached only when rmRes is null. The fallback is returned exactly as stored,
				// without the newline conversion applied on the other branch.
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Same lookup with the key "Unpro_BTNDONE". The Unpro_ getters through
		/// Unpro_TOOLASSIGNBADGE differ only in their key literal. A change to the null check or
		/// the newline handling therefore has to be repeated in each getter by hand.
		/// </summary>
		public static string Unpro_BTNDONE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_BTNDONE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string Unpro_TOOLDELETE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLDELETE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string Unpro_TOOLREFRESH
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLREFRESH" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string Unpro_TOOLPROCESS
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLPROCESS" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Fetched like its neighbours. An entry whose text is empty yields an empty string, since
		/// Replace on empty text returns empty. An empty value is therefore distinguishable from
		/// the null-rmRes case only if m_sNullResources itself is not empty.
		/// </summary>
		public static string Unpro_TOOLSTRIPSEPARATOR1
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLSTRIPSEPARATOR1" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string Unpro_TOOLGROUP
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLGROUP" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string Unpro_TOOLFILTER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLFILTER" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string Unpro_TOOLEXPORT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLEXPORT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string Unpro_TOOLPRINT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLPRINT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Last of the Unpro_ keys in this group. A read before rmRes is assigned gets the shared
		/// fallback, and a later read gets the entry text once rmRes is set.
		/// </summary>
		public static string Unpro_TOOLASSIGNBADGE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "Unpro_TOOLASSIGNBADGE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Key "DEFAULT_ERROR". With rmRes null this property returns the same m_sNullResources
		/// value as every other property here. A caller comparing returned text cannot tell which
		/// entry was asked for while resources are unavailable.
		/// </summary>
		public static string DEFAULT_ERROR
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DEFAULT_ERROR" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "INVALID_OWNED_PRODUCT_VERSION". The deeper indentation of the return statement has
		/// no effect; the getter takes the same two branches as the others.
		/// </summary>
		public static string INVALID_OWNED_PRODUCT_VERSION
		{
			get
			{
				if( WtResourceBase.rmRes != null )
						return WtResourceBase.rmRes.GetString( "INVALID_OWNED_PRODUCT_VERSION" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}	

		/// <summary>
		/// Key "INVALID_PRODUCT_ID", a separate entry from "INVALID_PRODUCT" further down. Each is
		/// fetched only under its own key and neither falls back to the other.
		/// </summary>
		public static string INVALID_PRODUCT_ID
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "INVALID_PRODUCT_ID" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "CANNOT_CONNECT_TO_XML". Only the resource text is returned; nothing in this getter
		/// performs or tests any connection.
		/// </summary>
		public static string CANNOT_CONNECT_TO_XML
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CANNOT_CONNECT_TO_XML" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "NEWER_VERSION_READY_MANDATORY", distinct from "NEWER_VERSION_READY" below. Reading
		/// one never fetches the other, so both entries must exist for both properties to return
		/// resource text.
		/// </summary>
		public static string NEWER_VERSION_READY_MANDATORY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "NEWER_VERSION_READY_MANDATORY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string NEWER_VERSION_READY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "NEWER_VERSION_READY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "ALREADY_HAS_LATEST". As with every getter here, the property holds no state, so
		/// repeated reads can return different text if rmRes is reassigned in between.
		/// </summary>
		public static string ALREADY_HAS_LATEST
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "ALREADY_HAS_LATEST" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string INVALID_PRODUCT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "INVALID_PRODUCT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "INVALID_SYNTAX". A message kept on several lines in the resource by writing
		/// backslash-n reaches the caller as real line breaks, for example "Bad value\nTry again"
		/// becomes two lines.
		/// </summary>
		public static string INVALID_SYNTAX
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "INVALID_SYNTAX" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "HEADER". The name is generic, but the getter reads only this one entry.
		/// </summary>
		public static string HEADER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "HEADER" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "HOW_TO_INSTRUCTION". This is a likely place for multi-line text, and each
		/// backslash-n pair becomes one newline. A doubled backslash before n leaves one backslash
		/// and then a newline, because only the last backslash and the n match.
		/// </summary>
		public static string HOW_TO_INSTRUCTION
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "HOW_TO_INSTRUCTION" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "WASP_UPDATE_WEBSITE". This and the two _DEFAULT properties after it read three
		/// independent entries. None substitutes for another when its own entry is missing; each
		/// returns only its own text or m_sNullResources.
		/// </summary>
		public static string WASP_UPDATE_WEBSITE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "WASP_UPDATE_WEBSITE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string WASP_UPDATE_WEBSITE_DEFAULT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "WASP_UPDATE_WEBSITE_DEFAULT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "WASP_UPDATE_WEBSITE_LINK_DEFAULT". The newline conversion applies to this entry
		/// too, so a backslash followed by n inside the stored text is also turned into a line
		/// break.
		/// </summary>
		public static string WASP_UPDATE_WEBSITE_LINK_DEFAULT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "WASP_UPDATE_WEBSITE_LINK_DEFAULT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "TITLE_VIEWREPORTS". It begins a run of TITLE_, TOOLBAR_, GROUP_ and CHECK_ keys
		/// that follow the same fetch, convert and fallback steps.
		/// </summary>
		public static string TITLE_VIEWREPORTS
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "TITLE_VIEWREPORTS" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "TOOLBAR_IMPORTREPORT". The TOOLBAR_ entries here are separate from the Unpro_TOOL
		/// entries above, with no sharing or fallback between the two sets.
		/// </summary>
		public static string TOOLBAR_IMPORTREPORT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "TOOLBAR_IMPORTREPORT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string TOOLBAR_EDITREPORT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "TOOLBAR_EDITREPORT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string TOOLBAR_DELETEREPORT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "TOOLBAR_DELETEREPORT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "GROUP_REPORTS". The GROUP_ properties from here through GROUP_CRITERIA each map to
		/// one entry of exactly the same name.
		/// </summary>
		public static string GROUP_REPORTS
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GROUP_REPORTS" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GROUP_DATETIMERANGE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GROUP_DATETIMERANGE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GROUP_TIMESPAN
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GROUP_TIMESPAN" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GROUP_WEEKSPAN
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GROUP_WEEKSPAN" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GROUP_CRITERIA
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "GROUP_CRITERIA" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "CHECK_SHOWACTIVE". It returns display text only; nothing here reads or stores any
		/// checked state.
		/// </summary>
		public static string CHECK_SHOWACTIVE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CHECK_SHOWACTIVE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "DTPICK_FROM". The DTPICK_ properties return text alone and do no date handling of
		/// their own.
		/// </summary>
		public static string DTPICK_FROM
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DTPICK_FROM" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DTPICK_TO
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DTPICK_TO" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DTPICK_ENDING
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DTPICK_ENDING" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DTPICK_WEEKOF
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DTPICK_WEEKOF" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "LBL_WEEKSTARTS", followed by "LBL_WEEKENDS". These are two independent entries, and
		/// reading one never fetches the other.
		/// </summary>
		public static string LBL_WEEKSTARTS
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_WEEKSTARTS" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}


		public static string LBL_WEEKENDS
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_WEEKENDS" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "CBO_TIMESPAN". It starts the CBO_ run through CBO_PERCENTAGE. Each getter returns a
		/// single string; any splitting of it into list items would happen in the caller.
		/// </summary>
		public static string CBO_TIMESPAN
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CBO_TIMESPAN" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string CBO_EMPLOYEE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CBO_EMPLOYEE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string CBO_DEPARTMENT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CBO_DEPARTMENT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string CBO_GROUP
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CBO_GROUP" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string CBO_MONTH
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CBO_MONTH" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string CBO_ABSENCECODE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CBO_ABSENCECODE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string CBO_PERCENTAGE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CBO_PERCENTAGE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "BTN_VIEWREPORT". Like all properties here it has no setter, so the text can change
		/// only by replacing the entry or reassigning rmRes.
		/// </summary>
		public static string BTN_VIEWREPORT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_VIEWREPORT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "COL_REPORTNAME". It is read afresh on each access, so a caller that stores the
		/// result keeps the old text after rmRes changes.
		/// </summary>
		public static string COL_REPORTNAME
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "COL_REPORTNAME" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "LBL_ALL". This is distinct from "LBL_ALL_DAY" further down; the two keys share a
		/// prefix but are looked up separately.
		/// </summary>
		public static string LBL_ALL
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_ALL" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "MSG_LOADING_ABSENCECODES". It begins the four MSG_LOADING_ keys. Each returns text
		/// only and performs no loading.
		/// </summary>
		public static string MSG_LOADING_ABSENCECODES
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_LOADING_ABSENCECODES" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MSG_LOADING_GROUPS
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_LOADING_GROUPS" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MSG_LOADING_DEPARTMENT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_LOADING_DEPARTMENT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MSG_LOADING_EMPLOYEES
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_LOADING_EMPLOYEES" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "MSG_SELECTREPORTLISTTOVIEW". The MSG_ entries that follow are often longer
		/// messages, so the backslash-n conversion is what lets them span lines when shown.
		/// </summary>
		public static string MSG_SELECTREPORTLISTTOVIEW
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_SELECTREPORTLISTTOVIEW" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MSG_ERRORRETRIEVINGREPORT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_ERRORRETRIEVINGREPORT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "MSG_ERRORREPORTFILENOTEXIST". The getter does not check any file; it returns the
		/// entry text or the fallback.
		/// </summary>
		public static string MSG_ERRORREPORTFILENOTEXIST
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_ERRORREPORTFILENOTEXIST" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MSG_DELETESUCCESSFUL
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_DELETESUCCESSFUL" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MSG_DELETEFAILURE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_DELETEFAILURE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "MSG_PROMPT_SELECT", separate from "MSG_PROMPT_DOYOUWANT_REPORTDELETE" below.
		/// </summary>
		public static string MSG_PROMPT_SELECT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_PROMPT_SELECT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MSG_PROMPT_DOYOUWANT_REPORTDELETE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_PROMPT_DOYOUWANT_REPORTDELETE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "MSG_FROM_AFTER_TO". It supplies text only; no comparison of dates happens in this
		/// getter.
		/// </summary>
		public static string MSG_FROM_AFTER_TO
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MSG_FROM_AFTER_TO" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "BTN_BROWSE". The newline conversion is applied to any entry, including ones not
		/// meant to hold line breaks. Text stored as C, colon, backslash, n, e, w would come back
		/// as "C:", a newline, then "ew".
		/// </summary>
		public static string BTN_BROWSE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_BROWSE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		} 


		/// <summary>
		/// Key "APP_TITLE". It is distinct from "ESIAPP_TITLE" below, and neither getter chooses
		/// between the two.
		/// </summary>
		public static string APP_TITLE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "APP_TITLE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}



		/// <summary>
		/// Key "WASPTIME", separate from "ESIWASPTIME". Each property returns only its own entry.
		/// </summary>
		public static string WASPTIME
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "WASPTIME" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}




		public static string ESIAPP_TITLE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "ESIAPP_TITLE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ESIWASPTIME
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "ESIWASPTIME" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "MENU_HELP". It begins the MENU_ properties through MENU_F1, and each maps to one
		/// entry with its own name as the key.
		/// </summary>
		public static string MENU_HELP
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_HELP" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_PROMPT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_PROMPT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string MENU_CONNECTION
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_CONNECTION" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}



		/// <summary>
		/// Key "MENU_F1". It returns text only and binds no key or shortcut.
		/// </summary>
		public static string MENU_F1
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "MENU_F1" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "DAY_SUNDAY". This is the first of seven separate DAY_ properties through
		/// DAY_SATURDAY. Nothing here ties them to DayOfWeek values, so any ordering or indexing a
		/// caller needs must be built by the caller.
		/// </summary>
		public static string DAY_SUNDAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DAY_SUNDAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DAY_MONDAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DAY_MONDAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DAY_TUESDAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DAY_TUESDAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DAY_WEDNESDAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DAY_WEDNESDAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DAY_THURSDAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DAY_THURSDAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DAY_FRIDAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DAY_FRIDAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DAY_SATURDAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "DAY_SATURDAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "PCPUNCH_DIALOG_ABOUT_COPYRIGHT_END". It is followed by the CLOCKSETUP_ and
		/// JOBTRACKING_ variants, three independent entries with no fallback between them.
		/// </summary>
		public static string PCPUNCH_DIALOG_ABOUT_COPYRIGHT_END
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "PCPUNCH_DIALOG_ABOUT_COPYRIGHT_END" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string CLOCKSETUP_DIALOG_ABOUT_COPYRIGHT_END
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CLOCKSETUP_DIALOG_ABOUT_COPYRIGHT_END" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string JOBTRACKING_DIALOG_ABOUT_COPYRIGHT_END
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "JOBTRACKING_DIALOG_ABOUT_COPYRIGHT_END" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string PCPUNCH_PRODUCT_VERSION
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "PCPUNCH_PRODUCT_VERSION " ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "OPEN_REPORT". It is read with the same null check and conversion as the rest.
		/// </summary>
		public static string OPEN_REPORT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "OPEN_REPORT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SETUP_FILTER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "SETUP_FILTER " ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

				/// <summary>
				/// Key "LBL_BADGE_NUMBER". The extra indentation before the declaration does not
				/// change anything; it is an ordinary static property like the others.
				/// </summary>
				public static string LBL_BADGE_NUMBER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_BADGE_NUMBER" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_JOB
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_JOB" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_EMPLOYEE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_EMPLOYEE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "LBL_IN_OUT". It is separate from "LBL_IN" and "LBL_OUT" below; the combined label
		/// is its own entry and is not built from the other two.
		/// </summary>
		public static string LBL_IN_OUT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_IN_OUT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_IN
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_IN" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_OUT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_OUT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "LBL_TOTAL". The getter returns a label only and computes no total.
		/// </summary>
		public static string LBL_TOTAL
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_TOTAL" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_ALL_DAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_ALL_DAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "LBL_HOURS_TODAY", followed by "LBL_PUNCHES_TODAY". Both are plain lookups with no
		/// count or time calculation.
		/// </summary>
		public static string LBL_HOURS_TODAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_HOURS_TODAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_PUNCHES_TODAY
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_PUNCHES_TODAY" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_STATUS
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_STATUS" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "LBL_BAD_BADGE_NUMBER". It is distinct from "LBL_BADGE_NUMBER" and from
		/// "LBL_BAD_PROJECT_NUMBER" below, each fetched by its exact key.
		/// </summary>
		public static string LBL_BAD_BADGE_NUMBER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_BAD_BADGE_NUMBER" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_BAD_PROJECT_NUMBER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_BAD_PROJECT_NUMBER" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "BTN_PUNCH". It begins the BTN_ run through BTN_CHANGE, and returns button text
		/// only.
		/// </summary>
		public static string BTN_PUNCH
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_PUNCH" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string BTN_NEW
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_NEW" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string BTN_CHECK_STATUS
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_CHECK_STATUS" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string BTN_VIEW_WEEK
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_VIEW_WEEK" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string BTN_EXIT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_EXIT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string BTN_CHANGE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_CHANGE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "CBO_NO_PROJECT". It returns one string; any placement of it in a list is left to
		/// the caller.
		/// </summary>
		public static string CBO_NO_PROJECT
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "CBO_NO_PROJECT" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "FORM2_TITLE". It returns only the text stored under that name.
		/// </summary>
		public static string FORM2_TITLE
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "FORM2_TITLE" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "LBL_EMPLOYEE_NUMBER". It is a separate entry from "LBL_EMPLOYEE" above, and neither
		/// is derived from the other.
		/// </summary>
		public static string LBL_EMPLOYEE_NUMBER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_EMPLOYEE_NUMBER" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LBL_JOB_NUMBER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_JOB_NUMBER" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "LBL_CURRENT_TIME". It returns a label only and never reads the clock.
		/// </summary>
		public static string LBL_CURRENT_TIME
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "LBL_CURRENT_TIME" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Key "BTN_ENTER", followed by "BTN_BKSP" as the last property here. Both follow the same
		/// pattern as every getter above: check rmRes, fetch the named entry and convert
		/// backslash-n, otherwise return m_sNullResources.
		/// </summary>
		public static string BTN_ENTER
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_ENTER" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string BTN_BKSP
		{
			get
			{
				if( WtResourceBase.rmRes != null )
					return WtResourceBase.rmRes.GetString( "BTN_BKSP" ).Replace( "\\n", "\n" );
				return WtResourceInternal.m_sNullResources;
			}
		}
	}
}
