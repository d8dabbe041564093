/*
 * Drives the Motion view through a Session against the simulated controller and checks what a user
 * would see: state labels, positions, velocities, the delay and the refusal texts. Most tests
 * start from Session.Home, which leaves the stage ready at 0. They move by filling a text box and
 * clicking a button, then wait on the polled position and state label instead of fixed times,
 * because the stub's travel takes real time at the set velocity. Expected figures follow from the
 * stub: travel ±100, maximum velocity 300, defaults VA 100 and AC 1000, and an acceleration
 * distance of VA²/(2·AC). MessageBoxes records every box shown, so asserting on it also checks
 * that no other error appeared.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DelayLineStageInterface.Tests
{
    /// <summary>
    /// The Motion view: state actions, velocity, reference, moves, cycles, jog and step scans.
    /// </summary>
    public class MotionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh form and program;
        /// Dispose stops the polling before the form is disposed.
        /// </summary>
        private readonly Session m_session = new Session();

        public void Dispose()
        {
            m_session.Dispose();
        }

        private ControlCommandControl Motion
        {
            get { return m_session.Motion; }
        }

        private T Find<T>(string name) where T : Control
        {
            return Ui.Find<T>(Motion, name);
        }

        /// <summary>
        /// Types the value into the box and clicks the button, then waits until the stage is ready
        /// there.
        /// </summary>
        private void Move(string box, string value, string button, double expected)
        {
            Find<TextBox>(box).Text = value;
            Ui.Click(Find<Button>(button));
            // The wait covers the state label as well as the position, so the next step starts
            // only once the view shows the stage ready again at the target.
            Ui.WaitFor(() => m_session.Position == expected && Motion.controllerStatusStringLabel.Text == "Ready from moving");
        }

        private static string Delay(int passNumber, double position, double reference)
        {
            // Turns the optical path 2·passNumber·(position − reference) in mm into picoseconds:
            // /1e3 gives metres, dividing by the speed of light in m/s gives seconds, and 1e12
            // gives ps. For example, Delay(1, 80, 0) = 0.16 m / 299792458 m/s ≈ 533.702552 ps,
            // rounded to six decimals.
            return Math.Round(2 * passNumber * (position - reference) / 1e3 / 299792458.0 * 1e12, 6).ToString("F6");
        }

        [Fact]
        public void Start_opens_the_Motion_view_with_limits_velocity_acceleration_and_reference_and_polls()
        {
            m_session.Start();
            FrontPanelForm form = m_session.Form;
            Assert.Same(Motion, Motion.Parent.Controls[0]);
            Assert.False(form.StartButton.Visible);
            Assert.True(form.CntrlCmndButton.Enabled && form.SettingsButton.Enabled && form.IOErrorButton.Enabled
                && form.TerminalButton.Enabled && form.AboutButton.Enabled);
            // The limits come from the stub's SL and SR answers (−100 and 100), and they also set
            // the track bar bounds.
            Assert.Equal(new[] { "-100", "100" }, new[] { Motion.minPositionLabel.Text, Motion.maxPositionLabel.Text });
            Assert.Equal(new[] { -100, 100 }, new[] { Motion.currentPositionTrackBar.Minimum, Motion.currentReferenceTrackBar.Maximum });
            // 100.00 and 1000.00 are the stub's VA and AC defaults; the reference is 0 because RF
            // has not been set, and 300 comes from VAM.
            Assert.Equal("100.00", Motion.currentVelocityTextBox.Text);
            Assert.Equal("1000.00", Motion.currentAccelerationTextBox.Text);
            Assert.Equal("0.000000", Motion.currentReferenceTextBox.Text);
            Assert.Equal("COM3", Motion.comPortNumberLabel.Text);
            Assert.Equal(300, form.m_DLSInterface.m_maximumVelocity);
            // The stub starts in its not-initialized state, so after Start the first polls are
            // expected to show this label.
            m_session.WaitForState("Not initialized from reset");
            Assert.Equal("Initialize", Motion.InitializeButton.Text);
        }

        [Fact]
        public void Polling_shows_the_state_position_and_delay_while_the_stage_moves()
        {
            m_session.Home();
            Find<TextBox>("go1TextBox").Text = "80";
            Ui.Click(Find<Button>("go1Button"));
            m_session.WaitForState("Moving");
            // At the default 100 mm/s the 80 mm move lasts 0.8 s in the stub, long enough for
            // polls to show positions on the way.
            Ui.WaitFor(() => m_session.Position > 0 && m_session.Position < 80);
            Ui.WaitFor(() => m_session.Position == 80 && Motion.controllerStatusStringLabel.Text == "Ready from moving");
            // The pump gives the polling another round after the stop, so the delay and track bar
            // show the final position.
            Ui.Pump(300);
            Assert.Equal(Delay(1, 80, 0), Motion.DelayTextBox.Text);
            Assert.Equal(80, Motion.currentPositionTrackBar.Value);
            // The acceleration distance is 100² / (2 · 1000) = 5.
            Assert.Equal("5.000000", Motion.currentAccelerationDistanceTextBox.Text);
        }

        [Fact]
        public void The_action_button_initializes_homes_disables_and_enables()
        {
            m_session.Start();
            m_session.Act("Initialize", "Not referenced");
            // Homing lasts 1 s in the stub, so the homing label stays up long enough to be seen
            // before the stage turns ready.
            m_session.Act("Home", "Homing: run by the GUI");
            m_session.WaitForState("Ready from homing");
            m_session.Act("Disable", "Disable from ready");
            m_session.Act("Enable", "Ready from disable");
            Assert.Empty(MessageBoxes.Seen);
        }

        [Fact]
        public void Velocity_and_acceleration_are_sent_with_Enter_and_reread_with_Escape()
        {
            m_session.Start();
            TextBox velocity = Motion.currentVelocityTextBox;
            // Setting the text without a key is expected to mark the value as pending: the
            // validate label shows and the text turns red.
            velocity.Text = "5";
            Assert.True(Motion.validateLabel.Visible);
            Assert.Equal(Color.Red, velocity.ForeColor);

            // Enter sends 50; the acceleration distance becomes 50² / (2 · 1000) = 1.25.
            Ui.Type(velocity, "50");
            Assert.Equal("1.250000", Motion.currentAccelerationDistanceTextBox.Text);
            Assert.False(Motion.validateLabel.Visible);
            Assert.Equal(Color.Black, velocity.ForeColor);
            // Escape drops the typed 70 and rereads the controller, which still holds 50, shown
            // with two decimals.
            Ui.Type(velocity, "70", Keys.Escape);
            Assert.Equal("50.00", velocity.Text);

            // 500 is above the stub's 300 limit, so the stub refuses with code B and the box is
            // expected to keep 50.00.
            Ui.Type(velocity, "500");
            Assert.Equal("Error: Error occured when setting the velocity. Message = B: Parameter out of range", MessageBoxes.Last);
            Assert.Equal("50.00", velocity.Text);
            Ui.Type(velocity, "fast");
            Assert.Equal("Error: The String value 'fast' is not in a recognizable format. Please type a decimal value.", MessageBoxes.Last);
            Assert.Equal("50.00", velocity.Text);

            // With VA at 50, AC 2000 gives 50² / (2 · 2000) = 0.625.
            Ui.Type(Motion.currentAccelerationTextBox, "2000");
            Assert.Equal("0.625000", Motion.currentAccelerationDistanceTextBox.Text);
            Ui.Type(Motion.currentAccelerationTextBox, "1", Keys.Escape);
            Assert.Equal("2000.00", Motion.currentAccelerationTextBox.Text);
        }

        [Fact]
        public void A_new_reference_shows_in_its_box_its_track_bar_and_the_delay_with_the_pass_number()
        {
            m_session.Home();
            Move("go1TextBox", "20", "go1Button", 20);
            // The pass number is set on the settings view, and the delay is expected to use it.
            Ui.Type(m_session.Form.ParametersSettingView.passNumberTextBox, "2");
            Ui.Type(Motion.currentReferenceTextBox, "5");
            Ui.Pump(200);
            Assert.Equal("5", Motion.currentReferenceTextBox.Text);
            Assert.Equal(5, Motion.currentReferenceTrackBar.Value);
            // With 2 passes, position 20 and reference 5, the delay is 4 · 15 mm = 0.06 m, which
            // is about 200.138457 ps.
            Assert.Equal(Delay(2, 20, 5), Motion.DelayTextBox.Text);
            Assert.Equal(5, m_session.Form.m_DLSInterface.m_currentReference);

            // 500 lies outside the stub's ±100 range for RF, so the stub refuses with B and the
            // reference is expected to stay 5.
            Ui.Type(Motion.currentReferenceTextBox, "500");
            Assert.Equal("Error: Error occured when setting the reference. Message = B: Parameter out of range", MessageBoxes.Last);
            Assert.Equal(5, m_session.Form.m_DLSInterface.m_currentReference);
        }

        [Fact]
        public void Go_moves_to_positions_1_and_2()
        {
            m_session.Home();
            Move("go1TextBox", "30", "go1Button", 30);
            Move("go2TextBox", "-30.5", "go2Button", -30.5);
        }

        [Fact]
        public void Moves_refuse_an_empty_target_and_one_out_of_travel()
        {
            m_session.Home();
            Ui.Click(Find<Button>("go1Button"));
            Assert.Equal("Position value error: Please set the target value", MessageBoxes.Last);
            Find<TextBox>("go2TextBox").Text = "150";
            Ui.Click(Find<Button>("go2Button"));
            // The expected text is copied as the program shows it, leading space included.
            Assert.Equal(" Position value error: The target position value is out of range: Maximum Position = 100 mm, Minimum Position = -100 mm", MessageBoxes.Last);
            Find<TextBox>("incrementalMove1TextBox").Text = "120";
            Ui.Click(Find<Button>("moveRight1Button"));
            Assert.Equal("Position value error: The displacement value is out of range: Maximum Position = 100, Minimum Position = -100", MessageBoxes.Last);
            // From 0, a step of 80 stays within the travel, so the stage moves to 80.
            Find<TextBox>("incrementalMove2TextBox").Text = "80";
            Ui.Click(Find<Button>("moveRight2Button"));
            Ui.WaitFor(() => m_session.Position == 80);
            Ui.Pump(300);
            // From 80, another step of 80 aims at 160, beyond the stub's maximum of 100. The
            // expected refusal therefore carries the stub's code B, and the set point stays 80.
            Ui.Click(Find<Button>("moveRight2Button"));
            Assert.Equal("Error: Error occured when moving. Message = B: Parameter out of range", MessageBoxes.Last);
            Assert.Equal(80, m_session.Form.m_DLSInterface.GetSetPointPosition());
        }

        [Fact]
        public void Incremental_moves_go_both_ways()
        {
            m_session.Home();
            Move("incrementalMove1TextBox", "10", "moveRight1Button", 10);
            // The targets chain from 10: 10 − 4 = 6, 6 + 2.5 = 8.5, and 8.5 − 20 = −11.5.
            Move("incrementalMove1TextBox", "4", "moveLeft1Button", 6);
            Move("incrementalMove2TextBox", "2.5", "moveRight2Button", 8.5);
            Move("incrementalMove2TextBox", "20", "moveLeft2Button", -11.5);
        }

        [Fact]
        public void A_cycle_runs_between_1_and_2_and_Stop_cycle_ends_it_during_a_move()
        {
            m_session.Home();
            MotionControl motion = Motion.MotionView;
            Find<TextBox>("go1TextBox").Text = "10";
            Find<TextBox>("go2TextBox").Text = "20";
            Find<TextBox>("cycleNbrTextBox").Text = "2";
            Find<TextBox>("DwellTextBox").Text = "0.5";
            // Stop cycle is clicked while no cycle runs; the Assert.Single at the end shows this
            // is expected to raise no box.
            Ui.Click(Find<Button>("stopCycleButton"));
            Ui.Click(Find<Button>("startCycleButton"));
            Ui.WaitFor(() => m_session.Position == 20);
            // A second start while the first cycle runs is the one message box this test expects.
            Ui.Click(Find<Button>("startCycleButton"));
            Assert.Equal("Error: Not allowed action: A move cycle is already running", MessageBoxes.Last);
            Ui.WaitFor(() => Find<TextBox>("currentCycleNbrTextBox").Text == "2");
            Ui.WaitFor(() => !motion.m_MoveCycleIsStarted);
            // After 2 cycles between 10 and 20 the stage is expected back at position 1, which is
            // 10.
            Assert.Equal(10, m_session.Position);

            // At 20 mm/s a 50 mm leg between 10 and 60 lasts 2.5 s in the stub, so the stop 0.5 s
            // after Moving comes while a leg runs.
            Ui.Type(Motion.currentVelocityTextBox, "20");
            Find<TextBox>("go2TextBox").Text = "60";
            Find<TextBox>("cycleNbrTextBox").Text = "5";
            Find<TextBox>("DwellTextBox").Text = "0.6";
            Ui.Click(Find<Button>("startCycleButton"));
            m_session.WaitForState("Moving");
            Ui.Pump(500);
            Ui.Click(Find<Button>("stopCycleButton"));
            Ui.WaitFor(() => !motion.m_MoveCycleIsStarted);
            m_session.WaitForState("Ready from moving");
            Ui.Pump(300);
            Assert.Equal("1", Find<TextBox>("currentCycleNbrTextBox").Text);
            // The stop is expected to let the running leg end at 60, with the cycle counter still
            // at 1.
            Assert.Equal(60, m_session.Position);
            Assert.Single(MessageBoxes.Seen);
        }

        [Fact]
        public void In_ps_a_cycle_and_Go_to_delay_min_take_targets_within_the_travel_in_ps()
        {
            m_session.Start();
            Ui.Click(m_session.Form.SettingsButton);
            ComboBox unit = m_session.Form.ParametersSettingView.unitComboBox;
            // The wait lets the settings view finish reading its values before the unit is
            // changed.
            Ui.WaitFor(() => m_session.Form.ParametersSettingView.AccelerationTextBox.Text != string.Empty);
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted in WinForms,
            // so the handler is invoked by reflection to act as a user's choice.
            unit.SelectedIndex = 1;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(unit, new object[] { EventArgs.Empty });
            Ui.Click(m_session.Form.CntrlCmndButton);
            m_session.Act("Initialize", "Not referenced");
            m_session.Act("Home", "Ready from homing");
            Find<TextBox>("go1TextBox").Text = "100";
            Find<TextBox>("go2TextBox").Text = "300";
            Find<TextBox>("cycleNbrTextBox").Text = "1";
            Find<TextBox>("DwellTextBox").Text = "0.5";
            Ui.Click(Find<Button>("startCycleButton"));
            Ui.WaitFor(() => Find<TextBox>("currentCycleNbrTextBox").Text == "1");
            Ui.WaitFor(() => !Motion.MotionView.m_MoveCycleIsStarted);

            m_session.ShowTab(1);
            Find<TextBox>("delayMinTextBox").Text = "300";
            Ui.Click(Find<Button>("gotToDelayMinButton"));
            // The tolerance allows for rounding in the mm to ps conversion.
            Ui.WaitFor(() => Math.Abs(m_session.Position * m_session.Form.m_DLSInterface.m_convertmm2ps - 300) < 1e-3);
            Assert.Empty(MessageBoxes.Seen);
        }

        [Fact]
        public void Stop_move_stops_the_stage_where_it_is()
        {
            m_session.Home();
            // At 20 mm/s the 90 mm move would last 4.5 s, leaving time to stop it on the way.
            Ui.Type(Motion.currentVelocityTextBox, "20");
            Find<TextBox>("go1TextBox").Text = "90";
            Ui.Click(Find<Button>("go1Button"));
            m_session.WaitForState("Moving");
            Ui.Click(Find<Button>("stopMoveButton"));
            m_session.WaitForState("Ready from moving");
            Ui.Pump(300);
            Assert.InRange(m_session.Position, 0.1, 89.9);
            // The stub's ST makes its current position the new target, and the set point is
            // expected to equal the shown position to six decimals.
            Assert.Equal(m_session.Position, m_session.Form.m_DLSInterface.GetSetPointPosition(), 6);
        }

        [Fact]
        public void A_jog_runs_while_its_button_is_pressed()
        {
            m_session.Home();
            Ui.Type(Motion.currentVelocityTextBox, "20");
            m_session.ShowTab(2);
            Ui.Mouse(Find<Button>("rightJogMoveButton"), "OnMouseDown");
            // The press lasts about 300 ms; the range below asks only that the stage left 0 and
            // stopped before the end of travel.
            Ui.Pump(300);
            Ui.Mouse(Find<Button>("rightJogMoveButton"), "OnMouseUp");
            m_session.WaitForState("Ready from moving");
            Ui.Pump(300);
            double stopped = m_session.Position;
            Assert.InRange(stopped, 1, 99);
            Ui.Mouse(Find<Button>("leftJogMoveButton"), "OnMouseDown");
            // The left jog runs until the position drops below where the right jog stopped.
            Ui.WaitFor(() => m_session.Position < stopped);
            Ui.Mouse(Find<Button>("leftJogMoveButton"), "OnMouseUp");
            m_session.WaitForState("Ready from moving");
            Assert.Empty(MessageBoxes.Seen);
        }

        [Fact]
        public void The_jog_velocity_buttons_scale_the_velocity_up_to_the_maximum()
        {
            m_session.Start();
            m_session.ShowTab(2);
            TextBox velocity = Motion.currentVelocityTextBox;
            // 100 × 10 = 1000 exceeds the 300 maximum. The expected text is the program's own
            // message, with no controller code, and the velocity stays 100.00.
            Ui.Click(Find<Button>("multiplayVelocityByTenButton"));
            Assert.Equal("Error: Error occured when setting the velocity. The asked velocity value 1000 is out of range.", MessageBoxes.Last);
            Assert.Equal("100.00", velocity.Text);
            // The button results are expected in six decimals: 100 / 10 = 10, then × 2 = 20, / 2 =
            // 10, × 10 = 100.
            Ui.Click(Find<Button>("divideVelocityByTenButton"));
            Assert.Equal("10.000000", velocity.Text);
            Ui.Click(Find<Button>("multiplayVelocityByTwoButton"));
            Assert.Equal("20.000000", velocity.Text);
            Ui.Click(Find<Button>("divideVelocityByTwoButton"));
            Ui.Click(Find<Button>("multiplayVelocityByTenButton"));
            Assert.Equal("100.000000", velocity.Text);
            // Going back to the maximum gives 300, and 300² / (2 · 1000) = 45.
            Ui.Click(Find<Button>("backToMaximumVelocityButton"));
            Assert.Equal("300", velocity.Text);
            Assert.Equal("45.000000", Motion.currentAccelerationDistanceTextBox.Text);
            string value, error;
            // Reading back from the controller gives 300.00, which shows that the stub received
            // the new velocity.
            m_session.Form.m_DLSInterface.GetCurrentVelocity(out value, out error);
            Assert.Equal("300.00", value);
        }

        /// <summary>
        /// Starts a scan from the step-scan tab with a minimum delay of 0, steps of 2 and a dwell
        /// of 0.5 s, and checks that the scan flag is set at once.
        /// </summary>
        private void Scan(string mode, string steps)
        {
            m_session.ShowTab(1);
            Find<ComboBox>("modeComboBox").SelectedItem = mode;
            Find<TextBox>("delayMinTextBox").Text = "0";
            Find<TextBox>("stepTextBox").Text = "2";
            Find<TextBox>("stepNumberTextBox").Text = steps;
            Find<TextBox>("dwellTextBox").Text = "0.5";
            Ui.Click(Find<Button>("startScanButton"));
            Assert.True(Motion.AutoStepView.m_ScanCycleIsStarted);
        }

        [Fact]
        public void A_unidirectional_scan_steps_away_and_a_bidirectional_one_steps_back()
        {
            m_session.Home();
            Scan("Unidirectional", "3");
            Ui.WaitFor(() => !Motion.AutoStepView.m_ScanCycleIsStarted);
            Assert.Equal("Direction: 1, Step: 3", Find<TextBox>("currentStepTextBox").Text);
            // The unidirectional scan of 3 steps of 2 is expected to end at 6.
            Assert.Equal(6, m_session.Position);

            Scan("Bidirectional", "2");
            Ui.Click(Find<Button>("startScanButton"));
            Assert.Equal("Error: Not allowed action: A scan is already running", MessageBoxes.Last);
            // From 6, two steps of 2 reach 10, and the second direction is expected to bring the
            // stage back to 6.
            Ui.WaitFor(() => m_session.Position == 10);
            Ui.WaitFor(() => !Motion.AutoStepView.m_ScanCycleIsStarted);
            Assert.Equal("Direction: 2, Step: 2", Find<TextBox>("currentStepTextBox").Text);
            Assert.Equal(6, m_session.Position);
            // The only box expected is the refusal of a second start while the scan runs.
            Assert.Single(MessageBoxes.Seen);
        }

        [Fact]
        public void Stop_scan_ends_the_scan_and_Go_to_delay_min_moves_there()
        {
            m_session.Home();
            Scan("Unidirectional", "10");
            Ui.WaitFor(() => m_session.Position == 2);
            Ui.Click(Find<Button>("stopScanButton"));
            Ui.WaitFor(() => !Motion.AutoStepView.m_ScanCycleIsStarted);
            Ui.Pump(500);
            // The step under way when Stop scan is clicked may finish, so the stage is expected at
            // 2 or a little beyond, up to 4.
            Assert.InRange(m_session.Position, 2, 4);

            Find<TextBox>("delayMinTextBox").Text = "-20";
            Ui.Click(Find<Button>("gotToDelayMinButton"));
            Ui.WaitFor(() => m_session.Position == -20);
        }
    }
}
