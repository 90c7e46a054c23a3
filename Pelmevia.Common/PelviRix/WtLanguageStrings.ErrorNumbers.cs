/*
 * Exposes localized messages as static string properties, each looking up the resource whose key
 * is written as a literal inside its getter. Every getter follows the same path. It tests the
 * shared static WtResourceBase.rmRes, and when that is set it fetches the keyed string and turns
 * each literal backslash-n pair into a real line break. When rmRes is null it returns the shared
 * WtResourceInternal.m_sNullResources value instead. No result is cached, so rmRes has to be
 * assigned before these properties can yield localized text, and any later reassignment is seen on
 * the next read.
 */
namespace PelviRix
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The LanguageStrings class is a wrapper around the resources for
	/// easy retrieval at run-time.
	/// </summary>
	public partial class WtLanguageStrings
	{	
		//------------------------------------------------------------------------------------
		/// <summary>
		/// Gets a string from the resource manager.
		/// </summary>
		public static string WTERROR1002 
		{
			// The property has a getter and no setter, so callers cannot replace the text at
			// run-time. Changing a message means changing its entry in the resources that rmRes
			// reads from.
			get 
			{ 
				// This null test lets the property be read before rmRes is assigned without a
				// NullReferenceException. In that state the else branch supplies the shared
				// fallback instead of a localized string.
				if (WtResourceBase.rmRes != null) 
				{
					// The verbatim literal @"\n" is the two characters backslash and n, while "\n"
					// is a single newline character. A resource value stored as the four
					// characters A, backslash, n, B therefore comes back as A, a newline, B: three
					// characters on two lines.
					return WtResourceBase.rmRes.GetString("WTERROR1002").Replace(@"\n", "\n"); 
				} 
				else 
				{
					// The same m_sNullResources value serves every property here. While rmRes is
					// null, all of them return identical text, and the caller cannot tell from the
					// result which key was requested.
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// The resource is found by the string literal in the getter, not by the property name.
		/// Renaming this property leaves the lookup unchanged, while editing the literal changes
		/// which entry is read.
		/// </summary>
		public static string WTERROR1003 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// When the resources hold no entry for this key, GetString returns null, and
					// the chained Replace is then called on null and throws
					// NullReferenceException. The null test above covers a missing rmRes, not a
					// missing key.
					return WtResourceBase.rmRes.GetString("WTERROR1003").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// Being static, the property is read through the class name, as
		/// WtLanguageStrings.WTERROR1004, and needs no instance of the class.
		/// </summary>
		public static string WTERROR1004 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// GetString without a culture argument resolves against the calling thread's
					// CurrentUICulture and falls back through parent cultures to the neutral
					// resources. Two threads with different UI cultures can therefore read
					// different text from this one property, and a culture change shows up on the
					// next read.
					return WtResourceBase.rmRes.GetString("WTERROR1004").Replace(@"\n", "\n"); 
				} 
				else 
				{
					// The fallback value is returned as it is, without the backslash-n conversion
					// applied to looked-up strings. Any such pair inside it reaches the caller
					// unchanged.
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR1005 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// Only the two-character backslash-n pair is converted. A stored backslash-t
					// or backslash-r stays as typed, since no other Replace follows.
					return WtResourceBase.rmRes.GetString("WTERROR1005").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR1006 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// A doubled backslash does not shield the pair. A stored value of a,
					// backslash, backslash, n, b matches at the second backslash and becomes a,
					// backslash, newline, b, so text meant to show a backslash followed by n is
					// still split across two lines.
					return WtResourceBase.rmRes.GetString("WTERROR1006").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2000 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// ResourceManager matches keys case-sensitively unless its IgnoreCase property
					// is turned on. The literal here must therefore match the resource name's case
					// exactly, and a key differing only in case is treated as absent.
					return WtResourceBase.rmRes.GetString("WTERROR2000").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2001 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// Replace swaps every occurrence, not only the first, so a value holding three
					// backslash-n pairs comes back as four lines.
					return WtResourceBase.rmRes.GetString("WTERROR2001").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2002 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// Real newline characters already present in the stored value are left as they
					// are. The conversion adds line breaks but removes none.
					return WtResourceBase.rmRes.GetString("WTERROR2002").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2003 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// An entry whose value is the empty string comes back empty, because Replace
					// finds nothing to swap in a zero-length string. The caller receives an empty
					// result rather than the fallback.
					return WtResourceBase.rmRes.GetString("WTERROR2003").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2004 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// If the resource manager cannot locate usable resources for the current
					// culture or the neutral culture, GetString throws
					// MissingManifestResourceException. Nothing in this getter catches it, so it
					// reaches whoever read the property.
					return WtResourceBase.rmRes.GetString("WTERROR2004").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2005 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// A stored value made of nothing but the backslash-n pair, two characters
					// long, comes back as a single newline character, one character long.
					return WtResourceBase.rmRes.GetString("WTERROR2005").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2006 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// Each read repeats the resource lookup and the scan over the text. A caller
					// that needs the same message many times can keep the returned string, giving
					// up any change of culture or of rmRes made after it was read.
					return WtResourceBase.rmRes.GetString("WTERROR2006").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2007 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// rmRes is read twice, once for the test and once for the call. The test
					// therefore only holds if rmRes is not cleared between those two reads.
					return WtResourceBase.rmRes.GetString("WTERROR2007").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2008 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// The string overload of Replace compares ordinally, character by character,
					// so culture settings do not change which sequences count as the backslash-n
					// pair.
					return WtResourceBase.rmRes.GetString("WTERROR2008").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2009 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR2009").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2010 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR2010").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR2011 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR2011").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// No key is built from a number here. The digits are fixed text inside the literal, so
		/// each message code needs its own property and cannot be reached through this class by
		/// computing a key.
		/// </summary>
		public static string WTERROR3000 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3000").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3001 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3001").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3002 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3002").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3003 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3003").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3004 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3004").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3005 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3005").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3006 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3006").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3007 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3007").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3008 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3008").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3009 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3009").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3010 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3010").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3011 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3011").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// Properties that look alike differ only in the key literal. When one is copied to add
		/// another, the literal has to be updated too; otherwise both properties read the same
		/// entry and return the same text.
		/// </summary>
		public static string WTERROR3012 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3012").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3013 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3013").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3014 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3014").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3015 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3015").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3016 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3016").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3017 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3017").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3018 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3018").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3019 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3019").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3020 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3020").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3021 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3021").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3022 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3022").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3023 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3023").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3024 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3024").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3025 
		{
			get 
			{ 
				// If the entry under this key holds something other than a string, GetString
				// throws InvalidOperationException rather than returning null. The fallback branch
				// does not apply in that case either.
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3025").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3026 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3026").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3027 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3027").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3028 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3028").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3029 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3029").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3030 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3030").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3031 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3031").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// Strings are immutable, so a caller can keep or share the returned value without copying
		/// it, and later reads produce their own results.
		/// </summary>
		public static string WTERROR3032 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3032").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3033 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3033").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3034 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3034").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3035 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3035").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3036 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3036").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3037 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3037").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3038 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3038").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3039 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3039").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3040 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3040").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// Declaration order has no effect on lookup. WTERROR3042 and WTERROR3043 sit before
		/// WTERROR3041, yet each property resolves only its own literal key.
		/// </summary>
		public static string WTERROR3042 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3042").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3043 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3043").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3041 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// This property behaves exactly as it would if declared in numeric order,
					// since nothing in the getter depends on its position among the others.
					return WtResourceBase.rmRes.GetString("WTERROR3041").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3044 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3044").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3045 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3045").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3046 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3046").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3047 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3047").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3048 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3048").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3049 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3049").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3050 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3050").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3051 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3051").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3052 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3052").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3053 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3053").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3054 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3054").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3055 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3055").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3056 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3056").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR3057 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR3057").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// The result here depends only on rmRes, the current UI culture and this literal key. No
		/// other member of the class takes part in what WTERROR4000 returns.
		/// </summary>
		public static string WTERROR4000 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR4000").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR4001 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR4001").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR4002 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR4002").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR4003 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR4003").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR4004 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR4004").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR4005 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR4005").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR4006 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR4006").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR5000 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR5000").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR5001 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR5001").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTERROR5002 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR5002").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// An entry translated for another culture is picked up with no change to this class,
		/// provided its key in that culture's resources matches the literal exactly.
		/// </summary>
		public static string WTERROR6000 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTERROR6000").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// Keys with a different prefix go through the same rmRes as the error keys. All the
		/// message families in this class share one resource manager, so these entries must be
		/// present in the same resources as the others.
		/// </summary>
		public static string WTPALM500 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM500").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM501 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM501").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM502 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM502").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM503 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM503").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM504 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM504").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM505 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM505").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM506 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM506").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM507 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM507").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM508 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM508").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM509 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM509").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM510 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM510").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM511 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM511").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM512 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM512").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM513 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM513").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM514 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM514").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM515 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM515").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM516 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM516").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM517 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM517").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM518 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM518").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM519 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM519").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM520 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM520").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM521 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM521").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM522 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM522").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// Lookup is by exact key, so WTPALM550 and WTPALM500 are unrelated entries. Nothing here
		/// treats a numeric range of keys as a group or falls back from one to another.
		/// </summary>
		public static string WTPALM550 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM550").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM551 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM551").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM552 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM552").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM553 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM553").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM554 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM554").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM555 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM555").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WTPALM701 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WTPALM701").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// Underscores are part of the key like any other character. This property follows the same
		/// lookup, conversion and fallback as the numbered ones.
		/// </summary>
		public static string WT_ARGUMENT_OUT_OF_RANGE 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WT_ARGUMENT_OUT_OF_RANGE").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WT_NO_FIELD_DEFINITION 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WT_NO_FIELD_DEFINITION").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		/// <summary>
		/// WT_NUMERIC_ENTRY_CAPTION and WT_NUMERIC_ENTRY below are separate keys. One name
		/// beginning with the other does not make them share an entry, since the lookup compares
		/// whole keys.
		/// </summary>
		public static string WT_NUMERIC_ENTRY_CAPTION 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WT_NUMERIC_ENTRY_CAPTION").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WT_NUMERIC_ENTRY 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					return WtResourceBase.rmRes.GetString("WT_NUMERIC_ENTRY").Replace(@"\n", "\n"); 
				} 
				else 
				{
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		public static string WT_IMPORT_EXPORT_WIZARD_NO_DATA_FILE 
		{
			get 
			{ 
				if (WtResourceBase.rmRes != null) 
				{
					// This last property keeps the shape used throughout: test rmRes, fetch by
					// literal key, then convert backslash-n pairs. A new message added after it
					// needs that same shape to get the same null handling and line-break
					// conversion.
					return WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_NO_DATA_FILE").Replace(@"\n", "\n"); 
				} 
				else 
				{
					// Like every fallback here, this branch returns its text without looking at
					// the key. A typo in the literal above therefore cannot surface while rmRes is
					// null, only once a real lookup runs.
					return WtResourceInternal.m_sNullResources; 
				}
			}
		}
		//------------------------------------------------------------------------------------
	}
}
