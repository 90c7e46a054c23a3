/*
 * Supplies localized strings and fallback images for a WinForms component, using one
 * ResourceManager over the "WtListGridHelperResources.PelviRix" resources of this assembly. String
 * lookups go from the static WtLanguageStrings members to the single shared WtResourceMapper in
 * WtResourceBase.rmRes. That mapper may rewrite the key through a pluggable handler, reads
 * WtResourceInternal.rmResx, and then passes the text through a pluggable replacer. All state is
 * static, so a handler installed through WtResourceBase affects every lookup in the process.
 * Lookups work as soon as the types load, but the default image and icon stay null until
 * InitializeResources runs.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace PelviRix
{
    public class WtImages
    {
        public WtImages() {}
    }

    /// <summary>
    /// Static entry points for localized text; the class is also instantiated once by
    /// WtResourceInternal, which needs it only to find its assembly.
    /// </summary>
    public class WtLanguageStrings
    {
        #region Properties and fields present from the start
        static String m_ProductName = "";

        public static String ProductName { get { return m_ProductName; }
            set { m_ProductName = value; } }
        /// <summary>
        /// Looks up sKey without the key remapping handler, because it calls the mapper's GetObject
        /// rather than its GetString, but still applies the string replacer. Any exception inside
        /// the lookup is turned into a readable marker string instead of being thrown.
        /// </summary>
        public static String GetString(String sKey) 
        {
            // Result when the shared mapper is absent; rmRes is created by its own field
            // initializer, so this is only returned if rmRes has been set to null.
            String sres = WtResourceInternal.m_sNullResources;

            if (WtResourceBase.rmRes != null)
            {
                try
                {
                    // The cast throws InvalidCastException if the resource under sKey is not a
                    // string, and the catch below then reports it as not found.
                    sres = (String) WtResourceBase.rmRes.GetObject(sKey);
                    // The property getter returns the current replacer delegate, which is invoked
                    // here. With the default replacer the text comes back unchanged; if the
                    // replacer was set to null, the call throws inside the try.
                    sres = WtResourceBase.OnStringReplacer(sres);
                } 
                catch
                {
                    // Includes the key so a missing or bad entry is visible in the UI, for example
                    // "** GetString failed to find GROUPBYBOXINFO".
                    return ("** GetString failed to find " + sKey);
                }

            }
            return sres;
        }
        #endregion

        #region Method and properties added per peculiarities of this application
        /// <summary>
        /// Every property in this region follows the same pattern. It goes through rmRes.GetString,
        /// so the remap handler and string replacer both apply, and then turns each literal
        /// two-character backslash-n sequence in the resource text into a real newline. Unlike
        /// GetString above, nothing here catches exceptions.
        /// </summary>
        public static String TOOLBAR_TOOLTIP_PRINT { get {   
                // The null check guards against rmRes having been cleared; in that case the shared
                // "not initialized" marker text is returned instead of a lookup.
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
		/// Same lookup as its neighbours. With the default handlers the key "OUTLOOKDATEOLDER" is
		/// read unchanged, and a stored value such as "Older\nItems" comes back split over two
		/// lines.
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
        public static String OUTLOOKDATEBEYONDNEXTMONTH
        { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("OUTLOOKDATEBEYONDNEXTMONTH").Replace ("\\n", "\n") ;
                else 
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        /// <summary>
        /// If a remap handler maps "DIALOG_CONTEXT_MENU_SORT_ASC" to another key, that other key's
        /// text is returned here. The property name itself is never consulted again.
        /// </summary>
        public static String DIALOG_CONTEXT_MENU_SORT_ASC { get {
                if(WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_SORT_ASC").Replace("\\n", "\n") ;
                else
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String DIALOG_CONTEXT_MENU_SORT_DESC { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_SORT_DESC").Replace("\\n", "\n") ;
                else
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        public static String DIALOG_CONTEXT_MENU_HIDE_COL { get {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_CONTEXT_MENU_HIDE_COL").Replace("\\n", "\n") ;
                else
                    return WtResourceInternal.m_sNullResources ;
            }
        }
        
        #endregion
    }

    /// <summary>
    /// Static icon holder; LoadIcons is called from WtResourceInternal.InitializeResources.
    /// </summary>
    public class WtIcons
    {
        /// <summary>
        /// Shared across the process and created when the class first loads, before LoadIcons runs.
        /// </summary>
        public static ImageList WtIconList = new ImageList();
        public static void LoadIcons()
        {
        }
    }

    /// <summary>
    /// Wraps the shared ResourceManager with two replaceable hooks. One rewrites the key before
    /// lookup and the other post-processes the text after lookup.
    /// </summary>
    public class WtResourceMapper
    {
        public MapKey m_RemapString;
        public MapKey m_StringReplacer;

        /// <summary>
        /// Signature shared by both hooks. For the remap hook, an empty-string result means "keep
        /// the original key".
        /// </summary>
        public delegate String MapKey(String sLabel);
        /// <summary>
        /// Returning "" makes GetString fall back to the caller's key, so by default no key is
        /// remapped.
        /// </summary>
        public String DefaultMap(String sLabel) { return ""; }
        /// <summary>
        /// Identity replacer: text is returned exactly as stored.
        /// </summary>
        public String DefaultStringReplacer(String sRes) { return sRes; }

        /// <summary>
        /// Both hooks are set here so GetString can call them without null checks until someone
        /// replaces them.
        /// </summary>
        public WtResourceMapper()
        {
            m_RemapString = new MapKey(DefaultMap);
            m_StringReplacer = new MapKey(DefaultStringReplacer);
        }
        /// <summary>
        /// Resolves the key, reads the resource and applies the replacer, in that order. If the
        /// handler throws, the original key is used. If it returns null, null is passed on as the
        /// key, which ResourceManager.GetString rejects with ArgumentNullException.
        /// </summary>
        public String GetString(String str)
        {
            String sRetVal = "";
            String sEntry = "";

            try
            {
                // The comparison is against "" only. For example, "PRINT" mapped to "" looks up
                // "PRINT", while "PRINT" mapped to "PRINT_V2" looks up "PRINT_V2".
                if ((sEntry = m_RemapString(str)) == "")
                    sEntry = str;
            }
            catch (Exception)
            {
                sEntry = str;   // if the key is bad, we will at least return the key.
            }
            finally
            {
                // The lookup sits in finally, so it runs whether or not remapping threw.
                // Exceptions raised here or by the replacer are not covered by the catch above and
                // reach the caller.
                sRetVal = WtResourceInternal.rmResx.GetString(sEntry);
                // Applied to the raw resource value, which may be null when the key is absent, so
                // a custom replacer receives whatever ResourceManager returned.
                sRetVal = m_StringReplacer(sRetVal);
            }
            return sRetVal;
        }
        /// <summary>
        /// Raw access by exact key, with neither hook applied. WtLanguageStrings.GetString applies
        /// only the replacer on top of it.
        /// </summary>
        public Object GetObject(String sKey)
        {
            return WtResourceInternal.rmResx.GetObject(sKey);
        }
    }

    /// <summary>
    /// Owns the process-wide ResourceManager and the fallback image and icon. WtResourceBase
    /// inherits these statics.
    /// </summary>
    public class WtResourceInternal
    {
        /// <summary>
        /// Returned by the lookups in WtLanguageStrings when rmRes is null.
        /// </summary>
        public static String m_sNullResources = "** Language strings not initialized"; 
        // instantiate the resource manager - this call effectively locks in the name/location of your satellite assembly.
        public static ResourceManager rmResx = new ResourceManager("WtListGridHelperResources.PelviRix", new WtLanguageStrings().GetType().Assembly);
        /// <summary>
        /// Null until CreateDefault runs through InitializeResources.
        /// </summary>
        public static Image m_iDefault = null;
        public static Icon m_iconDefault = null;
        
        /// <summary>
        /// Rebuilds the ResourceManager, builds the default image and icon, then loads icons.
        /// Calling it again replaces rmResx and creates new default objects. It returns true
        /// whenever it completes.
        /// </summary>
        public static bool InitializeResources()
        {
            // The base name and assembly match the field initializer, so lookups before and after
            // this call read the same resources.
            rmResx = new ResourceManager("WtListGridHelperResources.PelviRix", new WtLanguageStrings().GetType().Assembly);
            
            // create a default icon for the app to use when it cannot otherwise find the required one.
            CreateDefault();
            // call WtIcons class object to load icons:
            WtIcons.LoadIcons();

            return true;
        }

        // default image and icon: a small red cross
        private static void CreateDefault()
        {
            // 16x16 canvas; the loop below draws both diagonals of it in red to form a cross.
            Bitmap iBmNew = new Bitmap (16, 16); 
            int iInc = 0;
            int iDec = 16;
            for (int ctr = 0; ctr < 16; ctr++)
            {
                // Post-increment draws the main diagonal: (0,0), (1,1) and so on up to (15,15).
                iBmNew.SetPixel (ctr, iInc++, Color.Red);
                // Pre-decrement from 16 keeps the row in range: the first pixel is (0,15), then
                // (1,14), ending at (15,0). Starting from 15 would put the first pixel at row 14
                // and the last at row -1, and SetPixel would throw.
                iBmNew.SetPixel (ctr, iDec=iDec-1, Color.Red);
            }
            // create a default icon for the app to use when it cannot otherwise find the required one.
            IntPtr ipH = iBmNew.GetHbitmap ();
            // Builds the Image from a GDI bitmap handle created from the drawing, rather than from
            // the Bitmap object itself.
            m_iDefault = Image.FromHbitmap (ipH);
            // The icon is built from an HICON created from the same 16x16 drawing, so the default
            // image and icon show the same cross.
            m_iconDefault = Icon.FromHandle (iBmNew.GetHicon ());
        }
    }
    // This is a module-specific resource string retrieval class
    // which delegates to the WtResourceInternal class resource manager.
    public class WtResourceBase : WtResourceInternal
    {
        /// <summary>
        /// Replaces the key remapping hook on the shared mapper for all callers. Passing null makes
        /// the hook call throw inside GetString's try, so keys are then used unchanged.
        /// </summary>
        public static void OnMapKey(WtResourceMapper.MapKey fnHandler)
        {
            WtResourceBase.rmRes.m_RemapString = fnHandler;
        }
        /// <summary>
        /// Gets or sets the text replacer on the shared mapper. Setting it to null makes mapper
        /// lookups throw, and WtLanguageStrings.GetString then returns its "failed to find" marker.
        /// </summary>
        public static WtResourceMapper.MapKey OnStringReplacer
        {
            set{ WtResourceBase.rmRes.m_StringReplacer = value;}
            get{ return WtResourceBase.rmRes.m_StringReplacer;}
        }
        /// <summary>
        /// Single mapper shared by every string lookup in WtLanguageStrings. Both hooks installed
        /// through this class are stored on it.
        /// </summary>
        public static WtResourceMapper rmRes = new WtResourceMapper();
    }
}
