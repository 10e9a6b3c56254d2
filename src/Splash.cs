/*
 * Shows a borderless splash window on its own background thread, with its own message loop, while
 * the calling thread reports progress and meter details through static methods. Most static
 * setters only write fields on the shared instance; a 50 ms timer tick on the splash thread copies
 * those fields into the labels and progress bar and steps the opacity. ShowSplashScreen must run
 * first, because every other static method returns without effect while no instance exists.
 * CloseForm makes the opacity step negative, so the tick fades the window out and closes it, and
 * it clears the static reference so later calls do nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SplashScreen
{
    public partial class Splash : Form
    {
        /// <summary>
        /// The shared instance. It is null before ShowSplashScreen and after CloseForm, and every
        /// static method checks it before doing anything.
        /// </summary>
        static Splash frmSplash = null;
        static System.Threading.Thread ms_oThread = null;

        /// <summary>
        /// Opacity change per tick. At 50 ms a tick, 0.05 reaches full opacity after 20 ticks,
        /// about one second. CloseForm replaces it with the negated decrement, and its sign is what
        /// makes the tick handler fade in or fade out.
        /// </summary>
        double m_dblOpacityIncrement = 0.05;
        double m_dblOpacityDecrement = 0.08;
        const int TIMER_INTERVAL = 50;

        string m_sStatus;
        /// <summary>
        /// Progress counters. SetStatus adds one per call, and the tick handler clamps the value to
        /// the maximum before showing it.
        /// </summary>
        int m_nPBMax = 5;
        int m_nPBValue = 0;
        string m_sModel = "";   //meter model name
        string m_sName = "";    //meter vendor name
        string m_sFWRev = "";   //meter F/W version
        string m_sVersion = "V1.00";            //UI S/W version
        string m_sOEM = "Galvafen Instruments._常州安柏精密仪器有限公司";
        string m_sSoftware = "HANDHELD LCR METER_手持LCR数字电桥";
        /// <summary>
        /// Lines gathered by UpdateMultiMeterInfo. Once this is non-empty, the tick handler shows
        /// this list instead of the single model label.
        /// </summary>
        string m_sMultiModel = "";

        /// <summary>
        /// Counts fade-in ticks. m_alActualTimes holds the elapsed milliseconds at each reference
        /// point, measured from the first one.
        /// </summary>
        int m_iActualTicks = 0;
        System.Collections.ArrayList m_alActualTimes = new System.Collections.ArrayList();
        System.DateTime m_dtStart;
        bool m_bDTSet = false;
        int m_nLCID = General.Local.LCID_CHINESE;

        public Splash()
        {
            InitializeComponent();
            // The form starts fully transparent. The timer starts here, so fading begins as soon
            // as the message loop runs.
            Opacity = 0.0;
            UpdateTimer.Interval = TIMER_INTERVAL;
            UpdateTimer.Start();

            pbLoading.Maximum = m_nPBMax;
            m_nLCID = General.Local.GetLCID();

            lblModel.Text = m_sModel;
            lblName.Text = General.Local.Text(m_sName, m_nLCID);
            lblRev.Text = m_sVersion;

            m_sOEM = General.Local.Text(m_sOEM, m_nLCID);

            // Only an initial value; the tick handler rebuilds this text on every tick.
            lblOEM.Text = "(c)" + System.DateTime.Now.Year.ToString() + " " + m_sOEM;
            lblFW.Text = m_sFWRev;  //update meter F/W version

            m_sSoftware = General.Local.Text(m_sSoftware, m_nLCID);
            lblSoft.Text = m_sSoftware;

            picLogo.Visible = true;
            // A placeholder image until UpdateMeterInfo or SetLogo sets the logo.
            picLogo.Image = Properties.Resources.empty;
        }

        // ----------------------------------------------------------
        //使用线程显示启动画面
        // ----------------------------------------------------------
        public static void ShowSplashScreen(string sVer, int nPBMax)
        {
            if(frmSplash != null)
                return;

            // Windows Forms needs an STA thread. IsBackground keeps this thread from holding the
            // process open.
            ms_oThread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowForm));
            ms_oThread.IsBackground = true;
            ms_oThread.SetApartmentState(System.Threading.ApartmentState.STA);
            ms_oThread.Start();

            // Wait for frmSplash instance to be created
            while(frmSplash == null || !frmSplash.IsHandleCreated)
            {
                // Polls until ShowForm has set the instance and its window handle exists, so later
                // Invoke calls have a window to marshal to. The caller blocks for as long as that
                // takes.
                System.Threading.Thread.Sleep(TIMER_INTERVAL);
            }

            // These values are shown on the next timer tick.
            frmSplash.m_nPBMax = nPBMax;
            frmSplash.m_nPBValue = 0;
            frmSplash.m_sVersion = sVer;    //update software version
        }

        // ----------------------------------------------------------
        public static void CloseForm()
        {
            // Fills the progress bar before the fade-out.
            if(frmSplash != null) frmSplash.m_nPBValue = frmSplash.m_nPBMax;
            if(frmSplash != null && frmSplash.IsDisposed == false)
            {
                // Make it start going away
                frmSplash.m_dblOpacityIncrement = -frmSplash.m_dblOpacityDecrement;
            }
            // Only the references are cleared. The form keeps ticking until it reaches zero
            // opacity and closes itself, which ends Application.Run and its thread.
            ms_oThread = null;
            frmSplash = null;
        }

        // ----------------------------------------------------------
        public static void SetTitle(string sTitle)
        {
            if(frmSplash == null)
                return;

            // Only stored here; the label picks it up on the next tick.
            frmSplash.m_sSoftware = General.Local.Text(sTitle, frmSplash.m_nLCID);
        }

        // ----------------------------------------------------------
        public static void SetLogo(Image image)
        {
            if(frmSplash == null)
                return;

            // Invoke runs the assignment on the splash thread that owns picLogo, and waits for it
            // to finish.
            frmSplash.Invoke((MethodInvoker)(() => frmSplash.picLogo.Image = image));
        }

        // ----------------------------------------------------------
        public static void UpdateMeterInfo(string sModel, string sName, string sMeterRev, bool odm)
        {
            if(frmSplash == null)
                return;

            // An empty OEM text also makes the tick handler hide the logo while no multi-model
            // list exists.
            if(!odm)
            {
                frmSplash.m_sOEM = "";
            }
            else
            {
                frmSplash.m_sOEM = General.Local.Text(frmSplash.m_sOEM, frmSplash.m_nLCID);
            }

            frmSplash.m_sModel = sModel;
            frmSplash.m_sName = General.Local.Text(sName, frmSplash.m_nLCID);
            frmSplash.m_sFWRev = sMeterRev;

            // The logo is picked by an exact, case-sensitive name match, and any other name gets
            // the default image.
            if(sName == "ELRILOR")
            {
                frmSplash.Invoke((MethodInvoker)(() => frmSplash.picLogo.Image = Properties.Resources.elrilor));
            }
            else if(sName == "PelneTra")
            {
                frmSplash.Invoke((MethodInvoker)(() => frmSplash.picLogo.Image = Properties.Resources.gw_app_icon));
            }
            else
            {
                frmSplash.Invoke((MethodInvoker)(() => frmSplash.picLogo.Image = Properties.Resources.ab));
            }
        }

        // ----------------------------------------------------------
        public static void UpdateMultiMeterInfo(string addr, string sModel, string sMeterRev)
        {
            if(frmSplash == null)
                return;

            string sAddr = "";
            // An address of "0" gets no prefix. For example, addr "3", model "M1" and rev "1.2"
            // append "[3]: M1 (1.2)" and a line break.
            if(addr != "0") sAddr = "["+addr+"]: ";

            frmSplash.m_sMultiModel += sAddr + sModel + " ("+sMeterRev+")\r\n";
        }

        // ----------------------------------------------------------
        public static void SetOem(string sOem)
        {
            if(frmSplash == null)
                return;

            frmSplash.m_sOEM = "(c)2005-" + System.DateTime.Now.Year.ToString() + General.Local.Text(sOem, frmSplash.m_nLCID);

            // The "(c)2005-" prefix always comes first, so any of the three names can only be
            // found at an index above 0. Finding one shows the URL label, and otherwise it is
            // hidden.
            if(frmSplash.m_sOEM.ToLower().IndexOf("galvafen") > 0 ||
               frmSplash.m_sOEM.ToLower().IndexOf("melrorio") > 0 ||
               frmSplash.m_sOEM.ToLower().IndexOf("fenvetia") > 0 )
            {
                frmSplash.Invoke((MethodInvoker)(() => frmSplash.lblUrl.Visible = true));
            }
            else
                frmSplash.Invoke((MethodInvoker)(() => frmSplash.lblUrl.Visible = false));
        }

        // ----------------------------------------------------------
        public static void SetStatus(string newStatus, bool setReference = false)
        {
            if(frmSplash == null)
                return;

            // Each status message counts as one progress step.
            frmSplash.m_nPBValue++;
            frmSplash.m_sStatus = General.Local.Text(newStatus, frmSplash.m_nLCID);

            if(setReference) frmSplash.SetReferenceInternal();
        }

        // ----------------------------------------------------------
        public static void Append(string newStatus)
        {
            if(frmSplash == null)
                return;

            // Extends the current status line without moving the progress bar.
            frmSplash.m_sStatus += " " + General.Local.Text(newStatus, frmSplash.m_nLCID);
        }

        // ----------------------------------------------------------
        public static void SetReferencePoint()
        {
            if(frmSplash == null)
                return;

            frmSplash.SetReferenceInternal();
        }

        // ----------------------------------------------------------
        private static void ShowForm()
        {
            frmSplash = new Splash();
            // Runs this thread's message loop until the form closes.
            Application.Run(frmSplash);
        }

        // ----------------------------------------------------------
        private void SetReferenceInternal()
        {
            // Set the start time
            if(m_bDTSet == false)
            {
                // The first call sets the origin, so the first stored time is about 0.
                m_bDTSet = true;
                m_dtStart = System.DateTime.Now;
            }

            // Store the elapsed time
            m_alActualTimes.Add(ElapsedMilliSeconds());
        }

        // ----------------------------------------------------------
        private double ElapsedMilliSeconds()
        {
            // Only meaningful once SetReferenceInternal has set m_dtStart.
            return (System.DateTime.Now - m_dtStart).TotalMilliseconds;
        }

        public static Splash GetSplashScreen()
        {
            // Null when no splash is showing.
            return frmSplash;
        }

        // ----------------------------------------------------------
        private void UpdateTimer_Tick(object sender, System.EventArgs e)
        {
            // Runs on the splash thread every 50 ms and copies the fields that the static setters
            // wrote.
            lblStatus.Text = m_sStatus;
            if(m_sMultiModel == "")
            {
                lblModel.Text = m_sModel;
                if(m_sOEM == "") picLogo.Visible = false;
            }
            else
            {
                // Once a model list exists, nothing here shows the single model label again.
                lblModel.Visible = false;
                lblModelList.Text = m_sMultiModel;
            }

            lblName.Text = m_sName;
            lblRev.Text = m_sVersion;

            lblOEM.Text = "(c)2005-" + System.DateTime.Now.Year.ToString() + " " + General.Local.Text(m_sOEM, 0);
            lblFW.Text = m_sFWRev;  //update meter F/W version
            // Places the firmware label just to the right of the model label.
            lblFW.Left = lblModel.Right;

            lblSoft.Text = m_sSoftware;			
            
            // Clamps the value because SetStatus can be called more times than the maximum, and
            // ProgressBar.Value rejects values above Maximum.
            if(m_nPBValue > m_nPBMax) m_nPBValue = m_nPBMax;

            pbLoading.Maximum = m_nPBMax;
            pbLoading.Value = m_nPBValue;
            if(m_dblOpacityIncrement > 0 )
            {
                m_iActualTicks++;

                if(Opacity < 1) Opacity += m_dblOpacityIncrement;
            }
            else
            {
                // Fading out removes 0.08 per tick, so from 1.0 it takes about 13 ticks. At zero
                // it stops the timer and closes, which ends the message loop.
                if(Opacity > 0) Opacity += m_dblOpacityIncrement;
                else
                {
                    UpdateTimer.Stop();
                    this.Close();
                }
            }
        }
        
        /// <summary>
        /// A double-click on the form or the status label starts the same fade-out as CloseForm.
        /// </summary>
        private void SplashScreen_DoubleClick(object sender, System.EventArgs e)
        {
            CloseForm();
        }

        private void Splash_Load(object sender, System.EventArgs e)
        {

        }

        private void lblSoft_Click(object sender, System.EventArgs e)
        {

        }

        private void lblFW_Click(object sender, System.EventArgs e)
        {

        }
    }
}
