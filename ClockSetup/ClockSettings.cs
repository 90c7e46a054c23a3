/*
 * Describes one time clock for a property grid and supplies the lookup data its drop-down rows
 * need. The instance properties are plain backing-field pairs tagged with grid category and
 * description attributes. The static list methods fill a shared cache on their first call and
 * return that same list afterwards, while the id and description lookups query the data layer on
 * every call. LoadPropertyBag adds the grid rows to a PropertyTable and registers the list methods
 * as loaders for its combo-style rows rather than passing finished lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.PropertyBag.UI;
using PelviRix;
using Pelmevia.Utility;
using static Pelmevia.Utility.PelmeviaMembers;
using TimeZoneInfo = Pelmevia.Utility.TimeZoneInfo;

namespace ClockSetup
{
	[DefaultProperty("Name")]
	internal class ClockSettings
	{
		private string		m_sMacAddress;
		private string		m_sIPAddress;
		private bool		m_bAutoPoll;
		private int			m_nPollingInterval;
		private bool		m_bPrimaryBioClock;
        /// <summary>
        /// Lookup caches shared by every caller in the process. Each is filled by its Get method
        /// only while it is empty, and nothing here clears them, so later changes to the underlying
        /// tables are not seen while the process runs.
        /// </summary>
        private static ArrayList m_alTypes	= new ArrayList();
        private static ArrayList m_alTimeFormats = new ArrayList();
        private static ArrayList    m_alStati = new ArrayList();        
        private static ArrayList    m_alTimeZones = new ArrayList();
        private string m_sComboTest;
        private string m_sTimeFormat;

        /// <summary>
        /// ReadOnlyAttribute stops the grid from editing the MAC address; code can still assign it
        /// through the setter.
        /// </summary>
        [CategoryAttribute("Clock Settings"),
        DescriptionAttribute("Machine address of the network card on the clock"),
        ReadOnlyAttribute(true)]
        public string MacAddress
        {
            get { return m_sMacAddress; }
            set { m_sMacAddress = value; }
        }

        [CategoryAttribute("Clock Settings"),
        DescriptionAttribute("IP Address of the network card on the clock")]
        public string IpAddress
        {
            get { return m_sIPAddress; }
            set { m_sIPAddress = value; }
        }

        [CategoryAttribute("Clock Settings"),
        DescriptionAttribute("Include this clock in the automatic polling")]
        public bool AutoPoll
        {
            get { return m_bAutoPoll; }
            set { m_bAutoPoll = value; }
        }

        [CategoryAttribute("Clock Settings"),
        DescriptionAttribute("Time to wait in seconds between clock reads")]
        public int PollingInterval
        {
            get { return m_nPollingInterval; }
            set { m_nPollingInterval = value; }
        }

        [CategoryAttribute("Clock Settings"),
        DescriptionAttribute("Test for Dynamic combo Editor")]
        public string ComboTest
        {
            get { return m_sComboTest; }
            set { m_sComboTest = value; }
        }


        [CategoryAttribute("Clock Settings"),
        DescriptionAttribute("Primary Bio Clock")]
        public bool PrimaryBioClock
        {
            get { return m_bPrimaryBioClock; }
            set { m_bPrimaryBioClock = value; }
        } // PrimaryBiometricClock

        [CategoryAttribute("Clock Settings"),
        DescriptionAttribute("IP Address of the network card on the clock")]
        public string TimeFormat
        {
            get { return m_sTimeFormat; }
            set { m_sTimeFormat = value; }
        }

        public static ArrayList GetClockTypes()
        {
            // An empty list is the only sign that the cache is unfilled, so if the table has no
            // clock types the query runs again on every call.
            if (m_alTypes.Count == 0)
            {
                WtClockType clockType = new WtClockType();
                WtClockType[] waClocktypes = clockType.RetrieveArray();

                foreach (WtClockType tempClockType in waClocktypes)
                {
                    // Only the description text is cached; GetClockTypeId turns a description back
                    // into its id.
                    m_alTypes.Add(tempClockType.ClockTypeDescription);
                }
            }
            
            // This is the cache itself, so a caller that changes the returned list changes what
            // every later call returns.
            return m_alTypes;
        }

        public static ArrayList GetTimeFormats()
        {
            if (m_alTimeFormats.Count == 0)
            {
                // No database access here: the list is the two fixed language strings for 12- and
                // 24-hour display, added once.
                m_alTimeFormats.Add(WtLanguageStrings.PROP_12_HOUR_FORMAT);
                m_alTimeFormats.Add(WtLanguageStrings.PROP_24_HOUR_FORMAT);
            }

            return m_alTimeFormats;
        }

        public static int GetClockTypeId(string sClockTypeDesc)
        {
            // create the object
            WtClockType clockType = new WtClockType();
            
            // Retrieve runs with clock_type_description as the key field and the description set
            // on the next line, so the match is on text. A description with no row gives -1, which
            // callers must check before using the result as an id.
            clockType.AddKeyField("clock_type_description");
            clockType.ClockTypeDescription = sClockTypeDesc;

            if (clockType.Retrieve())
            {
               // Class Found, get the Id
                return clockType.ClockTypeId;
            }
            
            return -1;
        }

        public static ArrayList GetClockStati()
        {
            if (m_alStati.Count == 0)
            {
                WtClockStatus status = new WtClockStatus();
                WtClockStatus[] waStati = status.RetrieveArray();

                foreach (WtClockStatus tempStatus in waStati)
                {
                    m_alStati.Add(tempStatus.ClockStatusDescription);
                }

            }
            return m_alStati;
        }

        public static ArrayList GetTimeZones()
        {
            if (m_alTimeZones.Count == 0)
            {
                IDictionary<string, TimeZoneInfo.TimeZoneInformation> timeZones = TimeZoneInfo.GetStaticTimeZones();


                WtDualObject woTimeZone;

                int nIndex = 0;

                // Id is the zero-based position of each zone in the enumeration of
                // timeZones.Values, not a value read from the zone, so the third zone listed gets
                // Id 2. The mapping holds only while that enumeration order stays the same. Name
                // is the display name looked up from the zone's Key.
                foreach (TimeZoneInfo.TimeZoneInformation tempZone in timeZones.Values)
                {
                    woTimeZone = new WtDualObject();

                    woTimeZone.Name = TimeZoneInfo.GetTimeZoneDisplayName(tempZone.Key);
                    woTimeZone.Id = nIndex;

                    m_alTimeZones.Add(woTimeZone);

                    nIndex++;
                }
            }

            return m_alTimeZones;
        }

        public static int GetClockStatusId(string sClockDescription)
        {
            // create the object
            WtClockStatus clockType = new WtClockStatus();

            // Same lookup pattern as GetClockTypeId, keyed on clock_status_description; -1 marks
            // no match.
            clockType.AddKeyField("clock_status_description");
            clockType.ClockStatusDescription = sClockDescription;

            if (clockType.Retrieve())
            {
                // Class Found, get the Id
                return clockType.ClockStatusId;
            }

            return -1;
        }

        public static string GetClockStatusDescription(int nId)
        {
            // create the object
            WtClockStatus clockType = new WtClockStatus();

            // Reverse lookup keyed on clock_status_id. When no row matches, the result is an empty
            // string rather than null.
            clockType.AddKeyField("clock_status_id");
            clockType.ClockStatusId = nId;

            if (clockType.Retrieve())
            {
                // Class Found, get the description
                return clockType.ClockStatusDescription;
            }

            return "";
        }
		///<overloads>
		/// public static void  LoadPropertyBag(PropertyTable bagProperties)
		/// public static void  LoadPropertyBag(PropertyTable bagProperties,
		///     bool bPrimaryFlagVisible, bool bHourSwitchVisible)
		///</overloads>
		
		public static void LoadPropertyBag(PropertyTable bagProperties)
		{
			// Passes true for both flags, so the time format row is left editable.
			LoadPropertyBag(bagProperties, true, true);
		}

        /// <summary>
        /// This method will load a property grid with the Clock object see also <c>LoadPropertyBag</c>
        /// </summary>
        /// <param name="bagProperties"> a PropertyTable passed in by reference</param>
        /// <param name="bPrimaryFlagVisible"> Primary visible state</param>
        /// <param name="bHourSwitchVisible">hour switch visible state </param>
        public static void LoadPropertyBag(PropertyTable bagProperties, 
			bool bPrimaryFlagVisible, bool bHourSwitchVisible)
		{
            // Add Properties to bag
            PropertySpec propSpec = new PropertySpec( WtLanguageStrings.PROP_DESCRIPTION,
                                                               "System.String", WtLanguageStrings.CLOCK_SETTINGS,
                                                               WtLanguageStrings.PROP_DESCRIPTION_DESC, "");
            bagProperties.Properties.Add(propSpec);

            propSpec = new PropertySpec(WtLanguageStrings.PROP_CLOCK_TYPE, "System.String",
                                         WtLanguageStrings.CLOCK_SETTINGS, 
                                         WtLanguageStrings.PROP_CLOCK_TYPE_DESC,
                                         "", (string)null ,
                                         typeof (WtComboStyleConverter));

			// The name given to SetListLoader must be the same string as the PropertySpec's name
			// so the table can pair the loader with its combo row. Passing the method group lets
			// the table fetch the cached list through GetClockTypes itself.
			bagProperties.SetListLoader(WtLanguageStrings.PROP_CLOCK_TYPE, GetClockTypes);


            bagProperties.Properties.Add(propSpec);

            propSpec = new PropertySpec(WtLanguageStrings.PROP_MACADDRESS, "System.String",
                                         WtLanguageStrings.CLOCK_SETTINGS, 
                                         WtLanguageStrings.PROP_MACADDRESS_DESC,
                                         "");
            // Marks the MAC address row read-only in the grid, matching the attribute on
            // MacAddress.
            propSpec.Attributes = new Attribute[] {ReadOnlyAttribute.Yes };
			
			bagProperties.Properties.Add(propSpec);

			
			propSpec = new PropertySpec(WtLanguageStrings.PROP_IPADDRESS, "System.String",
                                         WtLanguageStrings.CLOCK_SETTINGS, 
                                         WtLanguageStrings.PROP_IPADDRESS_DESC,
                                         "0.0.0.0", typeof (WtIPEditor),
                                         typeof (WtIPConverter) );
			bagProperties.Properties.Add(propSpec);

			// add the check box in
			propSpec = new PropertySpec(WtLanguageStrings.PROP_AUTO_DOWNLOAD, "System.Boolean",
				WtLanguageStrings.CLOCK_SETTINGS, 
				WtLanguageStrings.PROP_AUTO_DOWNLOAD_DESC,"No" );
			bagProperties.Properties.Add(propSpec);
			
			// The clock time row is typed as DateTime and edited with PelmeviaTimeEditor, with a
			// 12:00:00 default.
			propSpec = new PropertySpec(WtLanguageStrings.PROP_CLOCK_TIME, "System.DateTime",
				WtLanguageStrings.CLOCK_SETTINGS, 
                WtLanguageStrings.PROP_CLOCK_TIME_DESC,
				"12:00:00", typeof (PelmeviaTimeEditor), (string)null);

			bagProperties.Properties.Add(propSpec);
			
			propSpec = new PropertySpec(WtLanguageStrings.PROP_STATUS, "System.String",
				WtLanguageStrings.CLOCK_SETTINGS, 
				WtLanguageStrings.PROP_STATUS_DESC,
				"", (string)null ,
				typeof (WtComboStyleConverter));

			// Status combo filled from the cached status descriptions; GetClockStatusId maps a
			// description from this list to its id.
			bagProperties.SetListLoader(WtLanguageStrings.PROP_STATUS, GetClockStati);

			
			bagProperties.Properties.Add(propSpec);

            propSpec = new PropertySpec(WtLanguageStrings.PROP_TIME_FORMAT, "System.String",
                                        WtLanguageStrings.CLOCK_SETTINGS, 
                                        WtLanguageStrings.PROP_TIME_FORMAT_DESC,
                                        "", (string)null ,
                                        typeof (WtComboStyleConverter));

            bagProperties.SetListLoader(WtLanguageStrings.PROP_TIME_FORMAT, GetTimeFormats);

            // When bHourSwitchVisible is false, the time format row is still added but made
            // read-only, not hidden.
            if (!bHourSwitchVisible)
                propSpec.Attributes = new Attribute[] {ReadOnlyAttribute.Yes };
            
            bagProperties.Properties.Add(propSpec);

			// The Time Zone row uses literal text for its name and description. The same literal
			// is the key given to SetListLoader, so the two must be changed together.
			propSpec = new PropertySpec("Time Zone", "System.String",
			                            WtLanguageStrings.CLOCK_SETTINGS, 
			                            "The Time Zone where this clock will be collecting punches",
			                            "", (string)null ,
			                            typeof (WtComboStyleConverter));
			
			bagProperties.SetListLoader("Time Zone", GetTimeZones);
			bagProperties.Properties.Add(propSpec);
		} // LoadPropertyBag
  
	} // class
} // namespace
