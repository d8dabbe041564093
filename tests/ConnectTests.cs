/*
 * Exercises the connect stage of the front panel: the first view and its disabled toolbar, the
 * exit prompt, the port search, checking a port to connect, the Start checks and the About view.
 * The ports come from VCPWrap, which reads the DLS_STANDIN_PORTS setting on each call, so a test
 * can change the controllers between two searches. Dispose clears the setting so the next test
 * sees only COM3. Each test gets its own Session, whose constructor empties the recorded message
 * boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newport.Communication.VCP;
using Xunit;

namespace DelayLineStageInterface.Tests
{
    /// <summary>
    /// Opening, searching, connecting, starting, About and closing.
    /// </summary>
    public class ConnectTests : IDisposable
    {
        private readonly Session m_session = new Session();

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(VCPWrap.PORTS_SETTING, null);
            m_session.Dispose();
        }

        [Fact]
        public void Opens_on_the_connect_view_with_the_toolbar_disabled()
        {
            FrontPanelForm form = m_session.Form;
            // Controls[0] is the front of the parent's z-order, so this checks that the connect
            // view lies on top.
            Assert.Same(form.ConnectView, form.ConnectView.Parent.Controls[0]);
            Assert.True(form.ConnectView.Visible);
            Assert.False(form.CntrlCmndButton.Enabled || form.SettingsButton.Enabled || form.IOErrorButton.Enabled
                || form.TerminalButton.Enabled || form.AboutButton.Enabled || form.StartButton.Enabled);
        }

        [Fact]
        public void Closing_asks_for_confirmation_and_No_keeps_the_window_open()
        {
            m_session.Form.Close();
            // The harness timer looks for message boxes every 100 ms and answers No to a Yes/No
            // question; 300 ms gives it time to answer before the window is checked.
            Ui.Pump(300);
            Assert.Equal(new[] { "Exit confirmation: Do you want to exit?" }, MessageBoxes.Seen);
            Assert.True(m_session.Form.Visible);
        }

        [Fact]
        public void Search_lists_the_ports_of_the_controllers_and_counts_them()
        {
            m_session.Search();
            Assert.Equal(new object[] { "COM3" }, m_session.Form.ConnectView.DiscoveredInstrumentList.Items.Cast<object>());
            Assert.Equal("1", m_session.Form.ConnectView.labelInstrumentsNumber.Text);

            // The stub lists COM7 before COM4, so the expected order shows that the list is
            // sorted.
            Environment.SetEnvironmentVariable(VCPWrap.PORTS_SETTING, "COM7,COM4");
            m_session.Search();
            Assert.Equal(new object[] { "COM4", "COM7" }, m_session.Form.ConnectView.DiscoveredInstrumentList.Items.Cast<object>());
            Assert.Equal("2", m_session.Form.ConnectView.labelInstrumentsNumber.Text);
        }

        [Fact]
        public void Checking_a_port_connects_names_the_controller_and_enables_Start()
        {
            m_session.Connect();
            ConnectControl view = m_session.Form.ConnectView;
            Assert.Equal("COM3", view.selectedControllertextBox.Text);
            // 10001 is the serial number from SN, and DL-SIM-200 is the stub's stage ID; the same
            // text is expected as the section name.
            Assert.Equal("10001 DL-SIM-200", view.controllerNametextBox.Text);
            Assert.Equal("10001 DL-SIM-200", m_session.Form.m_DLSInterface.m_sectionName);
            Assert.True(m_session.Form.StartButton.Enabled);

            // Ui.Type sets the text and raises a Return key-up, which is what applies the new
            // name.
            Ui.Type(view.setControllerNametextBox, "Bench A");
            Assert.Equal("Bench A", view.m_ControllerName);
            Assert.Equal("Bench A", view.controllerNametextBox.Text);
        }

        [Fact]
        public void Start_is_enabled_only_while_the_port_last_checked_is_connected()
        {
            CheckedListBox list = m_session.Form.ConnectView.DiscoveredInstrumentList;
            Environment.SetEnvironmentVariable(VCPWrap.PORTS_SETTING, "COM3,COM9");
            m_session.Search();
            list.SetItemChecked(0, true);
            // Unchecking the only connected port is expected to turn Start off again.
            list.SetItemChecked(0, false);
            Assert.False(m_session.Form.StartButton.Enabled);

            list.SetItemChecked(0, true);
            // Once the setting is narrowed to COM3, COM9 is no longer among the stub's ports.
            // Checking it is expected to keep Start disabled, although COM3 is still checked.
            Environment.SetEnvironmentVariable(VCPWrap.PORTS_SETTING, "COM3");
            list.SetItemChecked(1, true);
            Assert.False(m_session.Form.StartButton.Enabled);
        }

        [Fact]
        public void Start_refuses_two_ports_checked_none_checked_and_an_empty_list()
        {
            FrontPanelForm form = m_session.Form;
            Environment.SetEnvironmentVariable(VCPWrap.PORTS_SETTING, "COM3,COM4");
            m_session.Connect();
            // Session.Connect has checked COM3, so checking COM4 as well gives two checked ports.
            form.ConnectView.DiscoveredInstrumentList.SetItemChecked(1, true);
            Ui.Click(form.StartButton);
            Assert.Equal("Error: Only one COM port should be selected", MessageBoxes.Last);

            // A new search is expected to leave no port checked.
            m_session.Search();
            Ui.Click(form.StartButton);
            Assert.Equal("Error: Please select a COM port", MessageBoxes.Last);

            // A lone comma splits into no names with RemoveEmptyEntries, so the search finds no
            // port.
            Environment.SetEnvironmentVariable(VCPWrap.PORTS_SETTING, ",");
            m_session.Search();
            Ui.Click(form.StartButton);
            Assert.Equal("Error: No LDS controller is connected, please check the connection", MessageBoxes.Last);
            Assert.False(form.CntrlCmndButton.Enabled);
        }

        [Fact]
        public void About_shows_the_version_port_name_stage_ID_and_serial_number()
        {
            m_session.Start();
            Ui.Click(m_session.Form.AboutButton);
            AboutControl about = m_session.Form.AboutView;
            // The stub answers VE with the command, a space and its version; the label is expected
            // to hold the version alone.
            Assert.Equal("DLS controller stand-in 1.0", about.controllerVersionLabel.Text);
            Assert.Equal("COM3", about.comPortNbrLabel.Text);
            Assert.Equal("10001 DL-SIM-200", about.controllerNameLabel.Text);
            Assert.Equal("DL-SIM-200", about.stageIdLabel.Text);
            Assert.Equal("10001", about.controllerSerialNumberLabel.Text);
        }
    }
}
