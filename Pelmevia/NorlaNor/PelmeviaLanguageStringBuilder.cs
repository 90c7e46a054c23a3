/*
 * Localizes a Windows Forms form from a string table and can also export the form's current texts
 * as a table for translation. The apply path builds an upper-case key from each name and asks
 * PelviRix.WtLanguageStrings.GetString for it; a null result leaves the text unchanged. It walks
 * the form title, the controls, GroupBox, TabControl, TabPage and Janus tab containers, and
 * ToolStrip items. The collect path walks a similar tree and writes one "KEY=Text" line per entry,
 * using the same prefixed keys that the apply path reads.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Pelmevia.NorlaNor
{
	public class PelmeviaLanguageStringBuilder
	{
		/// <summary>
		/// The caption is not part of the form's Controls collection, so it is looked up separately
		/// before the controls are walked.
		/// </summary>
		public static void GetLanguageStrings(Form f, string sPrefix)
		{
			GetFormTitle(f, sPrefix);
			GetLanguageStrings(f.Controls, sPrefix);
		}

		private static void GetFormTitle(Form f, string sPrefix)
		{
			// form title
			string sFormTitle = f.Name;
			// With prefix "MAIN" and form "Settings", the key is "MAIN_SETTINGS_TITLE", the same
			// key that CollectTitle writes.
			sFormTitle = sPrefix + "_" + sFormTitle.ToUpper() + "_TITLE";
			string sValue = "";
			sValue = PelviRix.WtLanguageStrings.GetString(sFormTitle);
			if (sValue != null)
			{
				f.Text = sValue;
			}
		}

		public static void GetLanguageStrings(System.Windows.Forms.Control.ControlCollection oControls, string sPrefix)
		{
			// recursive strings finder
			for (int i = 0; i < oControls.Count; i++)
			{
				{
					string sName = oControls[i].Name;
					// try what we got
					string sUpper = sName.ToUpper();
					// The bare upper-case name is tried first, so "btnOk" looks up "BTNOK" and
					// then "MAIN_BTNOK". An unprefixed entry therefore wins over a prefixed one.
					string sValue = PelviRix.WtLanguageStrings.GetString(sUpper);
					if (sValue == null)
					{
						// try with the prefix
						sName = sPrefix + "_" + sName.ToUpper();
						sValue = PelviRix.WtLanguageStrings.GetString(sName);
					}
					if (sValue != null)
					{
						oControls[i].Text = sValue;
					}
				}
				// recurse all group boxes controls
				if ((oControls[i] is System.Windows.Forms.GroupBox) || (oControls[i] is System.Windows.Forms.TabControl) || (oControls[i] is System.Windows.Forms.TabPage) || 
                    (oControls[i] is Janus.Windows.UI.Tab.UITab) || (oControls[i] is Janus.Windows.UI.Tab.UITabPage))
				{
					// The container's own text has already been set above; its child controls are
					// handled next.
					GetLanguageStrings(oControls[i].Controls, sPrefix);
				}
				// if toolbar
				else if (oControls[i] is System.Windows.Forms.ToolStrip)
				{
					// ToolStrip items are not in the Controls collection, so they need their own
					// loop.
					GetLanguageStringItemsToolStrip((System.Windows.Forms.ToolStrip)oControls[i], sPrefix);
				}
			}
		}

		private static void GetLanguageStringItemsToolStrip(System.Windows.Forms.ToolStrip oControl, string sPrefix)
		{
			for (int i = 0; i < oControl.Items.Count; i++)
			{
				string sName = oControl.Items[i].Name;
				// Items are looked up only by the prefixed key, with no bare-name attempt.
				sName = sPrefix + "_" + sName.ToUpper();
				string sValue = "";
				sValue = PelviRix.WtLanguageStrings.GetString(sName);
				if (sValue != null)
				{
					oControl.Items[i].Text = sValue;
				}
			}
		}

		public static void AutoStrings(System.Windows.Forms.Control.ControlCollection oControls, string sPrefix, string sFile)
		{
			GetLanguageStrings(oControls, sPrefix);
		}


		public static void CollectStrings(System.Windows.Forms.Form f, string sPrefix, string sFile)
		{
			// Only UnauthorizedAccessException is swallowed; any other I/O error reaches the
			// caller.
			try
			{
				// open it for output
				System.IO.FileStream fsOut = new System.IO.FileStream(sFile, System.IO.FileMode.Create);
				System.IO.StreamWriter swOut = new System.IO.StreamWriter(fsOut);
				// form title
				CollectTitle(f, swOut, sPrefix);
				CollectStringsRecurse(f.Controls, swOut, sPrefix);
				swOut.Close();
				fsOut.Close();
			}
			catch(System.UnauthorizedAccessException)
			{
				// ignore these: just means we're running through stuff without file access
			}
		}

		private static void CollectTitle(Form f, StreamWriter swOut, string sPrefix)
		{
			// form title
			string sName = f.Name;
			string sText = f.Text;
			// Texts of two characters or fewer are written untouched, so "**" stays "**".
			if (sText.Length > 2)
			{
				sText = sText.Trim();
				// For example, " ** Options " is trimmed to "** Options", cut to " Options" and
				// trimmed again to "Options".
				if (sText.StartsWith("**", StringComparison.Ordinal))
				{
					// remove the title noted with ** for user reference
					sText = sText.Substring(2, sText.Length-2);
					sText = sText.Trim();
				}
			}
			// The line for the example above is "MAIN_SETTINGS_TITLE=Options".
			sName = sPrefix + "_" + sName.ToUpper() + "_TITLE" + "=" + sText;
			swOut.WriteLine(sName);
		}
		
		public static void CollectStrings(System.Windows.Forms.Control.ControlCollection oControls, string sPrefix, string sFile)
		{
			try
			{
				// open it for output
				System.IO.FileStream fsOut = new System.IO.FileStream(sFile, System.IO.FileMode.Create);
				System.IO.StreamWriter swOut = new System.IO.StreamWriter(fsOut);
				CollectStringsRecurse(oControls, swOut, sPrefix);
				swOut.Close();
				fsOut.Close();
			}
			catch(System.UnauthorizedAccessException)
			{
				// ignore these: just means we're running through stuff without file access
			}
		}

		private static void CollectStringsRecurse(System.Windows.Forms.Control.ControlCollection oControls, StreamWriter swOut, string sPrefix)
		{
			// recursive strings finder
			for (int i = 0; i < oControls.Count; i++)
			{
				// recurse all group boxes controls
				if ((oControls[i] is System.Windows.Forms.GroupBox) || (oControls[i] is System.Windows.Forms.TabControl) || (oControls[i] is System.Windows.Forms.TabPage) ||
                    (oControls[i] is Janus.Windows.UI.Tab.UITab) || (oControls[i] is Janus.Windows.UI.Tab.UITabPage))
				{
					// TabControl and the Janus tab types are only searched for children; their own
					// text is not written.
					if ((oControls[i] is System.Windows.Forms.GroupBox) || (oControls[i] is System.Windows.Forms.TabPage))
					{
						// ours, we're interested
						CollectThis(oControls[i], swOut, sPrefix);
					}
					CollectStringsRecurse(oControls[i].Controls, swOut, sPrefix);
				}
				else if (oControls[i] is System.Windows.Forms.ToolStrip)
					{
						for (int j = 0; j < ((System.Windows.Forms.ToolStrip)oControls[i]).Items.Count; j++)
						{
							// Every item is written whatever its type, because the Control filter
							// in the other overload cannot take ToolStrip items.
							CollectThis(((System.Windows.Forms.ToolStrip)oControls[i]).Items[j].Name, ((System.Windows.Forms.ToolStrip)oControls[i]).Items[j].Text, swOut, sPrefix);
						}
					}
				else
				{
					// Leaf controls go through the type filter in CollectThis, so a control of
					// another type, such as a TextBox, produces no line.
					CollectThis(oControls[i], swOut, sPrefix);
				}
			}
		}

		/// <summary>
		/// Writes a line only for Label, CheckBox, RadioButton, TabPage, GroupBox and Button; other
		/// controls are skipped. The text gets the same "**" stripping as the title.
		/// </summary>
		private static void CollectThis(System.Windows.Forms.Control oControl, StreamWriter swOut, string sPrefix)
		{
			// ours, we're interested
			if ((oControl is System.Windows.Forms.Label) || (oControl is System.Windows.Forms.CheckBox) || (oControl is System.Windows.Forms.RadioButton) ||
				(oControl is System.Windows.Forms.TabPage) || (oControl is System.Windows.Forms.GroupBox) || (oControl is System.Windows.Forms.Button))
			{
				string sName = oControl.Name;
				string sText = oControl.Text;
				if (sText.Length > 2)
				{
					sText = sText.Trim();  
					if (sText.StartsWith("**", StringComparison.Ordinal))
					{
						// remove the title noted with ** for user reference
						sText = sText.Substring(2, sText.Length-2);
						sText = sText.Trim();
					}
				}

				// The prefixed key matches the second lookup in GetLanguageStrings, e.g.
				// "MAIN_BTNOK=OK".
				sName = sPrefix + "_" + sName.ToUpper() + "=" + sText;
				swOut.WriteLine(sName);
			}
		}

		/// <summary>
		/// Same text cleanup and line format as the Control overload, but the name and text come
		/// from a ToolStrip item.
		/// </summary>
		private static void CollectThis(string sName, string sText, StreamWriter swOut, string sPrefix)
		{
			// ours, we're interested, pass it the name and the text manually
			// if its a toolstrip item
			if (sText.Length > 2)
			{
				sText = sText.Trim();
				if (sText.StartsWith("**", StringComparison.Ordinal))
				{
					// remove the title noted with ** for user reference
					sText = sText.Substring(2, sText.Length-2);
					sText = sText.Trim();
				}
			}
			sName = sPrefix + "_" + sName.ToUpper() + "=" + sText;
			swOut.WriteLine(sName);
		}

	}
}
