/*
 * Shows one clock's settings in a property grid and saves edits back to the clock record and to
 * the device. On load, the form retrieves the record and its view by id and fills a property table
 * with display strings. It then asks the remote time service for the clock's current time, and
 * pings the address to pick an error message when no time comes back. On save, the grid values are
 * copied into the record and checked for type, address conflicts and server polling. The time,
 * address and time format are then pushed to the device in that order, and the record is updated
 * last. One timeout flag is shared between the ping callers and the ping error handler.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelmevia.Utility;
using Pelmevia.PropertyBag;
using Pelmevia.PropertyBag.UI;
using Pelmevia.Generated;
using PelviRix;
using System.Data.Common;
using Pelmevia.Net;
using PelmeviaTime;


namespace ClockSetup
{
	/// <summary>
	/// Edits one clock record and pushes time, address and format changes to the device.
	/// </summary>
	internal class ClockProperties : Form
	{
		/// <summary>
		/// Key for both the record retrieval and the view retrieval, set once by the constructor.
		/// </summary>
		private int m_nClockId;
		/// <summary>
		/// The editable record. The save handler overwrites its fields from the grid and then calls
		/// Update on it, and the device calls build their connection info from it.
		/// </summary>
		private WtClock m_clock = new WtClock();
		/// <summary>
		/// View of the same clock, used at load to choose the property set and to supply display
		/// values such as the type and status descriptions.
		/// </summary>
		private WtViewClocks m_clockView = new WtViewClocks();
		/// <summary>
		/// Clock time shown at load. Save pushes a time to the device only when the grid value
		/// differs from this one.
		/// </summary>
		private DateTime m_dtOld = DateTime.Now;
		/// <summary>
		/// Set only by pinger_PingError on a timeout. Each PingHost caller clears it first and
		/// reads it after the call.
		/// </summary>
		private bool m_bPingTimedOut;

		/// <summary>
		/// Filled by the caller with addresses that are already in use.
		/// </summary>
		public System.Collections.ArrayList alClockIPList = new System.Collections.ArrayList();

		/// <summary>
		/// Replaced with a fresh table on each Load and then bound to the grid, so grid edits land
		/// directly in this table.
		/// </summary>
		private Pelmevia.PropertyBag.UI.PropertyTable m_bagProperties = new Pelmevia.PropertyBag.UI.PropertyTable();
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.GroupBox WtSeparator;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private Pelmevia.Net.Ping pinger;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stores the id only. Nothing is read from the database until the Load event.
		/// </summary>
		public ClockProperties(int nClockId)
		{
			m_nClockId = nClockId;
			InitializeComponent();
		}

		/// <summary>
		/// The pinger is created with this container, so disposing components also disposes it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.WtSeparator = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.pinger = new Pelmevia.Net.Ping(this.components);
			this.SuspendLayout();
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.propertyGrid1.CommandsVisibleIfAvailable = true;
			this.propertyGrid1.LargeButtons = false;
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(8, 16);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.propertyGrid1.Size = new System.Drawing.Size(424, 304);
			this.propertyGrid1.TabIndex = 0;
			this.propertyGrid1.Text = "propertyGrid1";
			this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// WtSeparator
			// 
			this.WtSeparator.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.WtSeparator.Location = new System.Drawing.Point(8, 328);
			this.WtSeparator.Name = "WtSeparator";
			this.WtSeparator.Size = new System.Drawing.Size(424, 3);
			this.WtSeparator.TabIndex = 8;
			this.WtSeparator.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOK.Location = new System.Drawing.Point(280, 336);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "** &Save";
			this.btnOK.Click += new System.EventHandler(this.WtOKButton_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(360, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "** &Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnHelp.Location = new System.Drawing.Point(8, 336);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 7;
			this.btnHelp.Text = "** &Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// pinger
			// 
			this.pinger.PingTimeout = 5000;
			this.pinger.PingError += new Pelmevia.Net.PingErrorEventHandler(this.pinger_PingError);
			this.pinger.PingCompleted += new Pelmevia.Net.PingCompletedEventHandler(this.pinger_PingCompleted);
			// 
			// ClockProperties
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 366);
			this.Controls.Add(this.WtSeparator);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.propertyGrid1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "ClockProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ClockProperties";
			this.Resize += new System.EventHandler(this.ClockProperties_Resize);
			this.Load += new System.EventHandler(this.ClockProperties_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Both retrievals are keyed on clock_id. If the record retrieval fails, a message is shown
		/// and Close is called, but the method still goes on to retrieve the view.
		/// </summary>
		private void PopulateClockObject()
		{
			m_clock.AddKeyField("clock_id");
			m_clock.ClockId = m_nClockId;
			if (!m_clock.Retrieve())
			{
				MessageBox.Show("Unable to retrieve clock record from database");
				Close();
			}

			m_clockView.AddKeyField("clock_id");
			m_clockView.ClockId = m_nClockId;
			m_clockView.Retrieve();
		}

		/// <summary>
		/// Replaces the designer button texts and the form title with language strings. It runs
		/// first in Load, so the texts are set before the form shows.
		/// </summary>
		private void LoadStrings()
		{
			Icon = Pelmevia.Utility.PelmeviaMembers.AppIcon;

			Text = PelviRix.WtLanguageStrings.TITLE_CLOCK_SETTINGS;

			btnOK.Text = PelviRix.WtLanguageStrings.BTN_SAVE;
			btnHelp.Text = PelviRix.WtLanguageStrings.BTNHELP;
			btnCancel.Text = PelviRix.WtLanguageStrings.BTN_CANCEL;
		}

		private void ClockProperties_Load(object sender, EventArgs e)
		{
			LoadStrings();
			m_bagProperties = new Pelmevia.PropertyBag.UI.PropertyTable();

			PopulateClockObject();

			// Only the two flags passed to LoadPropertyBag differ by type. Flash_LORRITOR passes
			// true,false and Velocity passes false,true. Flash_STD and any other type pass
			// false,false.
			switch (m_clockView.ClockType)
			{
				case (int)ClockType.Flash_LORRITOR:
					ClockSettings.LoadPropertyBag(m_bagProperties, true, false);
					break;
				case (int)ClockType.Velocity:
					ClockSettings.LoadPropertyBag(m_bagProperties, false, true);
					break;
				case (int)ClockType.Flash_STD:
					ClockSettings.LoadPropertyBag(m_bagProperties, false, false);
					break;
				default:
					ClockSettings.LoadPropertyBag(m_bagProperties, false, false);
					break;
			}

			
			// The view stores auto-poll as 1 for on. The grid gets the text of the bool, "True" or
			// "False", which the save handler compares against.
			bool bAutoPoll = m_clockView.ClockAutoPoll==1;

			// Connection info for the time query. The port comes from the clock type, not from the
			// record.
			PelmeviaTime.ClockInfo info = new PelmeviaTime.ClockInfo();
			info.MacAddress = m_clock.ClockAddress;
			info.IpAddress = m_clock.ClockIpAddress;
			info.Port = PelmeviaTime.ClockUtils.GetDefaultClockPort(m_clockView.ClockType);
			info.ClockType = m_clockView.ClockType;
			info.TimeZone = m_clock.ClockTimeZone;

			m_bagProperties[WtLanguageStrings.PROP_IPADDRESS] = m_clockView.ClockIpAddress;
			m_bagProperties[WtLanguageStrings.PROP_MACADDRESS] = m_clockView.ClockAddress;
			m_bagProperties[WtLanguageStrings.PROP_DESCRIPTION] = m_clockView.ClockDescription;
			m_bagProperties[WtLanguageStrings.PROP_AUTO_DOWNLOAD] = bAutoPoll.ToString();
			m_bagProperties[WtLanguageStrings.PROP_CLOCK_TYPE] = m_clockView.ClockTypeDescription;
			m_bagProperties[WtLanguageStrings.PROP_STATUS] = m_clockView.ClockStatusDescription;
			// A stored format of 0 shows as the 12-hour text and any other value as the 24-hour
			// text. The save handler maps the text back to a number.
			m_bagProperties[WtLanguageStrings.PROP_TIME_FORMAT] = m_clockView.ClockTimeFormat.Equals(0)?WtLanguageStrings.PROP_12_HOUR_FORMAT:WtLanguageStrings.PROP_24_HOUR_FORMAT;

			// Starts as the null date, so a failed call leaves it null and the check below catches
			// it.
			DateTime dtClockTime = Pelmevia.Utility.PelmeviaDateTime.GetNullDate();
			try
			{
				dtClockTime = PelmeviaTime.Members.m_RemoteObject.GetClockTime(info);
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("Failed to retrieve clock time: " + ex.ToString() );
			}

			// Covers both a thrown error and a clock that returned the null date.
			if (Pelmevia.Utility.PelmeviaDateTime.IsNullDate(dtClockTime))
			{
				// Reset before each ping. pinger_PingError sets it on a Timeout result, and the
				// code reads it right after PingHost returns.
				m_bPingTimedOut = false;

				// This ping only chooses which error message to show. The clock time stays the
				// null date either way.
				pinger.PingHost(info.IpAddress, 1);

				if (!m_bPingTimedOut)
				{
					MessageBox.Show(this, WtLanguageStrings.MSG_NO_TIME_PING_OK, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show(this, WtLanguageStrings.MSG_NO_TIME_PING_FAILED, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Stored even when it is the null date, so the grid shows that value and m_dtOld
			// records it.
			m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME] = dtClockTime;

			// need to store this to see if it has changed
			m_dtOld = (DateTime)m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME];

			// setup property grid
			propertyGrid1.SelectedObject = m_bagProperties;
			propertyGrid1.ToolbarVisible = false;

			// An empty stored zone is shown as the local time zone.
			if (info.TimeZone.Length > 0)
			{
				// The grid shows the display name, not the key. The save handler maps the name
				// back by searching all zones.
				String timeZoneName = Pelmevia.Utility.TimeZoneInfo.GetTimeZoneDisplayName(info.TimeZone);
				m_bagProperties["Time Zone"] = timeZoneName;
			}
			else
			{
				String timeZoneName = Pelmevia.Utility.TimeZoneInfo.GetTimeZoneDisplayName(Pelmevia.Utility.TimeZoneInfo.LocalTimeZoneKey);
				m_bagProperties["Time Zone"] = timeZoneName;
			}
		}

		private void ClockProperties_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Returns true, after showing a message, only when the ping did not time out and came back
		/// Normal. Every other outcome returns false.
		/// </summary>
		private bool CheckForExistingIpAddressOnNetwork(String sHost)
		{
			m_bPingTimedOut = false;

			PingResponse response = pinger.PingHost(sHost, 1);

			if (!m_bPingTimedOut)
			{
				// Only an answered ping counts as a duplicate. A failed or timed-out ping means
				// the address is taken to be free.
				if (response.PingResult == PingResponseType.Normal)
				{
					MessageBox.Show(this, WtLanguageStrings.MSG_IPADDRESS_ALREADY_USED, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Called from the save handler after m_clock has taken the grid's MAC address, type and
		/// time zone but before its address changes. The info therefore mixes new values with the
		/// old address. A thrown error is only written to the console, and the save goes on.
		/// </summary>
		private void ChangeClockTime(DateTime dt)
		{
			PelmeviaTime.ClockInfo info = new PelmeviaTime.ClockInfo();

			info.MacAddress = m_clock.ClockAddress;
			info.IpAddress = m_clock.ClockIpAddress;
			info.Port = PelmeviaTime.ClockUtils.GetDefaultClockPort(m_clock.ClockType);
			info.ClockType = m_clock.ClockType;
			info.TimeZone = m_clock.ClockTimeZone;

			try
			{
				PelmeviaTime.Members.m_RemoteObject.SyncClockTime(info, dt);
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.ToString());
			}
		}

		/// <summary>
		/// The info argument carries the old address used to reach the device. By the time this
		/// runs, m_clock.ClockIpAddress already holds the new address. A negative result counts as
		/// failure.
		/// </summary>
		private bool ChangeClockIpAddress(PelmeviaTime.ClockInfo info)
		{
			if (PelmeviaTime.Members.m_RemoteObject.RI_SetIpAddress(info, m_clock.ClockIpAddress) < 0)
			{
				MessageBox.Show(this, WtLanguageStrings.MSG_IPADDRESS_CHANGED_FAILED, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;

		}

		/// <summary>
		/// Looks up the type id by its description and returns -1 if the lookup throws.
		/// </summary>
		private int GetClockType(String sClockType)
		{
			try
			{
				WtClockType clock = new WtClockType();
				clock.AddKeyField("clock_type_description");
				clock.ClockTypeDescription = sClockType;
				clock.Retrieve();
				return clock.ClockTypeId;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		private void WtOKButton_Click(object sender, EventArgs e)
		{
			bool bIpAddressChanged = false;
			// Captured before the grid values overwrite the record. The format block below uses it
			// to tell whether the format changed, and the address failure path uses it to restore
			// the old value.
			int nCurrentTimeformat = m_clock.ClockTimeFormat;
			try
			{

				m_clock.ClockActiveInd = ClockSettings.GetClockStatusId((String)(m_bagProperties[WtLanguageStrings.PROP_STATUS]));
				m_clock.ClockAddress = (String)m_bagProperties[WtLanguageStrings.PROP_MACADDRESS];
				m_clock.ClockDescription = (String)m_bagProperties[WtLanguageStrings.PROP_DESCRIPTION];
				// The grid holds auto-download as the text of a bool, so only "True" turns polling
				// on.
				m_clock.ClockAutoPoll = m_bagProperties[WtLanguageStrings.PROP_AUTO_DOWNLOAD].ToString().Equals("True")?(short)1:(short)0;
				m_clock.ClockTimeFormat = m_bagProperties[WtLanguageStrings.PROP_TIME_FORMAT].ToString().Equals(WtLanguageStrings.PROP_12_HOUR_FORMAT)?(short)PelmeviaTime.ClockTimeFormat.TIME_FORMAT_12_HOUR:(short)PelmeviaTime.ClockTimeFormat.TIME_FORMAT_24_HOUR;
				m_clock.ClockType = GetClockType((String)m_bagProperties[WtLanguageStrings.PROP_CLOCK_TYPE]);
				String timeZoneDisplayName = (String)m_bagProperties["Time Zone"];
				IDictionary<String, Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation> timeZones = Pelmevia.Utility.TimeZoneInfo.GetStaticTimeZones();
				// Falls back to the local zone key when no display name matches.
				m_clock.ClockTimeZone = Pelmevia.Utility.TimeZoneInfo.LocalTimeZoneKey;

				// Scans all static zones, comparing each zone's display name with the grid text.
				// The first match sets the key and stops the loop.
				foreach (Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation tzInfo in timeZones.Values)
				{
					if (timeZoneDisplayName == Pelmevia.Utility.TimeZoneInfo.GetTimeZoneDisplayName(tzInfo.Key))
					{
						m_clock.ClockTimeZone = tzInfo.Key;
						break;
					}
				}

				// GetClockType returns -1 when the lookup throws. A clock of unknown type may be
				// saved only as inactive.
				if (m_clock.ClockType == -1 && m_clock.ClockActiveInd == (int)ClockStatus.Active)
				{
					MessageBox.Show(WtLanguageStrings.MSG_UNKNOWN_CLOCK_MUST_BE_INACTIVE,
						WtLanguageStrings.TITLE_CLOCK_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				String sIpAddress = (String)m_bagProperties[WtLanguageStrings.PROP_IPADDRESS];

				if (!sIpAddress.Equals(m_clock.ClockIpAddress))
				{
					// Only SSI clocks are checked with a live ping. Every type is also checked
					// against alClockIPList, which is an exact string match.
					if ((m_clock.ClockType == (int)ClockType.Iris) && 
						CheckForExistingIpAddressOnNetwork(sIpAddress))
					{
						return;
					}
					else if (alClockIPList.Contains(sIpAddress))
					{
						MessageBox.Show(WtLanguageStrings.MSG_IPADDRESS_ALREADY_USED,WtLanguageStrings.CLOCK_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						bIpAddressChanged = true;
					}
				}
				
				// Auto-download needs server-side polling. Answering No aborts the save before any
				// device change or database update.
				if (m_clock.ClockAutoPoll == 1)
				{
					// The new object is replaced at once by the server's copy. Only its polling
					// flag is changed before it is sent back.
					PelmeviaTime.ServerProperties props = new PelmeviaTime.ServerProperties();
					props = PelmeviaTime.Members.m_RemoteObject.GetServerProperties();
					if (!props.bPollingClocks)
					{
						if (MessageBox.Show(WtLanguageStrings.MSG_AUTO_POLL_CHANGED, WtLanguageStrings.CLOCK_SETTINGS, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							props.bPollingClocks = true;
							PelmeviaTime.Members.m_RemoteObject.SetServerProperties(props);
						}
						else
						{
							return;
						}
					}
				}

				DateTime dt = (DateTime)m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME];

				// Time is pushed only when it was edited. This runs before the address change, so
				// ChangeClockTime still reaches the old address.
				if (dt != m_dtOld)
				{
					ChangeClockTime(dt);
				}


				// Built from the record before its address is overwritten, so info holds the old
				// address. It has no time zone set.
				PelmeviaTime.ClockInfo info = new PelmeviaTime.ClockInfo();
				info.IpAddress = m_clock.ClockIpAddress;
				info.MacAddress = m_clock.ClockAddress;
				info.Port = PelmeviaTime.ClockUtils.GetDefaultClockPort(m_clock.ClockType);
				info.ClockType = m_clock.ClockType;

				// The record takes the new address here, so an early return below must put the old
				// address back.
				m_clock.ClockIpAddress = (String)m_bagProperties[WtLanguageStrings.PROP_IPADDRESS];
							
				if (bIpAddressChanged)
				{
					// Only these clock types get a new address sent to the device. For other types
					// the new address is only saved in the record.
					if (m_clock.ClockType == (int)ClockType.Flash_STD ||
						m_clock.ClockType == (int)ClockType.Iris ||
						m_clock.ClockType == (int)ClockType.Velocity)
					{
						// On failure nothing is saved. The old address and time format are restored
						// in memory, and the dialog remains open.
						if (!ChangeClockIpAddress(info))
						{
							m_clock.ClockIpAddress = info.IpAddress;
							m_clock.ClockTimeFormat = nCurrentTimeformat;
							return;
						}
					}
				}
				
				// ClockTimeFormat already holds the new value from the grid. These checks contact
				// the device only when it differs from nCurrentTimeformat; for example, old 1 and
				// new 0 sends the 12-hour format. SetTimeFormat is given info, which still holds
				// the old address.
				if (m_clock.ClockTimeFormat.Equals(0))
				{
					if (nCurrentTimeformat == 1)
					{
						m_clock.ClockTimeFormat = (short)(PelmeviaTime.ClockTimeFormat.TIME_FORMAT_12_HOUR);
						PelmeviaTime.Members.m_RemoteObject.SetTimeFormat(info, (short)(PelmeviaTime.ClockTimeFormat.TIME_FORMAT_12_HOUR));
					}
				}
				else
				{
					if (nCurrentTimeformat == 0)
					{
						m_clock.ClockTimeFormat = (short)(PelmeviaTime.ClockTimeFormat.TIME_FORMAT_24_HOUR);
						PelmeviaTime.Members.m_RemoteObject.SetTimeFormat(info, (short)(PelmeviaTime.ClockTimeFormat.TIME_FORMAT_24_HOUR));
					}
				}

				// The record is written only after every device push has succeeded or been
				// skipped.
				m_clock.Update();
				// Setting DialogResult tells the caller that the record was saved. Every early
				// return leaves the dialog open without it.
				DialogResult = DialogResult.OK;
				Close();
				
			}
			catch (Exception ex)
			{
				// Any error from the grid casts, the database or the remote calls lands here. The
				// text is shown and the dialog stays open, and steps already sent to the device
				// are not undone.
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Logs every error but raises the timeout flag only for a Timeout result. The two ping
		/// callers read the flag after PingHost returns.
		/// </summary>
		private void pinger_PingError(object sender, Pelmevia.Net.PingErrorEventArgs e)
		{
			System.Console.WriteLine(e.ToString());
			if (e.ErrorType == PingResponseType.Timeout)
			{
				m_bPingTimedOut = true;
			}
		}

		private void pinger_PingCompleted(object sender, Pelmevia.Net.PingCompletedEventArgs e)
		{
			e.PingResponse.ToString();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.HELPTOPIC_MODIFY_CLOCK);

		}

		/// <summary>
		/// Escape and F1 return true, so the base handler never sees them. Any other key goes to
		/// the base class.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool bRet = false;

			switch (keyData)
			{
				// Escape and F1 are handled here before the base dialog processing runs.
				case Keys.Escape:
					// Escape closes the form through the same path as the Cancel button.
					btnCancel_Click(null, null);
					bRet = true;
					break;

				case Keys.F1:
					bRet = true;
					btnHelp_Click(null, null);
					break;

				default:
					break;
			}

			if (!bRet)
			{
				bRet = base.ProcessDialogKey(keyData);
			}

			return bRet;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
