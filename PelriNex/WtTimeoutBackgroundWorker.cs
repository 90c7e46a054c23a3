/*
 * Runs a delegate on a thread-pool thread and blocks the caller until the delegate finishes or the
 * Timeout elapses. A caller sets WorkToDo and ObjectParameter, calls RunBackgroundTask, and then
 * reads ReturnObject. Completion is signalled through a fresh AutoResetEvent for each run.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Pelmevia.Utility;


namespace PelriNex
{
    public delegate object WtTimeoutBackgroundWorker_Delegate(object objState);

    public class WtTimeoutBackgroundWorker
    {
        /// <summary>
        /// Each run replaces this field with the event created for that run.
        /// </summary>
        private AutoResetEvent _eventWaitHandle = new AutoResetEvent(false);
        //Note: Just use a timeout value of -1, as I have not put deep thought into the implications of what killing the thread would mean to remoting calls.

        private int m_Timeout = -1;

        WtTimeoutBackgroundWorker_Delegate m_wtTimeoutBackgroundWorkerDelegate;
        object m_DataObject;
        object m_ReturnObject;    

        public WtTimeoutBackgroundWorker()
        {
        }

        public WtTimeoutBackgroundWorker_Delegate WorkToDo
        {
            get { return m_wtTimeoutBackgroundWorkerDelegate; }
            set { m_wtTimeoutBackgroundWorkerDelegate = value; }
        }

        /// <summary>
        /// Timeout is the wait in milliseconds passed to WaitOne. The default of -1 waits with no
        /// time limit.
        /// </summary>
        public int Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }

        public object ObjectParameter
        {
            get 
            {
                return m_DataObject; 
            }
            set 
            {
                m_DataObject = value; 
            }
        }

        public object ReturnObject
        {
            get { return m_ReturnObject; }
        }

        /// <summary>
        /// The event is set in finally, so the waiting caller is released even if WorkToDo throws.
        /// An exception is logged and not rethrown, which leaves ReturnObject holding its previous
        /// value.
        /// </summary>
        private void _internalDoWork(object objectState, AutoResetEvent eventWaitHandle)
        {
            try
            {
                try
                {
                    if (WorkToDo != null)
                    {
                        m_ReturnObject = WorkToDo(objectState);
                    }
                }
                catch (Exception ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Fatal, ex.Message);
                }
            }
            finally { eventWaitHandle.Set(); }
        }

        public bool RunBackgroundTask()
        {
            bool bTimeout = false;

            try
            {
                if (WorkToDo != null)
                {
                    PelmeviaLogger.Log(WtLogLevel.Info, "Starting background task");

                    // A new event is created for each call, so a late signal from an earlier run's
                    // work cannot end this wait.
                    AutoResetEvent eventWaitHandle = new AutoResetEvent(false);
                    _eventWaitHandle = eventWaitHandle;

                    ThreadPool.QueueUserWorkItem(state => _internalDoWork(state, eventWaitHandle), ObjectParameter);

                    // WaitOne returns true when the event is signalled and false on timeout, so
                    // the returned flag means the work completed. For example, with Timeout 5000
                    // and work that takes 8 seconds, the call returns false after 5 seconds while
                    // the work keeps running and may still assign ReturnObject afterwards.
                    bTimeout = eventWaitHandle.WaitOne(Timeout, false);

                    if(bTimeout)
                    {
                        PelmeviaLogger.Log(WtLogLevel.Info, "Background task completed");
                    }
                    else
                    {
                        PelmeviaLogger.Log(WtLogLevel.Info, "!!!Background task timeout!!!");
                    }
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, ex.Message);
            }

            return bTimeout;
        }
    }
}
