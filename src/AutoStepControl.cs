/*
 * Lets a user run a stepped scan of a delay-line stage through a DLSDeviceInterface, and move the
 * stage to a typed start position. The Start click checks the typed parameters against the stage
 * limits and records the current set point and a per-move timeout. It then launches a background
 * thread that makes one relative move per step, waits for the controller to report ready, dwells,
 * and checks for a stop request before the next step. Readiness reaches that thread through a
 * static AutoResetEvent, which the controller state-changed handler sets while a scan is flagged
 * as started. Two public flags carry start and stop requests between the UI thread and the scan
 * thread, and every exit from the scan thread clears the started flag and resets the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Security.AccessControl;
using Newport.DLS.CommandInterface;

namespace DelayLineStageInterface
{
    /// <summary>
    /// Holds the scan parameter inputs, the current-step readout and the Start, Stop and
    /// Go-to-delay-min buttons, all laid out on one panel in InitializeComponent.
    /// </summary>
    public class AutoStepControl : UserControl
    {
        private DLSDeviceInterface m_DLSInterface;

        /// <summary>
        /// Delay Min as typed, in the stage's motion unit. It is range-checked and used by the
        /// Go-to-delay-min move, while the scan itself starts from the set point read at Start.
        /// </summary>
        double m_ScanDelayMin;
        /// <summary>
        /// Dwell in seconds as typed. m_dwell_ms holds the same value in milliseconds (0.25 s gives
        /// 250), and that is what the scan thread sleeps.
        /// </summary>
        double m_dWell;
        /// <summary>
        /// Signed size of each relative move and the count of moves per direction; the scan thread
        /// reads both.
        /// </summary>
        double m_ScanStep;
        int m_ScanStepNbr;
        int m_dwell_ms;

        /// <summary>
        /// Per-move wait limit in seconds. It comes from the interface for a move of the absolute
        /// step, or is 10 s when that call fails.
        /// </summary>
        double m_timeout;
        /// <summary>
        /// Set point read during Start validation; the end-position check adds step times count to
        /// it.
        /// </summary>
        double m_setPointPosition;

        /// <summary>
        /// True from a validated Start until the scan thread exits. It blocks a second Start and
        /// gates the ready handler's signalling.
        /// </summary>
        public bool m_ScanCycleIsStarted;
        /// <summary>
        /// Stop request polled by the scan thread before its first move and after each step's
        /// dwell. CheckScanCycleIsStopped clears it once seen.
        /// </summary>
        public bool m_ScanCycleIsStopped;
        /// <summary>
        /// Thread running backgroundThread_RunScanCycle for the current scan; a new one is made on
        /// each start.
        /// </summary>
        public Thread m_threadCyclicScan;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox dwellTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox stepTextBox;
        private System.Windows.Forms.TextBox stepNumberTextBox;
        private System.Windows.Forms.Label stepNumberLabel;
        private System.Windows.Forms.TextBox delayMinTextBox;
        private System.Windows.Forms.TextBox currentStepTextBox;
        private System.Windows.Forms.Label currentStepLabel;
        public System.Windows.Forms.Label delayMinUnitLabel;
        public System.Windows.Forms.Label stepLabel;
        public System.Windows.Forms.Button stopScanButton;
        public System.Windows.Forms.Button startScanButton;
        public System.Windows.Forms.Button gotToDelayMinButton;

        /// <summary>
        /// DLSInterface must not be null, since its event is subscribed here and every handler uses
        /// it.
        /// </summary>
        public AutoStepControl(DLSDeviceInterface DLSInterface)
        {
            m_DLSInterface = DLSInterface;

            InitializeComponent();

            // Item order matters: the scan thread treats index 1 as Bidirectional and any other
            // index as a single forward leg.
            modeComboBox.Items.AddRange(new object[] { "Unidirectional", "Bidirectional" });
            modeComboBox.SelectedIndex = 0;
            // Through this handler, controller state changes release the scan thread's wait after
            // each move.
            m_DLSInterface.m_ControllerStateChanged += new System.EventHandler<ChangedStateEventArgs>(DLSInterface_ControllerStateChanged);
        }

        /// <summary>
        /// Static, so every AutoStepControl instance shares one event. Each Set releases one
        /// WaitOne, and a Set that lands before the wait leaves the event signalled so that the
        /// next wait returns at once. That is why every scan exit calls Reset.
        /// </summary>
        static AutoResetEvent m_ScanCycle_IsReady = new AutoResetEvent(false);

        /// <summary>
        /// Does nothing outside a scan. During a scan it re-reads the controller status and, if the
        /// controller is ready, signals the step loop that the last move has finished. Errors are
        /// shown in a message box, not rethrown.
        /// </summary>
        private void DLSInterface_ControllerStateChanged(object sender, ChangedStateEventArgs e)
        {
            try
            {
                if (this.m_ScanCycleIsStarted)
                {
                    m_DLSInterface.GetControllerStatus();
                    if (m_DLSInterface.IsReady())
                    {
                        m_ScanCycle_IsReady.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("DLSInterface_ControllerStateChanged: Exception occured when catching ControllerStateChanged event. Message = " + ex.Message, "Execute command error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void startScanButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The running scan's thread reads the fields set below, so a second start is
                // refused while that scan runs.
                if (this.m_ScanCycleIsStarted)
                {
                    MessageBox.Show("Not allowed action: A scan is already running", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string errStr = string.Empty;

                double minPosition, maxPosition;
                // When the motion unit text contains "ps", the stored limits are multiplied by
                // m_convertmm2ps before comparing with typed values; otherwise they are used as
                // stored.
                if (m_DLSInterface.m_motionUnit.Contains("ps"))
                {
                    minPosition = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                    maxPosition = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                }
                else
                {
                    minPosition = m_DLSInterface.m_minPosition;
                    maxPosition = m_DLSInterface.m_maxPosition;
                }

                //initial settings
                currentStepTextBox.Text = "";
                // Update repaints at once, so the old step text is gone before any validation
                // message box appears.
                currentStepTextBox.Update();

                // Parameters are checked in the order Delay Min, Dwell, Step, Step number. The
                // first missing or bad one shows its own message and ends the click with no scan
                // started, and text that fails to convert lands in the catch blocks below.
                if (string.Empty != this.delayMinTextBox.Text)
                {
                    m_ScanDelayMin = Convert.ToDouble(this.delayMinTextBox.Text);
                    if (m_ScanDelayMin >= minPosition && m_ScanDelayMin <= maxPosition)
                    {
                        //Get initial position before scan to return it
                        m_setPointPosition = m_DLSInterface.GetSetPointPosition();

                        if (string.Empty != this.dwellTextBox.Text)
                        {
                            m_dWell = Convert.ToDouble(this.dwellTextBox.Text);
                            if (m_dWell > 0)
                            {
                                // Convert.ToInt32 rounds to the nearest integer, so 0.2504 s gives
                                // 250 ms.
                                m_dwell_ms = Convert.ToInt32(m_dWell * 1000.0);

                                // The dwell must be at least twice the polling rate, taken as
                                // milliseconds. With a rate of 100, 0.15 s (150 ms) is refused and
                                // the message asks for more than 0.2 s, while 0.2 s passes.
                                if (m_dwell_ms < (2 * m_DLSInterface.m_pollingRate))
                                {
                                    double sec = Convert.ToDouble(m_DLSInterface.m_pollingRate);
                                    sec = (2 * sec) / 1000;

                                    MessageBox.Show(string.Format("Wrong Dwell value: The Dwell value must be greater than {0} second", sec), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                if (string.Empty != this.stepTextBox.Text)
                                {
                                    if (string.Empty != this.stepNumberTextBox.Text)
                                    {
                                        m_ScanStep = System.Convert.ToDouble(this.stepTextBox.Text);
                                        m_ScanStepNbr = System.Convert.ToInt32(this.stepNumberTextBox.Text);

                                        // With a set point of 10, a step of 0.5 and 8 steps, the
                                        // end is 14, and it must lie within the limits. A negative
                                        // step scans downwards and is checked the same way. The
                                        // Bidirectional return leg ends back at the set point, so
                                        // only this end is checked.
                                        double endPosition = m_setPointPosition + (m_ScanStep * m_ScanStepNbr);
                                        if (endPosition >= minPosition && endPosition <= maxPosition)
                                        {
                                            //set timeout for a maximum displacement
                                            if (!m_DLSInterface.GetTimeoutForRelativeDisplacement(Math.Abs(m_ScanStep), out m_timeout, out errStr))
                                            {
                                                //Interface settings
                                                m_timeout = 10.0; //10s by default
                                            }

                                            //Check controller state, the controller must be in READY state only (Move Relative allowed)
                                            m_DLSInterface.GetControllerStatus();
                                            if (!m_DLSInterface.IsReady())
                                            {
                                                MessageBox.Show("Not allowed action: The controller must be in Ready status", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }

                                            // A stop left from a Stop pressed while no scan ran,
                                            // or after the last step, must not end the new scan.
                                            m_ScanCycleIsStopped = false;

                                            //Start the scan cycle
                                            m_ScanCycleIsStarted = true;
                                            // The started flag must be set first, because
                                            // StartCyclicScan launches the thread only when it is
                                            // true.
                                            this.StartCyclicScan();
                                        }
                                        else
                                        {
                                            // Math.Ceiling rounds the shown end up, so 14.2 is
                                            // reported as 15.
                                            MessageBox.Show("Please check the end position: " + Math.Ceiling(endPosition) + " is out of range.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please check all the scan parameters are set: the Step number value is missing.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please check all the scan parameters are set: the Step value is missing.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please check all the scan parameters are set: the Dwell value must be greater than 0.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please check all the scan parameters are set: the Dwell value is missing.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        }
                    }
                    else
                    {
                        MessageBox.Show("Position value is out of range: Maximum Position = " + m_DLSInterface.m_maxPosition + ", Minimum Position = " + m_DLSInterface.m_minPosition, "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                }
                else
                {
                    MessageBox.Show("Please check all the scan parameters are set: the Delay Min value is missing.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
            }
            catch (OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the Int32 type.", this.m_DLSInterface.m_passNumber), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type an integer value.", this.m_DLSInterface.m_passNumber.GetType().Name, this.m_DLSInterface.m_passNumber), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when setting the pass number. Message = " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the scan on a new background thread, which does not keep the process alive at exit,
        /// and does nothing unless the started flag is set. Each call makes a new thread, so
        /// overlap is prevented only by the start click's own check.
        /// </summary>
        public void StartCyclicScan()
        {
            if (this.m_ScanCycleIsStarted)
            {
                this.m_threadCyclicScan = new Thread(new ParameterizedThreadStart(backgroundThread_RunScanCycle));
                this.m_threadCyclicScan.IsBackground = true;
                this.m_threadCyclicScan.Start();
            }
        }

        /// <summary>
        /// Only requests the stop and clears any pending ready signal; exceptions are ignored. The
        /// scan thread ends after the current step's wait and dwell, so a scan can run on for most
        /// of a step after Stop is pressed.
        /// </summary>
        public void StopCyclicScan()
        {
            try
            {
                this.m_ScanCycleIsStopped = true;
                m_ScanCycle_IsReady.Reset();
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Body of the scan thread. Each step posts its text to the UI thread, makes a relative
        /// move, sleeps a third of the nominal polling rate, then waits for the ready signal for at
        /// most timeoutMS before dwelling and checking for a stop. The wait's result is not
        /// checked, so after a timeout the step still dwells and moves on. A refused move, a stop,
        /// completion or an exception each end the scan with the flag cleared, the event reset and
        /// ResetStatus called.
        /// </summary>
        public void backgroundThread_RunScanCycle(object obj)
        {
            try
            {
                string errStr = string.Empty;
                int currentSelectedModeIndex = 0;//default index value

                // Seconds to milliseconds: the 10 s default becomes 10000.
                int timeoutMS = Convert.ToInt32(m_timeout*1000);

                // Controls belong to the UI thread, so the mode is read there through BeginInvoke
                // into a captured local that starts at 0 (Unidirectional).
                modeComboBox.BeginInvoke(new Action(() =>
                {
                    currentSelectedModeIndex = modeComboBox.SelectedIndex;
                }));

                // A Stop pressed since the start ends the scan here, before the first move.
                if (this.CheckScanCycleIsStopped())
                    return;

                {
                    //Unidirectional
                    for (int cpt = 1; cpt <= this.m_ScanStepNbr; cpt++)
                    {
                        // The posted update gets its own copy of the step, which the loop changes on.
                        int currentStep = cpt;
                        currentStepTextBox.BeginInvoke(new Action(() =>
                        {
                            this.currentStepTextBox.Text = "Direction: 1, Step: " + currentStep.ToString();//1 for first direction
                            currentStepTextBox.Refresh();
                        }));

                        // A refused move ends the scan at once, and the stage stays wherever the
                        // previous step put it.
                        if (!m_DLSInterface.MoveRelative(this.m_ScanStep, out errStr))
                        {
                            m_ScanCycleIsStarted = false;
                            m_ScanCycle_IsReady.Reset();
                            m_DLSInterface.ResetStatus();

                            MessageBox.Show("Scan cycle::MoveRelativeWithResponse::Error. Message = " + errStr, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        m_DLSInterface.ResetStatus();

                        //Wait for command err to be captured
                        Thread.Sleep(m_DLSInterface.m_NominalpollingRate / 3);

                        //wait to return to READY status
                        m_ScanCycle_IsReady.WaitOne(timeoutMS);

                        //Dwell time
                        Thread.Sleep(this.m_dwell_ms);

                        //check scan cycle is stopped
                        if (this.CheckScanCycleIsStopped())
                            return;
                    }

                    // A second leg runs only when index 1 (Bidirectional) was read, with the same
                    // number of steps of -m_ScanStep. With step 0.5 and 4 steps from 10, the stage
                    // goes to 12 and back to 10. A stop during the first leg returns before this
                    // point.
                    if (1 == currentSelectedModeIndex)
                    {
                        //Bidirectional
                        for (int cpt = 1; cpt <= this.m_ScanStepNbr; cpt++)
                        {
                            int currentStep = cpt;
                            currentStepTextBox.BeginInvoke(new Action(() =>
                            {
                                this.currentStepTextBox.Text = "Direction: 2, Step: " + currentStep.ToString();//2 for second direction
                                currentStepTextBox.Refresh();
                            }));

                            if (!m_DLSInterface.MoveRelative(-this.m_ScanStep, out errStr))
                            {
                                m_ScanCycleIsStarted = false;
                                m_ScanCycle_IsReady.Reset();
                                m_DLSInterface.ResetStatus();

                                MessageBox.Show("Scan cycle::MoveRelativeWithResponse::Error. Message = " + errStr, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            m_DLSInterface.ResetStatus();

                            //Wait for command err to be captured
                            Thread.Sleep(m_DLSInterface.m_NominalpollingRate / 3);

                            //wait to return to READY status
                            m_ScanCycle_IsReady.WaitOne(timeoutMS);

                            //Dwell time
                            Thread.Sleep(this.m_dwell_ms);

                            //check scan cycle is stopped
                            if (this.CheckScanCycleIsStopped())
                                return;
                        }
                    }
                }

                //End of the cyclic scan
                m_ScanCycleIsStarted = false;
                // Clearing the event here keeps a ready signal from the last move from releasing
                // the first wait of the next scan at once.
                m_ScanCycle_IsReady.Reset();
                m_DLSInterface.ResetStatus();
            }
            catch (Exception ex) 
            {
                // Any exception ends the scan with the same resets as a refused move, and is
                // reported.
                m_ScanCycleIsStarted = false;
                m_ScanCycle_IsReady.Reset();
                m_DLSInterface.ResetStatus();

                MessageBox.Show("Scan cycle::Exception occured when moving. Message = " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When a stop was requested, it ends the scan state, clears the request so it cannot stop
        /// a later scan, and returns true. Otherwise it changes nothing and returns false. In this
        /// class only the scan thread calls it, between steps.
        /// </summary>
        public bool CheckScanCycleIsStopped()
        {
            bool bRet = false;
            if(this.m_ScanCycleIsStopped)
            {
                this.m_ScanCycleIsStopped = false;
                this.m_ScanCycleIsStarted = false;
                m_ScanCycle_IsReady.Reset();
                m_DLSInterface.ResetStatus();
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Asks the scan to stop, then resets the interface status at once on the UI thread,
        /// whether or not a scan is running.
        /// </summary>
        private void stopScanButton_Click(object sender, EventArgs e)
        {
            try
            {
                StopCyclicScan();
                m_DLSInterface.ResetStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when stopping the scan cycle. Message = " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves the stage straight to the typed Delay Min with an absolute move, apart from any
        /// scan, after the same unit-scaled range check as at scan start. A failed move with an
        /// empty error text shows nothing.
        /// </summary>
        private void gotToDelayMinButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_ScanDelayMin = Convert.ToDouble(this.delayMinTextBox.Text);
                // In ps units the mm limits are scaled by m_convertmm2ps, as in the scan start check.
                double minPosition = m_DLSInterface.m_minPosition, maxPosition = m_DLSInterface.m_maxPosition;
                if (m_DLSInterface.m_motionUnit.Contains("ps"))
                {
                    minPosition = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                    maxPosition = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                }
                if (m_ScanDelayMin >= minPosition && m_ScanDelayMin <= maxPosition)
                {
                    string strErr = string.Empty;
                    if (!m_DLSInterface.MoveAbsolute(m_ScanDelayMin, out strErr, true))
                    {
                        //Display error
                        if (string.Empty != strErr)
                        {
                            MessageBox.Show("Error occured when moving. Message = " + strErr, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        }
                    }
                }
                else
                {
                    // This message shows the scaled limits, in the unit the value was typed in.
                    MessageBox.Show("The target position value is out of range: Maximum Position = " + maxPosition + ", Minimum Position = " + minPosition, "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when stopping the scan cycle. Message = " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposes the designer container's components, if any, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one white panel holds every input, label and button, and the three
        /// button clicks are wired to their handlers. The Stop button starts disabled here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.gotToDelayMinButton = new System.Windows.Forms.Button();
            this.currentStepTextBox = new System.Windows.Forms.TextBox();
            this.currentStepLabel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dwellTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.stepTextBox = new System.Windows.Forms.TextBox();
            this.stepLabel = new System.Windows.Forms.Label();
            this.stepNumberTextBox = new System.Windows.Forms.TextBox();
            this.stepNumberLabel = new System.Windows.Forms.Label();
            this.delayMinTextBox = new System.Windows.Forms.TextBox();
            this.delayMinUnitLabel = new System.Windows.Forms.Label();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.modeLabel = new System.Windows.Forms.Label();
            this.stopScanButton = new System.Windows.Forms.Button();
            this.startScanButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.gotToDelayMinButton);
            this.panel1.Controls.Add(this.currentStepTextBox);
            this.panel1.Controls.Add(this.currentStepLabel);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.dwellTextBox);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.stepTextBox);
            this.panel1.Controls.Add(this.stepLabel);
            this.panel1.Controls.Add(this.stepNumberTextBox);
            this.panel1.Controls.Add(this.stepNumberLabel);
            this.panel1.Controls.Add(this.delayMinTextBox);
            this.panel1.Controls.Add(this.delayMinUnitLabel);
            this.panel1.Controls.Add(this.modeComboBox);
            this.panel1.Controls.Add(this.modeLabel);
            this.panel1.Controls.Add(this.stopScanButton);
            this.panel1.Controls.Add(this.startScanButton);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1230, 353);
            this.panel1.TabIndex = 0;
            // 
            // gotToDelayMinButton
            // 
            this.gotToDelayMinButton.BackColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.gotToDelayMinButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gotToDelayMinButton.ForeColor = System.Drawing.Color.White;
            this.gotToDelayMinButton.Location = new System.Drawing.Point(615, 278);
            this.gotToDelayMinButton.Margin = new System.Windows.Forms.Padding(4);
            this.gotToDelayMinButton.Name = "gotToDelayMinButton";
            this.gotToDelayMinButton.Size = new System.Drawing.Size(192, 36);
            this.gotToDelayMinButton.TabIndex = 68;
            this.gotToDelayMinButton.Text = "Go to delay min";
            this.gotToDelayMinButton.UseVisualStyleBackColor = false;
            this.gotToDelayMinButton.Click += new System.EventHandler(this.gotToDelayMinButton_Click);
            // 
            // currentStepTextBox
            // 
            this.currentStepTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.currentStepTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentStepTextBox.Location = new System.Drawing.Point(802, 186);
            this.currentStepTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.currentStepTextBox.Name = "currentStepTextBox";
            this.currentStepTextBox.ReadOnly = true;
            this.currentStepTextBox.Size = new System.Drawing.Size(223, 30);
            this.currentStepTextBox.TabIndex = 67;
            this.currentStepTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // currentStepLabel
            // 
            this.currentStepLabel.AutoSize = true;
            this.currentStepLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentStepLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.currentStepLabel.Location = new System.Drawing.Point(668, 193);
            this.currentStepLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.currentStepLabel.Name = "currentStepLabel";
            this.currentStepLabel.Size = new System.Drawing.Size(119, 23);
            this.currentStepLabel.TabIndex = 66;
            this.currentStepLabel.Text = "Current step";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.label12.Location = new System.Drawing.Point(16, 10);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(170, 24);
            this.label12.TabIndex = 65;
            this.label12.Text = "Scan parameters";
            // 
            // dwellTextBox
            // 
            this.dwellTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dwellTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dwellTextBox.Location = new System.Drawing.Point(410, 186);
            this.dwellTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.dwellTextBox.Name = "dwellTextBox";
            this.dwellTextBox.Size = new System.Drawing.Size(159, 30);
            this.dwellTextBox.TabIndex = 52;
            this.dwellTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.label6.Location = new System.Drawing.Point(272, 190);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 23);
            this.label6.TabIndex = 51;
            this.label6.Text = "Dwell (sec)";
            // 
            // stepTextBox
            // 
            this.stepTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.stepTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepTextBox.Location = new System.Drawing.Point(802, 91);
            this.stepTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.stepTextBox.Name = "stepTextBox";
            this.stepTextBox.Size = new System.Drawing.Size(159, 30);
            this.stepTextBox.TabIndex = 50;
            this.stepTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stepLabel
            // 
            this.stepLabel.AutoSize = true;
            this.stepLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.stepLabel.Location = new System.Drawing.Point(682, 95);
            this.stepLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.stepLabel.Name = "stepLabel";
            this.stepLabel.Size = new System.Drawing.Size(101, 23);
            this.stepLabel.TabIndex = 49;
            this.stepLabel.Text = "Step (unit)";
            // 
            // stepNumberTextBox
            // 
            this.stepNumberTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.stepNumberTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepNumberTextBox.Location = new System.Drawing.Point(802, 140);
            this.stepNumberTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.stepNumberTextBox.Name = "stepNumberTextBox";
            this.stepNumberTextBox.Size = new System.Drawing.Size(159, 30);
            this.stepNumberTextBox.TabIndex = 48;
            this.stepNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stepNumberLabel
            // 
            this.stepNumberLabel.AutoSize = true;
            this.stepNumberLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepNumberLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.stepNumberLabel.Location = new System.Drawing.Point(665, 147);
            this.stepNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.stepNumberLabel.Name = "stepNumberLabel";
            this.stepNumberLabel.Size = new System.Drawing.Size(122, 23);
            this.stepNumberLabel.TabIndex = 47;
            this.stepNumberLabel.Text = "Step number";
            // 
            // delayMinTextBox
            // 
            this.delayMinTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.delayMinTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delayMinTextBox.Location = new System.Drawing.Point(410, 140);
            this.delayMinTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.delayMinTextBox.Name = "delayMinTextBox";
            this.delayMinTextBox.Size = new System.Drawing.Size(159, 30);
            this.delayMinTextBox.TabIndex = 46;
            this.delayMinTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // delayMinUnitLabel
            // 
            this.delayMinUnitLabel.AutoSize = true;
            this.delayMinUnitLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delayMinUnitLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.delayMinUnitLabel.Location = new System.Drawing.Point(234, 147);
            this.delayMinUnitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.delayMinUnitLabel.Name = "delayMinUnitLabel";
            this.delayMinUnitLabel.Size = new System.Drawing.Size(147, 23);
            this.delayMinUnitLabel.TabIndex = 45;
            this.delayMinUnitLabel.Text = "Delay Min (unit)";
            // 
            // modeComboBox
            // 
            this.modeComboBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.modeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Location = new System.Drawing.Point(410, 91);
            this.modeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.Size = new System.Drawing.Size(159, 33);
            this.modeComboBox.TabIndex = 0;
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modeLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.modeLabel.Location = new System.Drawing.Point(261, 98);
            this.modeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Size = new System.Drawing.Size(120, 23);
            this.modeLabel.TabIndex = 42;
            this.modeLabel.Text = "Select mode";
            // 
            // stopScanButton
            // 
            this.stopScanButton.BackColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.stopScanButton.Enabled = false;
            this.stopScanButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopScanButton.ForeColor = System.Drawing.Color.White;
            this.stopScanButton.Location = new System.Drawing.Point(429, 278);
            this.stopScanButton.Margin = new System.Windows.Forms.Padding(4);
            this.stopScanButton.Name = "stopScanButton";
            this.stopScanButton.Size = new System.Drawing.Size(140, 36);
            this.stopScanButton.TabIndex = 41;
            this.stopScanButton.Text = "Stop scan";
            this.stopScanButton.UseVisualStyleBackColor = false;
            this.stopScanButton.Click += new System.EventHandler(this.stopScanButton_Click);
            // 
            // startScanButton
            // 
            this.startScanButton.BackColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.startScanButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startScanButton.ForeColor = System.Drawing.Color.White;
            this.startScanButton.Location = new System.Drawing.Point(252, 278);
            this.startScanButton.Margin = new System.Windows.Forms.Padding(4);
            this.startScanButton.Name = "startScanButton";
            this.startScanButton.Size = new System.Drawing.Size(140, 36);
            this.startScanButton.TabIndex = 40;
            this.startScanButton.Text = "Start scan";
            this.startScanButton.UseVisualStyleBackColor = false;
            this.startScanButton.Click += new System.EventHandler(this.startScanButton_Click);
            // 
            // AutoStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AutoStepControl";
            this.Size = new System.Drawing.Size(1235, 374);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
