/*
 * Tests the Settings view of the main form against a controller session. Each test starts the
 * session, opens the view and waits for its text boxes to fill. It then edits controls and checks
 * both the shown text and the controller's own replies, read back through WriteCommand. The INI
 * file's text is captured when each test instance is built and written back in Dispose, so display
 * parameters saved by one test do not reach the next. Inside a test, a second Session reads that
 * saved file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DelayLineStageInterface.Tests
{
    /// <summary>
    /// The Settings view: controller parameters read, edited, restored and saved; display
    /// parameters kept in the INI file.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private readonly Session m_session = new Session();
        /// <summary>
        /// Path and contents of the INI file as they stood before the test ran; Dispose writes
        /// these contents back.
        /// </summary>
        private readonly string m_iniPath;
        private readonly string m_iniText;

        public SettingsTests()
        {
            m_iniPath = m_session.Form.m_DLSInterface.m_configurationINIFullPath;
            m_iniText = File.ReadAllText(m_iniPath);
        }

        public void Dispose()
        {
            // Restores the INI text, so a save made in the test does not change what later
            // sessions load.
            File.WriteAllText(m_iniPath, m_iniText);
            m_session.Dispose();
        }

        private ParametersSettingControl Settings
        {
            get { return m_session.Form.ParametersSettingView; }
        }

        /// <summary>
        /// Opens the Settings view and waits until the workers have read and shown the values.
        /// </summary>
        private void OpenSettings()
        {
            Ui.Click(m_session.Form.SettingsButton);
            // An empty acceleration box means the values are not shown yet; the 300 ms pump
            // afterwards lets queued UI work finish before the asserts.
            Ui.WaitFor(() => Settings.AccelerationTextBox.Text != string.Empty);
            Ui.Pump(300);
        }

        private string Controller(string command)
        {
            // Returned as-is when WriteCommand sets no reply, so a command without a reply yields
            // an empty string.
            string response = string.Empty;
            m_session.Form.m_DLSInterface.WriteCommand(command, ref response);
            return response;
        }

        [Fact]
        public void The_Settings_view_shows_the_values_the_controller_holds()
        {
            m_session.Start();
            // Two values are changed on the controller before the view opens, so the expected
            // values below can only come from a fresh read; JV12.5 shows up as "12.50" in the
            // keypad velocity box.
            Controller("GIM1");
            Controller("JV12.5");
            OpenSettings();
            Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { Settings.InputTriggerPolarityComboBox.SelectedIndex,
                Settings.outputTriggerPolarityComboBox.SelectedIndex, Settings.outputTriggerTypeComboBox.SelectedIndex,
                Settings.keypadEnableComboBox.SelectedIndex });
            Assert.Equal(new[] { "1.00", "10.00", "0.00", "0.50", "12.50", "100.00", "1000.00" }, new[] {
                Settings.trigMoveDistanceTextBox.Text, Settings.PDMotionTimeouteTextBox.Text, Settings.payloadTextBox.Text,
                Settings.keypadAccTimeTextBox.Text, Settings.keypadVelocityTextBox.Text, Settings.VelocityTextBox.Text,
                Settings.AccelerationTextBox.Text });
            Assert.False(Settings.enterWarningLabel.Visible);
            // Opening and reading the view leaves the controller in ControllerState14.
            Assert.Equal(DLSDeviceInterface.ControllerState14, m_session.Form.m_DLSInterface.GetControllerStatus());
        }

        [Fact]
        public void Edits_are_sent_refusals_refilled_factory_settings_restored_and_Save_leaves_configuration_and_returns()
        {
            m_session.Start();
            OpenSettings();
            // Typing a value sends it at once, so querying PG? right after returns the new value.
            Ui.Type(Settings.trigMoveDistanceTextBox, "2.5");
            Assert.Equal("PG2.5", Controller("PG?"));
            // An out-of-range payload is refused: the message box carries the controller's reply
            // text, and the box is refilled with the previous "0.00".
            Ui.Type(Settings.payloadTextBox, "-1");
            Assert.Equal("Error: Error occured when setting the payload. Message = B: Parameter out of range", MessageBoxes.Last);
            Assert.Equal("0.00", Settings.payloadTextBox.Text);

            // Restoring factory settings brings the trigger move distance back to 1 in both the
            // view and the controller.
            Ui.Click(Ui.Find<Button>(Settings, "restorFactorySettingButton"));
            Ui.Pump(300);
            Assert.Equal("1.00", Settings.trigMoveDistanceTextBox.Text);
            Assert.Equal("PG1", Controller("PG?"));

            DLSDeviceInterface dls = m_session.Form.m_DLSInterface;
            Ui.Click(Ui.Find<Button>(Settings, "SaveParambutton"));
            // Waiting for ControllerState0B first proves that Save really left the ready state;
            // waiting only for ControllerState14 would pass at once, because the controller is
            // already there.
            Ui.WaitFor(() => dls.m_controllerState == DLSDeviceInterface.ControllerState0B);
            Ui.WaitFor(() => dls.GetControllerStatus() == DLSDeviceInterface.ControllerState14);
            // The payload refusal stays the only message box raised during the whole test.
            Assert.Single(MessageBoxes.Seen);
        }

        [Fact]
        public void Display_parameters_saved_in_the_INI_file_come_back_after_a_new_start()
        {
            m_session.Start();
            OpenSettings();
            Settings.unitComboBox.SelectedIndex = 1;
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // protected method is invoked by reflection to run the view's handler as a user choice
            // would.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Settings.unitComboBox, new object[] { EventArgs.Empty });
            Assert.Equal("Max. Velocity (ps/s) (VA)", Settings.MaxVelocityLabel.Text);
            Assert.Equal("667.13", Settings.VelocityTextBox.Text);
            Ui.Type(Settings.passNumberTextBox, "2");
            Ui.Type(Settings.lightSpeedTextBox, "300000000");
            Ui.Click(Ui.Find<Button>(Settings, "saveGUIParamButton"));

            // A fresh session reads the INI file saved above, so the values checked here can only
            // have come from that file.
            using (Session restarted = new Session())
            {
                restarted.Start();
                DLSDeviceInterface dls = restarted.Form.m_DLSInterface;
                Assert.Equal(new object[] { 2, "ps", 300000000.0 }, new object[] { dls.m_passNumber, dls.m_motionUnit, dls.m_lightSpeed });
                // The two factors are reciprocals: 0.075 × 40/3 = 1.
                Assert.Equal(0.075, dls.m_convertps2mm, 12);
                Assert.Equal(40.0 / 3, dls.m_convertmm2ps, 12);
                Assert.Equal("2", restarted.Motion.passNumberTextBox.Text);
                Assert.Equal("Velocity (ps/s)", restarted.Motion.velocityLabel.Text);
                // 100 mm/s × 40/3 = 1333.33 ps/s, twice the 667.13 seen before the pass number was
                // set to 2.
                Assert.Equal("1333.33", restarted.Motion.currentVelocityTextBox.Text);
            }
        }
    }
}
