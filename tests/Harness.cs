using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program holds static semaphores and events: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DelayLineStageInterface.Tests
{
    /// <summary>
    /// Answers every message box the program shows (No where it asks Yes or No, else OK) and keeps
    /// its caption and text. Under Mono a message box is a form in Application.OpenForms.
    /// </summary>
    public static class MessageBoxes
    {
        public static readonly List<string> Seen = new List<string>();
        private static readonly Type m_formType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        private static readonly HashSet<Form> m_answered = new HashSet<Form>();
        private static readonly System.Threading.Timer m_timer = new System.Threading.Timer(Answer, null, 100, 100);

        public static string Last
        {
            get { lock (Seen) return Seen.LastOrDefault() ?? string.Empty; }
        }

        public static void Clear()
        {
            lock (Seen) Seen.Clear();
        }

        private static void Answer(object state)
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form form in forms.Where(f => f.GetType() == m_formType && f.IsHandleCreated))
            {
                lock (Seen)
                {
                    if (!m_answered.Add(form))
                        continue;
                    Seen.Add(form.Text + ": " + Field<string>(form, "msgbox_text"));
                }
                MessageBoxButtons buttons = Field<MessageBoxButtons>(form, "msgbox_buttons");
                form.BeginInvoke(new Action(() => form.DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.OK));
            }
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }

    /// <summary>
    /// Drives the program as a user does: the form is shown, events are raised on its controls and
    /// the message loop is pumped while the polling thread and the workers post their updates.
    /// </summary>
    public static class Ui
    {
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Waited in vain; message boxes: " + string.Join(" | ", MessageBoxes.Seen));
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single(control => control.Name == name);
        }

        public static void Click(Control control)
        {
            Assert.True(control.Enabled, control.Name + " is disabled");
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void Click(ToolStripItem button)
        {
            Assert.True(button.Enabled, button.Name + " is disabled");
            button.PerformClick();
            Pump(50);
        }

        public static void Mouse(Control control, string onMethod)
        {
            Raise(control, onMethod, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        /// <summary>
        /// Types the text into the box, then presses the key.
        /// </summary>
        public static void Type(TextBox box, string text, Keys key = Keys.Return)
        {
            box.Text = text;
            Raise(box, "OnKeyUp", new KeyEventArgs(key));
        }

        private static void Raise(Control control, string onMethod, EventArgs e)
        {
            typeof(Control).GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }
    }

    /// <summary>
    /// The program from its start, at the stage a test needs, against the controller stand-in.
    /// </summary>
    public class Session : IDisposable
    {
        public readonly FrontPanelForm Form;

        public Session()
        {
            MessageBoxes.Clear();
            Form = new FrontPanelForm();
            Form.Show();
            Ui.Pump(100);
        }

        public ControlCommandControl Motion
        {
            get { return Form.ControlCommandView; }
        }

        public void Search()
        {
            Ui.Click(Ui.Find<Button>(Form, "SearchButton"));
        }

        public void Connect()
        {
            Search();
            Form.ConnectView.DiscoveredInstrumentList.SetItemChecked(0, true);
        }

        public void Start()
        {
            Connect();
            Ui.Click(Form.StartButton);
            Ui.WaitFor(() => Form.m_DLSInterface.m_pollingFlag);
        }

        /// <summary>
        /// Started, initialized and homed: ready at position 0.
        /// </summary>
        public void Home()
        {
            Start();
            Act("Initialize", "Not referenced");
            Act("Home", "Ready from homing");
        }

        /// <summary>
        /// Clicks the Motion view's action button with this label and waits for the state.
        /// </summary>
        public void Act(string label, string state)
        {
            Ui.WaitFor(() => Motion.InitializeButton.Text == label && Motion.InitializeButton.Enabled);
            Ui.Click(Motion.InitializeButton);
            WaitForState(state);
        }

        /// <summary>
        /// Shows the Motion view's tab: 0 motion, 1 step scan, 2 jog.
        /// </summary>
        public void ShowTab(int index)
        {
            Ui.Find<TabControl>(Motion, "viewsTabControl").SelectedIndex = index;
            Ui.Pump(100);
        }

        public void WaitForState(string state)
        {
            try
            {
                Ui.WaitFor(() => Motion.controllerStatusStringLabel.Text == state);
            }
            catch (TimeoutException e)
            {
                throw new TimeoutException("Not " + state + " but " + Motion.controllerStatusStringLabel.Text + "; " + e.Message);
            }
        }

        public double Position
        {
            get { return Convert.ToDouble(Motion.currentPositionTextBox.Text); }
        }

        public void Dispose()
        {
            Form.m_DLSInterface.StopPolling();
            Form.Dispose();
        }
    }
}
