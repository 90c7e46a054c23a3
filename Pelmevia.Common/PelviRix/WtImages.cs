#pragma warning disable 1591

namespace PelviRix {

    /// <summary>
    ///   Looks up a localized resource of type Bitmap.
    /// </summary>
    public class WtImages {
        /// <summary>
        /// Reading this property runs the lookup steps below for the key about_timeline_art. Every
        /// other property repeats the same steps with its own key, so a change to the fallback
        /// rules has to be made in each getter separately.
        /// </summary>
        public static System.Drawing.Image about_timeline_art {
            get {
                // Starting from the default means every path that never reaches a successful
                // assignment returns m_iDefault with no further code. If m_iDefault itself is
                // null, the getter returns null on those paths.
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                // Skips the lookup while rmRes is unset, which is what happens on any read before
                // it is assigned. The field is read again inside the try, so if it becomes null in
                // between, the resulting exception is caught and the default is kept.
                if ((WtResourceBase.rmRes != null)) {
                    // Any exception raised in this block is swallowed by the empty catch below,
                    // which leaves ResourceImage at the value it held before the throw.
                    try {
                        // The string literal selects the entry, not the property name, so renaming
                        // the property alone changes nothing at runtime. If the stored object is
                        // not an Image, the cast throws before the assignment completes: a string
                        // stored under this key raises InvalidCastException, the catch runs, and
                        // the default set above is returned.
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("about_timeline_art")));
                        // A null from the lookup casts to Image without throwing, so without this
                        // check callers would receive null for an entry that is not there.
                        if ((ResourceImage == null)) {
                            // Puts the default back, so a missing entry looks the same to callers
                            // as an unset rmRes.
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                // Callers can tell a real image from the fallback only by comparing the returned
                // reference with WtResourceInternal.m_iDefault. On fallback this is that very
                // object, so a caller that disposes it spoils every later fallback from any
                // property while the field still holds it.
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Looks up about_wasptime_art. It is a separate entry from about_timeline_art above: if
        /// this one is missing, the getter does not try the other key and goes straight to
        /// m_iDefault.
        /// </summary>
        public static System.Drawing.Image about_wasptime_art {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("about_wasptime_art")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Same steps for the key about_wasptime_vert. With rmRes unset, the null check fails,
        /// GetObject is never called, and m_iDefault comes back unchanged.
        /// </summary>
        public static System.Drawing.Image about_wasptime_vert {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("about_wasptime_vert")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads absence2. The numeric suffix is part of the key, so absence2, absences and
        /// absences2 are three unrelated entries, and none stands in for another when it is
        /// missing.
        /// </summary>
        public static System.Drawing.Image absence2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("absence2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }

        /// <summary>
        /// Reads absences. A read that finds nothing under this key gets null from the lookup,
        /// fails the null check below, and returns the default.
        /// </summary>
        public static System.Drawing.Image absences {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("absences")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads absences2. Because the class holds no cache, a form that reads this property once
        /// per repaint performs one lookup per repaint.
        /// </summary>
        public static System.Drawing.Image absences2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("absences2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads absences_icon. The cast targets the Image base class, so any Image subclass stored
        /// under this key, such as a Bitmap, passes without an exception.
        /// </summary>
        public static System.Drawing.Image absences_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("absences_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads activation_screen_art. Exceptions thrown by GetObject itself, not only by the
        /// cast, land in the empty catch, so a broken lookup yields the default image with no error
        /// surfaced.
        /// </summary>
        public static System.Drawing.Image activation_screen_art {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("activation_screen_art")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads active_projects. If rmRes is replaced with another object, the next read of this
        /// property looks up the key in the new one, because nothing from earlier reads is kept.
        /// </summary>
        public static System.Drawing.Image active_projects {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("active_projects")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Add_Fingerprint. The key keeps the capitals and underscore exactly as written in
        /// the literal, and changing its spelling points the lookup at a different entry.
        /// </summary>
        public static System.Drawing.Image Add_Fingerprint {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Add_Fingerprint")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Adjustments. On every failure path the returned reference equals
        /// WtResourceInternal.m_iDefault, so a reference comparison against that field tells a
        /// caller that the entry was not found.
        /// </summary>
        public static System.Drawing.Image Adjustments {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Adjustments")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads administrator. It is a separate key from admin_icon below, and neither is
        /// consulted when the other is missing.
        /// </summary>
        public static System.Drawing.Image administrator {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("administrator")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads admin_icon. Trace with an entry that is not an image: the cast throws, the
        /// assignment is skipped, and the catch leaves the default in ResourceImage for the return.
        /// </summary>
        public static System.Drawing.Image admin_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("admin_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Archive. The property has no setter, so the only way to change what it returns is
        /// to change the entry in rmRes, the object assigned to rmRes, or m_iDefault.
        /// </summary>
        public static System.Drawing.Image Archive {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Archive")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Automatic_Download. This key and Download further down are independent lookups
        /// with independent fallbacks.
        /// </summary>
        public static System.Drawing.Image Automatic_Download {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Automatic_Download")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Clear_Fingerprint, the counterpart key to Add_Fingerprint. Each is looked up on
        /// its own, so one can resolve while the other falls back.
        /// </summary>
        public static System.Drawing.Image Clear_Fingerprint {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Clear_Fingerprint")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads clients. Because the catch is empty, a missing or broken entry here leaves no
        /// trace other than the default image on screen.
        /// </summary>
        public static System.Drawing.Image clients {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("clients")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads clock. The lowercase singular key is not the same string as Clocks below, and the
        /// getter never tries a variant spelling.
        /// </summary>
        public static System.Drawing.Image clock {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("clock")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Clocks. When rmRes is null, this returns WtResourceInternal.m_iDefault as it
        /// stands at the moment of the read, not a value captured earlier.
        /// </summary>
        public static System.Drawing.Image Clocks {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Clocks")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads ClockSetupWaitAnimated. The getter returns the object exactly as the lookup hands
        /// it back, so it does nothing to any frames or animation the image may carry.
        /// </summary>
        public static System.Drawing.Image ClockSetupWaitAnimated {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("ClockSetupWaitAnimated")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads clock_setup. This is distinct from clock_setup2 and from the key
        /// wasptime_icon_clocksetup near the end, and each falls back only to m_iDefault.
        /// </summary>
        public static System.Drawing.Image clock_setup {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("clock_setup")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads clock_setup2. Trace with rmRes set but no such entry: GetObject yields null, the
        /// check fires, and the default is assigned and returned.
        /// </summary>
        public static System.Drawing.Image clock_setup2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("clock_setup2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads closed_projects, which is looked up separately from active_projects above, with
        /// the same swallow-and-fallback rules.
        /// </summary>
        public static System.Drawing.Image closed_projects {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("closed_projects")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Company_Info. A wrong type stored here behaves exactly like a missing entry from
        /// the caller's side: both end with m_iDefault.
        /// </summary>
        public static System.Drawing.Image Company_Info {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Company_Info")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads copy. The string literal is the only link to the stored entry, so a rename that
        /// updates the property but not the literal still looks up copy.
        /// </summary>
        public static System.Drawing.Image copy {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("copy")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Delete. Each read calls GetObject again, and whether repeated calls hand back the
        /// same object depends on rmRes, not on this class.
        /// </summary>
        public static System.Drawing.Image Delete {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Delete")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Department. It is separate from departments_icon below, and neither is used in
        /// place of the other.
        /// </summary>
        public static System.Drawing.Image Department {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Department")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads departments_icon. With rmRes unset, reading this property costs only a null test
        /// and the return of the default.
        /// </summary>
        public static System.Drawing.Image departments_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("departments_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Download. Any exception type derived from System.Exception is caught, so the
        /// getter itself does not throw for a lookup failure.
        /// </summary>
        public static System.Drawing.Image Download {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Download")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Edit. The fallback and the real image share the property's return type, so callers
        /// need no special handling to display either.
        /// </summary>
        public static System.Drawing.Image Edit {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Edit")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads employee. Singular employee, plural Employees, employeesJT and employee_totals are
        /// four separate keys with no shared fallback beyond m_iDefault.
        /// </summary>
        public static System.Drawing.Image employee {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("employee")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Employees. If the entry is present and is an Image, both inner checks pass and the
        /// looked-up object is returned in place of the default.
        /// </summary>
        public static System.Drawing.Image Employees {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Employees")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }

        /// <summary>
        /// Reads employeesJT. The null check that follows runs only when the cast succeeded; a
        /// thrown cast skips it and leaves the default in place.
        /// </summary>
        public static System.Drawing.Image employeesJT {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("employeesJT")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }

        /// <summary>
        /// Reads employee_totals. Reading it before rmRes is assigned is harmless and simply yields
        /// the default; reading it again after assignment performs the real lookup.
        /// </summary>
        public static System.Drawing.Image employee_totals {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("employee_totals")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }

        /// <summary>
        /// Reads Error2. This getter applies the same swallow-all rule as the rest, so even an
        /// entry meant for error display falls back silently when missing.
        /// </summary>
        public static System.Drawing.Image Error2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Error2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads ErrorImage. The default that replaces it on failure is the shared m_iDefault, not
        /// any of the error-related entries in this class.
        /// </summary>
        public static System.Drawing.Image ErrorImage {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("ErrorImage")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads ErrorSign, which is independent of ErrorSignClockList below even though one name
        /// begins with the other.
        /// </summary>
        public static System.Drawing.Image ErrorSign {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("ErrorSign")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads ErrorSignClockList. The key is matched as a whole string, so sharing a prefix with
        /// ErrorSign gives it no fallback relationship to that entry.
        /// </summary>
        public static System.Drawing.Image ErrorSignClockList {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("ErrorSignClockList")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property. It differs from activation_screen_art only
        /// by its prefix, and the two never substitute for each other.
        /// </summary>
        public static System.Drawing.Image LORRITOR_activation_screen_art {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("LORRITOR_activation_screen_art")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property. A missing entry here does not fall back to
        /// import_export_art further down; it goes to m_iDefault.
        /// </summary>
        public static System.Drawing.Image LORRITOR_import_export_art {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("LORRITOR_import_export_art")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property. It and system_setup_assistant_art are
        /// separate lookups with separate outcomes.
        /// </summary>
        public static System.Drawing.Image LORRITOR_system_setup_assistant_art {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("LORRITOR_system_setup_assistant_art")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property. Trace with a null rmRes: the if fails, the
        /// try never runs, and m_iDefault is returned.
        /// </summary>
        public static System.Drawing.Image LORRITOR_TimeLine_Splash_pcpunch {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("LORRITOR_TimeLine_Splash_pcpunch")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property. It is paired with Wasptime_Connect_Wait
        /// near the end, and each of the two resolves or falls back on its own.
        /// </summary>
        public static System.Drawing.Image LORRITOR_Wasptime_Connect_Wait {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("LORRITOR_Wasptime_Connect_Wait")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Exclamation. Because every failure path converges on m_iDefault, this property
        /// never returns a partially built or half-cast value.
        /// </summary>
        public static System.Drawing.Image Exclamation {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Exclamation")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Export. It is distinct from exportJT below, and the differing case of the first
        /// letter is part of each literal as written.
        /// </summary>
        public static System.Drawing.Image Export {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Export")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads exportJT. If the stored object fails the cast, the catch fires before the null
        /// check, so the default assigned at the top is what comes back.
        /// </summary>
        public static System.Drawing.Image exportJT {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("exportJT")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads filter. As with every property here, nothing is stored between reads, so results
        /// always reflect the current rmRes.
        /// </summary>
        public static System.Drawing.Image filter {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("filter")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads FolderClosed. It and FolderOpen below are looked up separately, so a caller
        /// switching between them may get one real image and one default.
        /// </summary>
        public static System.Drawing.Image FolderClosed {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("FolderClosed")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads FolderOpen. Trace with a present image: GetObject returns it, the cast succeeds,
        /// the null check is false, and that object is returned.
        /// </summary>
        public static System.Drawing.Image FolderOpen {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("FolderOpen")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Groups. The getter takes no lock, so concurrent reads each run their own lookup
        /// against the shared rmRes.
        /// </summary>
        public static System.Drawing.Image Groups {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Groups")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads History. Failures are indistinguishable by type: a null rmRes, a missing key and a
        /// wrong type all return m_iDefault.
        /// </summary>
        public static System.Drawing.Image History {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("History")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads holidays. It is separate from statutoryholidays_icon further down, and neither is
        /// consulted for the other.
        /// </summary>
        public static System.Drawing.Image holidays {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("holidays")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads imgBackup, the counterpart key to imgRestore below. Both follow the same
        /// default-on-failure path independently.
        /// </summary>
        public static System.Drawing.Image imgBackup {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("imgBackup")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads imgDaysInError. Exceptions here are caught at the getter, so a caller binding this
        /// to a control does not need its own try block for lookup failures.
        /// </summary>
        public static System.Drawing.Image imgDaysInError {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("imgDaysInError")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads imgRestore. If rmRes is assigned later in the program's run, reads after that
        /// point return the real entry, because nothing from earlier reads is kept.
        /// </summary>
        public static System.Drawing.Image imgRestore {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("imgRestore")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads import. The lowercase key differs from Import_punches and import_export_art, which
        /// are matched as separate whole strings.
        /// </summary>
        public static System.Drawing.Image import {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("import")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads import_export_art. When the lookup returns null, the reassignment puts the same
        /// reference back that ResourceImage was initialised with, so the result is m_iDefault
        /// either way.
        /// </summary>
        public static System.Drawing.Image import_export_art {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("import_export_art")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Import_punches. The initial capital is part of the key as written, so it is not
        /// the same string as import above.
        /// </summary>
        public static System.Drawing.Image Import_punches {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Import_punches")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Information. Trace with an entry that is some other object type: the cast throws,
        /// the catch swallows it, and the default set at the top is returned.
        /// </summary>
        public static System.Drawing.Image Information {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Information")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads jobtypes_icon. This key is fixed in the literal; the getter builds no key from
        /// context or culture itself.
        /// </summary>
        public static System.Drawing.Image jobtypes_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("jobtypes_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Lists_Forms. Like every getter here it returns in all cases through the single
        /// return at its end, never from inside the try.
        /// </summary>
        public static System.Drawing.Image Lists_Forms {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Lists_Forms")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads main_graphic. It and main_image below share a prefix but are separate keys with
        /// separate fallbacks.
        /// </summary>
        public static System.Drawing.Image main_graphic {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("main_graphic")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads main_image. A missing entry yields m_iDefault, not main_graphic, since no getter
        /// here looks at a second key.
        /// </summary>
        public static System.Drawing.Image main_image {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("main_image")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads makeup_time. It is independent of makeup_time2 below; the suffix makes them two
        /// different keys.
        /// </summary>
        public static System.Drawing.Image makeup_time {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("makeup_time")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads makeup_time2. With rmRes present and the key absent, the null from the lookup is
        /// replaced by m_iDefault before the return.
        /// </summary>
        public static System.Drawing.Image makeup_time2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("makeup_time2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads manager. Callers reading this in quick succession get one lookup per read, since
        /// the class stores nothing.
        /// </summary>
        public static System.Drawing.Image manager {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("manager")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads New. The key differs in case from new2 and in suffix from New_Clock, and each of
        /// the three is a separate lookup.
        /// </summary>
        public static System.Drawing.Image New {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("New")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads new2. Like the rest, it can return null only when m_iDefault is null and the
        /// lookup does not produce an image.
        /// </summary>
        public static System.Drawing.Image new2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("new2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads New_Clock. It is paired with Update_Clock near the end, and each falls back
        /// independently.
        /// </summary>
        public static System.Drawing.Image New_Clock {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("New_Clock")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads new_payroll_group_1. Trace with rmRes unset: no call is made, and m_iDefault is
        /// returned straight away.
        /// </summary>
        public static System.Drawing.Image new_payroll_group_1 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("new_payroll_group_1")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads new_payroll_group_2, a separate entry from new_payroll_group_1 and from
        /// payroll_group_2 further down.
        /// </summary>
        public static System.Drawing.Image new_payroll_group_2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("new_payroll_group_2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads next. It and previous below are looked up separately, so one may show the real
        /// image while the other shows the default.
        /// </summary>
        public static System.Drawing.Image next {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("next")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Options. Any exception from the cast or the lookup is discarded, so this getter's
        /// only observable failure mode is returning the default.
        /// </summary>
        public static System.Drawing.Image Options {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Options")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads overtime. The suffixed key overtime2 below is a different string, and neither
        /// substitutes for the other.
        /// </summary>
        public static System.Drawing.Image overtime {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("overtime")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads overtime2. If the entry holds an Image subclass, the cast to the base type
        /// succeeds and the subclass instance is returned as is.
        /// </summary>
        public static System.Drawing.Image overtime2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("overtime2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads payroll. The keys payroll, payroll2 and payroll3 are three unrelated entries, each
        /// with its own lookup and fallback.
        /// </summary>
        public static System.Drawing.Image payroll {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("payroll")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads payroll2. Trace with a missing entry: the lookup yields null, the null check
        /// replaces it with m_iDefault, and that is returned.
        /// </summary>
        public static System.Drawing.Image payroll2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("payroll2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads payroll3. Because the default is shared, every payroll-named property that fails
        /// returns the same m_iDefault reference.
        /// </summary>
        public static System.Drawing.Image payroll3 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("payroll3")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads payrollcodes_icon. It differs from Payroll_codes below in case and in underscore,
        /// and the two are separate keys.
        /// </summary>
        public static System.Drawing.Image payrollcodes_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("payrollcodes_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Payroll_codes. A caller that needs to know whether the real image loaded can
        /// compare the result with WtResourceInternal.m_iDefault.
        /// </summary>
        public static System.Drawing.Image Payroll_codes {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Payroll_codes")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads payroll_group_1, which is distinct from new_payroll_group_1 above despite the
        /// shared ending.
        /// </summary>
        public static System.Drawing.Image payroll_group_1 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("payroll_group_1")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads payroll_group_2. The key is matched as a whole, so the shared tail with
        /// new_payroll_group_2 plays no part in the lookup.
        /// </summary>
        public static System.Drawing.Image payroll_group_2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("payroll_group_2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads payroll_setting. The lookup cannot change rmRes or m_iDefault; the getter only
        /// reads those shared fields and returns a reference.
        /// </summary>
        public static System.Drawing.Image payroll_setting {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("payroll_setting")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads pcpunch_punch_btn. Trace with a wrong type under this key: InvalidCastException is
        /// caught and the untouched default is returned.
        /// </summary>
        public static System.Drawing.Image pcpunch_punch_btn {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("pcpunch_punch_btn")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads previous, the counterpart of next above, looked up and defaulted on its own.
        /// </summary>
        public static System.Drawing.Image previous {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("previous")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads print. Each read of this property repeats the null test, the lookup, the cast and
        /// the null check from the start.
        /// </summary>
        public static System.Drawing.Image print {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("print")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads ProcessMobileData. The key's mixed case is kept as written in the literal, and any
        /// edit to it changes which entry is requested.
        /// </summary>
        public static System.Drawing.Image ProcessMobileData {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("ProcessMobileData")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads projects. It is separate from subprojects and project_totals, which share part of
        /// the name but not the whole key.
        /// </summary>
        public static System.Drawing.Image projects {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("projects")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads project_totals. A null rmRes and a missing key both lead to the same m_iDefault,
        /// so the returned image alone cannot tell which happened.
        /// </summary>
        public static System.Drawing.Image project_totals {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("project_totals")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }

        /// <summary>
        /// Reads punches_in_error. Trace with a real image stored here: the cast succeeds, the null
        /// check fails, and the stored object is returned.
        /// </summary>
        public static System.Drawing.Image punches_in_error {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("punches_in_error")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }

        /// <summary>
        /// Reads Refresh_Employees. Nothing from this read is remembered, so a later change to
        /// rmRes takes effect on the next read.
        /// </summary>
        public static System.Drawing.Image Refresh_Employees {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Refresh_Employees")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads regular_employee, which is not consulted when employee or Employees is missing,
        /// nor they for it.
        /// </summary>
        public static System.Drawing.Image regular_employee {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("regular_employee")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Reports. It is separate from report_icon below and from wasptime_icon_reports near
        /// the end.
        /// </summary>
        public static System.Drawing.Image Reports {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Reports")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads report_icon. The empty catch means a fault raised by the lookup is not rethrown,
        /// logged or recorded by this getter.
        /// </summary>
        public static System.Drawing.Image report_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("report_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Round_arrow. With rmRes null the getter finishes after the null test, so this read
        /// costs almost nothing before assignment.
        /// </summary>
        public static System.Drawing.Image Round_arrow {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Round_arrow")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads schedule. The property is static, so every reader in the program shares the same
        /// rmRes and the same m_iDefault.
        /// </summary>
        public static System.Drawing.Image schedule {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("schedule")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads setupinformation_icon. Trace with a missing entry: null from the lookup, the check
        /// replaces it, and the default is returned.
        /// </summary>
        public static System.Drawing.Image setupinformation_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("setupinformation_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Show_group_data. The string literal and the property name coincide here as
        /// elsewhere, but only the literal takes part in the lookup.
        /// </summary>
        public static System.Drawing.Image Show_group_data {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Show_group_data")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads spacer. Whatever object is stored under this key is returned unchanged; the getter
        /// does not resize, copy or check its contents.
        /// </summary>
        public static System.Drawing.Image spacer {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("spacer")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads statutoryholidays_icon, independent of holidays above, with the same fallback to
        /// m_iDefault on any failure.
        /// </summary>
        public static System.Drawing.Image statutoryholidays_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("statutoryholidays_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads subprojects. If the cast succeeds but yields null, the check below restores the
        /// default rather than passing null on.
        /// </summary>
        public static System.Drawing.Image subprojects {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("subprojects")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads system_setup_assistant_art. Its prefixed counterpart above is a separate key, and
        /// the two never stand in for each other.
        /// </summary>
        public static System.Drawing.Image system_setup_assistant_art {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("system_setup_assistant_art")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads timecard. The singular key is not the same string as timecards2 below or
        /// wasptime_icon_timecards near the end.
        /// </summary>
        public static System.Drawing.Image timecard {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("timecard")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads timecards2. Trace with rmRes unset: the if is false, the try is skipped, and
        /// m_iDefault is returned.
        /// </summary>
        public static System.Drawing.Image timecards2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("timecards2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }

        /// <summary>
        /// Reads timeline_splash_screen. A missing splash entry yields m_iDefault rather than any
        /// of the other splash-named keys in this class.
        /// </summary>
        public static System.Drawing.Image timeline_splash_screen {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("timeline_splash_screen")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads time_sync. Any exception from GetObject is swallowed, so the caller sees only the
        /// default when the lookup cannot complete.
        /// </summary>
        public static System.Drawing.Image time_sync {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("time_sync")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads tracking_icon. As with every getter, the result is either the looked-up Image or
        /// m_iDefault, with no third outcome.
        /// </summary>
        public static System.Drawing.Image tracking_icon {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("tracking_icon")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads TutorStep1. The four TutorStep keys are separate entries, so any one can fall back
        /// while the others resolve.
        /// </summary>
        public static System.Drawing.Image TutorStep1 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("TutorStep1")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads TutorStep2. The getter takes no step number; the digit is fixed inside the key
        /// literal.
        /// </summary>
        public static System.Drawing.Image TutorStep2 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("TutorStep2")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads TutorStep3. Trace with a non-image stored here: the cast throws, the catch runs,
        /// and m_iDefault is returned.
        /// </summary>
        public static System.Drawing.Image TutorStep3 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("TutorStep3")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads TutorStep4. Reading the four steps in order performs four independent lookups
        /// against the current rmRes.
        /// </summary>
        public static System.Drawing.Image TutorStep4 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("TutorStep4")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Update_Clock, the counterpart of New_Clock above, looked up and defaulted on its
        /// own.
        /// </summary>
        public static System.Drawing.Image Update_Clock {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Update_Clock")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads verify. The getter does not check the returned image in any way; verify is only
        /// the key string it asks for.
        /// </summary>
        public static System.Drawing.Image verify {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("verify")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property, digits included. Any change to those
        /// digits in the literal makes the lookup request a different entry.
        /// </summary>
        public static System.Drawing.Image PelmeviaTimeSplashScreen0806 {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("PelmeviaTimeSplashScreen0806")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property. It is distinct from clock_setup and
        /// wasptime_icon_clocksetup despite the similar wording.
        /// </summary>
        public static System.Drawing.Image PelmeviaTimeSplash_clocksetup {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("PelmeviaTimeSplash_clocksetup")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property. A missing entry returns m_iDefault, not
        /// another splash image from this class.
        /// </summary>
        public static System.Drawing.Image PelmeviaTimeSplash_jobtracking {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("PelmeviaTimeSplash_jobtracking")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads the key named exactly as this property. It and the prefixed splash key with the
        /// same pcpunch ending are separate lookups.
        /// </summary>
        public static System.Drawing.Image PelmeviaTimeSplash_pcpunch {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("PelmeviaTimeSplash_pcpunch")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads Wasptime_Connect_Wait. It is independent of the prefixed key with the same ending
        /// above, and each falls back only to m_iDefault.
        /// </summary>
        public static System.Drawing.Image Wasptime_Connect_Wait {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("Wasptime_Connect_Wait")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_icon_archive. It is not the same key as Archive above, and neither is
        /// tried when the other is missing.
        /// </summary>
        public static System.Drawing.Image wasptime_icon_archive {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_icon_archive")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_icon_clocksetup. Trace with the entry present as an Image: the cast and
        /// null check pass, and the stored object is returned.
        /// </summary>
        public static System.Drawing.Image wasptime_icon_clocksetup {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_icon_clocksetup")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_icon_download. Download and Automatic_Download above are separate keys
        /// with no link to this one.
        /// </summary>
        public static System.Drawing.Image wasptime_icon_download {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_icon_download")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_icon_employees. The icon-prefixed keys are matched as whole strings, so
        /// they share nothing with employee or Employees.
        /// </summary>
        public static System.Drawing.Image wasptime_icon_employees {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_icon_employees")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_icon_reports. Because the catch swallows everything, a failed lookup here
        /// shows up only as the default image.
        /// </summary>
        public static System.Drawing.Image wasptime_icon_reports {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_icon_reports")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_icon_timecards. With rmRes unset it returns m_iDefault without calling
        /// GetObject.
        /// </summary>
        public static System.Drawing.Image wasptime_icon_timecards {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_icon_timecards")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_in, the counterpart key to wasptime_out below. Each is resolved on its
        /// own, so one can fall back while the other loads.
        /// </summary>
        public static System.Drawing.Image wasptime_in {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_in")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_out. A null from the lookup is replaced with m_iDefault before the single
        /// return at the end of the getter.
        /// </summary>
        public static System.Drawing.Image wasptime_out {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_out")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
        
        /// <summary>
        /// Reads wasptime_splash_screen, separate from timeline_splash_screen and the other splash
        /// keys. Like all the others, it returns m_iDefault on any failure.
        /// </summary>
        public static System.Drawing.Image wasptime_splash_screen {
            get {
                System.Drawing.Image ResourceImage = WtResourceInternal.m_iDefault;
                if ((WtResourceBase.rmRes != null)) {
                    try {
                        ResourceImage = ((System.Drawing.Image)(WtResourceBase.rmRes.GetObject("wasptime_splash_screen")));
                        if ((ResourceImage == null)) {
                            ResourceImage = WtResourceInternal.m_iDefault;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                return ResourceImage;
            }
        }
    }
}
