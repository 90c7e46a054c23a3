/*
 * Supplies the application's icons from a shared resource lookup in two ways. LoadIcons fills the
 * static WtIconList in the same order as WtIconEnum, so an enum value cast to int is that icon's
 * index in the list. The static properties instead fetch one icon by name on every read. They fall
 * back to WtResourceInternal.m_iconDefault when the lookup object is null, returns null or throws.
 * Both paths read WtResourceBase.rmRes, and LoadIcons uses it without a null check, so it must be
 * set before LoadIcons runs.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace PelviRix
{
    /// <summary>
    /// All members are static and the class holds no instance state, so every caller shares the one
    /// WtIconList.
    /// </summary>
    public class WtIcons
    {

        // collection of icons
        public enum WtIconEnum
        {
            /// <summary>
            /// The order of these names is the index rule shared with LoadIcons: App is 0 and
            /// ServerSetting is 14, matching the fifteenth Add there. Reordering or inserting a
            /// name here without the same change in LoadIcons makes every later value point at the
            /// wrong image.
            /// </summary>
            App, Blank, Clock_No, Clock_Yes, CopyIco, DeleteIco, EditIco, Error, Exit, Folder, Logout, Manage_clocks, New_icon, Refresh, ServerSetting
        }


        /// <summary>
        /// Filled only by LoadIcons. ImageList.Images.Add appends, so calling LoadIcons a second
        /// time leaves 30 images, and the enum values still index the first 15.
        /// </summary>
        public static ImageList WtIconList = new ImageList();
        
        // Add icons to icon collection
        //
        // requires that all icons are accessible from the application running
        //  the GetObject indexes the images by name: so the names are hard_coded
        public static void LoadIcons()
        {
            // Each Add appends at the next index, so this first call puts App at index 0, matching
            // WtIconEnum.App. Nothing here is caught, so a failed lookup or a cast to Icon that
            // fails propagates to the caller of LoadIcons.
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("App")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Blank")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Clock_No")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Clock_Yes")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("CopyIco")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("DeleteIco")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("EditIco")));
            // Error lands at index 7, after EditIco at 6; each line must stay in the enum's order
            // for the indexes to line up.
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Error")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Exit")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Folder")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Logout")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Manage_clocks")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("New_icon")));
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Refresh")));
            // Last entry, index 14, paired with WtIconEnum.ServerSetting, so one call leaves
            // exactly 15 images in the list.
            WtIconList.Images.Add((Icon)(WtResourceBase.rmRes.GetObject("Server Setting")));
        }

        /// <summary>
        /// Looks the icon up again on every read and caches nothing here, so the result follows
        /// whatever rmRes holds at that moment.
        /// </summary>
        public static Icon ServerSetting
        { get {
                // Starting from the default means every path that skips or abandons the lookup
                // still returns an icon.
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                // With no lookup object set, the lookup is skipped and the default comes back
                // without any exception.
                if (WtResourceBase.rmRes != null)
                {
                    // Any exception from the lookup or the cast is caught and discarded below,
                    // leaving theIco as the default.
                    try
                    {
                        // If GetObject throws, or the stored object is not an Icon, the cast
                        // throws before the assignment, so theIco keeps the default set above.
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("ServerSetting");
                        // A null result is replaced as well, so this property yields null only if
                        // m_iconDefault itself is null.
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }

        /// <summary>
        /// Same steps as ServerSetting: default first, lookup by the key "Refresh", and the default
        /// again on null or any exception.
        /// </summary>
        public static Icon Refresh
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Refresh");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }

        public static Icon New_icon
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        // The key string is the only link to the stored resource. A key that finds
                        // nothing ends in the default, whether the lookup returns null or throws.
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("New_icon");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }

        /// <summary>
        /// Reads the resource fresh on each access rather than from WtIconList, so it works even if
        /// LoadIcons was never called.
        /// </summary>
        public static Icon Manage_clocks
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Manage_clocks");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon Logout
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        // The cast is inside the try, so a resource of another type under this
                        // name yields the default instead of an exception.
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Logout");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon Folder
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Folder");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon Exit
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        // Only this assignment can change theIco from the default; the null check
                        // below undoes it when the lookup returned nothing.
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Exit");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon Error
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        // Same fallback rules as the properties above, applied to the key "Error".
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Error");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon EditIco
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("EditIco");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon DeleteIco
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        // Every property repeats this block with its own key, so a change to the
                        // fallback rules has to be made in each one.
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("DeleteIco");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon CopyIco
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("CopyIco");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon Clock_Yes
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        // Clock_Yes and Clock_No are separate keys and are fetched independently,
                        // so one can fall back to the default while the other loads.
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Clock_Yes");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        public static Icon Clock_No
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Clock_No");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }
        
        /// <summary>
        /// Callers cannot tell a fallback from a real icon by null, since both return a non-null
        /// icon when the default is set; this holds for every property here.
        /// </summary>
        public static Icon Blank
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("Blank");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                return theIco;
        } }

        /// <summary>
        /// Fetched by the same key as index 0 of WtIconList, but looked up again here rather than
        /// read from the list.
        /// </summary>
        public static Icon App
        { get {
                Icon theIco = WtResourceInternal.m_iconDefault;
                
                if (WtResourceBase.rmRes != null)
                {
                    try
                    {
                        theIco = (Icon)WtResourceBase.rmRes.GetObject("App");
                        if (theIco == null)
                        {
                            theIco = WtResourceInternal.m_iconDefault;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                // Returns the default when rmRes is null, when the lookup fails, or when it yields
                // null; otherwise the App resource cast to Icon.
                return theIco;
        } }
        
    } // end of class WtIcons
    
} // end of namespace PelviRix
