/*
 * A base Windows Forms form that gives derived forms shared services: tracking unsaved edits on
 * watched controls, saving and loading notes split into 255-character rows, per-user preference
 * storage, and allocating the next free id from a stored procedure checked against the table. A
 * derived form calls WatchControl for each input and AddDirtyBitNotifyButton for each button or
 * menu item; any watched change then runs SetDirtyBit, which sets this form's flag and a static
 * flag shared by all forms, and toggles the registered controls. The static OnBeforeSelect
 * delegate is run through OnLeaveForm. Many methods catch exceptions, pass them to
 * PelmeviaMisc.HandleException and return a default value.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Collections;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.JobCosting.UI
{
	public class FormCommon : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Per-form unsaved-changes flag read by IsFormDirty; it changes only through SetDirtyBit.
		/// </summary>
		private bool m_bDirty = false;
		private bool m_bcboChanged = false;
		private bool m_bTextChanged = false;
		private bool m_bValidated = false;
		private bool m_bCheckChanged = false;
		/// <summary>
		/// Static, so it is shared by every FormCommon instance and holds whatever value the last
		/// SetDirtyBit call on any form gave it.
		/// </summary>
		private static bool m_bGbdirty = false;
		/// <summary>
		/// Static, so one handler serves all forms and assigning a new one replaces the old.
		/// </summary>
		private static OnBeforeSelectDelegate m_dOnBeforeSelect = null;

		/// <summary>
		/// Parallel lists: entry i here is paired with entry i of the enabled-states list. Both are
		/// appended together in AddDirtyBitNotifyButton, and SetDirtyBit relies on their equal
		/// length.
		/// </summary>
		private ArrayList m_arrNotifiedButtons = new ArrayList();
		private ArrayList m_arrNotifiedButtonsEnabledStates = new ArrayList();

		#region Nested Dirty Bit Code
		public enum UserPrefsForms
		{
			None = 0, 
			ProjectTotals = 1, 
			EmployeeTotals = 2,
			DaysInError = 3,
			Export = 4,
			Import = 5,
			Employees = 6,
			MainForm = 7
		};

		public enum NoteForms
		{
			noteFormClients = 1000,
			noteFormProjects = 2000,
			noteFormSubprojects = 3000
		};

		/// <summary>
		/// Picks the Validating handler WatchControl attaches to a text box; DateTime has no case
		/// there and falls to the default text trimming.
		/// </summary>
		public enum FieldDataType
		{
			Text = 0, 
			NumericInt = 1, 
			NumericFloat = 2, 
			DateTime = 3
		}
		#endregion
	
		#region constructor/destructor
		public FormCommon()
		{
			InitializeComponent();
		}
		#endregion

		#region Notes Support
		/// <summary>
		/// Fetches every note row matching both key fields and concatenates their NoteDesc values
		/// in returned order, joining the pieces StoreNotes wrote. The box is cleared first, so no
		/// rows gives empty text.
		/// </summary>
		public void LoadNotes(int nFormId, int itemId, TextBox txtNotes)
		{
			try
			{
				WtNotes rec = new WtNotes();
				rec.AddKeyField("note_form_id");
				rec.NoteFormId = nFormId;
				rec.AddKeyField("note_item_id");
				rec.NoteItemId = itemId;

				WtNotes[] recs = rec.RetrieveArray();

				txtNotes.Text = "";
				foreach (WtNotes recNote in recs)
				{
					txtNotes.Text += recNote.NoteDesc;
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Deletes all rows for the form and item inside the caller's transaction; nothing is
		/// caught, so a failure reaches the caller, who can roll back.
		/// </summary>
		public static void DeleteNotes(int nFormId, int itemId, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			WtNotes rec = new WtNotes();
			rec.AddKeyField("note_form_id");
			rec.NoteFormId = nFormId;
			rec.AddKeyField("note_item_id");
			rec.NoteItemId = itemId;
			rec.Delete(sqlConn, sqlTran);
		}

		/// <summary>
		/// Draws the next note_item_id from the notes table as a whole with seed 0; nFormId takes
		/// no part. Returns 1 if an exception reaches this method.
		/// </summary>
		public static int GetAvailableNotesId(int nFormId)
		{
			int iRetval = 1;
			try
			{
				iRetval = Convert.ToInt32(FormCommon.GetNextAutoId("notes","note_item_id",true,0));
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}	
			return iRetval;
		}

		/// <summary>
		/// Inserts a single active row with an empty description; LoadNotes adds nothing to the
		/// text for it.
		/// </summary>
		public static void AddEmptyNote(int nFormId, int itemId, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			WtNotes rec = new WtNotes();
			rec.NoteDesc = String.Empty;
			rec.NoteFormId = nFormId;
			rec.NoteItemId = itemId;
			rec.RecordStatus = (int)RecordStatus.Active;
			rec.DateUpdated = PelmeviaMisc.GetServerTime();
			rec.Insert(sqlConn, sqlTran);			
		}

		/// <summary>
		/// Adds rows and leaves any existing rows for the same ids untouched. An empty string
		/// inserts nothing.
		/// </summary>
		public static void StoreNotes(string sNotes, int nFormId, int itemId, SqlConnection sqlConn, SqlTransaction sqlTran)
		{			
			ArrayList arr = new ArrayList();

			// store string into array chunked as 255 length words
			string sTxt = sNotes;
			while (sTxt.Length > 0)
			{
				// Each piece is at most 255 characters, e.g. 600 characters become pieces of 255,
				// 255 and 90.
				int iLength = (sTxt.Length >= 255) ? 255 : sTxt.Length;
				string txt = sTxt.Substring(0,iLength);				
				// Keeps the remainder after the piece just taken; its length is the current length
				// minus the piece length.
				sTxt = sTxt.Substring(iLength,sTxt.Length-txt.Length);
				arr.Add(txt);		
			}
			
			foreach (string txt in arr)
			{
				// Pieces that are only whitespace get no row, so such a run inside a long note is
				// absent when LoadNotes rebuilds the text.
				if (!txt.Trim().Equals(String.Empty))
				{
					WtNotes rec = new WtNotes();
					rec.NoteDesc = txt;
					rec.NoteFormId = nFormId;
					rec.NoteItemId = itemId;
					rec.RecordStatus = (int)RecordStatus.Active;
					rec.DateUpdated = PelmeviaMisc.GetServerTime();
					rec.Insert(sqlConn, sqlTran);
				}
			}
		}

		public void StoreNotes(TextBox txtNotes, int nFormId, int itemId, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			FormCommon.StoreNotes(txtNotes.Text,nFormId,itemId,sqlConn,sqlTran);
		}
		#endregion

	
		#region Dirty Bit Code
		private bool FormDirty
		{
			get { return m_bDirty; }
			set { m_bDirty = value; }
		}

		private bool CboChanged
		{
			get { return m_bcboChanged; }
			set { m_bcboChanged = value; }
		}

		private bool TextChangedNew
		{
			get { return m_bTextChanged; }
			set { m_bTextChanged = value; }
		}

		private bool ValidatedNew
		{
			get { return m_bValidated; }
			set { m_bValidated = value; }
		}

		private bool CheckChanged
		{
			get { return m_bCheckChanged; }
			set { m_bCheckChanged = value; }
		}

		/// <summary>
		/// Marks the form dirty only if a change was recorded; nothing shown resets TextChangedNew,
		/// so once any watched text changed this stays true.
		/// </summary>
		protected void OnDateTimeValidate(object sender, System.EventArgs e)
		{
			if (TextChangedNew == true)
				SetDirtyBit(true);
		}

		protected void OnDateTimeChanged(object sender, System.EventArgs e)
		{
			TextChangedNew = true;
		}

		/// <summary>
		/// Fires for text assigned by code as well, such as the reformatting in OnTextFloatValidate
		/// when it changes the text.
		/// </summary>
		private void OnTextChanged(object sender, System.EventArgs e)
		{
			TextChangedNew = true;
			SetDirtyBit(true);
		}
	
		private void OnTextKeyPress(object sender, KeyPressEventArgs e)
		{
		
		}

		/// <summary>
		/// Trims surrounding whitespace before the value is used; on a FormatException it cancels
		/// validation so focus stays on the box.
		/// </summary>
		private void OnTextValidate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				TextBox txtBox = (TextBox) sender;
				txtBox.Text = txtBox.Text.Trim();
			}
			catch (FormatException ex)
			{
				e.Cancel = true;
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// The "F" format uses the culture's NumberDecimalDigits with no group separators, e.g.
		/// 1234.5 gives "1234.50" under a culture with two decimal digits.
		/// </summary>
		public static string getStrFloat2(double dbl)
		{
			string sRetVal = string.Empty;
			try
			{
				sRetVal = dbl.ToString("F",System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
			}
			catch (FormatException dbex)
			{
				PelmeviaMisc.HandleException(dbex, false);		
			}
			return sRetVal;
		}

		public static string getStrFloat2(decimal dbl)
		{
			string sRetVal = string.Empty;
			try
			{
				sRetVal = dbl.ToString("F",System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
			}
			catch (FormatException dbex)
			{
				PelmeviaMisc.HandleException(dbex, false);		
			}
			return sRetVal;
		}

		/// <summary>
		/// Trims, then parses with NumberStyles.Currency, which accepts a currency symbol, group
		/// separators and parentheses, and writes the value back in fixed-point form, e.g.
		/// "$1,234.5" becomes "1234.50" under such a culture. Empty text fails to parse, so a float
		/// field cannot be left blank: validation is cancelled and an error box is shown.
		/// </summary>
		private void OnTextFloatValidate(object sender, System.ComponentModel.CancelEventArgs e)
		{	
			try
			{

				OnTextValidate(sender, e);
				double f = double.Parse (((TextBox) sender).Text,System.Globalization.NumberStyles.Currency,System.Globalization.CultureInfo.CurrentCulture);
				string ssss = f.ToString("F",System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
				((TextBox) sender).Text = ssss;
			} 
			catch (System.FormatException )
			{
				e.Cancel = true;
				System.Windows.Forms.MessageBox.Show(WtLanguageStrings.FIELD_TYPE_ERROR_MSG_FIELDISDOUBLE, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The parsed value is discarded; the parse only checks that the text is a whole number.
		/// Hidden boxes skip the check, while visible empty boxes fail it.
		/// </summary>
		private void OnTextNumericValidate(object sender, System.ComponentModel.CancelEventArgs e)
		{	
			try
			{
				OnTextValidate(sender, e);
				TextBox txtBox = (TextBox) sender;
				if (txtBox.Visible)
				{						
					long temp = long.Parse (txtBox.Text);
				}
			} 
			catch (System.FormatException )
			{
				e.Cancel = true;
				System.Windows.Forms.MessageBox.Show(WtLanguageStrings.FIELD_TYPE_ERROR_MSG_FIELDISNUMERIC, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OnComboChanged(object sender, System.EventArgs e)
		{
			CboChanged = true;
			SetDirtyBit(true);
		}
	
		void OnCheckChanged(object sender, System.EventArgs e)
		{
			CheckChanged = true;
			SetDirtyBit(true);
		}

		protected void WatchControl(ComboBox cboBox)
		{
			try
			{
				cboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboChanged);
			} 
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Hooks the picker's TextChanged to OnTextChanged, so a date change marks the form dirty
		/// at once.
		/// </summary>
		protected void WatchControl(DateTimePicker dtCtrl)
		{
			try
			{
				dtCtrl.TextChanged += new System.EventHandler(this.OnTextChanged);
			} 
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}  

		protected void WatchControl(TextBox txtBox)
		{
			WatchControl(txtBox,FieldDataType.Text);
		}  

		/// <summary>
		/// Attaches one Validating handler by field type, then TextChanged so every edit marks the
		/// form dirty.
		/// </summary>
		protected void WatchControl(TextBox txtBox, FieldDataType fldType)
		{
			try
			{
				switch (fldType)
				{
					case FieldDataType.NumericInt:
						txtBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextNumericValidate);
						break;
					case FieldDataType.NumericFloat:
						txtBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextFloatValidate);
						break;
					case FieldDataType.Text:
						txtBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextValidate);
						break;
					default:
						txtBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextValidate);
						break;
				}

				txtBox.TextChanged += new System.EventHandler(this.OnTextChanged);
				txtBox.KeyPress +=new KeyPressEventHandler(OnTextKeyPress);
			} 
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		protected void WatchControl(CheckBox chkBox)
		{
			try
			{
				chkBox.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
			} 
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}


		public static bool GbFormDirty
		{
			get { return m_bGbdirty; }
			set { m_bGbdirty = value; }
		}

		public delegate void OnBeforeSelectDelegate();

		public static OnBeforeSelectDelegate OnBeforeSelect
		{
			get { return m_dOnBeforeSelect; }
			set { m_dOnBeforeSelect = value; }
		}

		//Comment: Unitl we find a better way to implement the Dirty Bit Mechanism in C#
		//         we must control all context exits of all forms through this method
		public static void OnLeaveForm()
		{
			// Does nothing when no handler is set.
			if (OnBeforeSelect != null)
				OnBeforeSelect();
		}

		/// <summary>
		/// For each registered control, entries added with bEnabledOnDirty true get Enabled =
		/// bValue and the others get the opposite. E.g. Save added with true and Close with false:
		/// SetDirtyBit(true) enables Save and disables Close; SetDirtyBit(false) reverses that.
		/// </summary>
		public void SetDirtyBit(bool bValue)
		{
			try
			{
				FormDirty = bValue;
				GbFormDirty = bValue;

				for (int i=0;i<m_arrNotifiedButtons.Count;i++)
				{
					// Exact type comparison, so an instance of a class derived from Button is left
					// unchanged.
					if (m_arrNotifiedButtons[i].GetType() == typeof(Button))
					{
						Button button = (Button) m_arrNotifiedButtons[i];
						bool btnEnabledState = (bool) m_arrNotifiedButtonsEnabledStates[i];
						if (btnEnabledState == true)
							button.Enabled = bValue;
						else
							button.Enabled = !bValue;
					}
					if (m_arrNotifiedButtons[i].GetType() == typeof(MenuItem))
					{
						MenuItem mnuitem = (MenuItem) m_arrNotifiedButtons[i];
						bool mnuitemStates =  (bool) m_arrNotifiedButtonsEnabledStates[i];
						if (mnuitemStates == true)
							mnuitem.Enabled = bValue;
						else
							mnuitem.Enabled = !bValue;
					}
				
				}
			} 
			catch (Exception e)
			{
				PelmeviaMisc.HandleException(e, false);
			}
		}
	
		/// <summary>
		/// Records the control and its enable rule at the same index so SetDirtyBit can pair them.
		/// </summary>
		protected void AddDirtyBitNotifyButton(MenuItem btn,bool bEnabledOnDirty)
		{
			try
			{
				m_arrNotifiedButtons.Add(btn);
				m_arrNotifiedButtonsEnabledStates.Add(bEnabledOnDirty);
			} 
			catch (Exception e)
			{
				PelmeviaMisc.HandleException(e, false);
			}
		}

		protected void AddDirtyBitNotifyButton(Button btn,bool bEnabledOnDirty)
		{
			try
			{
				m_arrNotifiedButtons.Add(btn);
				m_arrNotifiedButtonsEnabledStates.Add(bEnabledOnDirty);
			} 
			catch (Exception e)
			{
				PelmeviaMisc.HandleException(e, false);
			}
		}
		/// <summary>
		/// Defaults to being enabled while the form is dirty.
		/// </summary>
		protected void AddDirtyBitNotifyButton(Button btn)
		{
			AddDirtyBitNotifyButton(btn,true);
		}	
	
		public bool IsFormDirty()
		{
			return FormDirty;
		}
	
		/// <summary>
		/// Returns true only when the user answers Yes.
		/// </summary>
		public static bool PromptDoYouWantToSave()
		{
			bool bRetVal = false;

			DialogResult r = MessageBox.Show(WtLanguageStrings.FORM_MSG_PROMTSAVE,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.YesNo);
			if (r == DialogResult.Yes)
				bRetVal = true;

			return bRetVal;
		}

		#endregion

		#region CommonObjFromFieldsetup
		/// <summary>
		/// Marks the record active, stamps the server time and sets ClientStatus to 1.
		/// </summary>
		public void SetFieldDefaults(ref WtClients rec)
		{
			try
			{
				rec.RecordStatus = (int)RecordStatus.Active;
				rec.DateUpdated = PelmeviaMisc.GetServerTime();			
				rec.ClientStatus = 1;
			}
			catch (System.FormatException cfe)
			{
				PelmeviaMisc.HandleException(cfe, false);
			}
		}

		public void SetFieldDefaults(ref WtSubprojectTemplates rec)
		{
			try
			{
				rec.RecordStatus = (int)RecordStatus.Active;
				rec.DateUpdated = PelmeviaMisc.GetServerTime();			
				rec.SubprojectFlag = 1;
			}
			catch (System.FormatException cfe)
			{
				PelmeviaMisc.HandleException(cfe, false);
			}
		}
		#endregion

		#region User Preferences
		/// <summary>
		/// Insert-or-update keyed by form number, the logged-on user's EmpKey and code, in a
		/// transaction of its own. A failure rolls back and is handled here, and the connection is
		/// closed in every case.
		/// </summary>
		public static void StorePreferences(int nForm, string sCode, int nRecentId, string sRecentValue)
		{
			SqlConnection conn = null;
			SqlTransaction tran = null;
			try
			{
				conn = WtDbConnectionMgr.GetSqlConnection();
				tran = conn.BeginTransaction();
			
				WtUserPreferences rec = new WtUserPreferences();
				rec.AddKeyField("form_no");
				rec.FormNo = nForm;
				rec.AddKeyField("emp_key");
				rec.EmpKey = JobCostingMainForm.CurrentLoggedOnUser.EmpKey;
				rec.AddKeyField("code");
				rec.Code = sCode;
			
				if (rec.Retrieve(conn, tran))
				{
					// Only the date part of the server time is kept.
					rec.RecentDate = PelmeviaMisc.GetServerTime().Date;
					rec.RecentValue = sRecentValue;
					rec.RecentId = nRecentId;
					rec.Update(conn, tran);
				}
				else
				{
					WtUserPreferences saveRec = new WtUserPreferences();
					saveRec.RecentDate = PelmeviaMisc.GetServerTime().Date;
					saveRec.RecentValue = sRecentValue;
					saveRec.RecentId = nRecentId;
					saveRec.Code = sCode;
					saveRec.EmpKey = JobCostingMainForm.CurrentLoggedOnUser.EmpKey;
					// rec.FormNo was set from nForm, so this is the same form number.
					saveRec.FormNo = rec.FormNo;

					saveRec.Insert(conn, tran);
				}

				tran.Commit();
			}
			catch (Exception ex)
			{
				if (tran != null)
					tran.Rollback();
				PelmeviaMisc.HandleException(ex, false);
			}
			finally{
				if (conn != null)
					conn.Close();
			}
		}

		/// <summary>
		/// True if the user has any preference row for the form, whatever its code.
		/// </summary>
		public static bool HasPreferences(int nForm)
		{
			bool bRetVal = false;
			try
			{
				WtUserPreferences rec = new WtUserPreferences();
				rec.AddKeyField("form_no");
				rec.FormNo = nForm;
				rec.AddKeyField("emp_key");
				rec.EmpKey = JobCostingMainForm.CurrentLoggedOnUser.EmpKey;
			
				if (rec.RetrieveArray().Length > 0)
				{
					bRetVal = true;
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
			return bRetVal;
		}

		/// <summary>
		/// The ref arguments are left unchanged when no row exists or an exception is caught, so
		/// callers' initial values act as defaults.
		/// </summary>
		public static void GetPreferences(int nForm, string sCode, ref int nRecentId, ref string sRecentValue)
		{
			try
			{
				WtUserPreferences rec = new WtUserPreferences();
				rec.AddKeyField("emp_key");
				rec.EmpKey = JobCostingMainForm.CurrentLoggedOnUser.EmpKey;
				rec.AddKeyField("form_no");
				rec.FormNo = nForm;
				rec.AddKeyField("code");
				rec.Code = sCode;
			
				if (rec.Retrieve())
				{
					nRecentId = rec.RecentId;
					sRecentValue = rec.RecentValue;

				}			
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}
		#endregion

		#region Subproject number retrieval
		/// <summary>
		/// Returns the first column of the first row the procedure produces, or -1 if a
		/// FormatException is caught.
		/// </summary>
		private static decimal call_SpGetNextId(string sTableName, int nSeed)
		{
			decimal dRetVal = -1;
			try
			{
				WtStoredProc sp = new WtStoredProc();
				sp.ProcName = "SpGetNextId";
				sp.AddParm("pObjectType",sTableName);
				sp.AddParm("pSeed",nSeed);
				WtSqlResults res = sp.ExecuteSql();
				dRetVal = res.GetValueAsDecimal(0,0);
			}
			catch (System.FormatException cfe)
			{
				PelmeviaMisc.HandleException(cfe, false);
			}
			return dRetVal;
		}

		/// <summary>
		/// Passes the subproject id as pTaskID within the caller's transaction; exceptions are
		/// handled here, so the caller carries on.
		/// </summary>
		public static void call_SpCalcTotals(int nSubprojectID, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			try
			{
				WtStoredProc sp = new WtStoredProc();
				sp.ProcName = "SpCalcTotals";
				sp.AddParm("pTaskID",nSubprojectID);
				sp.ExecuteSql(sqlConn, sqlTran);
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Makes up to 100 attempts: each asks SpGetNextId for a candidate and returns it as soon
		/// as no row in the table has that value. If all are taken, it uses MAX+1 (for non-numeric
		/// columns, only values that are numeric, converted to int) and passes that back as the
		/// procedure's seed, e.g. a maximum of 57 returns 58 and seeds with 58. Returns -1 if a
		/// FormatException is caught.
		/// </summary>
		public static decimal GetNextAutoId(string sTableName, string sFieldName, bool bIsNumeric, int nSeed)
		{
			decimal dRetVal = -1;
			try
			{
				bool bFound = false;
				int nLoopGuard = 100;
				for (int i=0;i<nLoopGuard;i++)
				{				
					decimal d = call_SpGetNextId(sTableName,nSeed);		

					WtSqlSelect sel = new WtSqlSelect();
					sel.AddFromTable(sTableName);
					sel.AddSelectColumn(sFieldName);
					sel.AddWhereCriteria(sFieldName,"=",Convert.ToString(d),!bIsNumeric);
					WtSqlResults res = sel.ExecuteSql();

					if (res.RowCount == 0)
					{
						bFound = true;
						dRetVal = d;
						break;
					}				
				}
			
				if (!bFound)
				{
					if (bIsNumeric)
					{
						WtSqlSelect sel = new WtSqlSelect();
						sel.AddFromTable(sTableName);
						sel.AddSelectColumn("MAX(" + sFieldName + ") as max_field_value");
						WtSqlResults res = sel.ExecuteSql();
						dRetVal = Convert.ToDecimal(res.GetValueAsString("max_field_value",0)) + 1 ;
					}
					else
					{
						WtSqlSelect sel = new WtSqlSelect();
						sel.AddFromTable(sTableName);
						sel.AddSelectColumn("max(convert(int," + sFieldName + ")) as max_field_value");
						sel.AddWhereCriteria("isnumeric(" + sFieldName + ") = 1");
						WtSqlResults res = sel.ExecuteSql();
						dRetVal = Convert.ToDecimal(res.GetValueAsString("max_field_value",0)) + 1;
					}
					// call it so we know what max is
					call_SpGetNextId(sTableName,Convert.ToInt32(dRetVal));
				}
			}
			catch (System.FormatException cfe)
			{
				PelmeviaMisc.HandleException(cfe, false);
			}
			return dRetVal;
		}
		#endregion

		#region Common Validation Code
		/// <summary>
		/// Equal dates pass; a start after the end shows an error box and returns false.
		/// </summary>
		public static bool CheckFromToDates(DateTime dtStart, DateTime dtEnd)
		{
			bool bRetVal = true;
			try
			{
				if (dtStart > dtEnd)
				{
					System.Windows.Forms.MessageBox.Show(WtLanguageStrings.FORM_MSG_FROMTODATEERROR,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OK, MessageBoxIcon.Error);
					bRetVal = false;
				}
			}
			catch (System.FormatException cfe)
			{
				PelmeviaMisc.HandleException(cfe, false);
			}
			return bRetVal;
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Called once from the constructor to create the components container and set the base
		/// size and caption.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "FormCommon";
		}
		#endregion
	}
}
