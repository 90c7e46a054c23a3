using System;
using Pelmevia.Utility;
using PelmeviaTime;

namespace Pelmevia.WaspPunch
{
	/// <summary>
	/// What the PC punch forms share: the time server's remote object, kept in
	/// Members.m_RemoteObject, and the job list entry chosen when the program last closed.
	/// The server is the one named in the current user's settings (Options "Time Server Name" and
	/// "Time Server Port", as FormServiceSettings stores them).
	/// </summary>
	public class WaspPunchGlobal
	{
		private static bool m_bAppStarted = false;

		/// <summary>
		/// Set by Main once the server answered and its version matched.
		/// </summary>
		public static bool AppStatrted
		{
			get { return m_bAppStarted; }
			set { m_bAppStarted = value; }
		}

		/// <summary>
		/// The proxy of the time server. It is built again when the settings name another server
		/// or port than the current proxy's, so a change made in FormServiceSettings takes effect at
		/// the next call. Building the proxy does not reach the server: the first remote call throws
		/// when the server can't be reached.
		/// </summary>
		public PelmeviaTimeRemoteInterface remoteObject()
		{
			string sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "").Trim();
			int nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
			if (Members.m_RemoteObject == null || sServer != Members.m_sServer || nPort != Members.m_nPort)
			{
				PelmeviaLogger.Log(WtLogLevel.Debug, "Time Server: " + sServer + ":" + nPort.ToString());
				Members.m_sServer = sServer;
				Members.m_nPort = nPort;
				Members.m_RemoteObject = (PelmeviaTimeRemoteInterface)Activator.GetObject(typeof(PelmeviaTimeRemoteInterface),
					String.Format("tcp://{0}:{1}/PelmeviaTimeRemote", sServer, nPort));
			}
			return Members.m_RemoteObject;
		}

		/// <summary>
		/// The index of the job list entry saved when the program last closed, 0 (blank) if none.
		/// </summary>
		public static int GetLastEntry()
		{
			return PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "PC Punch Last Entry", 0);
		}

		public static void SaveLastEntry(int nIndex)
		{
			PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "PC Punch Last Entry", nIndex);
		}
	}
}
