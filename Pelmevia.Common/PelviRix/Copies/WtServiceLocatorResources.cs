/*
 * Loads localized interface text from an embedded resource set through one shared
 * WtResourceMapper, which lets callers remap keys and rewrite the returned text before dialogs
 * show it. WtLanguageStrings exposes the text as static properties that go through
 * WtResourceBase.rmRes and fall back to a placeholder message when that mapper is null.
 * WtResourceInternal holds the shared ResourceManager and builds a default image and icon.
 * InitializeResources recreates the manager, builds those defaults and then calls the icon loader.
 * Handlers set with OnMapKey or OnStringReplacer apply to every later lookup.
 */
using System;
using System.Resources;
using PelviRix;
using System.Drawing;
using System.Windows.Forms;

namespace PelviRix
{
	public class WtLanguageStrings
	{
		public WtLanguageStrings()
		{
		}
		private static String m_ProductName = "";	
		public static String ProductName
		{
			get
			{return m_ProductName;}
			set
			{m_ProductName = value ;}
		}

		/// <summary>
		/// Reads the key with GetObject, which skips key remapping, then passes the result through
		/// the current string replacer. A failed cast or lookup returns failure text naming the
		/// key, while a key that is simply absent can come back as null.
		/// </summary>
		public static String GetString(String sKey)
		{
			String sRes = WtResourceInternal.m_sNullResources;
			if (WtResourceBase.rmRes != null)
			{
				try{
						sRes = (string) WtResourceBase.rmRes.GetObject( sKey );
						sRes = WtResourceBase.OnStringReplacer( sRes ); // verify no referenced product name
					}catch(Exception){
						return "** GetString failed to find " + sKey;
						}
			}
			return sRes;
		}
		/// <summary>
		/// Each of these properties uses the mapper's GetString, so remapping and the replacer
		/// apply. It then turns the two-character sequence backslash-n into a real line break, so a
		/// stored "Line one\nLine two" shows on two lines.
		/// </summary>
		public static String TITLE_DIALOG
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "TITLE_DIALOG" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		public static String TITILE_ERROR
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "TITILE_ERROR" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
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
		public static String BUTTON_OK
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "BUTTON_OK" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		public static String BUTTON_CLOSE
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "BUTTON_CLOSE" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		public static String LABEL_INSTRUCTION
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "LABEL_INSTRUCTION" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		public static String MSG_SELECT_A_RECORD
		{
			get
			{if (WtResourceBase.rmRes != null)
				return WtResourceBase.rmRes.GetString( "MSG_SELECT_A_RECORD" ).Replace("\\n", "\n" );
			return WtResourceInternal.m_sNullResources;
			}
		}
		
	}

	public class WtImages
	{
		public WtImages()
		{
		}
	}

	public class WtResourceMapper
	{
		// Delegate to Re Map a String into a Resource
		public delegate String	MapKey( string sLabel );
		/// <summary>
		/// Returns the key to look up instead of the label. An empty result means the label itself
		/// is used as the key.
		/// </summary>
		public MapKey			m_RemapString;
		public MapKey			m_StringReplacer;

		// Default Mapping methods provided by design
		// mainly monolingual default methods
		public String DefaultMap( String sLabel )
		{
			return "";
		}
		
		public String DefaultStringReplacer( String sRes )
		{
			return sRes;
		}

		// Constructor with default re-mappings
		public WtResourceMapper()
		{
			m_RemapString = new MapKey( DefaultMap );
			m_StringReplacer = new MapKey ( DefaultStringReplacer );
		}

	   // Get the string as defined by the underlying rmResx object
		public String GetString(String str)
		{
			String sRes="";
			String strKey="";
			// The key falls back to the raw label when the remap returns "" or throws, and the
			// lookup in finally runs in both cases. With DefaultMap, "BUTTON_OK" stays
			// "BUTTON_OK".
			try
			{
				// Attempt to remap the string if the remap delegate has been initialized
				if( (strKey = m_RemapString(str)) == "")
				{
					strKey = str;
				}
			}	
			catch(Exception ){ strKey = str;}
			finally	
			{	
				// Do the Resource retrieval
				sRes = WtResourceInternal.rmResx.GetString(strKey);
				sRes = m_StringReplacer(sRes);

			}

			return sRes;
		}	
		/// <summary>
		/// Goes straight to the resource manager, with no remapping and no replacer.
		/// </summary>
		public Object GetObject(String sKey)
		{
			return WtResourceInternal.rmResx.GetObject(sKey);
		}
	}

	public class WtResourceInternal
	{
		public static string m_sNullResources = "** Language strings not initialized";
		/// <summary>
		/// Bound to the assembly that contains WtLanguageStrings, so lookups work even before
		/// InitializeResources runs.
		/// </summary>
		public static ResourceManager rmResx = new ResourceManager("EvlaVio.PelviRix", (new WtLanguageStrings()).GetType().Assembly);
		public static Image m_iDefault = null;
		public static Icon  m_iconDefault = null;
		
		public static bool InitializeResources()
		{
			rmResx = new ResourceManager("EvlaVio.PelviRix", (new WtLanguageStrings()).GetType().Assembly);
			CreateDefault();
			WtIcons.LoadIcons();
			return true;
		}

		private static void CreateDefault()
		{
			// xa counts up from 0 while xb counts down from 15, so each column i gets pixels (i,i)
			// and (i,15-i). The two diagonals form a red X, for example (0,0) and (0,15) at i=0.
			Bitmap b = new Bitmap(16, 16);
			int xa = 0;
			int xb = 16;
			for (int i = 0; i < 16; i++)
			{
				b.SetPixel(i, xa++, Color.Red);
				b.SetPixel(i, --xb, Color.Red);
			}
			IntPtr h = b.GetHbitmap();
			m_iDefault = Image.FromHbitmap(h);
			m_iconDefault = Icon.FromHandle(b.GetHicon());
		}
	}
	public class WtIcons
	{
		public static ImageList WtIconList = new ImageList();

		public static void LoadIcons()
		{
		}
	}

	public class WtResourceBase : WtResourceInternal
	{
		/// <summary>
		/// Shared by every WtLanguageStrings property, so any handler swapped in here changes all
		/// of them.
		/// </summary>
		public static WtResourceMapper rmRes = new WtResourceMapper();

		/// <summary>
		/// Replaces the previous remap handler instead of chaining it.
		/// </summary>
		public static void OnMapKey( WtResourceMapper.MapKey fnHandler )
		{
			rmRes.m_RemapString = fnHandler;
		}
		public static WtResourceMapper.MapKey OnStringReplacer
		{
			get { return rmRes.m_StringReplacer;}
			set { rmRes.m_StringReplacer = value;}
		}

	}
}
