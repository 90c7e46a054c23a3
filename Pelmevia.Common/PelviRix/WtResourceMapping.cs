/*
 * Looks up localized strings through a shared ResourceManager. WtResourceMapper first passes a key
 * through a remap delegate, falling back to the key itself when the delegate returns "" or throws,
 * and then passes the resource text through a replacer delegate. WtResourceInternal builds the
 * resource manager and a default image and icon, and loads icons. WtResourceBase exposes one
 * static mapper whose two delegates callers can swap.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace PelviRix
{
	//	Call function to get language independant string identifiers

	public class WtResourceMapper
	{
		//	Map string with external set of parameters

		public MapKey	m_RemapString;
		public delegate string	MapKey(string sLabel);
		public MapKey	m_StringReplacer;

	    public	WtResourceMapper() 
		{ 
			m_RemapString		= new MapKey(DefaultMap); 
			m_StringReplacer	= new MapKey(DefaultStringReplacer); 
		}
		public	string DefaultMap(string sLabel)
		{
			return "";
		}
		public	string DefaultStringReplacer(string sRes)
		{
			return sRes;
		}

		public	string GetString(string str)
		{
			string	sResult = "";
			string	sMapped = "";
			
			try
			{
				// The default remap returns "", so by default the key itself is looked up.
				if ((sMapped = m_RemapString(str)) == "")
				{
					sMapped = str;
				}
			}
			catch (Exception)
			{
				sMapped = str;
			}			
			finally
			{
				// Running this in finally means the lookup happens whether remapping succeeded,
				// returned empty or threw; exceptions from the lookup or the replacer are not
				// caught here.
				sResult = WtResourceInternal.rmResx.GetString(sMapped);
				sResult = m_StringReplacer(sResult);
			}		
			return sResult;
		}

		public	object GetObject(string sKey)
		{
			return WtResourceInternal.rmResx.GetObject(sKey);
		}
	};

	public 	class WtResourceInternal
	{
		public	static bool InitializeResources()
		{
            // Replaces the manager that the field initializer already created, then builds the
            // default image and icon before loading icons.
            rmResx = new ResourceManager("WaspTimeResources.PelviRix", new WtLanguageStrings().GetType().Assembly);
            CreateDefault();            
	        WtIcons.LoadIcons();
				
			return true;
		}

		private static void CreateDefault()
		{
			//	Create bitmap			
			Bitmap	icon16 = new Bitmap(16, 16);
			int		i = 0;
			int		j = 16;

			// At ind 0 this sets pixels (0,0) and (0,15), and at ind 15 it sets (15,15) and
			// (15,0), so the two diagonals draw a red cross.
			for (int ind = 0; ind < 16; ind++)
			{
				icon16.SetPixel(ind, i++ , Color.Red);				
				icon16.SetPixel(ind, --j , Color.Red);				
			}
			IntPtr	hBitmap	= icon16.GetHbitmap();
			

			m_iDefault = Image.FromHbitmap(hBitmap);
			m_iconDefault = Icon.FromHandle(icon16.GetHicon());
		}

		public	static string m_sNullResources = "** Language strings not initialized";
		
		//	Internal resource access

		public    		static ResourceManager  rmResx = new ResourceManager("WaspTimeResources.PelviRix", new WtLanguageStrings().GetType().Assembly);
		public			static Image			m_iDefault = null;
		public			static Icon				m_iconDefault = null;			
	}


	///	<summary>
	///	Create public resource base for anyone to use
	///	</summary>

	public class WtResourceBase : WtResourceInternal
	{
		#region resource access

		public 	static WtResourceMapper	rmRes = new WtResourceMapper();

		public 	static void OnMapKey(WtResourceMapper.MapKey fnHandler)
		{		
			// Swaps the remap delegate on the single shared mapper, so it changes lookups for
			// every caller of rmRes.
			rmRes.m_RemapString		= fnHandler;
		}

        public static WtResourceMapper.MapKey OnStringReplacer
        {
            set { rmRes.m_StringReplacer = value; }
            get { return rmRes.m_StringReplacer;  }
        }

		#endregion	
	}
}
