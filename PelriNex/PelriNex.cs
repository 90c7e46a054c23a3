/*
 * Hosts the time server as a Windows service or, with a switch, as a console application, and also
 * installs, uninstalls or stores port and wait settings from the command line. Main configures
 * logging, checks the license key and either handles a switch or hands control to ServiceBase.Run,
 * which calls OnStart. OnStart waits, sets up mail and the database, then starts the supervisor's
 * worker threads. Run opens the remoting channel and then processes schedules once a minute until
 * OnStop clears m_bRun. EnqueueTheSchedules and EnqueueTheSchedule decide which active schedules
 * are due and put them on the shared synchronized m_queue, using m_bMailInitializedOK and
 * m_ServerProperties to filter them.
 */
namespace PelriNex
{
	using System;

	using System.Net;
	using System.Net.Sockets;
	using System.Net.Mail;

	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections;
	using System.Configuration.Install;
	using System.Reflection;
	using System.Collections.Generic;

	using System.Xml.Serialization;

	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
	using System.Runtime.Remoting.Channels.Tcp;
	using System.Runtime.InteropServices;

	using System.Diagnostics;


	using System.ServiceProcess;
	using System.Threading;
	using System.Data.SqlClient;

	using Pelmevia.Generated;
	using Pelmevia.DataAccess;
	using PelmeviaTime;
	using Pelmevia.Utility;

	public partial class PelriNex : System.ServiceProcess.ServiceBase, PelmeviaTimeRemoteInterface, PelmeviaTimeDataInterface
	{
		private const String VERSION = "Wasp Time Server 4.1.10";
		private const String VERSION_NUM = "4.1.10";
		private const String DB_VERSION_NUM = "6.1";
		/// <summary>
		/// REGISTRY_KEY becomes the base product key in both Main and OnStart; REGISTRY_KEY_O holds
		/// the options read here: Service Port, Wait, UseIP and Supervisor Pooling.
		/// </summary>
		private const String REGISTRY_KEY = "Software\\Wasp Technologies\\WaspTime5\\";
		private const String REGISTRY_KEY_O = "Software\\Wasp Technologies\\WaspTime5\\Options\\";
		private const int WASP_CLOCK_TCP_PORT = 1001;
		private const String READ_INTERVAL = "WaspTime Service Read Interval";
		private const String START_ON_REBOOT = "WaspTime Service Start On Reboot";
		/// <summary>
		/// Static, set once in OnStart; when false, no Email Processor thread is started and both
		/// email schedule types are never enqueued.
		/// </summary>
		private static bool m_bMailInitializedOK = false;
		/// <summary>
		/// Cleared in Run just before the first schedule pass; the reason is given there.
		/// </summary>
		private Hashtable m_htLoggedInUsers = new Hashtable();

		private TcpChannel m_TcpChan;
		/// <summary>
		/// Overwritten in Run from the Service Port option; a stored 0 is replaced by this same
		/// 10002.
		/// </summary>
		private int m_nPort = 10002;
		/// <summary>
		/// Read from the Wait option in both OnStart and Run, so the default of 10 gives about 10
		/// seconds before the database is opened and another 10 before the remoting channel opens.
		/// </summary>
		private int m_nWait = 10;
			//This is supposed to ensure the following operations are complete before slow SQL Server starts up.
			//It is really only necessary when the service is set to start immedietly on bootup.

		private Queue m_queue = Queue.Synchronized(new Queue());
		/// <summary>
		/// Loop flag of Run: OnStart sets it to true before starting the Run thread, and OnStop or
		/// a failed start clears it.
		/// </summary>
		private bool m_bRun = true;
		/// <summary>
		/// Like m_queue, wrapped by Queue.Synchronized, so single Enqueue and Dequeue calls from
		/// different threads are serialized.
		/// </summary>
		private Queue m_queueEmails = Queue.Synchronized(new Queue());

		/// <summary>
		/// Holds components owned by the service, which are disposed in Dispose.
		/// </summary>
		private System.ComponentModel.Container components;
		private bool m_bdirty = false;

		#region Ctor()
		/// <summary>
		/// Both the service path in Main and the /c switch construct the service this way, so
		/// ServiceName is always set by InitializeComponent.
		/// </summary>
		public PelriNex()
		{
			Log(WtLogLevel.Debug, "* PelriNex Constructor *");
			InitializeComponent();
		}
		#endregion

		#region StartFromConsole()
		/// <summary>
		/// Runs the whole service lifecycle on the calling thread: OnStart starts the workers, the
		/// message box blocks until the user presses OK, and OnStop clears m_bRun. The process then
		/// waits two seconds and ends itself.
		/// </summary>
		public void StartFromConsole(string[] args)
		{
			Log(WtLogLevel.Trace, "Start From Console");
			OnStart(args);
			System.Diagnostics.DebugConsole.Instance.Init(false, true);
			MessageBox.Show("WaspTimeServer is not running as a service. Press OK to Quit.");
			Log(WtLogLevel.Trace, "Ending Run From Console");
			OnStop();
			Thread.Sleep(2000);

			//Do not delay host.  Simply exit.  
			Process p = Process.GetCurrentProcess();
			// Kill ends the process at once, including any worker threads OnStart started, and
			// never returns to Main.
			p.Kill();
		}
		#endregion

		#region InstallMyService()
		/// <summary>
		/// Wraps MyInstaller in a TransactedInstaller so a failing step rolls back the whole
		/// install; /assemblypath points the installer at this executable.
		/// </summary>
		public static void InstallMyService()
		{
			Log(WtLogLevel.Debug, "InstallMyService");
			TransactedInstaller ti             = new TransactedInstaller();
			MyInstaller mi                     = new MyInstaller();

			ti.Installers.Add(mi);
			String path                        = String.Format("/assemblypath={0}",
                                                             Assembly.GetExecutingAssembly().Location);
			String[] cmdline                   = {path};
			// The empty first argument means no install log file; the command line supplies only
			// the assembly path.
			InstallContext ctx                 = new InstallContext("", cmdline);
			ti.Context                         = ctx;
			ti.Install(new Hashtable());
		}
		#endregion

		#region UninstallMyService()
		/// <summary>
		/// Mirrors InstallMyService with the same context; Uninstall receives null, so no saved
		/// install state is passed.
		/// </summary>
		public static void UninstallMyService()
		{
			Log(WtLogLevel.Debug, "IninstallMyService");
			TransactedInstaller ti             = new TransactedInstaller();
			MyInstaller mi                     = new MyInstaller();
			
			ti.Installers.Add(mi);
			String path                                           = String.Format("/assemblypath={0}",
																		Assembly.GetExecutingAssembly().Location);
			String[] cmdline                                      = {path};
			InstallContext ctx                                    = new InstallContext("", cmdline);
			ti.Context                                          = ctx;
			ti.Uninstall(null);
		}
		#endregion

		/// <summary>
		/// Read by both global exception handlers: when true, they kill the process after showing
		/// the error.
		/// </summary>
		public static bool ExitOnError
		{
			get { return m_bExitOnError; }
			set { m_bExitOnError = value; }
		}

		#region Main()
		/// <summary>
		/// STAThread is needed because the exception handlers use the clipboard and message boxes,
		/// which require a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main(String[] args)
		{
			try
			{
                // Logging is set to Debug to a file beside the executable before anything else
                // runs, so errors during key validation are logged; the configured level replaces
                // it afterwards.
                PelmeviaLogger.LogMachineInfo  = false;
                PelmeviaLogger.LogFileName     = Application.StartupPath + "\\WaspTimeServer.log";
                PelmeviaLogger.LogLevel        = (int) WtLogLevel.Debug;
                PelmeviaLogger.LogThreadName   = true;

				Log(WtLogLevel.Debug, "*****************");
				Log(WtLogLevel.Debug, "* Starting Main *");
				Log(WtLogLevel.Debug, "*****************");

				//------------------------------------------------------
				// Global handler for exceptions
				//------------------------------------------------------
				try
				{
					Log(WtLogLevel.Debug, "Setting up global exception handler...");
					Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

					AppDomain currentDomain = AppDomain.CurrentDomain;
					currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);
				}
				catch (Exception e)
				{
					Log(WtLogLevel.Error, "Error setting up global exception handler: "+ e.Message);
				}

				Thread.CurrentThread.Name = "Service...Main";

				Log(WtLogLevel.Debug, "Validating Key...");
				// The base product key is set before the license check and before any registry
				// read below.
				Pelmevia.Utility.PelmeviaRegistry.BaseProductKey = REGISTRY_KEY;
				if ( !WtBcKey.ValidateKey(7 /*Time Server*/))
				{
					Log(WtLogLevel.Error, "Invalid license key");
					MessageBox.Show("Invalid license key", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Set to true by every recognised switch, so only a run with no argument or with
				// an unknown one reaches ServiceBase.Run.
				bool bNotRunning = false;
				// Set log level and size
				PelmeviaLogger.LogLevel       = (int) PelmeviaMembers.LogLevel;
				PelmeviaLogger.LogThreadName  = (PelmeviaLogger.LogLevel == (int) WtLogLevel.Debug);
				// LogSize is in megabytes and defaults to 1: 1 gives 1048576 bytes, and 5 gives
				// 5242880.
				PelmeviaLogger.LogFileSize    = 1024 * 1024 * Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsInt("Options", "LogSize", 1);

				if (args.Length > 0)
				{
					Log(WtLogLevel.Debug, "Argument:" + args[0].ToString());
					// Lowercased and trimmed, so "/C" and " /c " select the same case.
					string sArg = args[0].ToLower();
					sArg = sArg.Trim();
					switch (sArg)
					{

						case "-c":
						case "/c":
							PelriNex s  = new PelriNex();
							s.StartFromConsole(args);
							bNotRunning            = true;
							break;

						case "-i":
						case "/i":
							InstallMyService();
							bNotRunning            = true;
							break;

						case "-u":
						case "/u":
							UninstallMyService();
							bNotRunning            = true;
							break;

						case "-p":
						case "/p":
							// Exactly two arguments are needed; a non-numeric port makes int.Parse
							// throw, which the outer catch logs as fatal and rethrows.
							if (args.Length == 2)
								Pelmevia.Utility.PelmeviaRegistry.SetRegistryValue(REGISTRY_KEY_O, "Service Port", int.Parse(args[1]));
							else
							{
								Log(WtLogLevel.Debug, "Argument 2 Missing : WaspTimeServer /p <port>");
								Console.WriteLine(@"Argument 2 Missing: WaspTimeServer /p <port>");
							}
							bNotRunning            = true;
							break;

       				// Stores the Wait option, in seconds, which both OnStart and Run count down
       				// before their next step.
       				case "-w":
						case "/w":
							if (args.Length == 2)
								Pelmevia.Utility.PelmeviaRegistry.SetRegistryValue(REGISTRY_KEY_O, "Wait", int.Parse(args[1]));
							else
							{
								Log(WtLogLevel.Debug, "Argument 2 Missing : WaspTimeServer /w <Wait Time in Seconds>");
								Console.WriteLine(@"Argument 2 Missing: WaspTimeServer /w <Wait Time in Seconds>");
							}
							bNotRunning            = true;
							break;

						case "-?":
						case "/?":
						case "/help":
						case "-help":
							Console.WriteLine("Usage:\n" +
												"WaspTimeServer /i  // Installs as service\n" +
								  				"WaspTimeServer /u // Uninstalls Service\n" +
								  				"WaspTimeServer /c // Run as application\n" +
								  				"WaspTimeServer /p <port> // Sets the service port");
							bNotRunning            = true;
							break;
						// Only logged: bNotRunning stays false, so an unknown argument still runs
						// the service.
						default: // If we get here then it is an unknown argument.
							Log(WtLogLevel.Error, "Unknown Service Argument:" + args[0].ToString());
							break;
					}
				}
				
				if (!bNotRunning)
				{
					Log(WtLogLevel.Trace, "Creating Service Base");
					//--------------------------------------------------------
					ServiceBase[] ServicesToRun    = new ServiceBase[] { new PelriNex() };
					//--------------------------------------------------------
					Log(WtLogLevel.Trace, "From Main Starting Run()");
					// Blocks until the service stops; the service control manager calls OnStart on
					// this instance.
					ServiceBase.Run(ServicesToRun);	//  Goto PelriNex::OnStart
				}
			}
			catch (Exception e)
			{
				// Rethrowing from Main makes the exception unhandled, so MyHandler also sees it.
				Log(WtLogLevel.Fatal, @"Fatal error in main: "+ e.Message +@" - "+ e.StackTrace);
				throw e;
			}
		}
		#endregion

		#region Application_ThreadException()
		/// <summary>
		/// Handles exceptions left uncaught on Windows Forms threads: logs them, copies the full
		/// text to the clipboard, shows it, and ends the process only when ExitOnError is set.
		/// </summary>
		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Log(WtLogLevel.Error, @"******** Unhandled Exception  (Application_ThreadException) ********");
			Log(WtLogLevel.Error, e.Exception.Message);
			Log(WtLogLevel.Error, e.Exception.StackTrace);
			// With copy set to true, the text stays on the clipboard after this process ends.
			Clipboard.SetDataObject(e.Exception.ToString(), true);
			MessageBox.Show(e.Exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			if (ExitOnError)
			{
				Process p = Process.GetCurrentProcess();
				p.Kill();
			}
		}
		#endregion

		#region MyHandler()
		/// <summary>
		/// AppDomain-wide counterpart of Application_ThreadException for exceptions left uncaught
		/// on any thread; it follows the same steps: log, copy, show and optionally kill.
		/// </summary>
		static void MyHandler(object sender, UnhandledExceptionEventArgs args)
		{
			Exception e = (Exception) args.ExceptionObject;
			Log(WtLogLevel.Error, @"******** Unhandled Exception (AppDomain_UnhandledException) ********");
			Log(WtLogLevel.Error, e.Message);
			Log(WtLogLevel.Error, e.StackTrace);
			Clipboard.SetDataObject(e.ToString(), true);
			MessageBox.Show(e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			if (ExitOnError)
			{
				Process p = Process.GetCurrentProcess();
				p.Kill();
			}
		}
		#endregion

		#region InitializeComponent()
		/// <summary>
		/// ServiceName gives the service the name PelriNex.
		/// </summary>
		private void InitializeComponent()
		{
			Log(WtLogLevel.Debug, "* PelriNex InitializeComponent *");
			components                             = new System.ComponentModel.Container();

			this.ServiceName = "PelriNex";
		}
		#endregion

		#region Dispose()
		/// <summary>
		/// Releases the component container before the base class disposes the service.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region OnStart() 
		/// <summary>
		/// Start() method when the service starts running
		/// </summary>
		protected override void OnStart(string[] args)
		{
			// Any exception in the startup sequence is logged, and OnStart then returns normally
			// instead of throwing.
			try
			{
				Log(WtLogLevel.Trace, "********************************");
				Log(WtLogLevel.Trace, "* Inside OnStart Method        *");
				Log(WtLogLevel.Trace, "********************************");
				Log(WtLogLevel.Trace, VERSION);

				// Both registry bases are set before the first registry read in this method.
				Pelmevia.Utility.PelmeviaRegistry.BaseProductKey = REGISTRY_KEY;
				Pelmevia.Utility.PelmeviaRegistry.BaseKey                 = @"Software\Wasp Technologies\";

				// The server properties are fetched and applied before any worker thread starts.
				SetServerProperties(GetServerProperties());

				m_nWait                    = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Wait", 10);

				try
				{
					Log(WtLogLevel.Trace, "Pre Database Sleeping: " + m_nWait);
					// The countdown runs m_nWait times: 10 gives ten one-second sleeps, and 0 or a
					// negative value gives none.
					int x = m_nWait;
					while (x-- > 0)
						Thread.Sleep(1000);

					Log(WtLogLevel.Trace, "Pre DB Awake");
				}
				catch (NullReferenceException nre)
				{	//for some reason, the Sleep was throwing an exception once in a while.  This should help.
					Log(WtLogLevel.Error, "Error In Run Method: Pre DB Wait");
					Log(WtLogLevel.Error, nre.ToString());
				}
				catch (Exception e1)
				{	//for some reason, the Sleep was throwing an exception once in a while.  This should help.
					Log(WtLogLevel.Error, "Error In Run Method: Pre DB Wait");
					Log(WtLogLevel.Error, e1.ToString());
				}

				Log(WtLogLevel.Debug, "InitializeMailSender");
				// Kept in a static field because it also gates thread creation below and the email
				// schedule types in EnqueueTheSchedules.
				m_bMailInitializedOK                                  = InitializeMailSender();

				// The worker threads are started only when the database initializes; otherwise the
				// process ends.
				if (InitializeDatabase())
				{
					m_ServiceThreadSupervisor                           = new WtThreadPool();

					Log(WtLogLevel.Debug, "Get Supervisor Pooling Registry");
					// The supervisor's pooling interval comes from the Supervisor Pooling option,
					// defaulting to 60000.
					m_ServiceThreadSupervisor.PoolingInterval           = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsInt(
                                                                         REGISTRY_KEY_O,
                                                                         "Supervisor Pooling",
                                                                         60000);

					// Set before the Run thread starts, so its while loop is entered.
					m_bRun                                              = true;

					Log(WtLogLevel.Debug, @"Add the thread: Service...Run");
					m_ServiceThreadSupervisor.StartNewThread("Service...Run",
					new ThreadStart(this.Run));
					
					// Without a working mail sender, no thread is started to process the email
					// queue.
					if (m_bMailInitializedOK)
					{	
						Log(WtLogLevel.Debug, @"Add the thread: Email Processor");
						m_ServiceThreadSupervisor.StartNewThread("Email Processor",
										new ThreadStart(RunEmailQueue));
					}

					Log(WtLogLevel.Debug, @"Add the thread: WaspTimeListen");
					m_ServiceThreadSupervisor.StartNewThread(
					new ThreadStart(WaspTimeListenThread));

					// Created before its thread is started, because that thread runs this object's
					// Run method.
					clsClockComm                                      = new ClockComm();

					Log(WtLogLevel.Debug, @"Add the thread: ClockComm");
					m_ServiceThreadSupervisor.StartNewThread("ClockCom...Run",
					new ThreadStart(clsClockComm.Run));
					
					clsClockComm.m_bRunning                           = true;

					Log(WtLogLevel.Debug, @"Start the thread: Calc Job Task Totals");
					m_ServiceThreadSupervisor.StartNewThread("Calc Job/Task Totals",
					new ThreadStart(CalculateTotals));

					Log(WtLogLevel.Debug, @"Start the thread: Service Scheduler");
					m_ServiceThreadSupervisor.StartNewThread("Service...Scheduler",
					new ThreadStart(RunSchedule));
				}
				else
				{
					// Clears the loop flag before ending the process, since no worker threads were
					// started.
					m_bRun                                              = false;
					Log(WtLogLevel.Error, "***********************************************************");
					Log(WtLogLevel.Error, "* Application terminating:  Unable to Initialize database *");
					Log(WtLogLevel.Error, "***********************************************************");
					Process p                                          = Process.GetCurrentProcess();
					p.Kill(); // we aren't returning to this thread
				}
			}
			catch (Exception e)
			{
				Log(WtLogLevel.Error, @"Error in OnStart: " + e.Message);
				return;
			}
		}
		#endregion

		#region OnStop()
		/// <summary>
		/// OnStop() method is called when the service stops running
		/// </summary>
		protected override void OnStop()
		{
			try
			{
				Log(WtLogLevel.Trace, "********************************");
				Log(WtLogLevel.Trace, "* Inside OnStop Method         *");
				Log(WtLogLevel.Trace, "********************************");
				// Only clears the flag: the Run loop sees it after its current one-minute sleep,
				// so stopping can take up to about a minute.
				m_bRun = false;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
				return;
			}
		}
		#endregion

		#region Run
		/// <summary>
		/// Resolves the host address and port, waits, exposes the remoting endpoint, connects to it
		/// as a client, and then loops over ProcessSchedules once a minute.
		/// </summary>
		private void Run()
		{
			Log(WtLogLevel.Trace, "Inside Run Method " + Thread.CurrentThread.Name);
			Log(WtLogLevel.Trace, @"Thread Name: " + Thread.CurrentThread.Name + "\r\n" +
			                         @"Thread Apartment State: " + Thread.CurrentThread.GetApartmentState() + "\r\n" +
			                         @"Thread State: " + Thread.CurrentThread.ThreadState);

			// In this method, the address is only logged.
			IPAddress IP                           = GetHostIp();
			m_nPort                                = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Service Port", 0);

			// A missing Service Port option reads as the default 0; 10002 is then written back, so
			// the next start finds a value.
			if (m_nPort == 0) // If the port field comes back 0, then set it to 10002
			{	//   This allows us to change the port on a broken system.
                Pelmevia.Utility.PelmeviaRegistry.SetRegistryValue(REGISTRY_KEY_O, "Service Port", 10002);
				m_nPort                      = 10002;
			}

			m_nWait                    = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Wait", 10);

			Log(WtLogLevel.Trace, "Host Name    = " + Dns.GetHostName());
			Log(WtLogLevel.Trace, "IP Address   = " + IP);
			Log(WtLogLevel.Trace, "Port         = " + m_nPort);
			Log(WtLogLevel.Trace, "Wait Before Starting (Seconds) = " + m_nWait);

			try
			{
				Log(WtLogLevel.Trace, "Sleeping: " + m_nWait);
				// Same countdown as in OnStart: m_nWait one-second sleeps.
				int z = m_nWait;
				while (z-- > 0)
					Thread.Sleep(1000);

				Log(WtLogLevel.Trace, "Awake Now ");
			}
			catch (NullReferenceException nre)
			{  //for some reason, the Sleep was throwing an exception once in a while.  This should help.
				Log(WtLogLevel.Error, "Error In Run Method: Wait");
				Log(WtLogLevel.Error, nre.ToString());
			}
			catch (Exception e1)
			{   //for some reason, the Sleep was throwing an exception once in a while. This should help.
				Log(WtLogLevel.Error, "Error In Run Method: Wait");
				Log(WtLogLevel.Error, e1.ToString());
			}

			try
			{
				//Create the new TCP Channel with the IP and Port
				//	Channel connections are identified by port numbers. The Server waits for connection requests on its registered port
				m_TcpChan                            = CreateChannel(m_nPort);

				//Register the Channel and the Remote Class w/ the 	In the .NET Framework, the ChannelServices class provides static methods for registering and retrieving channels.
				//  After this method is called, the channel can be used 
				//		to transmit messages and listen for incoming requests, until the channel is unregistered.
				ChannelServices.RegisterChannel(m_TcpChan);

				//The RemotingConfiguration class is used either to register well-known server types to expose as remote objects, 
				//		or to configure client types to use remote objects.
				//  The method can accept a relative URI of a WellKnown service endpoint


				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(PelriNex), "PelmeviaTimeRemote",  WellKnownObjectMode.Singleton
				);

				//So the client can access the remote service
				ChannelDataStore cds                                = (ChannelDataStore)m_TcpChan.ChannelData;

                PelmeviaTime.Members.m_RemoteObject              = (PelmeviaTimeRemoteInterface)Activator.GetObject(
								typeof(PelmeviaTimeRemoteInterface), String.Format("{0}/PelmeviaTimeRemote", cds.ChannelUris[0]));
				// As a Singleton well-known type, the object that answers is a PelriNex that
				// remoting creates on the first call, not this service instance; the call also
				// tests the channel end to end.
				PelmeviaTime.Members.m_StartupPacket                    = (PelmeviaTime.StartupPacket)
                                                                    PelmeviaTime.Members.m_RemoteObject.GetStartupPacket();
			}
			catch (Exception e)
			{
				Log(WtLogLevel.Error, "Failed to start service on port: " + m_nPort);
				Log(WtLogLevel.Error, "Terminating Application - Port may already be in use!");
				Log(WtLogLevel.Error, e.ToString());
				Log(WtLogLevel.Error, e.StackTrace.ToString());
				Process p                                           = Process.GetCurrentProcess();
				p.Kill();
				m_bRun                                              = false;
				return;
			}

			m_htLoggedInUsers.Clear();	//Prevent LastRun from being refreshed on the first scheduled call.  Some of the schedules are set with a time in the past.
			SetDbScheduleStatus(0, ScheduleState.Active);

			// If ProcessSchedules throws, the sleep is skipped, so the next pass starts at once
			// after the error is logged.
			while(m_bRun)
			{
				try
				{
					ProcessSchedules();
					Thread.Sleep(60 * 1000);
				}
				catch (COMException comEx)
				{
					Log(WtLogLevel.Error, "Process Schedules Interop Exception: " + comEx.ToString());
					//For some reason, we are sometimes getting loosing service.
					Log(WtLogLevel.Error, comEx.StackTrace);
					Log(WtLogLevel.Error, comEx.Source.ToString());
				}
				catch (WtDbException dbe)
				{
					Log(WtLogLevel.Error, "Process Schedules Exception: " + dbe.ToString());
				}
				catch (SqlException ex)
				{
					Log(WtLogLevel.Error, "Process Schedules SQL Exception: " + ex.ToString());
				}
				catch (Exception e)
				{
					Log(WtLogLevel.Error, "Error In Run Method: " + e.ToString());
					Log(WtLogLevel.Error, e.StackTrace);
					Log(WtLogLevel.Error, e.Source.ToString());
				}
			}
			Log(WtLogLevel.Trace, "Exiting Run Method");
		}
		#endregion

		#region GetHostIp()
		private IPAddress GetHostIp()
		{
			IPAddress hostIp                       = Dns.GetHostEntry("").AddressList[0];
			String sUseIp                          = Pelmevia.Utility.PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "UseIP", "");

			if (sUseIp.Length > 0)
			{	// Pick the address that starts with the configured prefix
				IPAddress[] addresses              = Dns.GetHostEntry("").AddressList;
				for (int i = 0; i < addresses.Length; i++)
				{
					String sAddress                = addresses[i].ToString();
					// The length check keeps Substring from throwing on an address shorter than
					// the prefix.
					if (!String.IsNullOrEmpty(sAddress) && sAddress.Length >= sUseIp.Length && sAddress.Substring(0, sUseIp.Length) == sUseIp)
						hostIp                     = addresses[i];
				}
			}
			return hostIp;
		}
		#endregion

		#region EnqueueTheSchedules()
		/// <summary>
		/// Loads every schedule marked Active and enqueues the due ones by type. Backup schedules
		/// always qualify; download and sync schedules need clock polling, and the two email types
		/// also need a working mail sender. Any other type is skipped.
		/// </summary>
		private void EnqueueTheSchedules()
		{
			try
			{
				//added 07/03/07, so it won't create every schedule as an 'Epoch' time.
				//This code returns every SystemScheduleId that is Active.
				var qrySchedule                                = new WtSchedules();
				qrySchedule.AddKeyField( "active" );
				qrySchedule.Active                             = (int)ScheduleState.Active;
				
				// Logging is raised to Error only while the schedules are retrieved, and the
				// earlier level and thread-name setting are restored right after.
				int wtl=PelmeviaLogger.LogLevel;
				PelmeviaLogger.LogLevel=(int) WtLogLevel.Error;
				PelmeviaLogger.LogThreadName                         = true;

				WtSchedules[] schedules                       = qrySchedule.RetrieveArray();
				PelmeviaLogger.LogLevel                            = wtl;	// Return to normal logging
				PelmeviaLogger.LogThreadName                         = PelmeviaLogger.LogLevel == (int) WtLogLevel.Debug;

				foreach (WtSchedules schedule in schedules)
				{
				    switch (schedule.Type)
				    {
				        case (int)ScheduleTypes.Backup:
							EnqueueTheSchedule(schedule);
							break;

						case (int)ScheduleTypes.Download:
							if (m_ServerProperties.bPollingClocks)
								EnqueueTheSchedule(schedule);
							break;

						case (int)ScheduleTypes.Sync:
							if (m_ServerProperties.bPollingClocks)
								EnqueueTheSchedule(schedule);
							break;

						case (int)ScheduleTypes.EmailAlert:
							if (m_bMailInitializedOK && m_ServerProperties.bPollingClocks)
								EnqueueTheSchedule(schedule);
							break;

						case (int)ScheduleTypes.EmailNotification:
							if (m_bMailInitializedOK && m_ServerProperties.bPollingClocks)
								EnqueueTheSchedule(schedule);
							break;
					}  //end switch schedule type
				}
			}
			catch( Exception ex)
			{
				PelmeviaLogger.Log( WtLogLevel.Error, ex.Message);
			}
		}
		#endregion

		#region EnqueueTheSchedule()
		/// <summary>
		/// Decides by frequency whether a schedule is due now and, if so, puts it on m_queue. A
		/// schedule with errors and more than 10 tries is turned off (Once) or pushed to the next
		/// period with Trys reset to 0 (Daily, Weekly and Monthly).
		/// </summary>
		private void EnqueueTheSchedule(WtSchedules schedule)
		{
			try
			{
				DateTime dtNow                                        = DateTime.Now;

				switch (schedule.Frequency)
				{

                    // Due once now has reached ScheduleTime; it runs only if ScheduleTime is later
                    // than ServiceRun, otherwise it has already been serviced and is set to Active
                    // 3.
                    case (int)ScheduleTimes.Once:          
						if (dtNow >= schedule.ScheduleTime)
						{
							if (schedule.ScheduleTime > schedule.ServiceRun)
							{
								if ((schedule.Error != 0) && (schedule.Trys > 10))
								{ // We've tried to many times and the error has occured.
									// Lets turn it off so we can't keep trying.
									schedule.Active           = 3;
									schedule.Trys             = 0;
									// The key field makes Update write back to this schedule's own
									// row.
									schedule.AddKeyField("schedule_id");
									schedule.Update();
									Log(WtLogLevel.Trace, "Inactivated once schedule due to repeated errors for clock " + schedule.ClockId + " - schedule type: " + schedule.Type);
								}
								else
								{
									m_queue.Enqueue(schedule);
									Log(WtLogLevel.Debug, "Scheduled clock " + schedule.ClockId + " for " + schedule.Type);
								}
							}
							else
							{
								schedule.Active           = 3;
								schedule.AddKeyField("schedule_id");
								schedule.Update();
							}
						}
						break;

					case (int)ScheduleTimes.Daily:
						DateTime dtStaticSchedule     = PelmeviaTime.Members.EqualizeDate(schedule.ScheduleTime);
						DateTime dtStaticNow          = PelmeviaTime.Members.EqualizeDate(dtNow);
						DateTime dtStaticServiceRun   = PelmeviaTime.Members.EqualizeDate(schedule.ServiceRun);
						// The time of day is compared after EqualizeDate; the day check allows one
						// run per calendar day number of LastRun.
						if (dtStaticNow >= dtStaticSchedule)
						{
							if (dtNow.Day != schedule.LastRun.Day)
							{
								if ((schedule.Error != 0) && (schedule.Trys > 10))
								{
									// Setting ServiceRun to today defers the schedule; it will be
									// tried again the next day.
									schedule.ServiceRun     = dtStaticNow;
									schedule.Trys           = 0;
									schedule.AddKeyField("schedule_id");
									schedule.Update();
									Log(WtLogLevel.Trace, "Reset daily schedule to try again tomorrow due to repeated errors for clock " + schedule.ClockId + " - schedule type: " + schedule.Type);
								}
								else
								{
									m_queue.Enqueue(schedule);
									Log(WtLogLevel.Debug, "Scheduled clock " + schedule.ClockId + " for " + schedule.Type);
								}
							}
						}
						break;

					case (int)ScheduleTimes.Weekly:
						// Offset of the schedule within its own week. For example, if a week
						// starts on Sunday, a Wednesday 08:00 schedule gives 3 days, and
						// scheduleThisWeek becomes this week's Wednesday, timed 08:00 by the next
						// line.
						TimeSpan schTime              = schedule.ScheduleTime-PelmeviaTime.Members.GetFirstDayOfThisWeek(schedule.ScheduleTime);
						int nNumDiffDay               = schTime.Days;
						DateTime scheduleThisWeek     = PelmeviaTime.Members.GetFirstDayOfThisWeek(dtNow).
                            AddDays(nNumDiffDay);

						DateTime myScheduleThisWeek   = new DateTime(scheduleThisWeek.Year,scheduleThisWeek.Month,scheduleThisWeek.Day,schedule.ScheduleTime.Hour,schedule.ScheduleTime.Minute,schedule.ScheduleTime.Second);

						TimeSpan diffServiceRun       = dtNow - schedule.ServiceRun;

						// A ServiceRun above MinValue means the schedule has run before.
						if (schedule.ServiceRun > DateTime.MinValue)
						{
							if ((schedule.Error != 0) && (schedule.Trys > 10))
							{
								schedule.ServiceRun               = dtNow;
								schedule.Trys                     = 0;
								schedule.AddKeyField("schedule_id");
								schedule.Update();
								Log(WtLogLevel.Trace, "Reset weekly schedule to try again next week due to repeated errors for clock " + schedule.ClockId + " - schedule type: " + schedule.Type);
							}
							else if((int)diffServiceRun.TotalDays > 7)
							{
								m_queue.Enqueue(schedule);
								Log(WtLogLevel.Debug, "Scheduled clock " + schedule.ClockId + " for " + schedule.Type);
							}
							else if (dtNow >= myScheduleThisWeek && schedule.ServiceRun  <= myScheduleThisWeek)
							{
								m_queue.Enqueue(schedule);
								Log(WtLogLevel.Debug, "Scheduled clock " + schedule.ClockId + " for " + schedule.Type);
							}
						}
						else if (dtNow >= myScheduleThisWeek)
						{
							m_queue.Enqueue(schedule);
							Log(WtLogLevel.Debug, "Scheduled clock " + schedule.ClockId + " for " + schedule.Type);
						}
						
						break;

					case (int)ScheduleTimes.Monthly:
						int day                       = schedule.ScheduleTime.Day;
						int nowDay                    = dtNow.Day;
						int srvDay                    = schedule.ServiceRun.Day;

						// Days 29 to 31 move to the current month's last day: day 31 in April
						// becomes 30, and day 29 in a 31-day month becomes 31.
						if (day >= 29)
						{
							day = System.DateTime.DaysInMonth(dtNow.Year,dtNow.Month);
						}

						DateTime myScheduleThisMonth   = new DateTime(dtNow.Year, dtNow.Month, day, schedule.ScheduleTime.Hour, schedule.ScheduleTime.Minute, schedule.ScheduleTime.Second);
						TimeSpan diffServiceRunMonth   = dtNow - schedule.ServiceRun;

						// January's previous month is December of the year before.
						int prevMonth                  = dtNow.Month > 1 ? dtNow.Month - 1 : 12;
						int prevYear                   = dtNow.Month > 1 ? dtNow.Year : dtNow.Year - 1;

						int daysInPrevMonth            = System.DateTime.DaysInMonth(prevYear,prevMonth);

						if (schedule.ServiceRun > DateTime.MinValue)
						{
							if ((schedule.Error != 0) && (schedule.Trys > 10))
							{
								schedule.ServiceRun               = dtNow;
								schedule.Trys                     = 0;
								schedule.AddKeyField("schedule_id");
								schedule.Update();
								Log(WtLogLevel.Trace, "Reset monthly schedule to try again next month due to repeated errors for clock " + schedule.ClockId + " - schedule type: " + schedule.Type);
							}
							else if((int)diffServiceRunMonth.TotalDays > daysInPrevMonth)
							{
								m_queue.Enqueue(schedule);
								Log(WtLogLevel.Debug, "Scheduled clock " + schedule.ClockId + " for " + schedule.Type);
							}
							else if (dtNow >= myScheduleThisMonth && schedule.ServiceRun  <= myScheduleThisMonth)
							{
								m_queue.Enqueue(schedule);
								Log(WtLogLevel.Debug, "Scheduled clock " + schedule.ClockId + " for " + schedule.Type);
							}
						}
						else if (dtNow >= schedule.ScheduleTime)
						{
							m_queue.Enqueue(schedule);
							Log(WtLogLevel.Debug, "Scheduled clock " + schedule.ClockId + " for " + schedule.Type);
						}
						break;

				}
			}
			catch( Exception ex)
			{
				// An error is logged for this schedule only; the caller moves on to the next
				// schedule.
				Log( WtLogLevel.Error, ex.Message);
			}
		}
		#endregion
	}
}
