using System;
using System.Collections.Generic;
using System.Threading;
using Pelmevia.Utility;

namespace PelriNex
{
    /// <summary>
    /// Tracks named worker threads and restarts any that have died, with the same start delegate
    /// and name, every PoolingInterval ms.
    /// </summary>
    public class WtThreadPool
    {
        // Retain this thread reference, so it can be stopped (if necessary) at the end of execution
        private Thread m_pThreadMonitor;

        // Get a collection of all the threads currently running and without really worrying 
        // about what they are, keep their StartProc in a dictionary, too!
        private Dictionary<Thread, ThreadStart> m_ThreadCollection;

        // Guards every access to m_ThreadCollection
        private readonly object m_SyncRoot = new object();
        #region Utility Functions

        private void LogMsg(string msg)
        {
            PelmeviaLogger.Log(WtLogLevel.Info, msg);
        }
        #endregion

        public bool HasThread(string sThreadName)
        {
            bool bThreadExits = false;
            try
            {
                // Enumerates under the lock shared with StartNewThread and the supervisor.
                lock (m_SyncRoot)
                {
                Dictionary<Thread, ThreadStart>.Enumerator enumerator1 = m_ThreadCollection.GetEnumerator();
                while (enumerator1.MoveNext())
                {
                    Thread t = enumerator1.Current.Key;

                    if (t.Name != null && t.Name.Equals(sThreadName))
                    {
                        bThreadExits = true;
                        break;
                    }
                }
                }
            }
            catch (Exception e)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception in HasThread " + e.Message);
            }

            return bThreadExits;
        
        }
        /// <summary>
        /// Ms between supervisor sweeps. Zero or less skips the sweeps, but the loop still sleeps
        /// that value.
        /// </summary>
        private int m_PoolingInterval = 60000;
        public WtThreadPool()    // Class constructor
        {
            // Start the SUPERVISOR thread
            Init();
        }

        private void Init()
        {
            // Create SUPERVISOR thread only if it's not already up
            // NOTE: One should never specify thread priorities. Ever!
            // NOTE: Thread priorities don't work as expected! Don't use them!
            try
            {
                if (m_pThreadMonitor == null)
                {
                    // m_pThreadMonitor is always null here, since Init is called once from the
                    // constructor.
                    m_pThreadMonitor = new Thread(new ThreadStart(this.SuperviseThreads));
                    m_pThreadMonitor.IsBackground = true;
                }

                // Get a collection of all the threads currently running - no really worrying 
                // about what they are, and keep their StartProc in a dictionary, too!
                m_ThreadCollection = new Dictionary<Thread, ThreadStart>();

                // Start the SUPERVISOR thread
                m_pThreadMonitor.Start();
            }
            catch (Exception ex)
            {
                LogMsg("Couldn't start SUPERVISOR thread: " + ex.Message);
            }
        }

        #region Properties

        public int PoolingInterval
        {
            get { return m_PoolingInterval; }
            set { m_PoolingInterval = value; }
        }

        #endregion

        private void SuperviseThreads()
        {
                // This thread should really just pool, since it doesn't need to have lower priority that
                // threads it monitors.
                try
                {
                    // Never exits; the supervisor thread is a background thread, so it does not
                    // keep the process alive.
                    while (true)
                    {
                        lock (m_SyncRoot)
                        {
                        try
                        {
                            if ((m_pThreadMonitor != null) && (m_ThreadCollection != null) && (m_PoolingInterval > 0))
                            {
                                Thread.CurrentThread.Priority = ThreadPriority.Lowest;

                                Dictionary<Thread, ThreadStart>.Enumerator enumerator1 = m_ThreadCollection.GetEnumerator();

                                List<Thread> threadKey = new List<Thread>();

                                while (enumerator1.MoveNext())
                                {
                                    KeyValuePair<Thread, ThreadStart> x = enumerator1.Current;
                                    Thread t = x.Key;
                                    ThreadStart p = x.Value;

                                    if (t.IsAlive == false)
                                    {
                                        // Dead threads are only collected here, because changing
                                        // the dictionary during enumeration would throw.
                                        threadKey.Add(t);
                                    }

                                    Thread.Sleep(0);
                                }

                                foreach (Thread t in threadKey)
                                {
                                    LogMsg("SUPERVISOR : Thread was DEAD. Restarting... " + ((t.Name != null) ? (t.Name) : ""));

                                    ThreadStart p = m_ThreadCollection[t];
                                    m_ThreadCollection.Remove(t);
                                    // A stopped Thread cannot be started again, so a new one is
                                    // built from the saved delegate. A thread that keeps exiting
                                    // is restarted every sweep without limit.
                                    Thread tOld = new Thread(new ThreadStart(p));
                                    tOld.Name = t.Name;

                                    m_ThreadCollection.Add(tOld, p);
                                    tOld.Start();

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogMsg("Error in superviser thread. " + ex.Message);
                        }
                        }

                        Thread.Sleep(m_PoolingInterval);
                    }
                }
                catch (Exception ex)
                {
                    LogMsg("Error in superviser thread. " + ex.Message);
                }
            
        }

        public void StartNewThread(string sThreadName, ThreadStart threadFn)
        {
            try
            {
                // An empty name leaves the thread unnamed, so HasThread cannot find it.
                Thread t = new Thread(threadFn);
                if (sThreadName != "")
                {
                    t.Name = sThreadName;
                }
                
                // Added before Start so the supervisor can never miss a thread that exits at once.
                lock (m_SyncRoot)
                {
                    m_ThreadCollection.Add(t, threadFn);
                    t.Start();
                }
            }
            catch (Exception ex)
            {
                LogMsg("Couldn't start new thread. " + ex.Message);
            }
        }

        public void StartNewThread(ThreadStart threadFn)
        {
            try
            {
                this.StartNewThread(string.Empty, threadFn);
            }
            catch (Exception ex)
            {
                LogMsg("Couldn't start new thread. " + ex.Message);
            }
        }
    }

}
