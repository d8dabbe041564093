/*
 * Drives the stage by hand from entered values: absolute moves to two targets, relative steps in
 * either direction, a stop, and a repeated back-and-forth cycle between the two targets. Each Go
 * and arrow handler parses its text box, checks the value against the device limits (scaled by
 * m_convertmm2ps when the unit contains "ps") and calls MoveAbsolute or MoveRelative on the shared
 * DLSDeviceInterface, showing failures in message boxes. Start cycle validates four inputs, stores
 * them in fields and starts a background thread that moves to position #1 and then performs
 * m_CycleNbr round trips of two relative half-moves. Between moves the thread waits on a static
 * AutoResetEvent, which the controller state-change handler sets once the controller reports Ready
 * and which StopCyclicMove sets together with the stop flag. The flags m_MoveCycleIsStarted and
 * m_MoveCycleIsStopped are written by both the UI thread and the worker, and the worker clears
 * m_MoveCycleIsStarted on every path by which it exits.
 */
using System;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Newport.DLS.CommandInterface;

namespace DelayLineStageInterface
{
    public partial class MotionControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Shared device interface: it supplies limits, motion unit, polling rate and controller
        /// status, and it receives every move, stop and status reset sent from this control.
        /// </summary>
        private DLSDeviceInterface m_DLSInterface;
        private ControlCommandControl m_ControlCommandControl;
        private FrontPanelForm m_FrontPanelForm;
        /// <summary>
        /// True from a validated Start cycle until the worker thread exits by any path. While it is
        /// true a second start is refused, DLSInterface_ControllerStateChanged may signal the
        /// worker, and Stop move also requests a cycle stop.
        /// </summary>
        public bool m_MoveCycleIsStarted;
        /// <summary>
        /// Raised by StopCyclicMove and read after each half-move by CheckMoveCycleIsStopped, which
        /// clears it again. A start clears it too, so a stop pressed while no cycle ran is dropped.
        /// </summary>
        public bool m_MoveCycleIsStopped;
        /// <summary>
        /// Cycle targets #1 and #2 in the current motion unit, parsed by startCycleButton_Click and
        /// read by the worker; the half-move length is their difference.
        /// </summary>
        private double m_CycleMovePosition1;
        private double m_CycleMovePosition2;
        /// <summary>
        /// Dwell in seconds as typed; m_dwell_ms holds it converted to whole milliseconds for
        /// Thread.Sleep.
        /// </summary>
        private double m_dWell;
        /// <summary>
        /// Number of round trips. A value of zero or less means the loop body never runs, so the
        /// cycle only positions the stage at #1 and then ends.
        /// </summary>
        private int m_CycleNbr;
        /// <summary>
        /// Worker of the latest cycle; each start replaces it with a newly created thread.
        /// </summary>
        public Thread m_threadCyclicMove;
        private int m_dwell_ms;
        /// <summary>
        /// Set point read at start. When it equals position #1 exactly, the worker skips the
        /// initial positioning move and its wait.
        /// </summary>
        private double m_setPointPosition;
        /// <summary>
        /// Static, so one event is shared by every MotionControl instance. Set releases one WaitOne
        /// in the worker and then resets itself; a Set that happens with no waiter stays pending
        /// until the next wait consumes it or Reset clears it.
        /// </summary>
        private static AutoResetEvent m_Move_Cycle_IsReady = new AutoResetEvent(false);

        #endregion

        #region Constructor declaration

        /// <summary>
        /// Stores the references, builds the controls, then subscribes to the controller state
        /// event so that a running cycle can be woken when the controller becomes Ready.
        /// </summary>
        public MotionControl(ControlCommandControl ControlCommandControlRef, FrontPanelForm FrontPanelFormRef, DLSDeviceInterface DLSInterface)
        {
            m_DLSInterface = DLSInterface;
            m_FrontPanelForm = FrontPanelFormRef;
            m_ControlCommandControl = ControlCommandControlRef;

            InitializeComponent();

            // The handler runs on whichever thread raises the event; apart from its error message
            // box it touches only the shared event and the device interface, not the controls.
            m_DLSInterface.m_ControllerStateChanged += new EventHandler<ChangedStateEventArgs>(DLSInterface_ControllerStateChanged);
   
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Absolute move to target #1: parse, check against the limits for the current unit, then
        /// send MoveAbsolute. Nothing is sent when the box is empty or the value is out of range.
        /// </summary>
        private void go1Button_Click(object sender, EventArgs e)
        {
            // Move to position #1
            try
            {
                double dVal = 0.0;
                double dVal_min = 0.0, dVal_max = 0.0;

                string strMessage = string.Empty;

                // Get the target position
                if (string.Empty != go1TextBox.Text)
                {
                    dVal = Convert.ToDouble(go1TextBox.Text);

                    // Check the entered value
                    if (m_DLSInterface.m_motionUnit.Contains("ps"))
                    {
                        // In a unit containing "ps" the millimetre limits are multiplied by
                        // m_convertmm2ps, so a limit of 100 with a factor k becomes 100k. Only the
                        // upper bound is then rounded to six decimals, which removes
                        // floating-point residue from the product before the comparison.
                        dVal_min = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = Math.Round(dVal_max, 6);
                    }
                    else
                    {
                        dVal_min = m_DLSInterface.m_minPosition;
                        dVal_max = m_DLSInterface.m_maxPosition;
                    }

                    // Both bounds are inclusive, so a value equal to the shown minimum or maximum
                    // is accepted.
                    if ((dVal >= dVal_min) && (dVal <= dVal_max))
                    {
                        //Move to the specified position
                        if (!m_DLSInterface.MoveAbsolute(dVal, out strMessage, true))
                        {
                            // A false result with an empty message is not reported to the user.
                            if (string.Empty != strMessage)
                            {
                                MessageBox.Show("Error occured when moving. Message = " + strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        // The limits in this message are the ones just computed, so in ps units
                        // they are already scaled.
                        MessageBox.Show("The target position value is out of range: Maximum Position = " + dVal_max
                            + " " + m_DLSInterface.m_motionUnit +  ", Minimum Position = " + dVal_min + " " + m_DLSInterface.m_motionUnit, " Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please set the target value", "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error); 

                }
            }
            catch (OverflowException)
            {
                // Reached when the conversion cannot hold the parsed number in its result type.
                MessageBox.Show(string.Format("{0} is outside the range of the decimal type.", go1TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
            catch (FormatException)
            {
                // The first placeholder receives the type name of the text itself, which is
                // String.
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", go1TextBox.Text.GetType().Name, go1TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when moving. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
            }
        }

        /// <summary>
        /// Same steps as go1Button_Click, reading go2TextBox as the target.
        /// </summary>
        private void go2Button_Click(object sender, EventArgs e)
        {
            // Move to position #2
            try
            {
                double dVal = 0.0;
                double dVal_min = 0.0, dVal_max = 0.0;

                string strMessage = string.Empty;           

                // Get the target position
                if (string.Empty != go2TextBox.Text)
                {
                    dVal = Convert.ToDouble(go2TextBox.Text);

                    // Check the entered value    
                    if (m_DLSInterface.m_motionUnit.Contains("ps"))
                    {
                        dVal_min = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = Math.Round(dVal_max, 6);
                    }
                    else
                    {
                        dVal_min = m_DLSInterface.m_minPosition;
                        dVal_max = m_DLSInterface.m_maxPosition;
                    }

                    if ((dVal >= dVal_min) && (dVal <= dVal_max))
                    {
                        if (!m_DLSInterface.MoveAbsolute(dVal, out strMessage, true))
                        {
                            if (string.Empty != strMessage)
                            {
                                MessageBox.Show("Error occured when moving. Message = " + strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("The target position value is out of range: Maximum Position = " + dVal_max
                            + " " + m_DLSInterface.m_motionUnit + ", Minimum Position = " + dVal_min + " " + m_DLSInterface.m_motionUnit, " Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please set the target value", "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the decimal type.", go2TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", go2TextBox.Text.GetType().Name, go2TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when moving. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Acts only while a cycle runs. It re-reads the controller status and sets the shared
        /// event only when the controller reports Ready, which releases the worker's current
        /// WaitOne. Any other state change is ignored.
        /// </summary>
        private void DLSInterface_ControllerStateChanged(object sender, ChangedStateEventArgs e)
        {
            try
            {
                if (m_MoveCycleIsStarted == true)
                {
                    m_DLSInterface.GetControllerStatus();
                    if (m_DLSInterface.IsReady())
                    {
                        // Update the event
                        m_Move_Cycle_IsReady.Set();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("DLSInterface_ControllerStateChanged: Exception occured when catching ControllerStateChanged event. Message = " + Ex.Message, "Execute command error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the cycle inputs in order: position #1 present, #2 present, both within limits,
        /// cycle number present, dwell present and positive, dwell at least twice the polling rate,
        /// cycle number an integer, and controller Ready. The first check that fails shows its
        /// message and no cycle starts.
        /// </summary>
        private void startCycleButton_Click(object sender, EventArgs e)
        {
            // Move cycle between the position #1 and position #2
            try
            {
                // The running cycle's thread reads the fields set below, so a second start is
                // refused while that cycle runs.
                if (m_MoveCycleIsStarted)
                {
                    // m_MoveCycleIsStarted stays true until the worker exits, so this also refuses
                    // a start during the initial positioning move.
                    MessageBox.Show("Not allowed action: A move cycle is already running", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
     
                string strMessage = string.Empty, strErr = string.Empty;

                currentCycleNbrTextBox.Text = ""; 
                // Update repaints the cleared box immediately instead of waiting for the next
                // paint message.
                currentCycleNbrTextBox.Update();

                // Get the cycle number, the position #1, position #2, the dwell (sec)
                if (string.Empty != go1TextBox.Text)
                {
                    if (string.Empty != go2TextBox.Text)
                    {
                        // Both positions are stored before the range check. A rejected start
                        // therefore still overwrites these fields, but no worker runs to read
                        // them.
                        m_CycleMovePosition1 = Convert.ToDouble(go1TextBox.Text);
                        m_CycleMovePosition2 = Convert.ToDouble(go2TextBox.Text);

                        // In ps units the mm limits are scaled by m_convertmm2ps, as in the Go
                        // and increment handlers.
                        double dVal_min = m_DLSInterface.m_minPosition, dVal_max = m_DLSInterface.m_maxPosition;
                        if (m_DLSInterface.m_motionUnit.Contains("ps"))
                        {
                            dVal_min = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                            dVal_max = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                        }
                        // Both targets must lie inside the same inclusive range, computed for the
                        // current unit.
                        if ((m_CycleMovePosition1 >= dVal_min) && (m_CycleMovePosition1 <= dVal_max) && (m_CycleMovePosition2 >= dVal_min) && (m_CycleMovePosition2 <= dVal_max))
                        {

                            if (string.Empty != cycleNbrTextBox.Text)
                            {

                                if (string.Empty != DwellTextBox.Text)
                                {
                                    // Get the dwell
                                    m_dWell = Convert.ToDouble(DwellTextBox.Text);
                                    if (m_dWell > 0)
                                    {
                                        // Example: a dwell of 0.25 s gives 250 ms. With a polling
                                        // rate of 100 the minimum is 200, so it is accepted, while
                                        // 0.15 s (150 ms) is rejected with a message naming 0.2
                                        // second. Convert.ToInt32 rounds to the nearest integer,
                                        // and exact halves round to even.
                                        m_dwell_ms = Convert.ToInt32(m_dWell * 1000.0);
                                        if (m_dwell_ms < (2 * m_DLSInterface.m_pollingRate))
                                        {
                                            // Message Box display
                                            double dPollingValue = Convert.ToDouble(m_DLSInterface.m_pollingRate);
                                            dPollingValue = (2.0 * dPollingValue) / 1000.0;
                                            MessageBox.Show(string.Format("Wrong Dwell value: The Dwell value must be greater than {0} second", dPollingValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }

                                        // Get the cycle number 
                                        m_CycleNbr = Convert.ToInt32(cycleNbrTextBox.Text);

                                        // Read controller status
                                        m_DLSInterface.GetControllerStatus();

                                        // The status was read just before, so any state for which
                                        // IsReady is false blocks the start.
                                        if (!m_DLSInterface.IsReady())
                                        {
                                            // Message Box display
                                            MessageBox.Show("Not allowed action: The controller must be in Ready status", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }

                                        // Captured on the UI thread for the worker, which compares
                                        // it with position #1 to decide whether an initial move is
                                        // needed.
                                        m_setPointPosition = m_DLSInterface.GetSetPointPosition();

                                        // A stop and its signal left from a Stop cycle pressed
                                        // while no cycle ran must not end the new cycle.
                                        m_MoveCycleIsStopped = false;
                                        m_Move_Cycle_IsReady.Reset();

                                        // Start move cycle
                                        m_MoveCycleIsStarted = true;

                                        // Start the custom move cycle
                                        StartCyclicMove();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please check all the cyclic move parameters are set: the Dwell value must be greater than 0.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please check all the cyclic move parameters are set: the Dwell value is missing.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please check all the cyclic move parameters are set: the cycle number value is missing.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Position value is out of range: Maximum Position = " + dVal_max + ", Minimum Position = " + dVal_min, "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    else
                    {
                        MessageBox.Show("Please check all the cyclic move parameters are set: the target position #2 is missing.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    MessageBox.Show("Please check all the cyclic move parameters are set: the target position #1 is missing.", "Setting error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (OverflowException)
            {
                // Format and overflow errors from any of the four conversions above, positions and
                // dwell included, land in these handlers.
                MessageBox.Show(string.Format("{0} is outside the range of the Int32 type.", m_DLSInterface.m_passNumber), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type an integer value.", m_DLSInterface.m_passNumber.GetType().Name, m_DLSInterface.m_passNumber), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when setting the pass number. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates and starts a new worker only when m_MoveCycleIsStarted is already true;
        /// startCycleButton_Click sets the flag first, and without it this method does nothing.
        /// </summary>
        public void StartCyclicMove()
        {
            if (m_MoveCycleIsStarted == true)
            {
                // Create the move cycle thread
                m_threadCyclicMove = new Thread(new ParameterizedThreadStart(backgroundThread_RunMoveCycle));

                // Make it a background thread so it cannot keep the application running if it exits inapproprietly
                m_threadCyclicMove.IsBackground = true;

                // Start it
                m_threadCyclicMove.Start();
            }
        }

        /// <summary>
        /// Called from the UI thread while the worker runs. The flag is raised before Set, so when
        /// the Set releases the worker's WaitOne, its next CheckMoveCycleIsStopped already sees the
        /// stop. A worker inside Thread.Sleep is not interrupted, and the stop takes effect at its
        /// next check.
        /// </summary>
        public void StopCyclicMove()
        {
            try
            {
                m_MoveCycleIsStopped = true;

                // Update the event
                m_Move_Cycle_IsReady.Set();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Worker body. It first moves absolutely to position #1 unless the set point is already
        /// there, then runs m_CycleNbr round trips, each made of two relative half-moves of
        /// opposite sign, waiting for Ready and dwelling after each one. Stop is checked after
        /// positioning, after each completed half-move and after each round trip.
        /// </summary>
        public void backgroundThread_RunMoveCycle(object obj)
        {
            try
            {
                string strErrMsg = string.Empty;
                double dMove = 0.0, dMove_initPosition = 0.0;

                // Exact comparison, so any nonzero distance, however small, triggers the
                // positioning move.
                dMove_initPosition = Math.Abs(m_setPointPosition - m_CycleMovePosition1);
                if (dMove_initPosition != 0)
                {
                    // Move to the position #1
                    if (!m_DLSInterface.MoveAbsolute(m_CycleMovePosition1, out strErrMsg, true))
                    {
                        if (string.Empty != strErrMsg)
                        {
                            // Reset the custom status
                            m_MoveCycleIsStarted = false;
                            // Reset drops any Ready signal still pending so that it cannot release
                            // the first wait of a later cycle.
                            m_Move_Cycle_IsReady.Reset();

                            // Reset the controller status
                            m_DLSInterface.ResetStatus();

                            // Display the error message
                            MessageBox.Show("Move cycle::MoveAbsolute::Error occured when moving. Message = " + strErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }

                    // Dwell the set time
                    Thread.Sleep(m_dwell_ms);

                    // Reset the controller status
                    m_DLSInterface.ResetStatus();

                    // Waiting for the motion to complete
                    m_Move_Cycle_IsReady.WaitOne();
                }

                // Check if the move cycle is stopped
                if (CheckMoveCycleIsStopped())
                {
                    // Returning here means a stop arrived during positioning;
                    // CheckMoveCycleIsStopped has already reset the cycle state.
                    return;
                }

                // Example: #1 = 10 and #2 = 25 give +15. The first half-move goes to 25, the sign
                // is flipped, and the second half-move returns to 10, so each round trip starts
                // and ends at #1. If #2 is below #1, the first half-move is negative.
                dMove = (m_CycleMovePosition2 - m_CycleMovePosition1);

                for (int nIt = 1; nIt <= m_CycleNbr; nIt++)
                {
                    // The thread cannot touch the control directly. BeginInvoke posts the update
                    // to the UI thread and does not wait for it, so the update gets its own copy
                    // of the cycle number, which the loop changes on.
                    int currentCycleNbr = nIt;
                    currentCycleNbrTextBox.BeginInvoke(new Action(delegate()
                    {
                        currentCycleNbrTextBox.Text = currentCycleNbr.ToString();
                        currentCycleNbrTextBox.Refresh();
                    }));

                    // Move a delta move1 and then a delta move2
                    for (int nCpt2 = 0; nCpt2 < 2; nCpt2++)
                    {
                        // Move by the delta dMove
                        if (!m_DLSInterface.MoveRelative(dMove, out strErrMsg))
                        {
                            // A failed relative move that returns a message ends the cycle with
                            // the same resets as a stop and reports which round trip failed.
                            if (string.Empty != strErrMsg)
                            {
                                // Reset the custom status
                                m_MoveCycleIsStarted = false;
                                m_Move_Cycle_IsReady.Reset();

                                // Reset the controller status
                                m_DLSInterface.ResetStatus();

                                // Display the error message
                                MessageBox.Show("Move cycle::MoveRelative::cycle= " + nIt +"::Error occured when moving. Message = " + strErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // With an empty message the wait, dwell, stop check and sign flip are
                            // all skipped, so the next half-move uses the same delta.
                            continue;
                        }

                        // Reset the controller status
                        m_DLSInterface.ResetStatus();

                        // Waiting for the motion to complete
                        m_Move_Cycle_IsReady.WaitOne();

                        // Dwell the set time
                        Thread.Sleep(m_dwell_ms);

                        // Stop cycle wakes the wait above while the stage may still move, so the
                        // next half-move is not sent after a stop.
                        if (CheckMoveCycleIsStopped())
                        {
                            return;
                        }

                        // Invert the 2nd Move
                        if (dMove == (m_CycleMovePosition2 - m_CycleMovePosition1))
                        {
                            //Invert the move
                            dMove = -(m_CycleMovePosition2 - m_CycleMovePosition1);
                        }
                        else
                        {
                            // Back to the forward delta after a return half-move. Because each
                            // round trip has exactly two half-moves, every trip starts with the
                            // forward delta.
                            dMove = (m_CycleMovePosition2 - m_CycleMovePosition1);
                        }

                    }

                    // Check if the move cycle is stopped
                    if (CheckMoveCycleIsStopped())
                    {
                        // This check catches a stop raised after the last half-move's own check,
                        // or one missed because a failed half-move skipped that check.
                        return;
                    }
                }

                // Normal completion after m_CycleNbr round trips: the flag and any pending signal
                // are cleared and the controller status is reset, as on the other exits.
                m_MoveCycleIsStarted = false;
                m_Move_Cycle_IsReady.Reset();

                // Reset the controller status
                m_DLSInterface.ResetStatus();
            }
            catch (Exception Ex)
            {
                // Reset the custom status
                m_MoveCycleIsStarted = false;
                // Any exception ends the cycle with the same resets as a failed move, and is
                // reported.
                m_Move_Cycle_IsReady.Reset();

                // Reset the controller status
                m_DLSInterface.ResetStatus();

                MessageBox.Show("Move cycle::Exception occured when moving. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Takes a pending stop request. When the flag is up, it clears that flag and
        /// m_MoveCycleIsStarted, drops any pending signal, resets the controller status and returns
        /// true so the worker returns; otherwise it changes nothing and returns false.
        /// </summary>
        public bool CheckMoveCycleIsStopped()
        {
            bool bResult = false;

            // Check  if the move type is stopped     
            if (this.m_MoveCycleIsStopped)
            {
                // Move abort command received : reset the variable
                m_MoveCycleIsStopped = false;

                // Reset the custom status
                m_MoveCycleIsStarted = false;
                m_Move_Cycle_IsReady.Reset();

                // Reset the controller status
                m_DLSInterface.ResetStatus();

                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Only raises the stop request. StopMove is not sent, so a half-move already in progress
        /// is not halted by this button.
        /// </summary>
        private void stopCycleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Stop the cyclic move
                StopCyclicMove();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when stopping the move cycle. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Halts the stage through StopMove, then also requests a cycle stop when one is running. A
        /// failed StopMove with a message returns before the cycle stop; a failure with an empty
        /// message still goes on to it.
        /// </summary>
        private void stopMoveButton_Click(object sender, EventArgs e)
        {
            try
            {
                string strErrMsg = string.Empty;

                // Stop the underlying positionner
                if (!m_DLSInterface.StopMove(out strErrMsg))
                {
                    if (string.Empty != strErrMsg)
                    {
                        MessageBox.Show("Error occured when stopping the move. Message = " + strErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }     
                }

                // Stop move cycle
                if (this.m_MoveCycleIsStarted)
                {
                   StopCyclicMove();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when stopping the move. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Relative step to the left by the value in box 1. The value is checked against the
        /// position limits, not against the distance left to them, and it is sent negated, so
        /// entering 0.5 sends MoveRelative(-0.5).
        /// </summary>
        private void moveLeft1Button_Click(object sender, EventArgs e)
        {
            try
            {
                double dVal = 0.0;
                double dVal_min = 0.0, dVal_max = 0.0;

                string strMessage = string.Empty;

                // Get the incremental move
                if (string.Empty != incrementalMove1TextBox.Text)
                {
                    dVal = Convert.ToDouble(incrementalMove1TextBox.Text);

                    // Check the entered value
                    if (m_DLSInterface.m_motionUnit.Contains("ps"))
                    {
                        dVal_min = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                        // As in the Go handlers, only the scaled upper bound is rounded.
                        dVal_max = Math.Round(dVal_max, 6);
                    }
                    else
                    {
                        dVal_min = m_DLSInterface.m_minPosition;
                        dVal_max = m_DLSInterface.m_maxPosition;
                    }

                    // Example: with limits 0 to 300, any step from 0 through 300 inclusive is
                    // accepted and 300.5 is refused. With a minimum of 0 a negative entry is
                    // refused rather than reversing the direction.
                    if ((dVal >= dVal_min) && (dVal <= dVal_max))
                    {
                        //Move by the specified displacement
                        if (!m_DLSInterface.MoveRelative(-dVal, out strMessage))
                        {
                            if (string.Empty != strMessage)
                            {
                                MessageBox.Show("Error occured when moving. Message = " + strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("The displacement value is out of range: Maximum Position = " + dVal_max
                            + ", Minimum Position = " + dVal_min, "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please set the displacement value", "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (OverflowException )
            {
                 MessageBox.Show(string.Format("{0} is outside the range of the decimal type.", incrementalMove1TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", incrementalMove1TextBox.Text.GetType().Name, incrementalMove1TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when moving. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirror of moveLeft1Button_Click that sends the entered value unchanged, so 0.5 moves by
        /// +0.5.
        /// </summary>
        private void moveRight1Button_Click(object sender, EventArgs e)
        {
            try
            {
                double dVal = 0.0;
                double dVal_min = 0.0, dVal_max = 0.0;

                string strMessage = string.Empty;

                // Get the incremental move
                if (string.Empty != incrementalMove1TextBox.Text)
                {
                    dVal = Convert.ToDouble(incrementalMove1TextBox.Text);

                    // Check the entered value
                    if (m_DLSInterface.m_motionUnit.Contains("ps"))
                    {
                        dVal_min = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = Math.Round(dVal_max, 6);
                    }
                    else
                    {
                        dVal_min = m_DLSInterface.m_minPosition;
                        dVal_max = m_DLSInterface.m_maxPosition;
                    }

                    if ((dVal >= dVal_min) && (dVal <= dVal_max))
                    {
                        //Move by the specified displacement
                        if (!m_DLSInterface.MoveRelative(dVal, out strMessage))
                        {
                            if (string.Empty != strMessage)
                            {
                                MessageBox.Show("Error occured when moving. Message = " + strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("The displacement value is out of range: Maximum Position = " + dVal_max
                            + ", Minimum Position = " + dVal_min, "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please set the displacement value", "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the decimal type.", incrementalMove1TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", incrementalMove1TextBox.Text.GetType().Name, incrementalMove1TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when moving. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as moveLeft1Button_Click but reads incrementalMove2TextBox, giving a second preset
        /// step size.
        /// </summary>
        private void moveLeft2Button_Click(object sender, EventArgs e)
        {
            try
            {
                double dVal = 0.0;
                double dVal_min = 0.0, dVal_max = 0.0;

                string strMessage = string.Empty;

                // Get the incremental move
                if (string.Empty != incrementalMove2TextBox.Text)
                {
                    dVal = Convert.ToDouble(incrementalMove2TextBox.Text);

                    // Check the entered value
                    if (m_DLSInterface.m_motionUnit.Contains("ps"))
                    {
                        dVal_min = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = Math.Round(dVal_max, 6);
                    }
                    else
                    {
                        dVal_min = m_DLSInterface.m_minPosition;
                        dVal_max = m_DLSInterface.m_maxPosition;
                    }

                    if ((dVal >= dVal_min) && (dVal <= dVal_max))
                    {
                        //Move by the specified displacement
                        if (!m_DLSInterface.MoveRelative(-dVal, out strMessage))
                        {
                            if (string.Empty != strMessage)
                            {
                                MessageBox.Show("Error occured when moving. Message = " + strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("The displacement value is out of range: Maximum Position = " + dVal_max
                            + ", Minimum Position = " + dVal_min, "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please set the displacement value", "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the decimal type.", incrementalMove2TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", incrementalMove2TextBox.Text.GetType().Name, incrementalMove2TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when moving. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rightward step reading incrementalMove2TextBox; the value goes to MoveRelative as
        /// entered after the same limit check.
        /// </summary>
        private void moveRight2Button_Click(object sender, EventArgs e)
        {
            try
            {
                double dVal = 0.0;
                double dVal_min = 0.0, dVal_max = 0.0;

                string strMessage = string.Empty;

                // Get the incremental move
                if (string.Empty != incrementalMove2TextBox.Text)
                {
                    dVal = Convert.ToDouble(incrementalMove2TextBox.Text);

                    // Check the entered value
                    if (m_DLSInterface.m_motionUnit.Contains("ps"))
                    {
                        dVal_min = m_DLSInterface.m_minPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = m_DLSInterface.m_maxPosition * m_DLSInterface.m_convertmm2ps;
                        dVal_max = Math.Round(dVal_max, 6);
                    }
                    else
                    {
                        dVal_min = m_DLSInterface.m_minPosition;
                        dVal_max = m_DLSInterface.m_maxPosition;
                    }

                    if ((dVal >= dVal_min) && (dVal <= dVal_max))
                    {
                        //Move by the specified displacement
                        if (!m_DLSInterface.MoveRelative(dVal, out strMessage))
                        {
                            if (string.Empty != strMessage)
                            {
                                MessageBox.Show("Error occured when moving. Message = " + strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("The displacement value is out of range: Maximum Position = " + dVal_max
                            + ", Minimum Position = " + dVal_min, "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please set the displacement value", "Position value error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the decimal type.", incrementalMove2TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", incrementalMove2TextBox.Text.GetType().Name, incrementalMove2TextBox.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when moving. Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
}
