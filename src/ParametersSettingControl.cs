/*
 * Lets the user view and change the stage controller's parameters and three GUI-side values (pass
 * number, motion unit, speed of light). Each committed value goes to the shared
 * DLSDeviceInterface. A text box follows one edit cycle. Any text change paints it red at 12 pt
 * and shows the Enter/Esc warning. Enter parses the text and sends it, Escape reloads the last
 * known value, and both restore black 10 pt text. When a controller set reports an error message,
 * the matching GetAndDisplay helper re-reads the controller's value into the control.
 * GetCurrentParametersValues fills an array that DisplayCurrentParametersValues then posts into
 * the controls through BeginInvoke. The pass number and speed of light also drive the interface's
 * mm/ps conversion factors, which are saved to and loaded from an INI section.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DelayLineStageInterface
{
    /// <summary>
    /// Parameters setting control
    /// </summary>
    public partial class ParametersSettingControl : UserControl
    {
        #region Private variables
        /// <summary>
        /// Copied into ControllerRefLabel only when DisplayGuiParamaters runs, so the owner sets
        /// this public field before calling it; a later change does not reach the label until that
        /// method runs again.
        /// </summary>
        public string m_ControllerName = string.Empty;
        /// <summary>
        /// Copied into comPortNumberLabel by DisplayGuiParamaters, with the same timing as the
        /// controller name above.
        /// </summary>
        public string m_communicationPort = string.Empty;
        /// <summary>
        /// Every controller get and set goes through this shared instance. It also holds the GUI
        /// values this control writes directly: pass number, motion unit, speed of light and both
        /// conversion factors. Its INI file object, section name and file path are used by the GUI
        /// save and load methods.
        /// </summary>
        private DLSDeviceInterface m_DLSInterface;
        /// <summary>
        /// True from the moment a Save click starts the worker thread until that thread reaches its
        /// last statement; a second click in that window only shows a message and starts nothing.
        /// </summary>
        private bool m_isSavingRunning;
        /// <summary>
        /// Dialog passed in by the owner; this control only shows and hides it, always through the
        /// dialog's own BeginInvoke, and skips both when the dialog has no window handle yet.
        /// </summary>
        private ProgressDialogForm m_ProgressDialogFormInstance;
        /// <summary>
        /// Parameter values as text, read by index in DisplayCurrentParametersValues: 0 input
        /// polarity, 1 output polarity, 2 output trigger type, 3 trigger move distance, 4 PD motion
        /// timeout, 5 payload, 6 keypad acceleration time, 7 keypad velocity, 8 keypad enable, 9
        /// velocity, 10 acceleration.
        /// </summary>
        private string[] m_currentValueArray;

        // GUI key
        private const string PASS_NUMBER_KEY = "PassNumber";
        /// <summary>
        /// These three key names locate the GUI values inside the INI section m_sectionName, for
        /// both saveGUIParamButton_Click and DisplayGuiParamaters; renaming one makes a value saved
        /// under the old name read back as missing.
        /// </summary>
        private const string MOTION_UNIT_KEY = "MotionUnit";
        private const string LIGHT_SPEED_KEY = "LightSpeed"; 
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametersSettingControl(DLSDeviceInterface DLSInterface, ProgressDialogForm ProgressDialogForm)
        {
            // Must run first, because it creates the controls that the rest of the constructor
            // fills with items and indexes.
            InitializeComponent();           
            // Keep progress dialog & interface instances
            m_ProgressDialogFormInstance = ProgressDialogForm;     
            m_DLSInterface = DLSInterface;
            
            // Create items for combo box
            InputTriggerPolarityComboBox.Items.AddRange(new object[] { "Falling edge", "Rising edge" });
            // Item order is part of the mapping: index 0 and 1 stand for the codes 0 and 1 sent to
            // and read from the controller, and each item text must equal the literal that its
            // SelectionChangeCommitted handler compares against.
            outputTriggerPolarityComboBox.Items.AddRange(new object[] { "Falling edge", "Rising edge" });
            outputTriggerTypeComboBox.Items.AddRange(new object[] { "In Motion", "Constant velocity" });
            // DisplayGuiParamaters relies on this order, selecting index 0 for mm and index 1 for
            // ps.
            unitComboBox.Items.AddRange(new object[] { "mm", "ps" });
            keypadEnableComboBox.Items.AddRange(new object[] { "Disabled", "Enabled" });
            // Initialize combobox index
            InputTriggerPolarityComboBox.SelectedIndex = 0;
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so these
            // defaults are only displayed and nothing is sent to the controller. unitComboBox and
            // keypadEnableComboBox stay at -1 until values are loaded.
            outputTriggerPolarityComboBox.SelectedIndex = 0;
            outputTriggerTypeComboBox.SelectedIndex = 0;
            // Initialize the array containing the current parameters values
            m_currentValueArray = new string[12];

            // The warning stays hidden until a TextChanged handler shows it. The array just
            // created holds 12 null entries, so calling DisplayCurrentParametersValues before any
            // fetch skips every box and only hides this label.
            enterWarningLabel.Visible = false;
        }
        #region save and default GUI paramters

        /// <summary>
        /// Click function on save button's action
        /// </summary>
        private void SaveParambutton_Click(object sender, EventArgs e)
        {
            // A click is rejected while a previous save thread is still running. The flag is set
            // here, before that thread starts, and cleared inside it.
            if (m_isSavingRunning)
            {
                MessageBox.Show("A saving process is already running.");
                return;
            }

            // Controller calls run on a separate thread so the UI keeps responding, and the progress
            // dialog is shown and hidden through BeginInvoke. This is a foreground thread, so the
            // process does not exit until it finishes.
            Thread ProgramThread = new Thread( () =>
            {
                // Open progress dialog while saving all parameters
                if( m_ProgressDialogFormInstance.IsHandleCreated )
                {
                    // BeginInvoke queues Show on the dialog's thread and returns at once, so the
                    // controller calls below can start before the dialog is actually visible.
                    m_ProgressDialogFormInstance.BeginInvoke( new Action( () => 
                    { 
                        m_ProgressDialogFormInstance.Show(); 
                    }));
                }

                // A failed controller call is reported here, so the dialog is still closed and
                // the flag still cleared below.
                try
                {
                    // If controller is in configuration, exit/goto configuration 
                    m_DLSInterface.GetControllerStatus();
                    // When the controller is not in configuration, no further command is sent and
                    // the worker goes straight to hiding the dialog and clearing the flag.
                    if (m_DLSInterface.IsInConfiguration())
                    {
                        m_DLSInterface.ExitConfiguration();
                        // Status is read again after leaving configuration, so IsNotInitialized is
                        // tested against the state that follows the exit rather than the one read
                        // before it.
                        m_DLSInterface.GetControllerStatus();

                        // Only go to configuration, if controller is not initialized,
                        // Otherwise it will error out with MCE
                        if (m_DLSInterface.IsNotInitialized())
                        {
                            m_DLSInterface.GoToConfiguration();
                        }                   
                    }
                }
                catch (Exception exp)
                {
                    // This box is shown from the worker thread and blocks it, so the dialog hide
                    // and the flag reset below wait until the user closes it, and further Save
                    // clicks keep being refused meanwhile.
                    MessageBox.Show("Exception occured when saving the parameters. Message = " + exp.Message, "Error");
                }

                // Close the progress bar
                if (m_ProgressDialogFormInstance.IsHandleCreated)
                {
                    m_ProgressDialogFormInstance.BeginInvoke(new Action(() =>
                    {
                        m_ProgressDialogFormInstance.Hide();
                    }));
                }

                // Cleared only after the hide has been queued, so a new click is accepted once
                // this run has finished all of its controller calls.
                m_isSavingRunning = false;

            });
            // Set on the UI thread before Start, so a click that arrives before the worker begins
            // running is already rejected.
            m_isSavingRunning = true;
            ProgramThread.Start();
        }

        /// <summary>
        /// KeyUp fires for every key; only Return commits and Escape reverts, and other keys leave
        /// the box red with the warning shown. No controller call is made: the pass number lives in
        /// the interface, and Enter recomputes both conversion factors from it and the current
        /// speed of light.
        /// </summary>
        private void passNumberTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Convert.ToInt32 rejects text such as 2.5 with FormatException and values
                    // beyond the Int32 range with OverflowException; either way the interface
                    // fields keep their previous values, because the exception fires before any of
                    // them is written.
                    m_DLSInterface.m_passNumber = Convert.ToInt32(passNumberTextBox.Text);
                    // With c = 299792458: pass 1 gives mm2ps = 2e9 / 299792458 ≈ 6.6713 and ps2mm
                    // ≈ 0.14990, and pass 2 gives mm2ps ≈ 13.343 and ps2mm ≈ 0.074948. A pass
                    // number of 0 yields mm2ps = 0 and ps2mm = infinity, because double division
                    // does not throw.
                    m_DLSInterface.m_convertmm2ps = 2.0 * m_DLSInterface.m_passNumber * Math.Pow(10, 9) / m_DLSInterface.m_lightSpeed;
                    m_DLSInterface.m_convertps2mm = m_DLSInterface.m_lightSpeed / (2.0 * m_DLSInterface.m_passNumber * Math.Pow(10, 9));
                    enterWarningLabel.Visible = false;
                    // Styling is reset after the fields are set, undoing the red 12 pt look that
                    // passNumberTextBox_TextChanged applied while the user typed.
                    passNumberTextBox.Font = new Font(passNumberTextBox.Font.FontFamily, 10);
                    passNumberTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape restores the last committed in-memory pass number, not a controller
                    // value. Writing the text can raise TextChanged, so the styling reset has to
                    // come after this line.
                    passNumberTextBox.Text = m_DLSInterface.m_passNumber.ToString();
                    enterWarningLabel.Visible = false;
                    passNumberTextBox.Font = new Font(passNumberTextBox.Font.FontFamily, 10);
                    passNumberTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                // Unlike the controller-backed boxes, nothing is reloaded on a parse error; the
                // typed text stays red so the user can correct it or press Escape.
                MessageBox.Show(string.Format("{0} is outside the range of the Int32 type.", passNumberTextBox.Text), "Error");
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type an integer value.", passNumberTextBox.Text.GetType().Name, passNumberTextBox.Text), "Error");
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the pass number. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// Raised only by a user selection. The unit is stored in the interface first, so the
        /// velocity and acceleration reads below happen after the change. The labels are rewritten
        /// to name the new unit, for example "Max. Velocity (ps/s) (VA)".
        /// </summary>
        private void unitComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (unitComboBox.SelectedIndex != -1)
                {
                    string tempErrorMessage = string.Empty;
                    string tempValue = string.Empty;
                    m_DLSInterface.m_motionUnit = unitComboBox.SelectedItem.ToString();
                    
                    MaxVelocityLabel.Text = "Max. Velocity (" + m_DLSInterface.m_motionUnit + "/s) (VA)"; 
                    MaxAccelerationLabel.Text = "Max. Acceleration (" + m_DLSInterface.m_motionUnit + "/s^2) (AC)";

                    // The two reads are independent. A failed velocity read shows a message, but
                    // the acceleration is still read. On success, the styling reset follows the
                    // text write because that write raises TextChanged.
                    if (m_DLSInterface.GetCurrentVelocity(out tempValue, out tempErrorMessage))
                    {
                        VelocityTextBox.Text = tempValue;
                        VelocityTextBox.Font = new Font(VelocityTextBox.Font.FontFamily, 10);
                        VelocityTextBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        MessageBox.Show("Error occured when getting the velocity value. Message = " + tempErrorMessage, "Error");
                    }

                    if (m_DLSInterface.GetCurrentAcceleration(out tempValue, out tempErrorMessage))
                    {
                        AccelerationTextBox.Text = tempValue;
                        AccelerationTextBox.Font = new Font(AccelerationTextBox.Font.FontFamily, 10);
                        AccelerationTextBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        MessageBox.Show("Error occured when getting the acceleration value. Message = " + tempErrorMessage, "Error");
                    }
                    // Hidden last, because the TextChanged raised by either text write above can
                    // have shown it again.
                    enterWarningLabel.Visible = false;
                }
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the motion unit. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// Enter parses and sends the distance. The box is reloaded from the controller only when
        /// the set returns false with a non-empty message. Escape discards the edit by reloading
        /// the controller value. Parse errors and other exceptions also reload, through the catch
        /// blocks.
        /// </summary>
        private void trigMoveDistanceTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                double tempDistance = 0.0;
                string tempErrorMessage = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    tempDistance = Convert.ToDouble(trigMoveDistanceTextBox.Text);
                    if (!m_DLSInterface.SetTrigMoveDistance(tempDistance, out tempErrorMessage) && tempErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the trigger move distance. Message = " + tempErrorMessage, "Error");
                        GetAndDisplayTriggerMoveDistance();
                    }
                    // These lines run even after a failed set and its reload, so the box always
                    // ends black at 10 pt on Enter; without them the reload's TextChanged would
                    // leave it red.
                    enterWarningLabel.Visible = false;
                    trigMoveDistanceTextBox.Font = new Font(trigMoveDistanceTextBox.Font.FontFamily, 10);
                    trigMoveDistanceTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape) 
                {
                    // Reload first, then reset styling; in the reverse order the TextChanged
                    // raised by the reload would paint the box red again.
                    GetAndDisplayTriggerMoveDistance();
                    enterWarningLabel.Visible = false;
                    trigMoveDistanceTextBox.Font = new Font(trigMoveDistanceTextBox.Font.FontFamily, 10);
                    trigMoveDistanceTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the decimal type.", trigMoveDistanceTextBox.Text), "Error");
                // In the catch paths no styling reset follows the reload. If the reloaded text
                // differs from the typed text, its TextChanged leaves the box red with the warning
                // shown.
                GetAndDisplayTriggerMoveDistance();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", trigMoveDistanceTextBox.Text.GetType().Name, trigMoveDistanceTextBox.Text), "Error");
                GetAndDisplayTriggerMoveDistance();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the trigger move distance. Message = " + exp.Message, "Error");
                GetAndDisplayTriggerMoveDistance();
            }
        }

        /// <summary>
        /// Shared by the Escape and error paths. On success the box gets the controller's value as
        /// text. On failure with a non-empty message that message is shown and the typed text
        /// stays. A failure with an empty message is silent.
        /// </summary>
        private void GetAndDisplayTriggerMoveDistance()
        {
            string tempErrorMessage = string.Empty;
            string tempdistance = string.Empty;

            if (!m_DLSInterface.GetTrigMoveDistance(out tempdistance, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the trigger move distance. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                trigMoveDistanceTextBox.Text = tempdistance;
            }
        }

        /// <summary>
        /// Same edit cycle as the trigger distance, except that the set's return value is ignored.
        /// A non-empty error message alone counts as failure and triggers the reload, and an empty
        /// message is treated as success.
        /// </summary>
        private void PDMotionTimeouteTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                double tempTime = 0.0;
                string tempErrorMessage = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    tempTime = Convert.ToDouble(PDMotionTimeouteTextBox.Text);
                    // tempErrorMessage is overwritten by the out parameter, so its string.Empty
                    // start value does not carry into the check below.
                    m_DLSInterface.SetPDMotionTimeoute(tempTime, out tempErrorMessage);

                    if (tempErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the PD motion timeoute. Message = " + tempErrorMessage, "Error");
                        GetAndDisplayPDMotionTimeoute();
                    }
                    enterWarningLabel.Visible = false;
                    PDMotionTimeouteTextBox.Font = new Font(PDMotionTimeouteTextBox.Font.FontFamily, 10);
                    PDMotionTimeouteTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape) 
                {
                    GetAndDisplayPDMotionTimeoute();
                    enterWarningLabel.Visible = false;
                    PDMotionTimeouteTextBox.Font = new Font(PDMotionTimeouteTextBox.Font.FontFamily, 10);
                    PDMotionTimeouteTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", PDMotionTimeouteTextBox.Text), "Error");
                GetAndDisplayPDMotionTimeoute();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", PDMotionTimeouteTextBox.Text.GetType().Name, PDMotionTimeouteTextBox.Text), "Error");
                GetAndDisplayPDMotionTimeoute();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the PD motion timeoute. Message = " + exp.Message, "Error");
                GetAndDisplayPDMotionTimeoute();
            }
        }

        /// <summary>
        /// Reads the timeout as text from the controller; the box changes only on a successful
        /// read, so on failure it keeps whatever the user typed.
        /// </summary>
        private void GetAndDisplayPDMotionTimeoute()
        {
            string tempErrorMessage = string.Empty;
            string tempTime = string.Empty;

            if (!m_DLSInterface.GetPDMotionTimeoute(out tempTime, out tempErrorMessage))
            {
                if( tempErrorMessage != string.Empty )
                {
                    MessageBox.Show("Error occured when getting the PD motion timeoute. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                PDMotionTimeouteTextBox.Text = tempTime;
            }
        }

        /// <summary>
        /// Payload edits use the same cycle as the PD timeout. Success is judged only by an empty
        /// error message after Setpayload, and Escape, parse errors and exceptions all reload the
        /// controller value.
        /// </summary>
        private void payloadTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                double tempPayload = 0.0;
                string tempErrorMessage = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    tempPayload = Convert.ToDouble(payloadTextBox.Text);
                    m_DLSInterface.Setpayload(tempPayload, out tempErrorMessage);

                    if (tempErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the payload. Message = " + tempErrorMessage, "Error");
                        GetAndDisplayPayload();
                    }
                    enterWarningLabel.Visible = false;
                    payloadTextBox.Font = new Font(payloadTextBox.Font.FontFamily, 10);
                    payloadTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape) 
                {
                    GetAndDisplayPayload();
                    enterWarningLabel.Visible = false;
                    payloadTextBox.Font = new Font(payloadTextBox.Font.FontFamily, 10);
                    payloadTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", payloadTextBox.Text), "Error");
                GetAndDisplayPayload();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", payloadTextBox.Text.GetType().Name, payloadTextBox.Text), "Error");
                GetAndDisplayPayload();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the payload. Message = " + exp.Message, "Error");
                GetAndDisplayPayload();
            }
        }

        /// <summary>
        /// Called on Escape and after any payload error; on a failed read with an empty message
        /// nothing is shown and the typed text remains.
        /// </summary>
        private void GetAndDisplayPayload()
        {
            string tempErrorMessage = string.Empty;
            string tempPayload = string.Empty;

            if (!m_DLSInterface.GetPayload(out tempPayload, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the payload. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                payloadTextBox.Text = tempPayload;
            }
        }

        /// <summary>
        /// Keypad acceleration time follows the same Enter/Escape cycle, sending the parsed double
        /// through SetKeypadAccTime and judging success by the error message alone.
        /// </summary>
        private void keypadAccTimeTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                double tempKeypadAccTime = 0.0;
                string tempErrorMessage = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    tempKeypadAccTime = Convert.ToDouble(keypadAccTimeTextBox.Text);
                    m_DLSInterface.SetKeypadAccTime(tempKeypadAccTime, out tempErrorMessage);

                    if (tempErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the keypad acceleration time. Message = " + tempErrorMessage, "Error");
                        GetAndDisplayKeypadAccTime();
                    }
                    enterWarningLabel.Visible = false;
                    keypadAccTimeTextBox.Font = new Font(keypadAccTimeTextBox.Font.FontFamily, 10);
                    keypadAccTimeTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape) 
                {
                    GetAndDisplayKeypadAccTime();
                    enterWarningLabel.Visible = false;
                    keypadAccTimeTextBox.Font = new Font(keypadAccTimeTextBox.Font.FontFamily, 10);
                    keypadAccTimeTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", keypadAccTimeTextBox.Text), "Error");
                GetAndDisplayKeypadAccTime();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", keypadAccTimeTextBox.Text.GetType().Name, keypadAccTimeTextBox.Text), "Error");
                GetAndDisplayKeypadAccTime();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the keypad acceleration time. Message = " + exp.Message, "Error");
                GetAndDisplayKeypadAccTime();
            }
        }

        /// <summary>
        /// Restores the keypad acceleration time box from the controller; used by Escape and every
        /// error path of the handler above.
        /// </summary>
        private void GetAndDisplayKeypadAccTime()
        {
            string tempErrorMessage = string.Empty;
            string tempKeypadAccTime = string.Empty;

            if (!m_DLSInterface.GetKeypadAccTime(out tempKeypadAccTime, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the keypad acceleration time. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                keypadAccTimeTextBox.Text = tempKeypadAccTime;
            }
        }

        /// <summary>
        /// Keypad velocity follows the same cycle. The value is passed to SetKeypadVelocity as
        /// typed, with no conversion by this control, although its label names mm/s.
        /// </summary>
        private void keypadVelocityTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                double tempKeypadVelocity = 0.0;
                string tempErrorMessage = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    tempKeypadVelocity = Convert.ToDouble(keypadVelocityTextBox.Text);
                    m_DLSInterface.SetKeypadVelocity(tempKeypadVelocity, out tempErrorMessage);

                    if (tempErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the keypad velocity. Message = " + tempErrorMessage, "Error");
                        GetAndDisplayKeypadVelocity();
                    }
                    enterWarningLabel.Visible = false;
                    keypadVelocityTextBox.Font = new Font(keypadVelocityTextBox.Font.FontFamily, 10);
                    keypadVelocityTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape) 
                {
                    GetAndDisplayKeypadVelocity();
                    enterWarningLabel.Visible = false;
                    keypadVelocityTextBox.Font = new Font(keypadVelocityTextBox.Font.FontFamily, 10);
                    keypadVelocityTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", keypadVelocityTextBox.Text), "Error");
                GetAndDisplayKeypadVelocity();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", keypadVelocityTextBox.Text.GetType().Name, keypadVelocityTextBox.Text), "Error");
                GetAndDisplayKeypadVelocity();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the keypad velocity. Message = " + exp.Message, "Error");
                GetAndDisplayKeypadVelocity();
            }
        }

        /// <summary>
        /// Reloads the keypad velocity from the controller; the text is shown as returned, without
        /// conversion.
        /// </summary>
        private void GetAndDisplayKeypadVelocity()
        {
            string tempErrorMessage = string.Empty;
            string tempKeypadVelocity = string.Empty;

            if (!m_DLSInterface.GetKeypadVelocity(out tempKeypadVelocity, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the keypad velocity. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                keypadVelocityTextBox.Text = tempKeypadVelocity;
            }
        }

        /// <summary>
        /// Raised only by a user selection. The chosen text is matched against each item literal
        /// and mapped to code 0 for "Falling edge" or 1 for "Rising edge". If the set fails with a
        /// message, the combo is reset to the controller's value.
        /// </summary>
        private void InputTriggerPolarityComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                string tempComboboxString = string.Empty;
                string tempErrorMessage = string.Empty;

                if (InputTriggerPolarityComboBox.SelectedIndex != -1)
                {
                    tempComboboxString = InputTriggerPolarityComboBox.GetItemText(InputTriggerPolarityComboBox.SelectedItem);

                    // Compares the first tempComboboxString.Length characters of both strings,
                    // case-sensitively. Selecting "Rising edge" (11 characters) compares it with
                    // "Falling edg", which is non-zero, so only the second test below matches.
                    if (string.Compare(tempComboboxString, 0, "Falling edge", 0, tempComboboxString.Length, false) == 0)
                    {
                        if (!m_DLSInterface.SetInputTriggerPolarity(0, out tempErrorMessage) && (tempErrorMessage != string.Empty))
                        {
                            MessageBox.Show("Error occured when setting the input trigger polarity. Message = " + tempErrorMessage, "Error");
                            GetAndDisplayCurrentInputTriggerPolarity();
                        }
                    }

                    if (string.Compare(tempComboboxString, 0, "Rising edge", 0, tempComboboxString.Length, false) == 0)
                    {
                        if (!m_DLSInterface.SetInputTriggerPolarity(1, out tempErrorMessage) && (tempErrorMessage != string.Empty))
                        {
                            MessageBox.Show("Error occured when setting the input trigger polarity. Message = " + tempErrorMessage, "Error");
                            GetAndDisplayCurrentInputTriggerPolarity();
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                // Exceptions here only show a message. Unlike the text-box handlers, no reload
                // follows, so the combo keeps the user's choice.
                MessageBox.Show("Exception occured when setting the input trigger polarity. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// Maps the controller code back to an index, and codes other than 0 and 1 leave the
        /// selection unchanged. Setting SelectedIndex here does not raise SelectionChangeCommitted,
        /// so the reload never sends the value back to the controller.
        /// </summary>
        private void GetAndDisplayCurrentInputTriggerPolarity()
        {
            int tempPolarity = 0;
            string tempErrorMessage = string.Empty;

            if (!m_DLSInterface.GetInputTriggerPolarity(out tempPolarity, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the input trigger polarity. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                if (tempPolarity == 0)
                {
                    InputTriggerPolarityComboBox.SelectedIndex = 0;
                }
                if (tempPolarity == 1)
                {
                    InputTriggerPolarityComboBox.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Same text-to-code mapping as the input polarity, sent through SetOutputTriggerPolarity,
        /// with the same reload on a failed set that reports a message.
        /// </summary>
        private void outputTriggerPolarityComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                string tempComboboxString = string.Empty;
                string tempErrorMessage = string.Empty;

                if (outputTriggerPolarityComboBox.SelectedIndex != -1)
                {
                    tempComboboxString = outputTriggerPolarityComboBox.GetItemText(outputTriggerPolarityComboBox.SelectedItem);

                    if (string.Compare(tempComboboxString, 0, "Falling edge", 0, tempComboboxString.Length, false) == 0)
                    {
                        if (!m_DLSInterface.SetOutputTriggerPolarity(0, out tempErrorMessage) && (tempErrorMessage != string.Empty))
                        {
                            MessageBox.Show("Error occured when setting the output trigger polarity. Message = " + tempErrorMessage, "Error");
                            GetAndDisplayCurrentOutputTriggerPolarity();
                        }
                    }

                    if (string.Compare(tempComboboxString, 0, "Rising edge", 0, tempComboboxString.Length, false) == 0)
                    {
                        if (!m_DLSInterface.SetOutputTriggerPolarity(1, out tempErrorMessage) && (tempErrorMessage != string.Empty))
                        {
                            MessageBox.Show("Error occured when setting the output trigger polarity. Message = " + tempErrorMessage, "Error");
                            GetAndDisplayCurrentOutputTriggerPolarity();
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the output trigger polarity. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// Reloads the output polarity combo; codes other than 0 or 1 keep the current selection.
        /// </summary>
        private void GetAndDisplayCurrentOutputTriggerPolarity()
        {
            int tempPolarity = 0;
            string tempErrorMessage = string.Empty;

            if (!m_DLSInterface.GetOutputTriggerPolarity(out tempPolarity, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the output trigger polarity. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                if (tempPolarity == 0)
                {
                    outputTriggerPolarityComboBox.SelectedIndex = 0;
                }
                if (tempPolarity == 1)
                {
                    outputTriggerPolarityComboBox.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Maps "In Motion" to code 0 and "Constant velocity" to code 1 for SetOutputTriggerType.
        /// The two tests are exclusive, so at most one set is sent per selection.
        /// </summary>
        private void outputTriggerTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                string tempComboboxString = string.Empty;
                string tempErrorMessage = string.Empty;

                if (outputTriggerTypeComboBox.SelectedIndex != -1)
                {
                    tempComboboxString = outputTriggerTypeComboBox.GetItemText(outputTriggerTypeComboBox.SelectedItem);

                    if (string.Compare(tempComboboxString, 0, "In Motion", 0, tempComboboxString.Length, false) == 0)
                    {
                        if (!m_DLSInterface.SetOutputTriggerType(0, out tempErrorMessage) && (tempErrorMessage != string.Empty))
                        {
                            MessageBox.Show("Error occured when setting the output trigger type. Message = " + tempErrorMessage, "Error");
                            GetAndDisplayCurrentOutputTriggerType();
                        }
                    }

                    if (string.Compare(tempComboboxString, 0, "Constant velocity", 0, tempComboboxString.Length, false) == 0)
                    {
                        if (!m_DLSInterface.SetOutputTriggerType(1, out tempErrorMessage) && (tempErrorMessage != string.Empty))
                        {
                            MessageBox.Show("Error occured when setting the output trigger type. Message = " + tempErrorMessage, "Error");
                            GetAndDisplayCurrentOutputTriggerType();
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the output trigger type. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// Restores the trigger type combo from the controller code after a failed set, using the
        /// index order given in the constructor.
        /// </summary>
        private void GetAndDisplayCurrentOutputTriggerType()
        {
            int tempType = 0;
            string tempErrorMessage = string.Empty;

            if (!m_DLSInterface.GetOutputTriggerType(out tempType, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the output trigger type. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                if (tempType == 0)
                {
                    outputTriggerTypeComboBox.SelectedIndex = 0;
                }
                if (tempType == 1)
                {
                    outputTriggerTypeComboBox.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Maps "Disabled" to 0 and "Enabled" to 1 for SetKeypadEnable. As with the other combos, a
        /// failure with an empty message neither shows anything nor reloads.
        /// </summary>
        private void keypadEnableComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                string tempComboboxString = string.Empty;
                string tempErrorMessage = string.Empty;

                if (keypadEnableComboBox.SelectedIndex != -1)
                {
                    tempComboboxString = keypadEnableComboBox.GetItemText(keypadEnableComboBox.SelectedItem);

                    if (string.Compare(tempComboboxString, 0, "Disabled", 0, tempComboboxString.Length, false) == 0)
                    {
                        if (!m_DLSInterface.SetKeypadEnable(0, out tempErrorMessage) && (tempErrorMessage != string.Empty))
                        {
                            MessageBox.Show("Error occured when setting the KeyPad. Message = " + tempErrorMessage, "Error");
                            GetAndDisplayCurrentKeypadEnable();
                        }
                    }

                    if (string.Compare(tempComboboxString, 0, "Enabled", 0, tempComboboxString.Length, false) == 0)
                    {
                        if (!m_DLSInterface.SetKeypadEnable(1, out tempErrorMessage) && (tempErrorMessage != string.Empty))
                        {
                            MessageBox.Show("Error occured when setting the the KeyPad. Message = " + tempErrorMessage, "Error");
                            GetAndDisplayCurrentKeypadEnable();
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the the KeyPad. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// Reloads the keypad enable combo; reached only from the failure paths of the handler
        /// above.
        /// </summary>
        private void GetAndDisplayCurrentKeypadEnable()
        {
            int tempKeypadEnable = 0;
            string tempErrorMessage = string.Empty;

            if (!m_DLSInterface.GetKeypadEnable(out tempKeypadEnable, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the keypad enable status. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                if (tempKeypadEnable == 0)
                {
                    keypadEnableComboBox.SelectedIndex = 0;
                }
                if (tempKeypadEnable == 1)
                {
                    keypadEnableComboBox.SelectedIndex = 1;
                }
            }
        }
        
        /// <summary>
        /// The velocity is entered in the unit named by MaxVelocityLabel, which
        /// unitComboBox_SelectionChangeCommitted rewrites. The parsed double goes to SetVelocity,
        /// and success is judged by an empty error message.
        /// </summary>
        private void VelocityTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                double tempVelocity = 0.0;
                string tempErrorMessage = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    tempVelocity = Convert.ToDouble(VelocityTextBox.Text);
                    m_DLSInterface.SetVelocity(tempVelocity, out tempErrorMessage);

                    if (tempErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the velocity. Message = " + tempErrorMessage, "Error");
                        GetAndDisplayVelocity();
                    }
                    enterWarningLabel.Visible = false;
                    VelocityTextBox.Font = new Font(VelocityTextBox.Font.FontFamily, 10);
                    VelocityTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape) 
                { 
                    GetAndDisplayVelocity();
                    enterWarningLabel.Visible = false;
                    VelocityTextBox.Font = new Font(VelocityTextBox.Font.FontFamily, 10);
                    VelocityTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", VelocityTextBox.Text), "Error");
                GetAndDisplayVelocity();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", VelocityTextBox.Text.GetType().Name, VelocityTextBox.Text), "Error");
                GetAndDisplayVelocity();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the velocity. Message = " + exp.Message, "Error");
                GetAndDisplayVelocity();
            }
        }

        /// <summary>
        /// Uses the same GetCurrentVelocity call as the unit-change handler, here for the Escape
        /// and error paths.
        /// </summary>
        private void GetAndDisplayVelocity()
        {
            string tempErrorMessage = string.Empty;
            string tempVelocity = string.Empty;

            if (!m_DLSInterface.GetCurrentVelocity(out tempVelocity, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the  velocity. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                VelocityTextBox.Text = tempVelocity;
            }
        }

        /// <summary>
        /// Acceleration mirrors the velocity handler, with its unit shown in MaxAccelerationLabel;
        /// the parsed double goes to SetAcceleration.
        /// </summary>
        private void AccelerationTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                double tempAcceleration = 0.0;
                string tempErrorMessage = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    tempAcceleration = Convert.ToDouble(AccelerationTextBox.Text);
                    m_DLSInterface.SetAcceleration(tempAcceleration, out tempErrorMessage);

                    if (tempErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the acceleration. Message = " + tempErrorMessage, "Error");
                        GetAndDisplayAcceleration();
                    }
                    enterWarningLabel.Visible = false;
                    AccelerationTextBox.Font = new Font(AccelerationTextBox.Font.FontFamily, 10);
                    AccelerationTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape) 
                {
                    GetAndDisplayAcceleration();
                    enterWarningLabel.Visible = false;
                    AccelerationTextBox.Font = new Font(AccelerationTextBox.Font.FontFamily, 10);
                    AccelerationTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", AccelerationTextBox.Text), "Error");
                GetAndDisplayAcceleration();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", AccelerationTextBox.Text.GetType().Name, AccelerationTextBox.Text), "Error");
                GetAndDisplayAcceleration();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the acceleration. Message = " + exp.Message, "Error");
                GetAndDisplayAcceleration();
            }
        }

        /// <summary>
        /// Reloads the acceleration box; on a failed read with a message the typed text stays
        /// alongside the error box.
        /// </summary>
        private void GetAndDisplayAcceleration()
        {
            string tempErrorMessage = string.Empty;
            string tempAcceleration = string.Empty;

            if (!m_DLSInterface.GetCurrentAcceleration(out tempAcceleration, out tempErrorMessage))
            {
                if (tempErrorMessage != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the  acceleration. Message = " + tempErrorMessage, "Error");
                }
            }
            else
            {
                AccelerationTextBox.Text = tempAcceleration;
            }
        }

        /// <summary>
        /// The speed of light is kept in the interface only; Enter recomputes both conversion
        /// factors with the pass-number formulas. With pass 1, c = 299792458 gives ps2mm ≈ 0.14990.
        /// Entering 0 makes mm2ps infinite and ps2mm 0, since no exception is raised.
        /// </summary>
        private void lightSpeedTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    m_DLSInterface.m_lightSpeed = Convert.ToDouble(lightSpeedTextBox.Text);
                    m_DLSInterface.m_convertmm2ps = 2.0 * m_DLSInterface.m_passNumber * Math.Pow(10, 9) / m_DLSInterface.m_lightSpeed;
                    m_DLSInterface.m_convertps2mm = m_DLSInterface.m_lightSpeed / (2.0 * m_DLSInterface.m_passNumber * Math.Pow(10, 9));
                    enterWarningLabel.Visible = false;
                    lightSpeedTextBox.Font = new Font(lightSpeedTextBox.Font.FontFamily, 10);
                    lightSpeedTextBox.ForeColor = Color.Black;
                }
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape shows m_lightSpeed through double.ToString, which can differ in form
                    // from what was typed; for example, 3E+08 parses to 300000000 and is shown
                    // that way.
                    lightSpeedTextBox.Text = m_DLSInterface.m_lightSpeed.ToString();
                    enterWarningLabel.Visible = false;
                    lightSpeedTextBox.Font = new Font(lightSpeedTextBox.Font.FontFamily, 10);
                    lightSpeedTextBox.ForeColor = Color.Black;
                }
            }
            catch (System.OverflowException)
            {
                // On any error in this handler, m_lightSpeed and the conversion factors keep their
                // previous values, because the parse throws before they are written, and the box
                // stays red.
                MessageBox.Show(string.Format("{0} is outside the range of the decimal type.", lightSpeedTextBox.Text), "Error");
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", lightSpeedTextBox.Text.GetType().Name, lightSpeedTextBox.Text), "Error");
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the light speed. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// Runs on the UI thread. After a successful reset it refetches every parameter and queues
        /// their display. The BeginInvoke calls inside DisplayCurrentParametersValues run only
        /// after this handler returns.
        /// </summary>
        private void restorFactorySettingButton_Click(object sender, EventArgs e)
        {
            try
            {
                string tempErrorMessage = string.Empty;

                if (!m_DLSInterface.SetDefaultParametersValue(out tempErrorMessage))
                {
                    if (tempErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Error occured when restoring the factory setting. Message = " + tempErrorMessage, "Error");
                    }
                }
                else
                {
                    GetCurrentParametersValues();
                    DisplayCurrentParametersValues();
                }

            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when restoring the factory setting. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// Replaces m_currentValueArray with whatever the interface assigns to the out parameter.
        /// No control is touched, so DisplayCurrentParametersValues must follow to show the values.
        /// </summary>
        public void GetCurrentParametersValues()
        {
            m_DLSInterface.GetCurrentParametersValue(out m_currentValueArray); 
        }

        /// <summary>
        /// Can be called from another thread, because every control update is posted with
        /// BeginInvoke, which needs each control's handle to exist. The lambdas read the
        /// m_currentValueArray field when they run, not when they are posted. Indices 0 to 10 are
        /// read, so the array needs at least 11 entries, and a null entry leaves its control
        /// unchanged.
        /// </summary>
        public void DisplayCurrentParametersValues()
        {
            if (m_currentValueArray[0] != null)
            {
                // Any text containing the character 0 selects index 0, and text without a 0, such
                // as "1", selects index 1; slots 1, 2 and 8 use the same test.
                if( m_currentValueArray[0].Contains( "0" ) )
                {
                    InputTriggerPolarityComboBox.BeginInvoke(new Action(() =>
                    {
                        InputTriggerPolarityComboBox.SelectedIndex = 0;
                    }));
                }
                else
                {
                    InputTriggerPolarityComboBox.BeginInvoke(new Action(() =>
                    {
                        InputTriggerPolarityComboBox.SelectedIndex = 1;
                    }));
                }
            }
            if (m_currentValueArray[1] != null)
            {
                if (m_currentValueArray[1].Contains("0"))
                {
                    outputTriggerPolarityComboBox.BeginInvoke(new Action(() =>
                    {
                        outputTriggerPolarityComboBox.SelectedIndex = 0;
                    }));
                }
                else
                {
                    outputTriggerPolarityComboBox.BeginInvoke(new Action(() =>
                    {
                        outputTriggerPolarityComboBox.SelectedIndex = 1;
                    }));
                }
            }
            if (m_currentValueArray[2] != null)
            {
                if (m_currentValueArray[2].Contains("0"))
                {
                    outputTriggerTypeComboBox.BeginInvoke(new Action(() =>
                    {
                        outputTriggerTypeComboBox.SelectedIndex = 0;
                    }));
                }
                else
                {
                    outputTriggerTypeComboBox.BeginInvoke(new Action(() =>
                    {
                        outputTriggerTypeComboBox.SelectedIndex = 1;
                    }));
                }
            }
            if (m_currentValueArray[3] != null)
            {
                trigMoveDistanceTextBox.BeginInvoke(new Action(() =>
                {
                    // Text first, then styling, inside one posted action: the text write raises
                    // TextChanged, and the next two lines undo its red 12 pt look.
                    trigMoveDistanceTextBox.Text = m_currentValueArray[3];
                    trigMoveDistanceTextBox.Font = new Font(trigMoveDistanceTextBox.Font.FontFamily, 10);
                    trigMoveDistanceTextBox.ForeColor = Color.Black;
                }));
            }
            if (m_currentValueArray[4] != null)
            {
                PDMotionTimeouteTextBox.BeginInvoke(new Action(() =>
                {
                    PDMotionTimeouteTextBox.Text = m_currentValueArray[4];
                    PDMotionTimeouteTextBox.Font = new Font(PDMotionTimeouteTextBox.Font.FontFamily, 10);
                    PDMotionTimeouteTextBox.ForeColor = Color.Black;
                }));
            }
            if (m_currentValueArray[5] != null)
            {
                payloadTextBox.BeginInvoke(new Action(() =>
                {
                    payloadTextBox.Text = m_currentValueArray[5];
                    payloadTextBox.Font = new Font(payloadTextBox.Font.FontFamily, 10);
                    payloadTextBox.ForeColor = Color.Black;
                }));
            }
            if (m_currentValueArray[6] != null)
            {
                keypadAccTimeTextBox.BeginInvoke(new Action(() =>
                {
                    keypadAccTimeTextBox.Text = m_currentValueArray[6];
                    keypadAccTimeTextBox.Font = new Font(keypadAccTimeTextBox.Font.FontFamily, 10);
                    keypadAccTimeTextBox.ForeColor = Color.Black;
                }));
            }
            if (m_currentValueArray[7] != null)
            {
                keypadVelocityTextBox.BeginInvoke(new Action(() =>
                {
                    keypadVelocityTextBox.Text = m_currentValueArray[7];
                    keypadVelocityTextBox.Font = new Font(keypadVelocityTextBox.Font.FontFamily, 10);
                    keypadVelocityTextBox.ForeColor = Color.Black;
                }));
            }
            if (m_currentValueArray[8] != null)
            {
                if (m_currentValueArray[8].Contains("0"))
                {
                    keypadEnableComboBox.BeginInvoke(new Action(() =>
                    {
                        keypadEnableComboBox.SelectedIndex = 0;
                    }));
                }
                else
                {
                    keypadEnableComboBox.BeginInvoke(new Action(() =>
                    {
                        keypadEnableComboBox.SelectedIndex = 1;
                    }));
                }
            }
            if (m_currentValueArray[9] != null)
            {
                VelocityTextBox.BeginInvoke(new Action(() =>
                {
                    VelocityTextBox.Text = m_currentValueArray[9];
                    VelocityTextBox.Font = new Font(VelocityTextBox.Font.FontFamily, 10);
                    VelocityTextBox.ForeColor = Color.Black;
                }));
            }
            if (m_currentValueArray[10] != null)
            {
                AccelerationTextBox.BeginInvoke(new Action(() =>
                {
                    AccelerationTextBox.Text = m_currentValueArray[10];
                    AccelerationTextBox.Font = new Font(AccelerationTextBox.Font.FontFamily, 10);
                    AccelerationTextBox.ForeColor = Color.Black;
                }));
            }
            // Posted last, so it runs after every text write above has raised TextChanged and
            // shown the label.
            enterWarningLabel.BeginInvoke(new Action(() =>
            {
                enterWarningLabel.Visible = false;
            }));
        }

        /// <summary>
        /// Writes pass number, motion unit and c from the interface fields, not from the boxes,
        /// under m_sectionName, adding the section first when it is missing. It then saves the
        /// whole INI file, so edits still red and not committed with Enter are not stored.
        /// </summary>
        private void saveGUIParamButton_Click(object sender, EventArgs e)
        {
            if (m_DLSInterface.m_iniConfigFile.GetSection(m_DLSInterface.m_sectionName) != null)
            {
                m_DLSInterface.m_iniConfigFile.SetKeyValue(m_DLSInterface.m_sectionName, PASS_NUMBER_KEY, m_DLSInterface.m_passNumber.ToString());
                m_DLSInterface.m_iniConfigFile.SetKeyValue(m_DLSInterface.m_sectionName, MOTION_UNIT_KEY, m_DLSInterface.m_motionUnit);
                m_DLSInterface.m_iniConfigFile.SetKeyValue(m_DLSInterface.m_sectionName, LIGHT_SPEED_KEY, m_DLSInterface.m_lightSpeed.ToString());
            }
            else
            {
                m_DLSInterface.m_iniConfigFile.AddSection(m_DLSInterface.m_sectionName);
                m_DLSInterface.m_iniConfigFile.SetKeyValue(m_DLSInterface.m_sectionName, PASS_NUMBER_KEY, m_DLSInterface.m_passNumber.ToString());
                m_DLSInterface.m_iniConfigFile.SetKeyValue(m_DLSInterface.m_sectionName, MOTION_UNIT_KEY, m_DLSInterface.m_motionUnit);
                m_DLSInterface.m_iniConfigFile.SetKeyValue(m_DLSInterface.m_sectionName, LIGHT_SPEED_KEY, m_DLSInterface.m_lightSpeed.ToString());
            }
            // Save runs after either branch and writes the file to m_configurationINIFullPath.
            m_DLSInterface.m_iniConfigFile.Save(m_DLSInterface.m_configurationINIFullPath);
        }

        /// <summary>
        /// Copies the port and controller name into the header labels. It then loads the three GUI
        /// values from the INI section into both the boxes and the interface, using pass 1, mm and
        /// 299792458 for empty keys, and recomputes the conversion factors.
        /// </summary>
        public void DisplayGuiParamaters()
        {
            comPortNumberLabel.Text = m_communicationPort;
            ControllerRefLabel.Text = m_ControllerName;

            if (m_DLSInterface.m_iniConfigFile.GetSection(m_DLSInterface.m_sectionName) != null)
            {
                string temp_PassNumber = m_DLSInterface.m_iniConfigFile.GetKeyValue(m_DLSInterface.m_sectionName, PASS_NUMBER_KEY);
                if (temp_PassNumber == string.Empty)
                {       
                    // An empty key sets both the box and the interface to 1, which keeps the
                    // conversion formulas below from dividing by zero.
                    passNumberTextBox.Text = "1";
                    m_DLSInterface.m_passNumber = 1;
                }
                else
                {
                    passNumberTextBox.Text = temp_PassNumber;
                    // Convert.ToInt16 accepts only integers from -32768 to 32767; other text
                    // throws, and this method has no catch, so the exception reaches the caller.
                    m_DLSInterface.m_passNumber = Convert.ToInt16(temp_PassNumber);
                }

                string temp_MotionUnit = m_DLSInterface.m_iniConfigFile.GetKeyValue(m_DLSInterface.m_sectionName, MOTION_UNIT_KEY);
                // An empty unit key selects mm in the combo but leaves m_motionUnit unchanged. A
                // stored value containing "mm" selects mm, and any other text selects ps.
                if (temp_MotionUnit == string.Empty)
                {
                    unitComboBox.SelectedIndex = 0;
                }
                else
                {
                    if (temp_MotionUnit.Contains("mm"))                     
                    {
                        unitComboBox.SelectedIndex = 0;
                        m_DLSInterface.m_motionUnit = "mm";
                    }
                    else
                    {
                        unitComboBox.SelectedIndex = 1;
                        m_DLSInterface.m_motionUnit = "ps";
                    }
                }

                string temp_LightSpeed = m_DLSInterface.m_iniConfigFile.GetKeyValue(m_DLSInterface.m_sectionName, LIGHT_SPEED_KEY);
                if (temp_LightSpeed == string.Empty)
                {
                    // The speed of light in m/s, matching the c (m/s) label; pass 1 then gives
                    // mm2ps ≈ 6.6713.
                    lightSpeedTextBox.Text = "299792458";
                    m_DLSInterface.m_lightSpeed = 299792458.0;
                }
                else
                {
                    lightSpeedTextBox.Text = temp_LightSpeed;
                    m_DLSInterface.m_lightSpeed = Convert.ToDouble(temp_LightSpeed);
                }
                // Same formulas as the pass number and c handlers, for the values just loaded.
                m_DLSInterface.m_convertmm2ps = 2.0 * m_DLSInterface.m_passNumber * Math.Pow(10, 9) / m_DLSInterface.m_lightSpeed;
                m_DLSInterface.m_convertps2mm = m_DLSInterface.m_lightSpeed / (2.0 * m_DLSInterface.m_passNumber * Math.Pow(10, 9));
            }
            else
            {
                // Without the section only the controls get defaults; the interface fields and
                // conversion factors keep their current values until the user commits one with
                // Enter.
                passNumberTextBox.Text = "1";
                unitComboBox.SelectedIndex = 0;
                lightSpeedTextBox.Text = "299792458";
            }
        }
        
		#endregion

        #region events for GUI mods
        /// <summary>
        /// Marks the box as edited with red 12 pt text and the Enter/Esc warning. TextChanged also
        /// fires on writes from code, so each loader resets the styling after writing the text.
        /// </summary>
        private void PDMotionTimeouteTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            PDMotionTimeouteTextBox.Font = new Font(PDMotionTimeouteTextBox.Font.FontFamily, 12);
            PDMotionTimeouteTextBox.ForeColor = Color.Red;
        }

        /// <summary>
        /// Same edited marking for the payload box, cleared by its Enter or Escape handling.
        /// </summary>
        private void payloadTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            payloadTextBox.Font = new Font(payloadTextBox.Font.FontFamily, 12);
            payloadTextBox.ForeColor = Color.Red;
        }

        private void keypadAccTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            keypadAccTimeTextBox.Font = new Font(keypadAccTimeTextBox.Font.FontFamily, 12);
            keypadAccTimeTextBox.ForeColor = Color.Red;
        }

        private void keypadVelocityTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            keypadVelocityTextBox.Font = new Font(keypadVelocityTextBox.Font.FontFamily, 12);
            keypadVelocityTextBox.ForeColor = Color.Red;
        }

        /// <summary>
        /// Marks the trigger distance box. The catch paths of its KeyUp reload text without
        /// resetting the style, so this marking can survive an error.
        /// </summary>
        private void trigMoveDistanceTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            trigMoveDistanceTextBox.Font = new Font(trigMoveDistanceTextBox.Font.FontFamily, 12);
            trigMoveDistanceTextBox.ForeColor = Color.Red;
        }

        private void VelocityTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            VelocityTextBox.Font = new Font(VelocityTextBox.Font.FontFamily, 12);
            VelocityTextBox.ForeColor = Color.Red;
        }

        private void AccelerationTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            AccelerationTextBox.Font = new Font(AccelerationTextBox.Font.FontFamily, 12);
            AccelerationTextBox.ForeColor = Color.Red;
        }

        /// <summary>
        /// The pass number box uses the same marking. Its Escape restores the in-memory value, not
        /// a controller value.
        /// </summary>
        private void passNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            passNumberTextBox.Font = new Font(passNumberTextBox.Font.FontFamily, 12);
            passNumberTextBox.ForeColor = Color.Red;
        }

        /// <summary>
        /// Marks the speed of light box until Enter commits the value or Escape restores
        /// m_lightSpeed.
        /// </summary>
        private void lightSpeedTextBox_TextChanged(object sender, EventArgs e)
        {
            enterWarningLabel.Visible = true;
            lightSpeedTextBox.Font = new Font(lightSpeedTextBox.Font.FontFamily, 12);
            lightSpeedTextBox.ForeColor = Color.Red;
        }
        #endregion
    }
}
