/*
 * Tests the IO and Errors view and the Terminal view of the main form. The tests move the stage
 * through the Motion view's go1 text box and button, open a view by its button, then wait for
 * labels and text boxes that background updates fill. Indicator lights are found by their label
 * text inside a named panel, and their BackColor tells on (LimeGreen) from off (Gainsboro).
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DelayLineStageInterface.Tests
{
    /// <summary>
    /// The IO and Errors view and the Terminal view.
    /// </summary>
    public class ViewTests : IDisposable
    {
        private readonly Session m_session = new Session();

        public void Dispose()
        {
            m_session.Dispose();
        }

        private Label Indicator(string panel, string meaning)
        {
            // Single throws if the panel holds no label with that text or more than one, so a
            // renamed or duplicated label fails the test here.
            return Ui.Find<Panel>(m_session.Form.IOErrorsView, panel).Controls.OfType<Label>().Single(label => label.Text == meaning);
        }

        private void MoveTo(string position)
        {
            Ui.Find<TextBox>(m_session.Motion, "go1TextBox").Text = position;
            Ui.Click(Ui.Find<Button>(m_session.Motion, "go1Button"));
        }

        [Fact]
        public void The_IO_view_follows_the_analog_inputs_and_the_end_of_run_status()
        {
            m_session.Home();
            MoveTo("100");
            Ui.Click(m_session.Form.IOErrorButton);
            IOErrorsControl view = m_session.Form.IOErrorsView;
            // Opening the view places it first among its parent's controls.
            Assert.Same(view, view.Parent.Controls[0]);
            Assert.Equal("COM3", view.comPortNumberLabel.Text);
            Ui.WaitFor(() => Indicator("statusPanel", "End of run positive").BackColor == Color.LimeGreen);
            Ui.WaitFor(() => view.ADC1TextBox.Text == "10.00" && view.ADC2TextBox.Text == "-10.00");
            Assert.Equal("Ready from moving", view.controllerStatusStringLabel.Text);
            Assert.Equal(Color.Gainsboro, Indicator("statusPanel", "End of run negative").BackColor);
            // Every label in the errors panel after the first must be off.
            Assert.True(Ui.Find<Panel>(view, "errorsPanel").Controls.OfType<Label>().Skip(1).All(label => label.BackColor == Color.Gainsboro));
            Assert.False(view.m_errorIsActivated);
        }

        [Fact]
        public void The_IO_view_shows_a_status_that_did_not_change_when_it_opens()
        {
            m_session.Home();
            MoveTo("-100");
            // The status has settled, plus 600 ms, before the view opens; the view must still show
            // it, with m_IOErrorsViewUpdateStatusFlag left false.
            m_session.WaitForState("Ready from moving");
            Ui.Pump(600);
            Ui.Click(m_session.Form.IOErrorButton);
            Ui.WaitFor(() => Indicator("statusPanel", "End of run negative").BackColor == Color.LimeGreen);
            Assert.False(m_session.Form.IOErrorsView.m_IOErrorsViewUpdateStatusFlag);
            Assert.Equal("Ready from moving", m_session.Form.IOErrorsView.controllerStatusStringLabel.Text);
        }

        [Fact]
        public void The_terminal_sends_commands_and_shows_the_replies()
        {
            m_session.Start();
            Ui.Click(m_session.Form.TerminalButton);
            TerminalControl view = m_session.Form.TerminalView;
            TextBox command = Ui.Find<TextBox>(view, "commandTextBox");
            TextBox history = Ui.Find<TextBox>(view, "historyTextBox");
            Assert.Equal("COM3", view.comPortNumberLabel.Text);

            // Trace: "VA?" gives "> VA?" then "VA100". "VA50" gives its echo and an empty reply
            // line. The Send button sends "VA?" and gets "VA50". "XYZ" gets the error line. The
            // final newline leaves an empty last element.
            Ui.Type(command, "VA?");
            Ui.Type(command, "VA50");
            command.Text = "VA?";
            Ui.Click(Ui.Find<Button>(view, "sendButton"));
            Ui.Type(command, "XYZ");
            Assert.Equal(new[] { "> VA?", "VA100", "> VA50", "", "> VA?", "VA50", "> XYZ", "Error 1: Unknown command", "" },
                history.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }
    }
}
