// Stand-in for the fingerprint reader (a USB sensor driven through its ActiveX control
// AxZKFPEngXControl.AxZKFPEngX), for the members the fingerprint utility calls. There is no sensor here:
// the finger is a file whose path the environment variable PELMEVIA_FINGERPRINT_FILE names. The engine
// starts only when that variable is set. While the file exists a finger lies on the sensor: each tick of
// the control's timer (Interval ms) is one touch, read from the file. During an enrollment EnrollCount
// touches that read the same bytes make the template (those bytes), reported by OnEnroll; touches that
// differ fail the enrollment. A capture outside an enrollment reports the bytes through OnCapture.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxZKFPEngXControl
{
    public delegate void IZKFPEngXEvents_OnEnrollEventHandler(object sender, IZKFPEngXEvents_OnEnrollEvent e);
    public delegate void IZKFPEngXEvents_OnCaptureEventHandler(object sender, IZKFPEngXEvents_OnCaptureEvent e);
    public delegate void IZKFPEngXEvents_OnFeatureInfoEventHandler(object sender, IZKFPEngXEvents_OnFeatureInfoEvent e);
    public delegate void IZKFPEngXEvents_OnEnrollToFileEventHandler(object sender, IZKFPEngXEvents_OnEnrollToFileEvent e);

    public class IZKFPEngXEvents_OnEnrollEvent
    {
        public bool actionResult;
        public object aTemplate;
        public IZKFPEngXEvents_OnEnrollEvent(bool actionResult, object aTemplate)
        {
            this.actionResult = actionResult;
            this.aTemplate = aTemplate;
        }
    }

    public class IZKFPEngXEvents_OnCaptureEvent
    {
        public bool actionResult;
        public object aTemplate;
        public IZKFPEngXEvents_OnCaptureEvent(bool actionResult, object aTemplate)
        {
            this.actionResult = actionResult;
            this.aTemplate = aTemplate;
        }
    }

    public class IZKFPEngXEvents_OnFeatureInfoEvent
    {
        /// <summary>0 for a good touch.</summary>
        public int aQuality;
        public IZKFPEngXEvents_OnFeatureInfoEvent(int aQuality) { this.aQuality = aQuality; }
    }

    public class IZKFPEngXEvents_OnEnrollToFileEvent
    {
        public int actionResult;
        public IZKFPEngXEvents_OnEnrollToFileEvent(int actionResult) { this.actionResult = actionResult; }
    }

    public class AxZKFPEngX : Control, ISupportInitialize
    {
        /// <summary>The environment variable that names the finger file.</summary>
        public const string FingerFileVariable = "PELMEVIA_FINGERPRINT_FILE";

        private readonly Timer m_Timer = new Timer();
        private bool m_bActive;
        private bool m_bEnrolling;
        private bool m_bCapturing;
        private byte[] m_FirstTouch;
        private int m_nTouches;

        public event IZKFPEngXEvents_OnEnrollEventHandler OnEnroll;
        public event IZKFPEngXEvents_OnCaptureEventHandler OnCapture;
        public event IZKFPEngXEvents_OnFeatureInfoEventHandler OnFeatureInfo;
        public event IZKFPEngXEvents_OnEnrollToFileEventHandler OnEnrollToFile;
        public event EventHandler OnFingerTouching;
        public event EventHandler OnFingerLeaving;

        public AxZKFPEngX()
        {
            m_Timer.Interval = 500;
            m_Timer.Tick += new EventHandler(Touch);
        }

        public int SensorIndex { get; set; }
        public int EnrollCount { get; set; } = 3;
        public string RegTplFileName { get; set; } = "";
        public string VerTplFileName { get; set; } = "";
        public int Threshold { get; set; }
        public AxHost.State OcxState { get; set; }

        /// <summary>Milliseconds between two reads of the finger file.</summary>
        public int Interval
        {
            get { return m_Timer.Interval; }
            set { m_Timer.Interval = value; }
        }

        public bool Active { get { return m_bActive; } }
        public bool EngineValid { get { return m_bActive; } }
        public bool IsRegister { get { return m_bEnrolling; } }

        /// <summary>0 when the sensor is there (the finger file is named), 1 when it is not.</summary>
        public int InitEngine()
        {
            m_bActive = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(FingerFileVariable));
            return m_bActive ? 0 : 1;
        }

        public void EndEngine()
        {
            CancelEnroll();
            CancelCapture();
            m_bActive = false;
        }

        public void BeginEnroll()
        {
            if (!m_bActive) return;
            m_bEnrolling = true;
            m_nTouches = 0;
            m_FirstTouch = null;
            m_Timer.Start();
        }

        public void BeginCapture()
        {
            if (!m_bActive) return;
            m_bCapturing = true;
            m_Timer.Start();
        }

        public void CancelEnroll()
        {
            m_bEnrolling = false;
            if (!m_bCapturing) m_Timer.Stop();
        }

        public void CancelCapture()
        {
            m_bCapturing = false;
            if (!m_bEnrolling) m_Timer.Stop();
        }

        /// <summary>There is no template cache here: nothing is identified (-1).</summary>
        public int IdentificationInFPCacheDB(int fpcHandle, object aTemplate, ref int score, ref int processedFPNumber)
        {
            score = 0;
            processedFPNumber = 0;
            return -1;
        }

        /// <summary>Two templates match when their bytes are equal.</summary>
        public bool VerFinger(ref object regTemplate, object verTemplate, bool doLearning, ref bool regChanged)
        {
            regChanged = false;
            return Same(regTemplate as byte[], verTemplate as byte[]);
        }

        private static bool Same(byte[] a, byte[] b)
        {
            if (a == null || b == null || a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i]) return false;
            return true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void Touch(object sender, EventArgs e)
        {
            string sFile = Environment.GetEnvironmentVariable(FingerFileVariable);
            if (string.IsNullOrEmpty(sFile) || !File.Exists(sFile)) return;
            byte[] finger = File.ReadAllBytes(sFile);

            // No touch is read while the handlers of this one run (they may show a message box).
            m_Timer.Stop();
            if (OnFingerTouching != null) OnFingerTouching(this, EventArgs.Empty);
            if (OnFeatureInfo != null) OnFeatureInfo(this, new IZKFPEngXEvents_OnFeatureInfoEvent(finger.Length > 0 ? 0 : 1));
            if (OnFingerLeaving != null) OnFingerLeaving(this, EventArgs.Empty);

            if (finger.Length > 0 && m_bEnrolling)
            {
                bool bSame = m_FirstTouch == null || Same(m_FirstTouch, finger);
                if (m_FirstTouch == null) m_FirstTouch = finger;
                m_nTouches++;
                if (!bSame || m_nTouches >= EnrollCount)
                {
                    m_bEnrolling = false;
                    if (OnEnroll != null) OnEnroll(this, new IZKFPEngXEvents_OnEnrollEvent(bSame, bSame ? m_FirstTouch : null));
                }
            }
            else if (finger.Length > 0 && m_bCapturing)
            {
                if (OnCapture != null) OnCapture(this, new IZKFPEngXEvents_OnCaptureEvent(true, finger));
            }
            if (m_bActive && (m_bEnrolling || m_bCapturing)) m_Timer.Start();
        }
    }
}
