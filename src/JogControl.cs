/*
 * Turns button presses into stage commands through the DLSDeviceInterface held in m_DLSInterface,
 * and writes the results into the text boxes of a ControlCommandControl panel. The four scaling
 * handlers follow one sequence: query the current velocity, scale the interface's
 * m_currentVelocity by 10, 2, 1/2 or 1/10, check the result against a range, send it with
 * SetVelocity, then refresh the velocity and acceleration distance boxes on the panel. The
 * maximum-velocity handler skips the query and the range check. Each jog button starts an absolute
 * move toward one end of travel on mouse down and calls StopMove on mouse up, so pressing and
 * holding jogs toward that end and releasing sends the stop. Every handler catches exceptions and
 * shows a message box instead of passing them on.
 */
using System;
using System.Windows.Forms;
using System.Globalization;


namespace DelayLineStageInterface
{
    /// <summary>
    /// This class gathers the GUI of jog buttons
    /// </summary>
    public partial class JogControl : UserControl
    {
        /// <summary>
        /// Class that interfaces the DLS
        /// </summary>
        DLSDeviceInterface m_DLSInterface;

        /// <summary>
        /// ControlCommand panel control reference 
        /// </summary>
        ControlCommandControl m_ControlCommandControl;

        /// <summary>
        /// Constructor
        /// </summary>
        public JogControl(ControlCommandControl ControlCommandControlRef, DLSDeviceInterface DLSInterface)
        {
            // InitializeComponent creates the seven buttons and wires their Click, MouseDown and
            // MouseUp events to the handlers below, so any button can fire once the control is
            // shown.
            InitializeComponent();
            // Both references are kept for the life of the control; every handler dereferences
            // them inside its try block, so a null here only shows up later as an exception
            // message box on the first press.
            m_DLSInterface = DLSInterface;
            m_ControlCommandControl = ControlCommandControlRef;
        }

        /// <summary>
        /// This event fires when the user clicks on the divide velocity by ten button
        /// </summary>
        private void divideVelocityByTenButton_Click(object sender, EventArgs e)
        {
            // Any exception thrown below, from the device interface or from the panel's controls,
            // ends in the catch block as a single message box, so a failed step never leaves the
            // event unhandled.
            try
            {
                string errorString = string.Empty;

                string strVelocity = string.Empty;
                // The query result in strVelocity is not used; the new value is computed from the
                // interface's m_currentVelocity field as it stands after this call succeeds.
                if (!m_DLSInterface.GetCurrentVelocity(out strVelocity, out errorString))
                {
                    // An empty error string on failure means the handler returns without any
                    // message, so a failed query can be silent.
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when getting the velocity. Message = " + errorString, "Error");
                    // Returning here leaves the device velocity and every panel box unchanged.
                    return;
                }
                
                // The error string is cleared so text from the query cannot be mistaken for a
                // SetVelocity error.
                errorString = string.Empty;
                
                // Dividing by 10.0 keeps the arithmetic in double; for example, a current velocity
                // of 5 gives 0.5.
                double velocity = m_DLSInterface.m_currentVelocity / 10.0;

                // The new value must be strictly above 1e-6 and at most m_maximumVelocity. A
                // current velocity of 1e-5 divides to exactly 1e-6 and is rejected because the
                // lower bound is strict. A NaN value also fails, since every comparison with NaN
                // is false.
                if (!(velocity > Math.Pow(10, -6) && velocity <= m_DLSInterface.m_maximumVelocity))
                {
                    // The rejected value is concatenated with its default double formatting, not
                    // the F6 format used for the text box.
                    MessageBox.Show("Error occured when setting the velocity. The asked velocity value " + velocity + " is out of range.", "Error");
                    return;                    
                }

                // The velocity is sent to the device only after it passes the range check. A false
                // return stops the handler before any panel field changes.
                if (!m_DLSInterface.SetVelocity(velocity, out (errorString)))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when setting the velocity. Message = " + errorString, "Error");
                    return;
                }

                errorString = string.Empty;
                // The panel shows the value that was sent, formatted with the interface's
                // m_strPrecisionFormat_F6 string and the current culture's number format. A device
                // read-back is not displayed.
                m_ControlCommandControl.currentVelocityTextBox.Text = velocity.ToString(m_DLSInterface.m_strPrecisionFormat_F6, CultureInfo.CurrentCulture.NumberFormat);
                // These three steps hide validateLabel and reset the velocity box to black text at
                // size 12 in its current font family, so the box looks like an accepted value.
                m_ControlCommandControl.validateLabel.Visible = false;
                // A new Font object is built each time; only the size changes, and the style is
                // not carried over from the old font.
                m_ControlCommandControl.currentVelocityTextBox.Font = new System.Drawing.Font(m_ControlCommandControl.currentVelocityTextBox.Font.FontFamily, 12);
                m_ControlCommandControl.currentVelocityTextBox.ForeColor = System.Drawing.Color.Black;
                string strAcceleration = string.Empty;

                // The acceleration distance box is refreshed only when this query succeeds; on
                // failure the old text stays and errorString is neither shown nor checked.
                if (m_DLSInterface.GetCurrentAccelerationDistance(out strAcceleration, out errorString))
                {
                    m_ControlCommandControl.currentAccelerationDistanceTextBox.Text = strAcceleration;
                }

            }
            catch (Exception ex)
            {
                // Only the exception's Message is shown; the error string from any earlier step is
                // dropped.
                MessageBox.Show("Exception occured when setting the velocity. Message = " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// This event fires when the user clicks on the divide velocity by two button
        /// </summary>
        private void divideVelocityByTwoButton_Click(object sender, EventArgs e)
        {
            try
            {
                string errorString = string.Empty;
                string strVelocity = string.Empty;
                if (!m_DLSInterface.GetCurrentVelocity(out strVelocity, out errorString))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when getting the velocity. Message = " + errorString, "Error");
                    return;
                }

                errorString = string.Empty;

                // Same steps as the divide-by-ten handler; for example, a current velocity of 3
                // gives 1.5.
                double velocity = m_DLSInterface.m_currentVelocity / 2.0;

                // Halving approaches the 1e-6 floor more slowly than dividing by ten, but the same
                // strict bound applies: a current velocity of 2e-6 gives exactly 1e-6 and is
                // rejected.
                if (!(velocity > Math.Pow(10, -6) && velocity <= m_DLSInterface.m_maximumVelocity))
                {
                    MessageBox.Show("Error occured when setting the velocity. The asked velocity value " + velocity + " is out of range.", "Error");
                    return;
                }                
                // A rejected or failed set returns before any panel update, so the boxes keep
                // showing the previous velocity.
                if (!m_DLSInterface.SetVelocity(velocity, out (errorString)))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when setting the velocity. Message = " + errorString, "Error");
                    return;
                }

                errorString = string.Empty;
                // As in the other scaling handlers, the displayed text comes from the local
                // velocity, not from a new query to the device.
                m_ControlCommandControl.currentVelocityTextBox.Text = velocity.ToString(m_DLSInterface.m_strPrecisionFormat_F6, CultureInfo.CurrentCulture.NumberFormat);
                m_ControlCommandControl.validateLabel.Visible = false;
                m_ControlCommandControl.currentVelocityTextBox.Font = new System.Drawing.Font(m_ControlCommandControl.currentVelocityTextBox.Font.FontFamily, 12);
                m_ControlCommandControl.currentVelocityTextBox.ForeColor = System.Drawing.Color.Black;
                string strAcceleration = string.Empty;

                if (m_DLSInterface.GetCurrentAccelerationDistance(out strAcceleration, out errorString))
                {
                    m_ControlCommandControl.currentAccelerationDistanceTextBox.Text = strAcceleration;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when setting the velocity. Message = " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// This event fires when the user clicks on the multiplay velocity by ten button
        /// </summary>
        private void multiplayVelocityByTenButton_Click(object sender, EventArgs e)
        {
            try
            {
                string errorString = string.Empty;
                string strVelocity = string.Empty;
                if (!m_DLSInterface.GetCurrentVelocity(out strVelocity, out errorString))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when getting the velocity. Message = " + errorString, "Error");
                    return;
                }
                
                errorString = string.Empty;

                // Multiplying can exceed the upper bound; with m_maximumVelocity at 300, a current
                // velocity of 30 gives 300 and is accepted because the bound is inclusive, while
                // 31 gives 310 and is rejected.
                double velocity = m_DLSInterface.m_currentVelocity * 10;

                // Because the check runs before SetVelocity, an oversized request never reaches
                // the device and the user sees the out-of-range message instead.
                if (!(velocity > Math.Pow(10, -6) && velocity <= m_DLSInterface.m_maximumVelocity))
                {
                    MessageBox.Show("Error occured when setting the velocity. The asked velocity value " + velocity + " is out of range.", "Error");
                    return;
                }

                if (!m_DLSInterface.SetVelocity(velocity, out (errorString)))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when setting the velocity. Message = " + errorString, "Error");
                    return;
                }

                errorString = string.Empty;
                m_ControlCommandControl.currentVelocityTextBox.Text = velocity.ToString(m_DLSInterface.m_strPrecisionFormat_F6, CultureInfo.CurrentCulture.NumberFormat);
                m_ControlCommandControl.validateLabel.Visible = false;
                m_ControlCommandControl.currentVelocityTextBox.Font = new System.Drawing.Font(m_ControlCommandControl.currentVelocityTextBox.Font.FontFamily, 12);
                m_ControlCommandControl.currentVelocityTextBox.ForeColor = System.Drawing.Color.Black;
                string strAcceleration = string.Empty;

                if (m_DLSInterface.GetCurrentAccelerationDistance(out strAcceleration, out errorString))
                {
                    m_ControlCommandControl.currentAccelerationDistanceTextBox.Text = strAcceleration;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when setting the velocity. Message = " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// This event fires when the user clicks on the multiplay velocity by two button
        /// </summary>
        private void multiplayVelocityByTwoButton_Click(object sender, EventArgs e)
        {
            try
            {
                string errorString = string.Empty;
                string strVelocity = string.Empty;
                if (!m_DLSInterface.GetCurrentVelocity(out strVelocity, out errorString))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when getting the velocity. Message = " + errorString, "Error");
                    return;
                }
                
                errorString = string.Empty;

                // Doubling 150 with a maximum of 300 gives exactly 300 and passes; doubling 151
                // gives 302 and is rejected.
                double velocity = m_DLSInterface.m_currentVelocity * 2;

                // The lower bound matters here only when m_currentVelocity is zero, negative or at
                // most 5e-7, since doubling those gives 1e-6 or less.
                if (!(velocity > Math.Pow(10, -6) && velocity <= m_DLSInterface.m_maximumVelocity))
                {
                    MessageBox.Show("Error occured when setting the velocity. The asked velocity value " + velocity + " is out of range.", "Error");
                    return;
                }
                
                if (!m_DLSInterface.SetVelocity(velocity, out (errorString)))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when setting the velocity. Message = " + errorString, "Error");
                    return;
                }

                errorString = string.Empty;
                m_ControlCommandControl.currentVelocityTextBox.Text = velocity.ToString(m_DLSInterface.m_strPrecisionFormat_F6, CultureInfo.CurrentCulture.NumberFormat);
                m_ControlCommandControl.validateLabel.Visible = false;
                m_ControlCommandControl.currentVelocityTextBox.Font = new System.Drawing.Font(m_ControlCommandControl.currentVelocityTextBox.Font.FontFamily, 12);
                m_ControlCommandControl.currentVelocityTextBox.ForeColor = System.Drawing.Color.Black;
                string strAcceleration = string.Empty;

                if (m_DLSInterface.GetCurrentAccelerationDistance(out strAcceleration, out errorString))
                {
                    m_ControlCommandControl.currentAccelerationDistanceTextBox.Text = strAcceleration;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when setting the velocity. Message = " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// This event fires when the user clicks on the back to maximum velocity button
        /// </summary>
        private void backToMaximumVelocityButton_Click(object sender, EventArgs e)
        {
            try
            {
                string errorString = string.Empty;

                // The maximum velocity is sent directly, with no current-velocity query and no
                // range check, so this button works even when the scaling handlers would reject
                // their computed value.
                if (!m_DLSInterface.SetVelocity(m_DLSInterface.m_maximumVelocity, out (errorString)))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when setting the velocity. Message = " + errorString, "Error");
                    return;
                }

                errorString = string.Empty;
                // Unlike the scaling handlers, the text comes from Convert.ToString, which uses
                // the default double formatting of the current culture rather than
                // m_strPrecisionFormat_F6.
                m_ControlCommandControl.currentVelocityTextBox.Text = System.Convert.ToString(m_DLSInterface.m_maximumVelocity);
                m_ControlCommandControl.validateLabel.Visible = false;
                m_ControlCommandControl.currentVelocityTextBox.Font = new System.Drawing.Font(m_ControlCommandControl.currentVelocityTextBox.Font.FontFamily, 12);
                m_ControlCommandControl.currentVelocityTextBox.ForeColor = System.Drawing.Color.Black;
                string strAcceleration = string.Empty;

                // As in the other handlers, a failed acceleration query leaves the old box text
                // and shows no message.
                if (m_DLSInterface.GetCurrentAccelerationDistance(out strAcceleration, out (errorString)))
                {
                    m_ControlCommandControl.currentAccelerationDistanceTextBox.Text = strAcceleration;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when setting the velocity. Message = " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// This event fires when the user clicks on the left jog move button
        /// </summary>
        private void leftJogMoveButton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // MoveAbsolute below targets m_minPosition with false as its third argument. The
                // handler does not check e.Button, so any mouse button starts the move.
                string errorString = string.Empty;

                /* Send a minimum position to go to it
                */
                if (!m_DLSInterface.MoveAbsolute(m_DLSInterface.m_minPosition, out errorString, false))
                {
                    // Only a non-empty error string produces a message; in both cases no stop is
                    // sent here, and the later MouseUp still calls StopMove.
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when jogin. Message = " + errorString, "Error");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when jogin. Message = " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// This event fires when the user releases the left jog move button
        /// </summary>
        private void leftJogMoveButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                string errorString = string.Empty;

                // StopMove runs on every MouseUp, whether or not the move on MouseDown was
                // accepted, so releasing after a failed start still sends a stop.
                if (!m_DLSInterface.StopMove(out errorString))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when stopping the jog. Message = " + errorString, "Error");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when stopping the jog. Message = " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// This event fires when the user clicks on the right jog move button
        /// </summary>
        private void rightJogMoveButton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Mirrors the left jog handler: the target is m_maxPosition, so holding the button
                // moves toward the upper end of travel until MouseUp.
                string errorString = string.Empty;

                /* Send a maximum position to go to it
                */
                if (!m_DLSInterface.MoveAbsolute(m_DLSInterface.m_maxPosition, out errorString, false))
                {
                    // An empty error string on a false return gives no message, so a refused jog
                    // start can pass without notice.
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when jogin. Message = " + errorString, "Error");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured when jogin. Message = " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// This event fires when the user releases the right jog move button
        /// </summary>
        private void rightJogMoveButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                string errorString = string.Empty;

                // Both jog buttons end their moves with the same StopMove call; it takes no
                // direction or target.
                if (!m_DLSInterface.StopMove(out errorString))
                {
                    if (string.Empty != errorString)
                        MessageBox.Show("Error occured when stopping the jog. Message = " + errorString, "Error");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception during the stop is reported here and not retried, so a repeated
                // stop needs another release of a jog button.
                MessageBox.Show("Exception occured when stopping the jog. Message = " + ex.Message, "Error");
            }
        }
    }
}
