/*
 * Mirrors events from the delay-line device interface onto the command panel and, while it is
 * activated, the I/O errors view. The constructor subscribes four handlers to events on the device
 * interface. Each handler runs on whatever thread raises the event and queues its control updates
 * onto the UI thread with BeginInvoke. The position and reference handlers compute the same delay,
 * each pairing its new value with the other value stored on the device interface. Every handler
 * discards any exception and returns.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace DelayLineStageInterface
{
    public class UpdateEventsListener
    {
        public ControlCommandControl m_ControlCommandControl = null;
        public DLSDeviceInterface m_DLSInterface = null;
        public IOErrorsControl m_IOErrorsControl = null;

        /// <summary>
        /// All three references must be non-null. The device interface is dereferenced here to
        /// subscribe, and the two controls are dereferenced inside the handlers.
        /// </summary>
        public UpdateEventsListener(DLSDeviceInterface DLSDeviceInterfaceRef, ControlCommandControl ControlCommandControlRef, IOErrorsControl IOErrorsControlRef)
        {
            m_DLSInterface = DLSDeviceInterfaceRef;
            m_ControlCommandControl = ControlCommandControlRef;
            m_IOErrorsControl = IOErrorsControlRef;

            m_DLSInterface.m_ControllerStateChanged += new EventHandler<ChangedStateEventArgs>(DLSInterface_ControllerStateChanged);
            m_DLSInterface.m_PositionChanged += new EventHandler<ChangedPositionEventArgs>(DLSInterface_PositionChanged);
            m_DLSInterface.m_ReferenceChanged += new EventHandler<ChangedReferenceEventArgs>(DLSInterface_ReferenceChanged);
            m_DLSInterface.m_AccelerationDistanceChanged += new EventHandler<ChangedAccelerationDistanceEventArgs>(DLSInterface_AccelerationDistanceChanged);
        }

        private void DLSInterface_ControllerStateChanged(object sender, ChangedStateEventArgs e)
        {
            try
            {
                // BeginInvoke returns at once, and the lambda runs later on the label's UI thread,
                // reading the captured event args.
                m_ControlCommandControl.controllerStatusStringLabel.BeginInvoke(new Action(()=>
                {
                    m_ControlCommandControl.controllerStatusStringLabel.Text = e.controllerState;
                    m_ControlCommandControl.controllerStatusStringLabel.Refresh();
                }));
                // The flag is read when the event arrives, so the errors view label only tracks
                // state changes raised while it is activated.
                if (m_IOErrorsControl.m_IOErrorsViewIsActivated)
				{
				    m_IOErrorsControl.controllerStatusStringLabel.BeginInvoke(new Action(()=>
                    {
					    m_IOErrorsControl.controllerStatusStringLabel.Text = e.controllerState;
					    m_IOErrorsControl.controllerStatusStringLabel.Refresh();
                    }));
                }
                // The event args carry both the button text and whether it is enabled, so the
                // button always shows the action the current controller state allows.
                m_ControlCommandControl.InitializeButton.BeginInvoke(new Action(()=>
                {
                    m_ControlCommandControl.InitializeButton.Text = e.actionButtonLabel;
                    m_ControlCommandControl.InitializeButton.Enabled = e.actionButtonEnable;
                    m_ControlCommandControl.InitializeButton.Refresh();
                })); 

            }
            catch(Exception ex)
            {
                // Any exception raised while queuing the updates is discarded, for example
                // BeginInvoke on a control whose handle has not been created yet. Each later event
                // tries again independently.
                return;
            }
        }

        private void DLSInterface_PositionChanged(object sender, ChangedPositionEventArgs e)
        {
            try
            {


                // The position minus the stored reference, times twice the pass number, is divided
                // by 10^3 and by the light speed, then scaled by 10^12. For example, with pass
                // number 2, a difference of 30, and light speed 300000000: 2*2*30 = 120, /1000 =
                // 0.12, /3e8 = 4e-10, *1e12 = 400.
                double delay = 2 * m_DLSInterface.m_passNumber * (e.currentPosition - m_DLSInterface.m_currentReference) / System.Math.Pow(10, 3) / m_DLSInterface.m_lightSpeed * System.Math.Pow(10, 12);

                // Rounds to six decimals before formatting, so the shown text never carries more
                // digits than the six-place format keeps.
                delay = System.Math.Round(delay, 6);

                // Formatted here with the current culture, so the decimal separator follows
                // regional settings. The UI lambdas only assign the finished string.
                string delayString = delay.ToString(m_DLSInterface.m_strPrecisionFormat_F6,CultureInfo.CurrentCulture.NumberFormat);

                m_ControlCommandControl.DelayTextBox.BeginInvoke(new Action(()=>
                { 
                    m_ControlCommandControl.DelayTextBox.Text = delayString;
                    m_ControlCommandControl.DelayTextBox.Refresh();  
                }));

                m_ControlCommandControl.currentPositionTextBox.BeginInvoke(new Action(()=>
                {
                    m_ControlCommandControl.currentPositionTextBox.Text = Convert.ToString(e.currentPosition);
                    m_ControlCommandControl.currentPositionTextBox.Refresh();
                }));
                // The trackbar is moved only for positions within the device's min/max range.
                // Out-of-range values still reach the text box above.
                if (m_DLSInterface.m_minPosition <= e.currentPosition && m_DLSInterface.m_maxPosition >= e.currentPosition)
                {
                    m_ControlCommandControl.currentPositionTrackBar.BeginInvoke(new Action(()=>
                    {
                        m_ControlCommandControl.currentPositionTrackBar.Value = Convert.ToInt32(e.currentPosition);
                        m_ControlCommandControl.currentPositionTrackBar.Refresh();
                    }));
                }                
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private void DLSInterface_ReferenceChanged(object sender, ChangedReferenceEventArgs e)
        {
            try
            {

                // Same formula as the position handler, but here the stored position is paired
                // with the new reference. Either event therefore refreshes the delay from the
                // latest pair.
                double delay = 2 * m_DLSInterface.m_passNumber * (m_DLSInterface.m_currentPosition - e.currentReference) / System.Math.Pow(10, 3) / m_DLSInterface.m_lightSpeed * System.Math.Pow(10, 12);

                delay = System.Math.Round(delay, 6);

                string delayString = delay.ToString(m_DLSInterface.m_strPrecisionFormat_F6,CultureInfo.CurrentCulture.NumberFormat);

                m_ControlCommandControl.DelayTextBox.BeginInvoke(new Action(()=>
                { 
                    m_ControlCommandControl.DelayTextBox.Text = delayString;
                    m_ControlCommandControl.DelayTextBox.Refresh();
                }));

                m_ControlCommandControl.currentReferenceTextBox.BeginInvoke(new Action(()=>
                {
                    m_ControlCommandControl.currentReferenceTextBox.Text = Convert.ToString(e.currentReference);
                    m_ControlCommandControl.currentReferenceTextBox.Refresh();
                }));
                // As with position, the reference trackbar is updated only when the reference lies
                // within the device's min/max range.
                if (m_DLSInterface.m_minPosition <= e.currentReference && m_DLSInterface.m_maxPosition >= e.currentReference)
                {
                    m_ControlCommandControl.currentReferenceTrackBar.BeginInvoke(new Action(()=>
                    {
                        m_ControlCommandControl.currentReferenceTrackBar.Value = Convert.ToInt32(e.currentReference);
                        m_ControlCommandControl.currentReferenceTrackBar.Refresh();
                    }));
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private void DLSInterface_AccelerationDistanceChanged(object sender, ChangedAccelerationDistanceEventArgs e)
        {
            try
            {
                m_ControlCommandControl.currentAccelerationDistanceTextBox.BeginInvoke(new Action(()=>
                {
                    // Unlike the delay, this value is formatted inside the lambda, so formatting
                    // runs on the UI thread when the queued call executes.
                    m_ControlCommandControl.currentAccelerationDistanceTextBox.Text = e.currentAccelerationDistance.ToString(m_DLSInterface.m_strPrecisionFormat_F6,CultureInfo.CurrentCulture.NumberFormat);
                    m_ControlCommandControl.currentAccelerationDistanceTextBox.Refresh();
                }));
            }
            catch (Exception ex)
            {
                return;
            }
        }
    }
}
