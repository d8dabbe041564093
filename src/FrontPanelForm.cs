/*
 * Main window of the delay line stage program. It first shows the connect view, where Search lists
 * the instruments found on serial ports and Start opens a session on the one checked entry. After
 * that, a vertical toolbar swaps one of the view controls into MainPanel. Every view shares the
 * single DLSDeviceInterface made in the constructor. Most view switches turn polling off, read the
 * controller status, leave configuration state if needed, then fill the view's fields. Settings
 * does its controller work on worker threads that take turns through one semaphore, and the busy
 * flag m_isProcessRunning makes the view buttons refuse to switch while it is set.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DelayLineStageInterface;
using System.Globalization;
using System.Drawing;
using Newport.Communication.VCP;

namespace DelayLineStageInterface
{
  /// <summary>
  /// Top-level form that owns the device interface and every view control. It keeps one view docked
  /// in MainPanel at a time and recolours the toolbar so that the active button shows black with
  /// accent text and the others show the default colours.
  /// </summary>
  public class FrontPanelForm : Form
  {
    /// <summary>
    /// Number of checked entries Start accepts, and the length of the array that holds them. With
    /// the value 1, exactly one checked COM port passes the check.
    /// </summary>
    private const int NB_DEVICES = 1;
    /// <summary>
    /// Single controller interface passed to every view and to the event listener, so a state
    /// change made through one view is seen by all the others.
    /// </summary>
    public DLSDeviceInterface m_DLSInterface;

    /// <summary>
   // Delegates
   /// </summary>
    private delegate void LabelViewUpdate(string[] instrumentList);
    /// <summary>
    /// Each view is created once in the constructor and reused: the handlers only clear MainPanel
    /// and re-add the chosen view, so field values persist between switches.
    /// </summary>
    public ConnectControl          ConnectView;
    public ParametersSettingControl ParametersSettingView;
    public ControlCommandControl    ControlCommandView;
    public IOErrorsControl          IOErrorsView;
    public TerminalControl          TerminalView;
    public AboutControl             AboutView;
    // Create the progress bar box
    public ProgressDialogForm ProgressDialogFormInstance;
    // Create an instance of the event listener class that will communicate with the controller
    public UpdateEventsListener UpdateEventsListenerInstance;
    /// <summary>
    /// Busy flag checked first by every view button handler. It is set while a controller state
    /// transition or the Settings read runs, and a click during that time only shows an information
    /// box.
    /// </summary>
    private bool m_isProcessRunning;
    /// <summary>
    /// Binary semaphore (initial and maximum count 1) that makes the Settings reading thread and
    /// the Settings display thread run one after the other. It is static, so every form instance
    /// shares the one object, and each constructor replaces it.
    /// </summary>
    private static System.Threading.Semaphore m_synSem;

    /// <summary>
    /// Designer component container; Dispose frees it together with the form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel MainPanel;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button SearchButton;
    private System.Windows.Forms.Label FindStageLabel;
    /// <summary>
    /// Start is public and starts disabled in the designer; StartButton_Click hides and disables it
    /// again once a session is opened.
    /// </summary>
    public System.Windows.Forms.Button StartButton;
    public System.Windows.Forms.ToolStripButton SettingsButton;
    public System.Windows.Forms.ToolStripButton CntrlCmndButton;
    public System.Windows.Forms.ToolStripButton AboutButton;
    public System.Windows.Forms.ToolStripButton IOErrorButton;
    public System.Windows.Forms.ToolStripButton TerminalButton;

    // *************************************************************************
    //  Main form constructor
    // *************************************************************************
    public FrontPanelForm ()
    {
      // Designer controls are built first. The views are created next but stay detached until a
      // handler docks one into MainPanel.
      InitializeComponent ();
      // The progress dialog must exist before ParametersSettingView, which receives it, and before
      // the Settings worker shows or hides it.
      ProgressDialogFormInstance = new ProgressDialogForm ();
      m_DLSInterface = new DLSDeviceInterface ();
      if(m_DLSInterface != null)
      {
        // Each view gets the shared interface; ConnectView, IOErrorsView and ControlCommandView
        // also get this form so they can reach its members.
        ConnectView             = new ConnectControl            (m_DLSInterface, this);
        ParametersSettingView   = new ParametersSettingControl  (m_DLSInterface, ProgressDialogFormInstance);
        IOErrorsView            = new IOErrorsControl           (this, m_DLSInterface);
        TerminalView            = new TerminalControl           (m_DLSInterface);
        AboutView               = new AboutControl              ();
        ControlCommandView      = new ControlCommandControl     (this, m_DLSInterface);
        // The listener is built last because it needs the interface, the motion view and the IO
        // view already created.
        UpdateEventsListenerInstance = new UpdateEventsListener (m_DLSInterface, ControlCommandView, IOErrorsView);
      }
      // Count 1 of 1: the first WaitOne passes at once and any later WaitOne blocks until Release
      // is called.
      m_synSem = new System.Threading.Semaphore(1, 1 );
    }

    // *************************************************************************
    // Connect View Panel
    // *************************************************************************
    private void FrontPanelForm_Load (object sender, EventArgs e)
    {
      // On load the connect view fills MainPanel and every toolbar button gets the unselected
      // colours, since no session view is active yet.
      MainPanel.Controls.Clear ();
      ConnectView.Dock = DockStyle.Fill;
      MainPanel.Controls.Add (ConnectView);

      this.SettingsButton.BackColor = Color.FromArgb (0, 84, 136);
      this.SettingsButton.ForeColor = Color.White;

      this.CntrlCmndButton.BackColor = Color.FromArgb (0, 84, 136);
      this.CntrlCmndButton.ForeColor = Color.White;

      this.TerminalButton.BackColor = Color.FromArgb (0, 84, 136);
      this.TerminalButton.ForeColor = Color.White;

      this.IOErrorButton.BackColor = Color.FromArgb (0, 84, 136);
      this.IOErrorButton.ForeColor = Color.White;

      this.AboutButton.BackColor = Color.FromArgb (0, 84, 136);
      this.AboutButton.ForeColor = Color.White;
    }

    // *************************************************************************
    // Settings Button
    // *************************************************************************
    private void SettingsButton_Click (object sender, EventArgs e)
    {
      // Refuses a new Settings request while another transition or Settings read still holds the
      // busy flag.
      if (m_isProcessRunning)
      {
        MessageBox.Show ("Getting the Settings view process is already running.",
                         "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      try
      {
        string strBuildParam = "";
        string strErrorString = "";

        // Polling and IO view updates are turned off before the worker touches the controller.
        // This handler never turns polling back on; the Motion view, the IO view and Start do
        // that.
        m_DLSInterface.m_AllowPollingFlag = false;
        IOErrorsView.m_IOErrorsViewIsActivated = false;
        // Worker thread that moves the controller into configuration state and reads the parameter
        // values, so that these controller calls run off the UI thread.
        Thread t = new Thread (delegate ()
        {
          // Takes the semaphore before raising the busy flag, so the display thread started below
          // can't run until this thread releases it.
          m_synSem.WaitOne ();
          m_isProcessRunning = true;
          // BeginInvoke marshals Show to the dialog's own thread. If the dialog has no handle yet,
          // it is neither shown here nor hidden below.
          if(ProgressDialogFormInstance.IsHandleCreated)
            ProgressDialogFormInstance.BeginInvoke ((MethodInvoker)delegate { ProgressDialogFormInstance.Show (); });

          // A failed controller call is reported here, so the dialog is still hidden and the
          // lock and the busy flag are still released below.
          try
          {
            // The status is read first because both state checks below depend on it.
            m_DLSInterface.GetControllerStatus ();
            // A controller that is not initialized goes straight to configuration. A controller in
            // any other state except configuration, for example ready, goes through
            // not-initialized first and then to configuration, because the second check catches
            // it.
            if (m_DLSInterface.IsNotInitialized ())
            {
              m_DLSInterface.GoToConfiguration ();
            }

            if (!m_DLSInterface.IsNotInitialized () && !m_DLSInterface.IsInConfiguration ())
            {
              m_DLSInterface.GoToNotInitialized ();
              m_DLSInterface.GoToConfiguration ();
            }

            // Reads the values only; showing them is left to the second thread so that reading and
            // display stay in that order under the semaphore.
            ParametersSettingView.GetCurrentParametersValues ();
          }
          catch (Exception Ex)
          {
            MessageBox.Show ("Exception occured when getting the Settings values. Message = " + Ex.Message,
                             "Execute command error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }

          // Hides the dialog and clears the busy flag whether the controller calls succeeded or
          // failed, because the catch above swallows the exception.
          if(ProgressDialogFormInstance.IsHandleCreated)
            ProgressDialogFormInstance.BeginInvoke ((MethodInvoker) delegate { ProgressDialogFormInstance.Hide (); });

          m_isProcessRunning = false;
          // Releasing here lets the waiting display thread proceed.
          m_synSem.Release ();
        });
        t.Start ();

        // The one-second pause gives the reading thread a head start so it normally takes the
        // semaphore first; the display thread then waits behind it.
        Thread.Sleep (1000);
        // Display thread: it blocks on the semaphore until the reading thread releases it, then
        // shows the values just read.
        Thread t2 = new Thread (delegate ()
        {
          m_synSem.WaitOne ();
          ParametersSettingView.DisplayCurrentParametersValues ();
          m_synSem.Release ();
        });
        t2.Start ();

        // The view is docked at once on the UI thread while the reading still runs, so the values
        // appear when the display thread finishes.
        MainPanel.Controls.Clear();
        ParametersSettingView.Dock = DockStyle.Fill;
        MainPanel.Controls.Add (ParametersSettingView);
        // Selected look for Settings; the other four buttons get the unselected colours.
        this.SettingsButton.BackColor = Color.Black;
        this.SettingsButton.ForeColor = Color.FromArgb(130, 188, 0);

        this.CntrlCmndButton.BackColor = Color.FromArgb(0, 84, 136);
        this.CntrlCmndButton.ForeColor = Color.White;

        this.TerminalButton.BackColor = Color.FromArgb (0, 84, 136);
        this.TerminalButton.ForeColor = Color.White;

        this.IOErrorButton.BackColor = Color.FromArgb (0, 84, 136);
        this.IOErrorButton.ForeColor = Color.White;

        this.AboutButton.BackColor = Color.FromArgb (0, 84, 136);
        this.AboutButton.ForeColor = Color.White;

        // Hides the warning label and puts the pass number and light speed boxes back to 10-point
        // black text, whatever look they had before.
        ParametersSettingView.enterWarningLabel.Visible = false;
        ParametersSettingView.passNumberTextBox.Font = new System.Drawing.Font(ParametersSettingView.passNumberTextBox.Font.FontFamily, 10.0f);
        ParametersSettingView.passNumberTextBox.ForeColor = System.Drawing.Color.Black;
        ParametersSettingView.lightSpeedTextBox.Font = new System.Drawing.Font(ParametersSettingView.lightSpeedTextBox.Font.FontFamily, 10.0f);
        ParametersSettingView.lightSpeedTextBox.ForeColor = System.Drawing.Color.Black;
      }
      catch (Exception Ex)
      {
        // Errors thrown while starting the threads or docking the view are reported here.
        // Exceptions inside the worker bodies are caught by the worker itself.
        MessageBox.Show ("Exception occured when opening the Settings view. Message = " + Ex.Message,
                         "Execute command error", MessageBoxButtons.OK, MessageBoxIcon.Error);

        m_synSem.Release ();
      }
    }

    // *************************************************************************
    // CntrlCmnd Button
    // *************************************************************************
    private void CntrlCmndButton_Click (object sender, EventArgs e)
    {
      // Same busy check as the other view buttons; a click is refused while a transition runs.
      if (m_isProcessRunning)
      {
        MessageBox.Show ("Getting the Motion view process is already running.",
                         "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      try
      {
        string strValue = "";
        string strErrorString = "";

        // Polling stays off during the refresh below and is turned back on only when the whole
        // refresh gets to its end.
        m_DLSInterface.m_AllowPollingFlag = false;
        IOErrorsView.m_IOErrorsViewIsActivated = false;
        // A controller left in configuration state, for example by Settings, is moved to
        // not-initialized before the motion view opens. The busy flag is raised around the
        // transition.
        m_DLSInterface.GetControllerStatus ();
        if (m_DLSInterface.IsInConfiguration ())
        {
          m_isProcessRunning = true;
          m_DLSInterface.GoToNotInitialized ();
          m_isProcessRunning = false;
        }
        MainPanel.Controls.Clear();

        // Port and controller name come from the copies Start made into this view.
        ControlCommandView.comPortNumberLabel.Text = ControlCommandView.m_communicationPort;
        ControlCommandView.ControllerRefLabel.Text = ControlCommandView.m_ControllerName;
        ControlCommandView.Dock = DockStyle.Fill;
        MainPanel.Controls.Add (ControlCommandView);
        this.CntrlCmndButton.BackColor = Color.Black;
        this.CntrlCmndButton.ForeColor = Color.FromArgb(130, 188, 0);

        this.SettingsButton.BackColor = Color.FromArgb(0, 84, 136);
        this.SettingsButton.ForeColor = Color.White;

        this.TerminalButton.BackColor = Color.FromArgb(0, 84, 136);
        this.TerminalButton.ForeColor = Color.White;

        this.IOErrorButton.BackColor = Color.FromArgb(0, 84, 136);
        this.IOErrorButton.ForeColor = Color.White;

        this.AboutButton.BackColor = Color.FromArgb(0, 84, 136);
        this.AboutButton.ForeColor = Color.White;

        // Unit labels are rebuilt from the current motion unit each time, so a unit changed in
        // Settings shows here. With m_motionUnit = "mm" the labels read "Velocity (mm/s)" and
        // "Acceleration (mm/s^2)".
        ControlCommandView.MotionView.absolutMoveUnitLabel.Text = "Absolute move (" + m_DLSInterface.m_motionUnit + ")";
        ControlCommandView.MotionView.incrementalmoveUnitLabel.Text = "Incremental move (" + m_DLSInterface.m_motionUnit + ")";
        ControlCommandView.velocityLabel.Text = "Velocity (" + m_DLSInterface.m_motionUnit + "/s)";
        ControlCommandView.accelerationLabel.Text = "Acceleration (" + m_DLSInterface.m_motionUnit + "/s^2)";
        ControlCommandView.accelerationDistanceLabel.Text = "Acceleration distance (" + m_DLSInterface.m_motionUnit + ")";
        ControlCommandView.AutoStepView.delayMinUnitLabel.Text = "Delay Min (" + m_DLSInterface.m_motionUnit + ")";
        ControlCommandView.AutoStepView.stepLabel.Text = "Step (" + m_DLSInterface.m_motionUnit + ")";
        // Shows the pass number held by the interface as text.
        ControlCommandView.passNumberTextBox.Text = Convert.ToString(m_DLSInterface.m_passNumber);

        // The output strings are cleared before each read so that text from an earlier call isn't
        // carried along.
        strValue = "";
        strErrorString = "";
        // Each read returns true on success with the value as text. On failure an error box shows
        // the returned message and the box keeps its old text, and the next read still runs.
        if (m_DLSInterface.GetCurrentVelocity (out strValue, out strErrorString))
        {
          ControlCommandView.currentVelocityTextBox.Text = strValue;
        }
        else
        {
          MessageBox.Show("Error occured when getting the velocity value. Message = " + strErrorString,
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // The jog view checks against and returns to the maximum velocity, in the same unit.
        m_DLSInterface.GetMaximumVelocity (out strErrorString);

        // strValue and strErrorString are reused here: the acceleration read overwrites what the
        // velocity read left in them.
        if (m_DLSInterface.GetCurrentAcceleration(out strValue, out strErrorString))
        {
          ControlCommandView.currentAccelerationTextBox.Text = strValue;
        }
        else
        {
          MessageBox.Show("Error occured when getting the acceleration value. Message = " + strErrorString,
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // Hides the validate label and puts both boxes back to plain 12-point black text. Both
        // fonts are built from the velocity box's font family.
        ControlCommandView.validateLabel.Visible = false;
        ControlCommandView.currentVelocityTextBox.Font = new System.Drawing.Font(ControlCommandView.currentVelocityTextBox.Font.FontFamily, 12.0f);
        ControlCommandView.currentVelocityTextBox.ForeColor = System.Drawing.Color.Black;
        ControlCommandView.currentAccelerationTextBox.Font = new System.Drawing.Font(ControlCommandView.currentVelocityTextBox.Font.FontFamily, 12.0f);
        ControlCommandView.currentAccelerationTextBox.ForeColor = System.Drawing.Color.Black;

        // The status is read again after the value reads, so the check below uses the current
        // state.
        m_DLSInterface.GetControllerStatus ();
        // The acceleration distance is read only when the controller is moving, ready or disabled;
        // in any other state the box is emptied.
        if (m_DLSInterface.IsMoving () || m_DLSInterface.IsReady () || m_DLSInterface.IsDisabled ())
        {
          if (m_DLSInterface.GetCurrentAccelerationDistance (out strValue, out strErrorString))
          {
            ControlCommandView.currentAccelerationDistanceTextBox.Text = strValue;
          }
          else
          {
            MessageBox.Show ("Error occured when getting the acceleration distance value. Message = " + strErrorString,
                             "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        else
        {
          ControlCommandView.currentAccelerationDistanceTextBox.Text = "";
        }

        // Status label, InitializeButton text and enabled state are all copied from the interface,
        // so the button mirrors the state the interface last recorded.
        ControlCommandView.controllerStatusStringLabel.Text = m_DLSInterface.GetStringControllerStatus (m_DLSInterface.m_controllerState);
        ControlCommandView.InitializeButton.Text = m_DLSInterface.m_actionLabel;
        ControlCommandView.InitializeButton.Enabled = m_DLSInterface.m_Enable;
        // Polling resumes only here, after every field is filled; an exception above leaves it
        // off.
        m_DLSInterface.m_AllowPollingFlag = true;
        m_DLSInterface.ResetStatus ();
      }
      catch (Exception Ex)
      {
        MessageBox.Show ("Exception occured when opening the Motion view. Message = " + Ex.Message,
                         "Execute command error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    // *************************************************************************
    // Terminal Button
    // *************************************************************************
    private void TerminalButton_Click (object sender, EventArgs e)
    {
      // Refuses the Terminal view while the busy flag is set.
      if (m_isProcessRunning)
      {
        MessageBox.Show ("Getting the Terminal view process is already running.",
                         "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      try
      {
        // Turns polling and IO updates off first, then leaves configuration state the same way the
        // Motion view does.
        m_DLSInterface.m_AllowPollingFlag = false;
        IOErrorsView.m_IOErrorsViewIsActivated = false;
        m_DLSInterface.GetControllerStatus ();
        if (m_DLSInterface.IsInConfiguration ())
        {
          m_isProcessRunning = true;
          m_DLSInterface.GoToNotInitialized ();
          m_isProcessRunning = false;
        }
        MainPanel.Controls.Clear();
        TerminalView.Dock = DockStyle.Fill;
        MainPanel.Controls.Add (TerminalView);

        this.TerminalButton.BackColor = Color.Black;
        this.TerminalButton.ForeColor = Color.FromArgb(130, 188, 0);

        this.CntrlCmndButton.BackColor = Color.FromArgb(0, 84, 136);
        this.CntrlCmndButton.ForeColor = Color.White;

        this.SettingsButton.BackColor = Color.FromArgb(0, 84, 136);
        this.SettingsButton.ForeColor = Color.White;

        this.IOErrorButton.BackColor = Color.FromArgb(0, 84, 136);
        this.IOErrorButton.ForeColor = Color.White;

        this.AboutButton.BackColor = Color.FromArgb(0, 84, 136);
        this.AboutButton.ForeColor = Color.White;

        // Terminal labels show the port and controller name that Start copied into this view.
        TerminalView.comPortNumberLabel.Text = TerminalView.m_communicationPort;
        TerminalView.ControllerRefLabel.Text = TerminalView.m_ControllerName;
      }
      catch (Exception Ex)
      {
        MessageBox.Show ("Exception occured when opening the Terminal view. Message = " + Ex.Message,
                         "Execute command error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    // *************************************************************************
    // IOErrors Button
    // *************************************************************************
    private void IOErrorButton_Click (object sender, EventArgs e)
    {
      // Refuses the IO view while the busy flag is set.
      if (m_isProcessRunning)
      {
        MessageBox.Show ("Getting the IO & Errors view process is already running.",
                         "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      try
      {
        string strData    = "";
        string strErrorString = "";
        
        // Unlike the other views, polling is not turned off before this status read; it is
        // switched on after the view is docked.
        m_DLSInterface.GetControllerStatus ();
        if (m_DLSInterface.IsInConfiguration ())
        {
          m_isProcessRunning = true;
          m_DLSInterface.GoToNotInitialized ();
          m_isProcessRunning = false;
        }
        MainPanel.Controls.Clear();
        IOErrorsView.Dock = DockStyle.Fill;
        MainPanel.Controls.Add (IOErrorsView);
        // Turns polling on and marks the IO view active with a status update requested, while
        // m_errorIsActivated is cleared.
        m_DLSInterface.m_AllowPollingFlag = true;
        IOErrorsView.m_IOErrorsViewIsActivated = true;
        IOErrorsView.m_errorIsActivated = false;
        IOErrorsView.m_IOErrorsViewUpdateStatusFlag = true;

        this.TerminalButton.BackColor = Color.FromArgb(0, 84, 136);
        this.TerminalButton.ForeColor = Color.White;

        this.CntrlCmndButton.BackColor = Color.FromArgb(0, 84, 136);
        this.CntrlCmndButton.ForeColor = Color.White;

        this.IOErrorButton.BackColor = Color.Black;
        this.IOErrorButton.ForeColor = Color.FromArgb(130, 188, 0);

        this.SettingsButton.BackColor = Color.FromArgb(0, 84, 136);
        this.SettingsButton.ForeColor = Color.White;

        this.AboutButton.BackColor = Color.FromArgb(0, 84, 136);
        this.AboutButton.ForeColor = Color.White;

        // Port and controller name come from the copies Start made into this view.
        IOErrorsView.comPortNumberLabel.Text = IOErrorsView.m_communicationPort;
        IOErrorsView.ControllerRefLabel.Text = IOErrorsView.m_ControllerName;

        // Both analog inputs are read once on opening: input A fills ADC1 and input B fills ADC2,
        // and each failure shows its own error box without stopping the other read.
        strData = "";
        strErrorString = "";
        if (m_DLSInterface.GetCurrentAnalogInput_A(out strData, out strErrorString))
        {
          IOErrorsView.ADC1TextBox.Text = strData;
        }
        else
        {
          MessageBox.Show("Error occured when getting the analog input 1 value. Message = " + strErrorString,
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        if (m_DLSInterface.GetCurrentAnalogInput_B(out strData, out strErrorString))
        {
          IOErrorsView.ADC2TextBox.Text = strData;
        }
        else
        {
          MessageBox.Show("Error occured when getting the analog input 2 value. Message = " + strErrorString,
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      catch (Exception Ex)
      {
        MessageBox.Show ("Exception occured when opening the IO & Errors view. Message = " + Ex.Message,
                         "Execute command error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    // *************************************************************************
    // About Button
    // *************************************************************************
    private void AboutButton_Click (object sender, EventArgs e)
    {
      // Refuses the About view while the busy flag is set.
      if (m_isProcessRunning)
      {
        MessageBox.Show ("Getting the About view process is already running.",
                         "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      try
      {
        // Turns polling and IO updates off, then leaves configuration state the same way as the
        // other views.
        m_DLSInterface.m_AllowPollingFlag = false;
        IOErrorsView.m_IOErrorsViewIsActivated = false;
        m_DLSInterface.GetControllerStatus ();
        if (m_DLSInterface.IsInConfiguration ())
        {
          m_isProcessRunning = true;
          m_DLSInterface.GoToNotInitialized ();
          m_isProcessRunning = false;
        }
        MainPanel.Controls.Clear ();
        AboutView.Dock = DockStyle.Fill;
        MainPanel.Controls.Add (AboutView);

        this.AboutButton.BackColor = Color.Black;
        this.AboutButton.ForeColor = Color.FromArgb(130, 188, 0);

        this.TerminalButton.BackColor = Color.FromArgb(0, 84, 136);
        this.TerminalButton.ForeColor = Color.White;
        this.CntrlCmndButton.BackColor = Color.FromArgb(0, 84, 136);
        this.CntrlCmndButton.ForeColor = Color.White;
        this.SettingsButton.BackColor = Color.FromArgb(0, 84, 136);
        this.SettingsButton.ForeColor = Color.White;
        this.IOErrorButton.BackColor = Color.FromArgb(0, 84, 136);
        this.IOErrorButton.ForeColor = Color.White;

        // The version comes from the interface, port and name from this view's copies, and stage
        // ID and serial number straight from ConnectView.
        AboutView.controllerVersionLabel.Text = m_DLSInterface.m_controllerVersion;
        AboutView.comPortNbrLabel.Text = AboutView.m_communicationPort;
        AboutView.controllerNameLabel.Text = AboutView.m_ControllerName;
        AboutView.stageIdLabel.Text = ConnectView.m_stageID;
        AboutView.controllerSerialNumberLabel.Text = ConnectView.m_controllerSN;
      }
      catch (Exception Ex)
      {
        MessageBox.Show ("Exception occured when opening the About view. Message = "  + Ex.Message,
                         "Execute command error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    // *************************************************************************
    // Start button
    // *************************************************************************
    private void StartButton_Click (object sender, EventArgs e)
    {
      try
      {
        // Counts every checked entry but stores only the first NB_DEVICES of them. The index guard
        // keeps the array write in range: with three entries and two checked, the count reaches 2
        // but only one name is stored.
        int iItemChecked = 0;
        string[] sItemsChecked = new string[NB_DEVICES];

        for(int i = 0 ; i <= ConnectView.DiscoveredInstrumentList.Items.Count - 1 ; i++)
        {
          if (ConnectView.DiscoveredInstrumentList.GetItemCheckState (i) == CheckState.Checked)
          { 
            if (iItemChecked < NB_DEVICES)
            {
              sItemsChecked[iItemChecked] = ConnectView.DiscoveredInstrumentList.Items[i].ToString ();
            }
            iItemChecked++;
          }
        }
        // An empty list, no checked entry or more than one checked entry each show an error and
        // return before any session state changes. Only a count equal to NB_DEVICES continues.
        if (ConnectView.DiscoveredInstrumentList.Items.Count > 0)
        {
          if (iItemChecked == 0)
          {
            MessageBox.Show("Please select a COM port", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            return;
          }
          else if (iItemChecked == NB_DEVICES)
          {
            StartButton.Enabled = true;
          }
          else
          {
            MessageBox.Show("Only one COM port should be selected", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            return;
          }
        }
        else
        {
          MessageBox.Show("No LDS controller is connected, please check the connection", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
          return;
        }

        // Each view keeps its own copy of the port and controller name; this is where they are all
        // copied from ConnectView.
        TerminalView.m_ControllerName = ConnectView.m_ControllerName;
        TerminalView.m_communicationPort = ConnectView.m_communicationPort;
        ParametersSettingView.m_ControllerName = ConnectView.m_ControllerName;
        ParametersSettingView.m_communicationPort = ConnectView.m_communicationPort;
        AboutView.m_ControllerName = ConnectView.m_ControllerName;
        AboutView.m_communicationPort = ConnectView.m_communicationPort;
        IOErrorsView.m_communicationPort = ConnectView.m_communicationPort;
        IOErrorsView.m_ControllerName = ConnectView.m_ControllerName;
        ControlCommandView.m_ControllerName = ConnectView.m_ControllerName;
        ControlCommandView.m_communicationPort = ConnectView.m_communicationPort;
        ControlCommandView.comPortNumberLabel.Text = ControlCommandView.m_communicationPort;
        ControlCommandView.ControllerRefLabel.Text = ControlCommandView.m_ControllerName;
        // Shows the toolbar and hides the search controls, so Search can't run again during the
        // session.
        toolStrip1.Visible = true;
        FindStageLabel.Enabled = false;
        SearchButton.Enabled = false;
        FindStageLabel.Visible = false;
        SearchButton.Visible = false;
        // Moves MainPanel up 40 pixels into the space the search row used: from the designer
        // position (226, 88) it goes to (226, 48).
        int tmpX = MainPanel.Location.X;
        int tmpY = MainPanel.Location.Y - 40;
        int tmpHeight = MainPanel.Size.Height;
        MainPanel.Location = new Point(tmpX, tmpY);

        // The Motion view opens first, with its button selected and the others unselected.
        MainPanel.Controls.Clear();
        ControlCommandView.Dock = DockStyle.Fill;
        MainPanel.Controls.Add(ControlCommandView);
        this.CntrlCmndButton.BackColor = Color.Black;
        this.CntrlCmndButton.ForeColor = Color.FromArgb(130, 188, 0);

        this.SettingsButton.BackColor = Color.FromArgb(0, 84, 136);
        this.SettingsButton.ForeColor = Color.White;

        this.TerminalButton.BackColor = Color.FromArgb(0, 84, 136);
        this.TerminalButton.ForeColor = Color.White;

        this.AboutButton.BackColor = Color.FromArgb(0, 84, 136);
        this.AboutButton.ForeColor = Color.White;

        this.IOErrorButton.BackColor = Color.FromArgb(0, 84, 136);
        this.IOErrorButton.ForeColor = Color.White;

        // Start hides itself and the toolbar buttons become usable; they were disabled in the
        // designer.
        StartButton.Enabled = false;
        StartButton.Visible = false;
        CntrlCmndButton.Enabled = true;
        TerminalButton.Enabled = true;
        SettingsButton.Enabled = true;
        IOErrorButton.Enabled = true;
        TerminalButton.Enabled = true;
        AboutButton.Enabled = true;
        // Settings view fields are filled before the unit labels below are rebuilt.
        ParametersSettingView.DisplayGuiParamaters();

        ControlCommandView.passNumberTextBox.Text = Convert.ToString(m_DLSInterface.m_passNumber);
        ControlCommandView.MotionView.absolutMoveUnitLabel.Text = "Absolute move (" + m_DLSInterface.m_motionUnit + ")";
        ControlCommandView.MotionView.incrementalmoveUnitLabel.Text = "Incremental move (" + m_DLSInterface.m_motionUnit + ")";
        ControlCommandView.velocityLabel.Text = "Velocity (" + m_DLSInterface.m_motionUnit + "/s)";
        ControlCommandView.accelerationLabel.Text = "Acceleration (" + m_DLSInterface.m_motionUnit + "/s^2)";
        ControlCommandView.accelerationDistanceLabel.Text = "Acceleration distance (" + m_DLSInterface.m_motionUnit + ")";
        ControlCommandView.AutoStepView.delayMinUnitLabel.Text = "Delay Min (" + m_DLSInterface.m_motionUnit + ")";
        ControlCommandView.AutoStepView.stepLabel.Text = "Step (" + m_DLSInterface.m_motionUnit + ")";
        // The Settings limit labels also carry the unit and the command code, for example
        // "Velocity (mm/s) (VA)" when the unit is "mm".
        ParametersSettingView.MaxVelocityLabel.Text = "Velocity (" + m_DLSInterface.m_motionUnit + "/s) (VA)";
        ParametersSettingView.MaxAccelerationLabel.Text = "Acceleration (" + m_DLSInterface.m_motionUnit + "/s^2) (AC)";
        string strErrorString = "";
        string strValue = "";

        // On success the interface field m_minPosition holds the limit. Convert.ToInt32 rounds it
        // to the nearest integer, with halves going to the even number (2.5 gives 2, 3.5 gives 4),
        // for both track bars; the label shows the unrounded value.
        if (m_DLSInterface.GetMinPostion(out strErrorString))
        {
          ControlCommandView.currentPositionTrackBar.Minimum = Convert.ToInt32(m_DLSInterface.m_minPosition);
          ControlCommandView.currentReferenceTrackBar.Minimum = Convert.ToInt32(m_DLSInterface.m_minPosition);
          ControlCommandView.minPositionLabel.Text = m_DLSInterface.m_minPosition.ToString();
        }
        else
        {
          MessageBox.Show("Error occured when getting the minimum position value. Message = " + strErrorString,
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        strErrorString = "";
        // Same as the minimum, for the upper limit of both track bars. A failure leaves the track
        // bars with their previous maximum.
        if (m_DLSInterface.GetMaxPostion(out strErrorString))
        {
          ControlCommandView.currentPositionTrackBar.Maximum = Convert.ToInt32(m_DLSInterface.m_maxPosition);
          ControlCommandView.currentReferenceTrackBar.Maximum = Convert.ToInt32(m_DLSInterface.m_maxPosition);
          ControlCommandView.maxPositionLabel.Text = m_DLSInterface.m_maxPosition.ToString();
        }
        else
        {
          MessageBox.Show("Error occured when getting the maximum position value. Message = " + strErrorString,
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Same velocity and acceleration reads as the Motion view; GetMaximumVelocity's result is
        // used by the jog view, as noted there.
        if (m_DLSInterface.GetCurrentVelocity(out strValue, out strErrorString))
        {
          ControlCommandView.currentVelocityTextBox.Text = strValue;
        }
        else
        {
          MessageBox.Show("Error occured when getting the velocity value. Message = " + strErrorString,
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        m_DLSInterface.GetMaximumVelocity(out strErrorString);

        if (m_DLSInterface.GetCurrentAcceleration(out strValue, out strErrorString))
        {
          ControlCommandView.currentAccelerationTextBox.Text = strValue;
        }
        else
        {
          MessageBox.Show("Error occured when getting the acceleration value. Message = " + strErrorString,
                          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        ControlCommandView.validateLabel.Visible = false;
        ControlCommandView.currentVelocityTextBox.Font = new System.Drawing.Font(ControlCommandView.currentVelocityTextBox.Font.FontFamily, 12.0f);
        ControlCommandView.currentVelocityTextBox.ForeColor = System.Drawing.Color.Black;
        ControlCommandView.currentAccelerationTextBox.Font = new System.Drawing.Font(ControlCommandView.currentVelocityTextBox.Font.FontFamily, 12.0f);
        ControlCommandView.currentAccelerationTextBox.ForeColor = System.Drawing.Color.Black;

        // Uses the controller state the interface already holds; no status read is made in this
        // handler before this check.
        if (m_DLSInterface.IsMoving () || m_DLSInterface.IsReady () || m_DLSInterface.IsDisabled ())
        {
          if (m_DLSInterface.GetCurrentAccelerationDistance(out strValue, out strErrorString))
          {
            ControlCommandView.currentAccelerationDistanceTextBox.Text = strValue;
          }
          else
          {
            MessageBox.Show("Error occured when getting the acceleration distance value. Message = " + strErrorString,
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        else
        {
          ControlCommandView.currentAccelerationDistanceTextBox.Text = "";
        }
        double dData = 0.0;
        // On success the reference is stored in the interface, placed on the track bar rounded to
        // an integer, and shown in full using the interface's six-decimal format and the current
        // culture. A failure with an empty error string shows no message.
        if (m_DLSInterface.GetCurrentReference (out dData, out strErrorString))
        {
          m_DLSInterface.m_currentReference = dData;
          // TrackBar.Value throws ArgumentOutOfRangeException when the rounded value is outside
          // Minimum..Maximum, which the first catch below reports.
          ControlCommandView.currentReferenceTrackBar.Value = Convert.ToInt32 (dData);
          ControlCommandView.currentReferenceTrackBar.Refresh ();
          ControlCommandView.currentReferenceTextBox.Text = dData.ToString(m_DLSInterface.m_strPrecisionFormat_F6, CultureInfo.CurrentCulture.NumberFormat);
        }
        else
        {
          if (string.Empty != strErrorString)
          {
            MessageBox.Show ("Error occured when getting the current reference. Message = " + strErrorString,
                             "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        // Polling starts only after every field is filled. Any exception above skips it, and the
        // session views are already visible by then.
        m_DLSInterface.StartPolling();
     }
       catch (System.ArgumentOutOfRangeException Ex1)
       {
         // ArgumentOutOfRangeException derives from SystemException, so it must be caught first;
         // both catches show the same message. Exceptions outside SystemException are not caught
         // here.
         MessageBox.Show("Error has occured when launching the application: " + Ex1.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
       }
       catch (System.SystemException Ex)
      {
        MessageBox.Show("Error has occured when launching the application: " + Ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
      }
    }

    // *************************************************************************
    // Function to load the label that shows the instrument list
    // *************************************************************************
    void Loadlabel(string [] instrumentList)
    {
      // Called from the UI thread, it fills the list directly and skips null or empty entries.
      // From another thread, Updatelabel runs through Invoke and adds and counts every entry,
      // empty ones included.
      if (this.ConnectView.labelInstrumentsNumber.InvokeRequired)
      {
        LabelViewUpdate d = new LabelViewUpdate(Updatelabel);
        // Invoke blocks the caller until Updatelabel finishes on the label's thread.
        this.ConnectView.labelInstrumentsNumber.Invoke(d, new object[] { instrumentList });
      }
      else
      {
        UpdateInstruments(instrumentList);
      }
    }

    /// <summary>
    /// Appends each non-empty name and shows how many were added. Given {"COM3", "", null}, it adds
    /// one item and the label reads 1. The list is not cleared here; SearchButton_Click clears it
    /// first.
    /// </summary>
    void UpdateInstruments(string [] instrumentList)
    {
      int iCount = 0;
      foreach (string strInstrument in instrumentList)
      {
        if (!String.IsNullOrEmpty(strInstrument))
        {
          ConnectView.DiscoveredInstrumentList.Items.Add(strInstrument);
          iCount++;
        }
      }
      this.ConnectView.labelInstrumentsNumber.Text = Convert.ToString(iCount);
    }

    /// <summary>
    /// Appends every entry without filtering and shows the total count, so {"COM3", ""} adds two
    /// items and the label reads 2.
    /// </summary>
    void Updatelabel (string [] instrumentList)
    {
      int iCount = 0;
      foreach (string strInstrument in instrumentList)
      {
        ConnectView.DiscoveredInstrumentList.Items.Add(strInstrument);
        iCount++;
      }
      this.ConnectView.labelInstrumentsNumber.Text = Convert.ToString(iCount);
    }

    // *************************************************************************
    // Function to search the COM ports that the device is connectd to
    // *************************************************************************
    private void SearchButton_Click (object sender, EventArgs e)
    {
      try
      {
        // Clears the list and the three name boxes before a new search, so entries from an earlier
        // search don't remain.
        ConnectView.DiscoveredInstrumentList.Items.Clear ();
        ConnectView.controllerNametextBox.Text = "";
        ConnectView.selectedControllertextBox.Text = "";
        ConnectView.setControllerNametextBox.Text = "";
        // The found instrument names feed Loadlabel, which appends them and sets the count label.
        string[] instrumentList = VCPWrap.GetInstruments();
        Loadlabel(instrumentList);

        // Single selection is set and sorting is turned on after the items are added; setting
        // Sorted to true sorts the items already in the list.
        ConnectView.DiscoveredInstrumentList.SelectionMode = System.Windows.Forms.SelectionMode.One;
        ConnectView.DiscoveredInstrumentList.Sorted = true;
      }
      catch (Exception Ex)
      {
        MessageBox.Show("Error has occured when searching connected controllers: " + Ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
      }
    }

    // *************************************************************************
    // Function to close the application
    // *************************************************************************
    private void FrontPanelForm_FormClosing (object sender, FormClosingEventArgs e)
    {
      try
      {
        // Asks before closing. Yes disconnects the controller and ends the process with exit code
        // 0; No cancels the close.
        DialogResult dialogResult = MessageBox.Show ("Do you want to exit?","Exit confirmation",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (dialogResult == DialogResult.Yes) 
        {
          m_DLSInterface.Disconnect ();
          // Environment.Exit ends the whole process at once, including any worker threads still
          // running, without returning to the form.
          Environment.Exit (0);
        }
        else if (dialogResult == DialogResult.No)
        {
          e.Cancel = true;
        }
      }
      catch (Exception Ex)
      {
        // If the disconnect throws, the error is shown and the close is not cancelled, so the form
        // still closes.
        MessageBox.Show ("Error has occured when closing the DLS application: " + Ex.Message,
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Designer dispose pattern: the component container is freed only when disposing is true, then
    /// the base form cleans up.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    /// <summary>
    /// Designer layout code. It builds the controls, places them, wires the click, load and closing
    /// handlers, and suspends layout until all settings are applied.
    /// </summary>
    private void InitializeComponent ()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (FrontPanelForm));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip ();
      this.CntrlCmndButton = new System.Windows.Forms.ToolStripButton ();
      this.SettingsButton = new System.Windows.Forms.ToolStripButton ();
      this.IOErrorButton = new System.Windows.Forms.ToolStripButton ();
      this.TerminalButton = new System.Windows.Forms.ToolStripButton ();
      this.AboutButton = new System.Windows.Forms.ToolStripButton ();
      this.panel1 = new System.Windows.Forms.Panel ();
      this.pictureBox1 = new System.Windows.Forms.PictureBox ();
      this.label1 = new System.Windows.Forms.Label ();
      this.MainPanel = new System.Windows.Forms.Panel ();
      this.StartButton = new System.Windows.Forms.Button ();
      this.SearchButton = new System.Windows.Forms.Button ();
      this.FindStageLabel = new System.Windows.Forms.Label ();
      // Layout is suspended on the form, toolstrip and panel while properties are set, and resumed
      // at the end in reverse order.
      this.toolStrip1.SuspendLayout ();
      this.panel1.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit ();
      this.SuspendLayout ();
      // 
      // toolStrip1
      // 
      this.toolStrip1.BackColor = System.Drawing.Color.FromArgb (130, 188, 0);
      this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
      this.toolStrip1.Font = new System.Drawing.Font ("Arial", 10F);
      this.toolStrip1.GripMargin = new System.Windows.Forms.Padding (0);
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size (30, 30);
      // Toolbar order from top to bottom: Motion, Settings, IO and Errors, Terminal, About.
      this.toolStrip1.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
        this.CntrlCmndButton,
        this.SettingsButton,
        this.IOErrorButton,
        this.TerminalButton,
        this.AboutButton});
      // Vertical stacking puts the buttons in one column under the picture box at y = 106.
      this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
      this.toolStrip1.Location = new System.Drawing.Point (0, 106);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size (214, 185);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // CntrlCmndButton
      // 
      this.CntrlCmndButton.BackColor = System.Drawing.Color.FromArgb (0, 84, 136);
      // Every toolbar button starts disabled, and disabled buttons raise no Click, so no view can
      // be opened before Start enables them.
      this.CntrlCmndButton.Enabled = false;
      this.CntrlCmndButton.Font = new System.Drawing.Font ("Arial", 14F);
      this.CntrlCmndButton.ForeColor = System.Drawing.Color.White;
      this.CntrlCmndButton.Image = ((System.Drawing.Image) (resources.GetObject ("CntrlCmndButton.Image")));
      this.CntrlCmndButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.CntrlCmndButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.CntrlCmndButton.Margin = new System.Windows.Forms.Padding (0, 1, 0, 1);
      this.CntrlCmndButton.Name = "CntrlCmndButton";
      this.CntrlCmndButton.Size = new System.Drawing.Size (212, 34);
      this.CntrlCmndButton.Text = "Motion";
      this.CntrlCmndButton.Click += new System.EventHandler (this.CntrlCmndButton_Click);
      // 
      // SettingsButton
      // 
      this.SettingsButton.BackColor = System.Drawing.Color.FromArgb (0, 84, 136);
      // Double clicks are enabled on Settings only.
      this.SettingsButton.DoubleClickEnabled = true;
      this.SettingsButton.Enabled = false;
      this.SettingsButton.Font = new System.Drawing.Font ("Arial", 14F);
      this.SettingsButton.ForeColor = System.Drawing.Color.White;
      this.SettingsButton.Image = ((System.Drawing.Image) (resources.GetObject ("SettingsButton.Image")));
      this.SettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.SettingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.SettingsButton.Margin = new System.Windows.Forms.Padding (0, 1, 0, 1);
      this.SettingsButton.Name = "SettingsButton";
      this.SettingsButton.Size = new System.Drawing.Size (212, 34);
      this.SettingsButton.Text = "Settings";
      this.SettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.SettingsButton.Click += new System.EventHandler (this.SettingsButton_Click);
      // 
      // IOErrorButton
      // 
      this.IOErrorButton.BackColor = System.Drawing.Color.FromArgb (0, 84, 136);
      this.IOErrorButton.Enabled = false;
      this.IOErrorButton.Font = new System.Drawing.Font ("Arial", 14F);
      this.IOErrorButton.ForeColor = System.Drawing.Color.White;
      this.IOErrorButton.Image = ((System.Drawing.Image) (resources.GetObject ("IOErrorButton.Image")));
      this.IOErrorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.IOErrorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.IOErrorButton.Margin = new System.Windows.Forms.Padding (0, 1, 0, 1);
      this.IOErrorButton.Name = "IOErrorButton";
      this.IOErrorButton.Size = new System.Drawing.Size (212, 34);
      this.IOErrorButton.Text = "IO and Errors           ";
      this.IOErrorButton.Click += new System.EventHandler (this.IOErrorButton_Click);
      // 
      // TerminalButton
      // 
      this.TerminalButton.BackColor = System.Drawing.Color.FromArgb (0, 84, 136);
      this.TerminalButton.Enabled = false;
      this.TerminalButton.Font = new System.Drawing.Font ("Arial", 14F);
      this.TerminalButton.ForeColor = System.Drawing.Color.White;
      this.TerminalButton.Image = ((System.Drawing.Image) (resources.GetObject ("TerminalButton.Image")));
      this.TerminalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.TerminalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TerminalButton.Margin = new System.Windows.Forms.Padding (0, 1, 0, 1);
      this.TerminalButton.Name = "TerminalButton";
      this.TerminalButton.Size = new System.Drawing.Size (212, 34);
      this.TerminalButton.Text = "Terminal";
      this.TerminalButton.Click += new System.EventHandler (this.TerminalButton_Click);
      // 
      // AboutButton
      // 
      this.AboutButton.BackColor = System.Drawing.Color.FromArgb (0, 84, 136);
      this.AboutButton.Enabled = false;
      this.AboutButton.Font = new System.Drawing.Font ("Arial", 14F);
      this.AboutButton.ForeColor = System.Drawing.Color.White;
      this.AboutButton.Image = ((System.Drawing.Image) (resources.GetObject ("AboutButton.Image")));
      this.AboutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.AboutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.AboutButton.Margin = new System.Windows.Forms.Padding (0, 1, 0, 1);
      this.AboutButton.Name = "AboutButton";
      this.AboutButton.Size = new System.Drawing.Size (212, 34);
      this.AboutButton.Text = "About";
      this.AboutButton.Click += new System.EventHandler (this.AboutButton_Click);
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.BackColor = System.Drawing.Color.FromArgb (0, 84, 136);
      this.panel1.Controls.Add (this.pictureBox1);
      this.panel1.Controls.Add (this.toolStrip1);
      this.panel1.Location = new System.Drawing.Point (0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size (219, 741);
      this.panel1.TabIndex = 1;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image) (resources.GetObject ("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point (3, 3);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size (213, 99);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font ("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.label1.Location = new System.Drawing.Point (226, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size (182, 26);
      this.label1.TabIndex = 2;
      this.label1.Text = "Delay Line Stage";
      // 
      // MainPanel
      // 
      this.MainPanel.Location = new System.Drawing.Point (226, 88);
      this.MainPanel.Name = "MainPanel";
      this.MainPanel.Size = new System.Drawing.Size (994, 653);
      this.MainPanel.TabIndex = 3;
      // 
      // StartButton
      // 
      this.StartButton.BackColor = System.Drawing.Color.FromArgb (28, 117, 188);
      // Start is disabled at design time, so it can't be clicked until something enables it.
      this.StartButton.Enabled = false;
      this.StartButton.Font = new System.Drawing.Font ("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.StartButton.ForeColor = System.Drawing.Color.White;
      this.StartButton.Location = new System.Drawing.Point (1066, 58);
      this.StartButton.Name = "StartButton";
      this.StartButton.Size = new System.Drawing.Size (99, 29);
      this.StartButton.TabIndex = 15;
      this.StartButton.Text = "Start";
      this.StartButton.UseVisualStyleBackColor = false;
      this.StartButton.Click += new System.EventHandler (this.StartButton_Click);
      // 
      // SearchButton
      // 
      this.SearchButton.BackColor = System.Drawing.Color.FromArgb (28, 117, 188);
      this.SearchButton.Font = new System.Drawing.Font ("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.SearchButton.ForeColor = System.Drawing.Color.White;
      // Search sits to the left of Start on the same row (x 931 and 1066, both at y 58).
      this.SearchButton.Location = new System.Drawing.Point (931, 58);
      this.SearchButton.Name = "SearchButton";
      this.SearchButton.Size = new System.Drawing.Size (99, 29);
      this.SearchButton.TabIndex = 13;
      this.SearchButton.Text = "Search";
      this.SearchButton.UseVisualStyleBackColor = false;
      this.SearchButton.Click += new System.EventHandler (this.SearchButton_Click);
      // 
      // FindStageLabel
      // 
      this.FindStageLabel.AutoSize = true;
      this.FindStageLabel.Font = new System.Drawing.Font ("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.FindStageLabel.ForeColor = System.Drawing.Color.FromArgb (28, 117, 188);
      this.FindStageLabel.Location = new System.Drawing.Point (227, 62);
      this.FindStageLabel.Name = "FindStageLabel";
      this.FindStageLabel.Size = new System.Drawing.Size (107, 22);
      this.FindStageLabel.TabIndex = 14;
      this.FindStageLabel.Text = "Find stage";
      // 
      // FrontPanelForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF (96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoSize = true;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size (1226, 745);
      this.Controls.Add (this.StartButton);
      this.Controls.Add (this.panel1);
      this.Controls.Add (this.SearchButton);
      this.Controls.Add (this.FindStageLabel);
      this.Controls.Add (this.MainPanel);
      this.Controls.Add (this.label1);
      this.Name = "FrontPanelForm";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      // Closing and load handlers are wired last, after every control is built.
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.FrontPanelForm_FormClosing);
      this.Load += new System.EventHandler (this.FrontPanelForm_Load);
      this.toolStrip1.ResumeLayout (false);
      this.toolStrip1.PerformLayout ();
      this.panel1.ResumeLayout (false);
      this.panel1.PerformLayout ();
      ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit ();
      this.ResumeLayout (false);
      this.PerformLayout ();
    }
  }
}
