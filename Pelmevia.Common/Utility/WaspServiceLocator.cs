/*
 * Finds WaspTime servers on the local network by UDP broadcast and saves the chosen server's
 * address and port to the current user's registry options. AutoPollingService binds a reply
 * socket, shows a progress dialog, and sends up to three broadcast probes. After the first reply
 * it collects further replies into a table keyed by IP address. It then picks the only server
 * found, or asks the user to choose when several are found. The method returns 0 when a server was
 * chosen, 1 when the user cancelled the choice, and -1 when none was found or the pick was not in
 * the table.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Diagnostics;

using Pelmevia;
using Pelmevia.Utility;

namespace Pelmevia.Utility
{
    public class PelmeviaServiceLocator
    {
        //===================================================
        // Define Services available for Polling
        //===================================================
        public enum ServiceType
        {
            WaspTime = 0,                   // PELRINEX
        }


        //===================================================
        // Define the service names
        //===================================================
        private const string WASPTIME_SERVICE = "Polling WaspTime Service";


        public static string DebugTouch()
        {
            return "Touch";
        }

        /// <summary>
        /// Returns 0, 1 or -1 as the overview describes; sTextName is used only in the dialog
        /// wording.
        /// </summary>
        public static int AutoPollingService(PelmeviaServiceLocator.ServiceType appName, string sTextName)
        {
            int nResult = 0;
            // Any enum value ends up with the WaspTime name, because the default case leaves this
            // initial value unchanged.
            string sAppName = WASPTIME_SERVICE;

            switch (appName)
                {
                case ServiceType.WaspTime:
                    sAppName = WASPTIME_SERVICE;
                    break;
                default:                                        
                    break;
            }

            WtUdpClient udpClient = new WtUdpClient();
            WtUdpClient udpServer = new WtUdpClient();
            Hashtable htServices =  new Hashtable();

            DlgPolling dlgPolling = new DlgPolling();
            // The ASCII service name is the whole probe payload that servers answer.
            Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes (sAppName);            
            try
            {

                
                // The reply socket is bound before anything is sent, so a reply that arrives right
                // after the broadcast can still be received.
                IPEndPoint RecvFromEndPoint = new IPEndPoint(IPAddress.Any, 65526);
                udpServer.WtBind(RecvFromEndPoint);
                
                dlgPolling.Text = "Looking For " + sTextName +  " Server...";

                string sAppendURLText = "The " + sTextName + " Server for the data was not found. \n Locating Server. \n";
                dlgPolling.lblPollingInfo.Text = sAppendURLText + "Seaching for the server...";
                dlgPolling.Show();
                dlgPolling.Refresh();

                for (int i =0; i<3; i++)
                {
                    dlgPolling.lblPollingInfo.Text = sAppendURLText + "Seaching for the server... ";
                    dlgPolling.lblPollingInfo.Text += " (Try " + i.ToString() + " of 3) " ;
                    dlgPolling.Refresh();
                    Byte[] receiveBytes = new Byte[512];

                    Trace.WriteLine("Sending broadcast message to poll WaspTime Service");

                    // The target comes from the "Discovery Address" registry option and falls back
                    // to the all-ones broadcast address. Probes go to port 65525, while replies
                    // are read on 65526.
                    udpClient.Send(sendBytes, sendBytes.Length, PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Discovery Address", "255.255.255.255"), 65525); 

                    Trace.WriteLine(DateTime.Now.ToString() + "  Waiting for Response.");

                    try
                    {
                        // Waits for a first reply with a 2000 timeout passed to WtUdpClient.
                        receiveBytes =  udpServer.Receive(ref RecvFromEndPoint,2000);
                        // Setting i to 3 stops any further broadcasts once any reply has arrived.
                        // The collection loop below still runs for this pass.
                        i = 3;
                    }

                    catch (SocketException e)
                    {
                        //if it's a timeout and we haven't done this three times, continue
                        if (e.ErrorCode == 10060 && i < 3)
                        {
                            // Every timeout moves to the next probe. After the third timeout the
                            // loop ends with an empty table, and the method returns -1.
                            continue;
                        }
                        else
                        {
                            throw e;
                        }  
                    }

                    DateTime dtTimeOut = DateTime.Now.AddSeconds(5);
                    string receiveString = Encoding.ASCII.GetString(receiveBytes);

                    // Keeps reading replies while the 5-second window is open or the last read
                    // returned text. Once past the deadline, a timed-out read leaves the string
                    // empty and ends the loop.
                    while ((DateTime.Now < dtTimeOut) || ( receiveString.Length > 0))
                    {                       
                        Trace.WriteLine(DateTime.Now.ToString() + "  Got Reponse:    " + receiveString);

                        if (receiveString.StartsWith("Response From WaspTime Service"))
                        {
                            string sIP = "";
                            int    nPort = 0;

                            int nLocation = receiveString.IndexOf('|');

                            if (nLocation > 0)
                            {
                                receiveString = receiveString.Substring(nLocation + 1, receiveString.Length - nLocation - 1);
                                nLocation = receiveString.IndexOf('|');
                                if (nLocation > 0)
                                {
                                    sIP = receiveString.Substring(0, nLocation);
                                    // A port field that is not a number makes Convert.ToInt32
                                    // throw, and that exception is not caught here.
                                    nPort = Convert.ToInt32(receiveString.Substring(nLocation + 1, receiveString.Length - nLocation - 1));

                                    // A repeat reply from the same IP is ignored, so the first
                                    // port reported for that IP is kept.
                                    if (!htServices.ContainsKey(sIP))
                                    {
                                        // Replies naming this host are never offered; they are
                                        // only logged as excluded.
                                        if (sIP != "DEVHOST.example") {
                                            htServices.Add(sIP, nPort);
                                            dlgPolling.lblPollingInfo.Text = sAppendURLText + " Found " + htServices.Count.ToString() + " Server(s)";
                                            dlgPolling.Refresh();
                                        }
                                        else
                                        {
                                            PelmeviaLogger.Log( WtLogLevel.Warning, "Excluding Server DEVHOST.example");
                                        }
                                    }
                                }
                            }
                        }
                        // The string is cleared so the loop condition depends on the next read. If
                        // that read times out, only the deadline keeps the loop going.
                        receiveString = "";

                        try
                        {
                            receiveBytes = new Byte[512];
                            receiveBytes = udpServer.Receive(ref RecvFromEndPoint, 2000);
                            receiveString = Encoding.ASCII.GetString(receiveBytes);
                        }

                        catch (SocketException e)
                        {  
                            // Timeouts here are swallowed so the loop can check its deadline; any
                            // other socket error propagates to the outer catch.
                            if (e.ErrorCode != 10060 )
                            {
                                throw e;
                            }
                        }

                    }//Second while loop
                }//First for loop
            }//Try

            catch (SocketException e)
            {
                // Non-timeout socket errors are logged and rethrown to the caller after the
                // finally block runs. A timeout is only logged, and the table decides the result.
                if (e.ErrorCode != 10060)
                {
                    PelmeviaLogger.Log(WtLogLevel.Warning, e.ToString());
                    throw e;
                }
                PelmeviaLogger.Log(WtLogLevel.Warning, "While searching for servers the UDP request Timed Out - Service Not Found");
            }
            finally
            {
                // The reply port is fixed, so it is released for the next search.
                udpServer.Close();
                udpClient.Close();
            }
            

            // The dialog is closed before any selection dialog is shown.
            dlgPolling.Hide();
            dlgPolling.Close();

            
            if (htServices.Count > 0)
            {
                bool bMatchFound = false;
                string sIP = "";
                int    nPort = 0;

                if (htServices.Count > 1)
                {
                    // With two or more servers, the user picks one from a list built from the
                    // table. Cancelling returns 1, and nothing is saved.
                    DlgSelectList  dlgServiceList = new DlgSelectList(htServices);
                    DialogResult    dlgResult;
                    dlgResult = dlgServiceList.ShowDialog();

                    if (dlgResult == DialogResult.OK)
                    {
                        // The selection is accepted only if its IP is a key in the table;
                        // otherwise the result is -1.
                        if (htServices.ContainsKey(dlgServiceList.SelectedIpAddress))
                        {
                            sIP = dlgServiceList.SelectedIpAddress;
                            nPort = dlgServiceList.SelectedPort;
                            bMatchFound = true;
                        }
                        else
                        {
                            PelmeviaLogger.Log(WtLogLevel.Warning, "AutoPollingService: Picked IP not in list");
                            nResult  = -1;
                        }
                    }
                    else
                    {
                        nResult  = 1;
                    }
                    
                }
                else if (htServices.Count == 1)
                {
                    // We only have one entry
                    foreach (DictionaryEntry myEntry in htServices)
                    {
                        // The table holds exactly one entry here, so the loop runs once.
                        sIP = myEntry.Key.ToString();
                        nPort = Convert.ToInt32(myEntry.Value);
                        bMatchFound = true;
                    }
                }
                else
                {
                    nResult  = -1;
                }

                //Select from one from the array
                if (bMatchFound)
                {
                    // The registry is written only when a server was chosen, so earlier settings
                    // survive a failed or cancelled search.
                    PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Name", sIP);
                    PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Port", nPort);
                }
            }
            else
            {
                nResult  = -1;
            }

            return nResult;
        }
    }
}
