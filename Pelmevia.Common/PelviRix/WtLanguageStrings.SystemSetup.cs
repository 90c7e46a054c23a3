/*
 * Supplies display text as static read-only properties, one per resource key, each built on the
 * same getter. Each getter first checks the shared static WtResourceBase.rmRes. If it is set, the
 * getter looks up the key whose literal equals the property name and turns every two-character
 * backslash-n sequence in the result into a real newline. While rmRes is still null, each getter
 * returns the one shared fallback WtResourceInternal.m_sNullResources instead. Nothing is cached,
 * so rmRes must be assigned before callers read these properties if they want looked-up text
 * rather than the fallback.
 */
namespace PelviRix
{        
	public partial class WtLanguageStrings 
	{
		/// <summary>
		/// The property is static and has only a getter, so callers read
		/// WtLanguageStrings.SYS_LBLPAYPERIOD without an instance and cannot assign it; every read
		/// repeats the test, the lookup and the replacement, and nothing is stored between reads.
		/// </summary>
		public static string SYS_LBLPAYPERIOD
		{
			get
			{
				// The null test guards the lookup: until rmRes is assigned, the getter falls
				// through to the fallback instead of calling GetString on a null reference, which
				// would throw NullReferenceException.
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLPAYPERIOD").Replace("\\n","\n");
				// The fallback is returned without the newline replacement. The same field serves
				// every property, so a caller seeing it cannot tell which key was asked for.
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Each property names exactly one key, so SYS_LBLPERIOD1 and SYS_LBLPAYPERIOD read
		/// separate resources even though their names overlap; two properties given the same
		/// literal would simply return the same text.
		/// </summary>
		public static string SYS_LBLPERIOD1
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLPERIOD1").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Properties depend neither on each other nor on their position in the class. A new text
		/// is added by copying one whole property and changing both the property name and the
		/// literal to the new key.
		/// </summary>
		public static string SYS_BTNSAVEPAYROLL
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNSAVEPAYROLL").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Numbered keys such as SYS_LABEL10 and SYS_LABEL9 are not computed from their numbers.
		/// Nothing here builds a key from an index, so each numbered label is read only through its
		/// own property, and the out-of-sequence order has no effect.
		/// </summary>
		public static string SYS_LABEL10
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL10").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL9
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL9").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLSTART2
		{
			get
			{
				// string.Replace with two string arguments matches ordinally. Only a backslash
				// followed by a lower-case n is converted; a backslash followed by upper-case N,
				// or by t or r, is returned unchanged.
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLSTART2").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL2
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL2").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLSTART1
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLSTART1").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// rmRes is read anew on each access instead of being captured. Assigning a different
		/// object to it changes what later reads return, while strings already returned keep the
		/// text they had.
		/// </summary>
		public static string SYS_LBLFIRSTDAY
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLFIRSTDAY").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL8
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL8").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL1
		{
			get
			{
				// The inserted character is a lone line feed, not a carriage return and line feed
				// pair; a caller that needs the pair has to add it after reading the property.
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL1").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL7
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL7").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BUTTON3
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BUTTON3").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL12
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL12").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The key is an ordinary string constant, so nothing at build time ties it to the stored
		/// resource names. A mismatch between the literal and the resources shows only at run time,
		/// once rmRes is set and the getter runs.
		/// </summary>
		public static string SYS_CBASSISTANT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_CBASSISTANT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Properties cannot take arguments, so nothing here selects a language or culture; any
		/// such choice lies with the object held in rmRes.
		/// </summary>
		public static string SYS_GBDEBUGOPTIONS
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_GBDEBUGOPTIONS").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL16
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL16").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL27
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL27").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_CBESI
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_CBESI").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// A caller that stores the result, for example by setting a control's text once, keeps the
		/// fallback if it read before rmRes was assigned. It has to read the property again after
		/// the assignment to get the looked-up text.
		/// </summary>
		public static string SYS_LBLSERVER
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLSERVER").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLPORT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLPORT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLMILITARYINFO
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLMILITARYINFO").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_CBMILITARY
		{
			get
			{
				// Any backslash followed by n is converted, even one meant literally. A stored
				// value containing C:\new, with a single backslash before new, comes back as C: on
				// one line and ew on the next.
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_CBMILITARY").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNSAVEOPTIONS
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNSAVEOPTIONS").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLIGNOREINFO
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLIGNOREINFO").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Comparing the result with WtResourceInternal.m_sNullResources is the only sign here that
		/// no resource object was available. The getter neither logs nor throws on that path.
		/// </summary>
		public static string SYS_CBLOGINREQUIRED
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_CBLOGINREQUIRED").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL15
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL15").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLLOGINREQUIREDINFO
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLLOGINREQUIREDINFO").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL13
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL13").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL19
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL19").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL18
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL18").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The literal keeps the underscore inside SYS_BTNNEW_DEPT exactly as written; a key
		/// spelled without it would name a different resource.
		/// </summary>
		public static string SYS_BTNNEW_DEPT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNNEW_DEPT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL17
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL17").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNDELETE_DEPT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNDELETE_DEPT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL11
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL11").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_GBDEPT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_GBDEPT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Reading these properties changes neither rmRes nor any other state, so reads can happen
		/// in any order and any number of times. Only the assignment of rmRes elsewhere decides
		/// which branch is taken.
		/// </summary>
		public static string SYS_BTNCANCELDEPT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNCANCELDEPT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLDEPTNAMEHELP
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLDEPTNAMEHELP").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLDEPTCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLDEPTCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNSAVEDEPT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNSAVEDEPT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLDEPTNUMBER
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLDEPTNUMBER").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLDEPTNAME
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLDEPTNAME").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Each read performs a fresh lookup, so code that reads the same property in a loop
		/// repeats the lookup and the replacement every time. Reading once into a local avoids
		/// that, but the local will not reflect a later change to rmRes.
		/// </summary>
		public static string SYS_BTNPRINTDEPT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNPRINTDEPT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLDEPT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLDEPT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNEXPORTDEPT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNEXPORTDEPT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLEXPORTCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLEXPORTCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLPAYROLLCODESINFO
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLPAYROLLCODESINFO").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLPRINTCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLPRINTCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNPRINTCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNPRINTCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNEXPORTCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNEXPORTCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNNEWCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNNEWCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_GBCODEDETAILS
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_GBCODEDETAILS").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The getter has no try or catch, so any exception raised inside GetString or Replace
		/// reaches whoever read the property; only the null case of rmRes is handled here.
		/// </summary>
		public static string SYS_BTNCANCELCODES
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNCANCELCODES").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLCODEINFO
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLCODEINFO").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNSAVECODES
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNSAVECODES").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLCODEDESC
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLCODEDESC").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLPAYCODEDESC
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLPAYCODEDESC").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLNEWCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLNEWCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLDELETECODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLDELETECODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Because of the replacement, one key can carry multi-line text, with each line break
		/// stored in the resource value as backslash-n.
		/// </summary>
		public static string SYS_BTNDELETECODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNDELETECODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLEXPORTABSENCES
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLEXPORTABSENCES").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLABSENCESINFO
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLABSENCESINFO").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLPRINTABSENCES
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLPRINTABSENCES").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNPRINTABSENCES
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNPRINTABSENCES").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNEXPORTABSENCES
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNEXPORTABSENCES").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNNEWABSENCE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNNEWABSENCE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// rmRes is a single static field shared by every property in this class, so at a given
		/// moment the null test gives the same answer for all of them: either every getter here
		/// looks up its key or every one returns the fallback.
		/// </summary>
		public static string SYS_GBABSENCEDETAILS
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_GBABSENCEDETAILS").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNCANCELABSENCES
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNCANCELABSENCES").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL23
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL23").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL22
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL22").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL21
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL21").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLPAYROLLCODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLPAYROLLCODE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_CBOTABSENCE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_CBOTABSENCE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_CBPAIDABSENCE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_CBPAIDABSENCE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLABSENCEINFO
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLABSENCEINFO").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLDESCABSENCE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLDESCABSENCE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNSAVEABSENCES
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNSAVEABSENCES").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLNEWABSENCE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLNEWABSENCE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Getter bodies are identical apart from the key literal. A change to the lookup rule,
		/// such as converting another escape, has to be repeated in every property for the texts to
		/// stay consistent.
		/// </summary>
		public static string SYS_LBLDELETEABSENCE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLDELETEABSENCE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNDELETEABSENCE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNDELETEABSENCE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The properties need no setup of WtLanguageStrings itself; the only state they depend on
		/// lives in WtResourceBase.rmRes and WtResourceInternal.m_sNullResources.
		/// </summary>
		public static string SYS_LABEL34
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL34").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLHOLIDAYINFO
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLHOLIDAYINFO").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL36
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL36").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNPRINTHOLIDAY
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNPRINTHOLIDAY").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNEXPORTHOLIDAY
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNEXPORTHOLIDAY").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNNEWHOLIDAY
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNNEWHOLIDAY").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_GBHOLIDAYS
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_GBHOLIDAYS").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// This key is spelled with BUTTON while its neighbours use BTN; the literal must match
		/// that spelling exactly for the lookup to reach the intended resource.
		/// </summary>
		public static string SYS_BUTTONCANCELHOLIDAYS
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BUTTONCANCELHOLIDAYS").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL20
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL20").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL39
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL39").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL41
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL41").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL42
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL42").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNSAVEHOLIDAYS
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNSAVEHOLIDAYS").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LBLNEWHOLIDAY
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LBLNEWHOLIDAY").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_LABEL44
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_LABEL44").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNDELETEHOLIDAY
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNDELETEHOLIDAY").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// SYS_BTNHELP, SYS_BTNPREVIOUS, SYS_BTNCLOSE and SYS_BTNNEXT are separate keys from
		/// TCARCHIVE_BUTTONHELP and TCARCHIVE_BUTTONCANCEL below. The same wording stored under
		/// both prefixes must be kept in step in the resources, since neither property falls back
		/// to the other.
		/// </summary>
		public static string SYS_BTNHELP
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNHELP").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNPREVIOUS
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNPREVIOUS").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNCLOSE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNCLOSE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string SYS_BTNNEXT
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("SYS_BTNNEXT").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// From here the keys carry the TCARCHIVE_ prefix instead of SYS_, but the getter is the
		/// same. The prefix is only part of the literal, and nothing groups or filters keys by it.
		/// </summary>
		public static string TCARCHIVE_FORMARCHIVE_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("TCARCHIVE_FORMARCHIVE_TITLE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string TCARCHIVE_LABELARCHIVETCGROUP
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("TCARCHIVE_LABELARCHIVETCGROUP").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// TCARCHIVE_WTSEPARATOR is handled as plain text like every other key: the stored value is
		/// returned as it is, apart from the newline replacement.
		/// </summary>
		public static string TCARCHIVE_WTSEPARATOR
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("TCARCHIVE_WTSEPARATOR").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string TCARCHIVE_LABELPICKTIME
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("TCARCHIVE_LABELPICKTIME").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string TCARCHIVE_BUTTONHELP
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("TCARCHIVE_BUTTONHELP").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// TCARCHIVE_LABEL1 and SYS_LABEL1 share a suffix but are distinct literals, so they read
		/// different resources, and changing one leaves the other untouched.
		/// </summary>
		public static string TCARCHIVE_LABEL1
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("TCARCHIVE_LABEL1").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		public static string TCARCHIVE_BUTTONARCHIVE
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("TCARCHIVE_BUTTONARCHIVE").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// This last property follows the same three steps as the first: the null test on rmRes,
		/// the lookup by its own literal with newline conversion, and otherwise the shared
		/// fallback. Any property added after it should keep that shape.
		/// </summary>
		public static string TCARCHIVE_BUTTONCANCEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)  
				    return WtResourceBase.rmRes.GetString("TCARCHIVE_BUTTONCANCEL").Replace("\\n","\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
	}
}
