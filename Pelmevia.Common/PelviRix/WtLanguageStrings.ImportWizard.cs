/*
 * Supplies localized text for an import/export wizard, an about dialog, an employee list form, a
 * GRLIST form and a login form, each as a read-only static string property. Every getter works the
 * same way. It checks WtResourceBase.rmRes, looks up a key spelled exactly like the property name,
 * and turns each two-character backslash-n sequence in the stored text into a real newline. When
 * rmRes is null, every property returns the one shared WtResourceInternal.m_sNullResources value
 * instead. Nothing is cached, so each read reflects rmRes as it is at that moment, and text read
 * before rmRes is set stays the fallback in whatever holds it.
 */
using System.Text;
using System.Resources;


namespace PelviRix
{
	public partial class WtLanguageStrings
	{
		#region Dialog ImpExp START

		/// <summary>
		/// The lookup is driven only by the string literal inside the getter, not by the property
		/// name. Renaming the property leaves the lookup working, but editing the literal changes
		/// which resource entry is read. In this file every literal matches its property name.
		/// </summary>
		public static string IMPEXP_WTTABPAGE5
		{
			// No field backs this getter, so every access repeats the null check, the lookup and
			// the Replace. Two reads in a row do the work twice and may differ if rmRes was
			// reassigned between them.
			get
			{
				// Testing rmRes first means reading the property before any resources are loaded
				// returns the fallback text. Without the test, dereferencing a null rmRes would
				// throw NullReferenceException.
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_WTTABPAGE5").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// Keys in this wizard region come in sets of four that share a trailing number: WTTABPAGE,
		/// LBLSTEPINDICATOR, LBLDETAILS and LBLSUBJECT, for 5, 6 and 7. Each member of a set is an
		/// independent lookup.
		/// </summary>
		public static string IMPEXP_LBLSTEPINDICATOR5
		{
			get
			{
				// In C# source, "\\n" is two characters, a backslash and an n, while "\n" is a
				// single newline character. Stored text such as Step 5\nReview, written with a
				// literal backslash, comes back as two lines: Step 5 and Review. This lets a
				// resource entry kept on one line display on several.
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLSTEPINDICATOR5").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// The getter adds no formatting of its own beyond the newline conversion. Any placeholders
		/// in the stored text reach the caller unchanged.
		/// </summary>
		public static string IMPEXP_LBLDETAILS5
		{
			get
			{
				// The result of GetString has Replace called on it directly, with no null test in
				// between. A key that yielded null would therefore throw rather than fall back, so
				// every key used here must exist in whatever resources rmRes holds.
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLDETAILS5").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// This property belongs to the step-5 set described above and is looked up on its own.
		/// </summary>
		public static string IMPEXP_LBLSUBJECT5
		{
			get
			{
				// Replace converts every occurrence, not only the first. A\nB\nC, with literal
				// backslashes, yields three lines: A, B and C. Text with no backslash-n comes back
				// with the same characters it was stored with.
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLSUBJECT5").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// This is the first of the step-6 set of four keys, which mirrors the step-5 set with a
		/// different number.
		/// </summary>
		public static string IMPEXP_WTTABPAGE6
		{
			get
			{
				// Only the backslash-n pair is converted. Other escape-like pairs such as
				// backslash-t stay as two literal characters, so Col1\tCol2 is returned with the
				// backslash and t intact.
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_WTTABPAGE6").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LBLSTEPINDICATOR6
		{
			get
			{
				// Matching runs left to right over the stored text. Stored text a\\nb, with two
				// backslashes, keeps its first backslash and converts the second backslash with
				// the n. The result is a, a backslash, a newline, then b, because there is no
				// escape for a doubled backslash.
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLSTEPINDICATOR6").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// This property belongs to the step-6 set and is looked up independently of the other
		/// three.
		/// </summary>
		public static string IMPEXP_LBLDETAILS6
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLDETAILS6").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// Within a set, nothing ties the four entries together. A missing or changed entry affects
		/// only the property whose literal names it.
		/// </summary>
		public static string IMPEXP_LBLSUBJECT6
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLSUBJECT6").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// These navigation-button keys carry no number, unlike the per-step sets above. One lookup
		/// serves the whole wizard rather than one page.
		/// </summary>
		public static string IMPEXP_WTBACKBUTTON
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_WTBACKBUTTON").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// A separator entry is looked up like any other. If it holds an empty string, Replace
		/// returns an empty string and the caller gets empty text, not the fallback.
		/// </summary>
		public static string IMPEXP_WTSEPARATOR
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_WTSEPARATOR").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// The property is static, so no instance of WtLanguageStrings is needed. Callers read it
		/// as WtLanguageStrings.IMPEXP_WTNEXTBUTTON.
		/// </summary>
		public static string IMPEXP_WTNEXTBUTTON
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_WTNEXTBUTTON").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_WTCANCELBUTTON
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_WTCANCELBUTTON").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_WTHELPBUTTON
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_WTHELPBUTTON").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// Keys numbered 1 here, as in GROUPBOX1 and RADIOBUTTON1, are separate from the 5, 6 and 7
		/// page sets. The shared digit links no lookups.
		/// </summary>
		public static string IMPEXP_GROUPBOX1
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_GROUPBOX1").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_RADIOBUTTON1
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_RADIOBUTTON1").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_RADIOBUTTON2
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_RADIOBUTTON2").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// LABEL5, LABEL6 and LABEL7 are plain label keys. Despite the matching numbers they are
		/// not part of the four-key step sets.
		/// </summary>
		public static string IMPEXP_LABEL5
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LABEL5").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LABEL6
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LABEL6").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LINKLABEL1
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LINKLABEL1").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LABEL7
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LABEL7").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// The check-box caption resolves the same way as a label. The getter does not know what
		/// kind of control will show the text.
		/// </summary>
		public static string IMPEXP_CHKFIRSTROWHEADERS
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_CHKFIRSTROWHEADERS").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Label numbers skip from 7 to 11 and 13. Each key is looked up only by its exact literal,
		/// so gaps in the numbering have no effect on the lookups.
		/// </summary>
		public static string IMPEXP_LABEL13
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LABEL13").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_BTNAUTOMAP
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_BTNAUTOMAP").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string IMPEXP_LABEL11
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LABEL11").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// This is the start of the step-7 set, the last of the numbered four-key sets in this
		/// region.
		/// </summary>
		public static string IMPEXP_WTTABPAGE7
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_WTTABPAGE7").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LBLSTEPINDICATOR7
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLSTEPINDICATOR7").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LBLDETAILS7
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLDETAILS7").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LBLSUBJECT7
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLSUBJECT7").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// Progress texts such as this one are read fresh on each access. Code that shows them
		/// repeatedly during a long operation repeats the lookup each time.
		/// </summary>
		public static string IMPEXP_LBLPERFORMINGIMPORT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLPERFORMINGIMPORT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LBLPLEASEWAIT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLPLEASEWAIT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Long keys are matched character for character like short ones. A single letter changed
		/// in the literal, or in the resource entry, makes GetString miss.
		/// </summary>
		public static string IMPEXP_LBLPERFORMINGIMPORTFROMQUICKBOOKS
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLPERFORMINGIMPORTFROMQUICKBOOKS").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_LBLIMPORTFROMQUICKBOOKSFINISHED
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLIMPORTFROMQUICKBOOKSFINISHED").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string IMPEXP_LBLIMPORTFROMFILEFINISHED
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LBLIMPORTFROMFILEFINISHED").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The completion message travels the same path as every other key. Its line breaks come
		/// only from backslash-n pairs in the stored text.
		/// </summary>
		public static string IMPEXP_OPERATIONCOMPLETEDSUCCESSFULLY
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_OPERATIONCOMPLETEDSUCCESSFULLY").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_IMPORTFILEDOESNOTEXIST
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_IMPORTFILEDOESNOTEXIST").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_NOIMPORTFILESPECIFIED
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_NOIMPORTFILESPECIFIED").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// A message that is stored as several sentences can be broken onto separate lines only
		/// through backslash-n pairs. The getter inserts no breaks of its own.
		/// </summary>
		public static string IMPEXP_NOTHINGSELECTEDTOBEIMPORTEDFROMQUICKBOOKS
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_NOTHINGSELECTEDTOBEIMPORTEDFROMQUICKBOOKS").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_SOMEDATABASEFIELDSNOTMAPPED
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_SOMEDATABASEFIELDSNOTMAPPED").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_ALREADYMAPPED
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_ALREADYMAPPED").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// This error text is resolved like the others, so the rmRes precondition applies here too.
		/// If rmRes is null, the caller gets the shared fallback rather than this message.
		/// </summary>
		public static string IMPEXP_CANNOTESTABLISHAQUICKBOOKSCONNECTION
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_CANNOTESTABLISHAQUICKBOOKSCONNECTION").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_ERRORDURINGIMPORT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_ERRORDURINGIMPORT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string IMPEXP_ERRORSDURINGIMPORTDETAILS
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_ERRORSDURINGIMPORTDETAILS").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The three loading and importing status keys that follow are each resolved independently.
		/// None of them reads or affects the others.
		/// </summary>
		public static string IMPEXP_LOADINGQUICKBOOKSEMPLOYEES
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LOADINGQUICKBOOKSEMPLOYEES").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}


		public static string IMPEXP_LOADINGPAYROLLCODESFROMQUICKBOOKS
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_LOADINGPAYROLLCODESFROMQUICKBOOKS").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}


		public static string IMPEXP_IMPORTINGPAYROLLCODESINTOWASPTIME
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_IMPORTINGPAYROLLCODESINTOWASPTIME").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}


		/// <summary>
		/// An error message obtained here is only text. The getter neither raises nor records an
		/// error itself.
		/// </summary>
		public static string IMPEXP_QUICKBOOKSERROR
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_QUICKBOOKSERROR").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string IMPEXP_EMPLOYEECANNOTBEIMPORT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_EMPLOYEECANNOTBEIMPORT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The underscore inside this key is part of the literal and must appear the same way in
		/// the resource entry.
		/// </summary>
		public static string IMPEXP_QUICKBOOKS_VISTAERROR
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("IMPEXP_QUICKBOOKS_VISTAERROR").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		#endregion Dialog ImpExp END

		#region Dialog PolicyDLGAbout Start

		/// <summary>
		/// This about-dialog region uses the same getter pattern, with a DIALOG_ABOUT_ prefix on
		/// every key.
		/// </summary>
		public static string DIALOG_ABOUT_VERSION
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_VERSION").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The space after the property name in the declaration is only whitespace. The key passed
		/// to GetString, DIALOG_ABOUT_BUILD, has no trailing space.
		/// </summary>
		public static string DIALOG_ABOUT_BUILD 
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_BUILD").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The single, multi, network and enterprise licence texts are separate keys. The getters
		/// do not choose among them.
		/// </summary>
		public static string DIALOG_ABOUT_LICENSE_SINGLE  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_SINGLE").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_DEMO_VERSION  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_DEMO_VERSION").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_LICENSE_MULTI  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_MULTI").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_MOBILE_DEVICES  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_MOBILE_DEVICES").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_COPYRIGHT_START  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_COPYRIGHT_START").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_LICENSED_TO_GROUP  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSED_TO_GROUP").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_SERIAL_NUMBER  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_SERIAL_NUMBER").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_DIALOG_TITLE  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_DIALOG_TITLE").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_WARNING  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_WARNING").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_LICENSE_BUTTON 
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_BUTTON").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_LICENSE_TITLE 
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_TITLE").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_LICENSE_ADDITIONAL_USERS  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_ADDITIONAL_USERS").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The literal is used as it stands. The property returns whatever text the resources hold
		/// under this exact key.
		/// </summary>
		public static string DIALOG_ABOUT_LICENSE_FALCON_KEY  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_FALCON_KEY").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_LICENSE_PT2000_KEY  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_PT2000_KEY").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The text for an unknown licence is an ordinary resource entry. It is unrelated to
		/// m_sNullResources, which is returned only when rmRes itself is null.
		/// </summary>
		public static string DIALOG_ABOUT_LICENSE_UNKNOWN  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_UNKNOWN").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_COPYRIGHT_END  
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_COPYRIGHT_END").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_LICENSE_NETWORK 
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_NETWORK").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string DIALOG_ABOUT_LICENSE_ENTERPRISE 
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_ABOUT_LICENSE_ENTERPRISE").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		#endregion Dialog PolicyDLGAbout END

		#region Form ListEmployee Start
		/// <summary>
		/// Keys in this employee-list region mix cases, as in ListEmployee_LBLSHOW. The literal is
		/// passed exactly as written, so resource entries must use the same spelling.
		/// </summary>
		public static string ListEmployee_LBLSHOW
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_LBLSHOW").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_GROUPBOX1
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_GROUPBOX1").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_BTNHELP
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_BTNHELP").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_TOOLVIEW
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLVIEW").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// SEPARATOR2 is declared before SEPARATOR1. Since each property stands alone, declaration
		/// order has no effect on any lookup.
		/// </summary>
		public static string ListEmployee_TOOLSTRIPSEPARATOR2
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLSTRIPSEPARATOR2").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_TOOLEDIT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLEDIT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_TOOLBUTTONNEW
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLBUTTONNEW").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_TOOLDELETE
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLDELETE").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// This separator key follows the same empty-string rule as the wizard separator: empty
		/// stored text is returned empty.
		/// </summary>
		public static string ListEmployee_TOOLSTRIPSEPARATOR1
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLSTRIPSEPARATOR1").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_TOOLGROUP
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLGROUP").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_TOOLBUTTONFILTER
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLBUTTONFILTER").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_TOOLBUTTONEXPORT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLBUTTONEXPORT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string ListEmployee_TOOLBUTTONPRINT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_TOOLBUTTONPRINT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		
		public static string ListEmployee_BTNEXIT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ListEmployee_BTNEXIT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}
		#endregion Form ListEmployee END

		#region Form GRLIST Start

		/// <summary>
		/// This GRLIST region repeats the toolbar and button keys of the employee list under its
		/// own prefix. Changing one region's entries leaves the other's text unchanged.
		/// </summary>
		public static string GRLIST_BTNHELP 
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_BTNHELP").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_TOOLEDIT 
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLEDIT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_TOOLNEW 
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLNEW").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Copy appears in this toolbar set but not in the employee-list set above. Each region has
		/// only the keys it declares.
		/// </summary>
		public static string GRLIST_TOOLCOPY
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLCOPY").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_TOOLDELETE
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLDELETE").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_TOOLSTRIPSEPARATOR1
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLSTRIPSEPARATOR1").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_TOOLGROUP
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLGROUP").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_TOOLFILTER
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLFILTER").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_TOOLEXPORT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLEXPORT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_TOOLPRINT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_TOOLPRINT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string GRLIST_BTNEXIT
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("GRLIST_BTNEXIT").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		#endregion Form GRLIST END

		#region Form Login Start

		/// <summary>
		/// The login region follows the same pattern. Before resources load, every login caption
		/// shows the same fallback text.
		/// </summary>
		public static string LOGIN_LBLPASSWORD
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_LBLPASSWORD").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LOGIN_BTNHELP
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_BTNHELP").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LOGIN_BTNOK
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_BTNOK").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LOGIN_LBLUSER
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_LBLUSER").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// A check-box caption that needs two lines can carry a backslash-n pair in its stored
		/// text, which is returned as a real newline.
		/// </summary>
		public static string LOGIN_CBREMEMBER
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_CBREMEMBER").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		public static string LOGIN_BTNCANCEL
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_BTNCANCEL").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// The window title goes through the same newline conversion. A backslash-n pair stored in
		/// a title entry becomes a real newline character in the returned string.
		/// </summary>
		public static string LOGIN_WINDOW_TITLE
		{
			get
			{
				if(WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("LOGIN_WINDOW_TITLE").Replace("\\n", "\n");
				else
					return WtResourceInternal.m_sNullResources;
			}
		}

		#endregion Form Login END
	}
}
