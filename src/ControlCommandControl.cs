/*
 * A user control that shows the state and motion parameters of the connected controller and sends
 * the user's edits back to it. It builds the motion, step scan and jog views around the shared
 * DLSDeviceInterface. The motion and jog views also get this control. Its single action button
 * dispatches on its own label to initialize, home, enable or disable, or leave configuration or
 * jogging. On Enter, the velocity, acceleration and reference boxes parse the typed value and send
 * it; on an error the velocity and acceleration boxes reread the controller's value. The velocity
 * and acceleration boxes switch between a red edited look and a plain look.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DelayLineStageInterface
{
    /// <summary>
    /// Motion view, the first one after Start: controller state and its action button, position,
    /// delay and reference, velocity and acceleration, and the motion, step scan and jog views in
    /// tabs. The polling events reach its controls through UpdateEventsListener.
    /// </summary>
    public class ControlCommandControl : UserControl
    {
        private DLSDeviceInterface m_DLSInterface;
        private FrontPanelForm m_FrontPanelForm;

        public string m_ControllerName = string.Empty;
        public string m_communicationPort = string.Empty;
        public MotionControl MotionView;
        public AutoStepControl AutoStepView;
        private JogControl JogView;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label ControllerRefLabel;
        public System.Windows.Forms.Label comPortNumberLabel;
        private System.Windows.Forms.TabControl viewsTabControl;
        private System.Windows.Forms.TabPage motionTabPage;
        private System.Windows.Forms.TabPage autoStepTabPage;
        private System.Windows.Forms.TabPage jogTabPage;
        public System.Windows.Forms.Label controllerStatusStringLabel;
        public System.Windows.Forms.Button InitializeButton;
        private System.Windows.Forms.Label passNumberLabel;
        public System.Windows.Forms.TextBox passNumberTextBox;
        private System.Windows.Forms.Label positionLabel;
        public System.Windows.Forms.TextBox currentPositionTextBox;
        private System.Windows.Forms.Label delayLabel;
        public System.Windows.Forms.TextBox DelayTextBox;
        private System.Windows.Forms.Label referenceLabel;
        public System.Windows.Forms.TextBox currentReferenceTextBox;
        private System.Windows.Forms.Label positionTrackBarLabel;
        public System.Windows.Forms.TrackBar currentPositionTrackBar;
        private System.Windows.Forms.Label referenceTrackBarLabel;
        public System.Windows.Forms.TrackBar currentReferenceTrackBar;
        public System.Windows.Forms.Label minPositionLabel;
        public System.Windows.Forms.Label maxPositionLabel;
        public System.Windows.Forms.Label velocityLabel;
        public System.Windows.Forms.TextBox currentVelocityTextBox;
        public System.Windows.Forms.Label accelerationLabel;
        public System.Windows.Forms.TextBox currentAccelerationTextBox;
        public System.Windows.Forms.Label accelerationDistanceLabel;
        public System.Windows.Forms.TextBox currentAccelerationDistanceTextBox;
        public System.Windows.Forms.Label validateLabel;

        /// <summary>
        /// InitializeComponent must run first, because the tab pages it creates are the parents of
        /// the child views added below.
        /// </summary>
        public ControlCommandControl(FrontPanelForm FrontPanelFormRef, DLSDeviceInterface DLSInterface)
        {
            m_FrontPanelForm = FrontPanelFormRef;
            m_DLSInterface = DLSInterface;

            InitializeComponent();

            // The motion and jog views get a reference to this control; the step scan view gets
            // only the interface.
            MotionView = new MotionControl(this, m_FrontPanelForm, m_DLSInterface);
            AutoStepView = new AutoStepControl(m_DLSInterface);
            JogView = new JogControl(this, m_DLSInterface);
            motionTabPage.Controls.Add(MotionView);
            autoStepTabPage.Controls.Add(AutoStepView);
            jogTabPage.Controls.Add(JogView);
            // Their designers leave the stop buttons disabled; this view is where they are used.
            MotionView.stopMoveButton.Enabled = true;
            MotionView.stopCycleButton.Enabled = true;
            AutoStepView.stopScanButton.Enabled = true;
        }

        /// <summary>
        /// Runs the action that the button's label names. The label comes from
        /// GetStringControllerStatus and follows the controller state.
        /// </summary>
        private void InitializeButton_Click(object sender, EventArgs e)
        {
            try
            {
                string strError = string.Empty;
                // The case strings must match the label exactly. Any other label runs nothing and
                // leaves strError empty, so no message appears.
                switch (InitializeButton.Text)
                {
                    case "Initialize":
                        m_DLSInterface.Initialize(out strError);
                        break;
                    case "Home":
                        m_DLSInterface.Home(out strError);
                        break;
                    case "Disable":
                        // EnableDisbale takes 0 to disable and 1 to enable.
                        m_DLSInterface.EnableDisbale(0, out strError);
                        break;
                    case "Enable":
                        m_DLSInterface.EnableDisbale(1, out strError);
                        break;
                    case "Exit Config":
                        // ExitConfiguration has no error output, so this case never leads to an
                        // error message.
                        m_DLSInterface.ExitConfiguration();
                        break;
                    case "Exit jogging":
                        m_DLSInterface.ExitJogging(out strError);
                        break;
                }
                // Only a non-empty error text leads to a message; the boolean results of the calls
                // are not read.
                if (string.Empty != strError)
                {
                    MessageBox.Show("Error occured when executing " + InitializeButton.Text + ". Message = " + strError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when executing " + InitializeButton.Text + ". Message = " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter sends the velocity and rereads the acceleration distance; on an error the box is
        /// refilled from the controller. Escape rereads the velocity.
        /// </summary>
        private void currentVelocityTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                string strError = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    // Parses with the current culture's number format. Empty text throws a
                    // FormatException, which the handler below catches.
                    double velocity = Convert.ToDouble(currentVelocityTextBox.Text);
                    // A failure with empty error text shows nothing and leaves the typed value in
                    // the box.
                    if (!m_DLSInterface.SetVelocity(velocity, out strError) && strError != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the velocity. Message = " + strError, "Error");
                        GetAndDisplayVelocity();
                    }
                    // Reread after every Enter, whether or not the set succeeded, since a velocity
                    // change can change this distance.
                    GetAndDisplayAccelerationDistance();
                    // GetAndDisplayVelocity may assign Text, which fires TextChanged and the
                    // edited look again. The plain look is therefore restored only after the
                    // reread.
                    ShowPlainLook(currentVelocityTextBox);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    GetAndDisplayVelocity();
                    ShowPlainLook(currentVelocityTextBox);
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", currentVelocityTextBox.Text), "Error");
                GetAndDisplayVelocity();
            }
            catch (System.FormatException)
            {
                // Text.GetType().Name is always String, so the message reads "The String value
                // '...' is not in a recognizable format".
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", currentVelocityTextBox.Text.GetType().Name, currentVelocityTextBox.Text), "Error");
                GetAndDisplayVelocity();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the velocity. Message = " + exp.Message, "Error");
                GetAndDisplayVelocity();
            }
        }

        /// <summary>
        /// Same flow as the velocity handler: Enter sends the acceleration and rereads the
        /// acceleration distance, and Escape or any error rereads the acceleration.
        /// </summary>
        private void currentAccelerationTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                string strError = string.Empty;

                if (e.KeyCode == Keys.Return)
                {
                    double acceleration = Convert.ToDouble(currentAccelerationTextBox.Text);
                    if (!m_DLSInterface.SetAcceleration(acceleration, out strError) && strError != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the acceleration. Message = " + strError, "Error");
                        GetAndDisplayAcceleration();
                    }
                    GetAndDisplayAccelerationDistance();
                    ShowPlainLook(currentAccelerationTextBox);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    GetAndDisplayAcceleration();
                    ShowPlainLook(currentAccelerationTextBox);
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", currentAccelerationTextBox.Text), "Error");
                GetAndDisplayAcceleration();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", currentAccelerationTextBox.Text.GetType().Name, currentAccelerationTextBox.Text), "Error");
                GetAndDisplayAcceleration();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the acceleration. Message = " + exp.Message, "Error");
                GetAndDisplayAcceleration();
            }
        }

        /// <summary>
        /// Enter sends the reference; UpdateCurrentReference then reads it back and its event shows
        /// it in the reference box, the reference track bar and the delay.
        /// </summary>
        private void currentReferenceTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                string strError = string.Empty;

                // Only Enter is handled. This box has no TextChanged handler or Escape branch, so
                // it never takes the edited look.
                if (e.KeyCode == Keys.Return)
                {
                    double reference = Convert.ToDouble(currentReferenceTextBox.Text);
                    if (m_DLSInterface.SetReference(reference, out strError))
                    {
                        // Reached only when the set succeeded; on failure the box keeps the typed
                        // text until the next reference update.
                        m_DLSInterface.UpdateCurrentReference();
                    }
                    else if (strError != string.Empty)
                    {
                        MessageBox.Show("Error occured when setting the reference. Message = " + strError, "Error");
                    }
                }
            }
            catch (System.OverflowException)
            {
                MessageBox.Show(string.Format("{0} is outside the range of the double type.", currentReferenceTextBox.Text), "Error");
            }
            catch (System.FormatException)
            {
                MessageBox.Show(string.Format("The {0} value '{1}' is not in a recognizable format. Please type a decimal value.", currentReferenceTextBox.Text.GetType().Name, currentReferenceTextBox.Text), "Error");
            }
            catch (System.Exception exp)
            {
                MessageBox.Show("Exception occured when setting the reference. Message = " + exp.Message, "Error");
            }
        }

        /// <summary>
        /// A failed read with empty error text shows nothing and leaves the box as it is.
        /// </summary>
        private void GetAndDisplayVelocity()
        {
            string strError = string.Empty;
            string strVelocity = string.Empty;

            if (!m_DLSInterface.GetCurrentVelocity(out strVelocity, out strError))
            {
                if (strError != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the velocity. Message = " + strError, "Error");
                }
            }
            else
            {
                // This assignment raises TextChanged when the value differs, which switches the
                // box to the edited look; callers then call ShowPlainLook.
                currentVelocityTextBox.Text = strVelocity;
            }
        }

        private void GetAndDisplayAcceleration()
        {
            string strError = string.Empty;
            string strAcceleration = string.Empty;

            if (!m_DLSInterface.GetCurrentAcceleration(out strAcceleration, out strError))
            {
                if (strError != string.Empty)
                {
                    MessageBox.Show("Error occured when getting the acceleration. Message = " + strError, "Error");
                }
            }
            else
            {
                currentAccelerationTextBox.Text = strAcceleration;
            }
        }

        /// <summary>
        /// Failures are silent here: the box keeps its old value and no message appears.
        /// </summary>
        private void GetAndDisplayAccelerationDistance()
        {
            string strError = string.Empty;
            string strAccelerationDistance = string.Empty;

            if (m_DLSInterface.GetCurrentAccelerationDistance(out strAccelerationDistance, out strError))
            {
                currentAccelerationDistanceTextBox.Text = strAccelerationDistance;
            }
        }

        /// <summary>
        /// The look FrontPanelForm and JogControl give a box that shows a value read back.
        /// </summary>
        private void ShowPlainLook(TextBox textBox)
        {
            // validateLabel is shared by the velocity and acceleration boxes, so validating one
            // box also hides the hint for the other.
            validateLabel.Visible = false;
            // Back to a 12-point font of the same family, against 14 points in the edited look.
            textBox.Font = new Font(textBox.Font.FontFamily, 12);
            textBox.ForeColor = Color.Black;
        }

        /// <summary>
        /// Any Text change switches the box to the edited look and shows the Enter/Escape hint.
        /// </summary>
        private void currentVelocityTextBox_TextChanged(object sender, EventArgs e)
        {
            // Assignments from code, such as the rereads, also trigger this handler. That is why
            // every Enter or Escape path ends with ShowPlainLook.
            ShowEditedLook(currentVelocityTextBox);
        }

        private void currentAccelerationTextBox_TextChanged(object sender, EventArgs e)
        {
            ShowEditedLook(currentAccelerationTextBox);
        }

        /// <summary>
        /// Red 14-point text marks a value typed but not yet sent or cancelled.
        /// </summary>
        private void ShowEditedLook(TextBox textBox)
        {
            validateLabel.Visible = true;
            textBox.Font = new Font(textBox.Font.FontFamily, 14);
            textBox.ForeColor = Color.Red;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The track bars are disabled, so they only display values. panel1's green shows as a
        /// 4-pixel frame around the black panel2, which sits at (4,4) and is 8 pixels smaller each
        /// way: 340 minus 332. The tab control starts at y 338, below the hint label at y 308.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ControllerRefLabel = new System.Windows.Forms.Label();
            this.comPortNumberLabel = new System.Windows.Forms.Label();
            this.viewsTabControl = new System.Windows.Forms.TabControl();
            this.motionTabPage = new System.Windows.Forms.TabPage();
            this.autoStepTabPage = new System.Windows.Forms.TabPage();
            this.jogTabPage = new System.Windows.Forms.TabPage();
            this.controllerStatusStringLabel = new System.Windows.Forms.Label();
            this.InitializeButton = new System.Windows.Forms.Button();
            this.passNumberLabel = new System.Windows.Forms.Label();
            this.passNumberTextBox = new System.Windows.Forms.TextBox();
            this.positionLabel = new System.Windows.Forms.Label();
            this.currentPositionTextBox = new System.Windows.Forms.TextBox();
            this.delayLabel = new System.Windows.Forms.Label();
            this.DelayTextBox = new System.Windows.Forms.TextBox();
            this.referenceLabel = new System.Windows.Forms.Label();
            this.currentReferenceTextBox = new System.Windows.Forms.TextBox();
            this.positionTrackBarLabel = new System.Windows.Forms.Label();
            this.currentPositionTrackBar = new System.Windows.Forms.TrackBar();
            this.referenceTrackBarLabel = new System.Windows.Forms.Label();
            this.currentReferenceTrackBar = new System.Windows.Forms.TrackBar();
            this.minPositionLabel = new System.Windows.Forms.Label();
            this.maxPositionLabel = new System.Windows.Forms.Label();
            this.velocityLabel = new System.Windows.Forms.Label();
            this.currentVelocityTextBox = new System.Windows.Forms.TextBox();
            this.accelerationLabel = new System.Windows.Forms.Label();
            this.currentAccelerationTextBox = new System.Windows.Forms.TextBox();
            this.accelerationDistanceLabel = new System.Windows.Forms.Label();
            this.currentAccelerationDistanceTextBox = new System.Windows.Forms.TextBox();
            this.validateLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.viewsTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(130, 188, 0);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(11, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(340, 90);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.ControllerRefLabel);
            this.panel2.Controls.Add(this.comPortNumberLabel);
            this.panel2.Location = new System.Drawing.Point(4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(332, 82);
            this.panel2.TabIndex = 0;
            // 
            // ControllerRefLabel
            // 
            this.ControllerRefLabel.AutoSize = true;
            this.ControllerRefLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.ControllerRefLabel.ForeColor = System.Drawing.Color.White;
            this.ControllerRefLabel.Location = new System.Drawing.Point(18, 46);
            this.ControllerRefLabel.Name = "ControllerRefLabel";
            this.ControllerRefLabel.TabIndex = 1;
            this.ControllerRefLabel.Text = "Controller name or SN Stage ID";
            // 
            // comPortNumberLabel
            // 
            this.comPortNumberLabel.AutoSize = true;
            this.comPortNumberLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.comPortNumberLabel.ForeColor = System.Drawing.Color.White;
            this.comPortNumberLabel.Location = new System.Drawing.Point(18, 11);
            this.comPortNumberLabel.Name = "comPortNumberLabel";
            this.comPortNumberLabel.TabIndex = 0;
            this.comPortNumberLabel.Text = "COM port";
            // 
            // controllerStatusStringLabel
            // 
            this.controllerStatusStringLabel.AutoSize = true;
            this.controllerStatusStringLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.controllerStatusStringLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.controllerStatusStringLabel.Location = new System.Drawing.Point(370, 20);
            this.controllerStatusStringLabel.Name = "controllerStatusStringLabel";
            this.controllerStatusStringLabel.TabIndex = 1;
            this.controllerStatusStringLabel.Text = "Controller status";
            // 
            // InitializeButton
            // 
            this.InitializeButton.BackColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.InitializeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.InitializeButton.ForeColor = System.Drawing.Color.White;
            this.InitializeButton.Location = new System.Drawing.Point(370, 55);
            this.InitializeButton.Name = "InitializeButton";
            this.InitializeButton.Size = new System.Drawing.Size(160, 36);
            this.InitializeButton.TabIndex = 2;
            this.InitializeButton.Text = "Initialize";
            this.InitializeButton.UseVisualStyleBackColor = false;
            this.InitializeButton.Click += new System.EventHandler(this.InitializeButton_Click);
            // 
            // passNumberLabel
            // 
            this.passNumberLabel.AutoSize = true;
            this.passNumberLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.passNumberLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.passNumberLabel.Location = new System.Drawing.Point(700, 24);
            this.passNumberLabel.Name = "passNumberLabel";
            this.passNumberLabel.TabIndex = 3;
            this.passNumberLabel.Text = "Pass number";
            // 
            // passNumberTextBox
            // 
            this.passNumberTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.passNumberTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.passNumberTextBox.Location = new System.Drawing.Point(820, 20);
            this.passNumberTextBox.Name = "passNumberTextBox";
            this.passNumberTextBox.ReadOnly = true;
            this.passNumberTextBox.Size = new System.Drawing.Size(150, 30);
            this.passNumberTextBox.TabIndex = 4;
            this.passNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // positionLabel
            // 
            this.positionLabel.AutoSize = true;
            this.positionLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.positionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.positionLabel.Location = new System.Drawing.Point(16, 104);
            this.positionLabel.Name = "positionLabel";
            this.positionLabel.TabIndex = 5;
            this.positionLabel.Text = "Position (mm)";
            // 
            // currentPositionTextBox
            // 
            this.currentPositionTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.currentPositionTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.currentPositionTextBox.Location = new System.Drawing.Point(150, 100);
            this.currentPositionTextBox.Name = "currentPositionTextBox";
            this.currentPositionTextBox.ReadOnly = true;
            this.currentPositionTextBox.Size = new System.Drawing.Size(150, 30);
            this.currentPositionTextBox.TabIndex = 6;
            this.currentPositionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // delayLabel
            // 
            this.delayLabel.AutoSize = true;
            this.delayLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.delayLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.delayLabel.Location = new System.Drawing.Point(340, 104);
            this.delayLabel.Name = "delayLabel";
            this.delayLabel.TabIndex = 7;
            this.delayLabel.Text = "Delay (ps)";
            // 
            // DelayTextBox
            // 
            this.DelayTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.DelayTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.DelayTextBox.Location = new System.Drawing.Point(450, 100);
            this.DelayTextBox.Name = "DelayTextBox";
            this.DelayTextBox.ReadOnly = true;
            this.DelayTextBox.Size = new System.Drawing.Size(150, 30);
            this.DelayTextBox.TabIndex = 8;
            this.DelayTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // referenceLabel
            // 
            this.referenceLabel.AutoSize = true;
            this.referenceLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.referenceLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.referenceLabel.Location = new System.Drawing.Point(640, 104);
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.TabIndex = 9;
            this.referenceLabel.Text = "Reference (mm)";
            // 
            // currentReferenceTextBox
            // 
            this.currentReferenceTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.currentReferenceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.currentReferenceTextBox.Location = new System.Drawing.Point(790, 100);
            this.currentReferenceTextBox.Name = "currentReferenceTextBox";
            this.currentReferenceTextBox.Size = new System.Drawing.Size(150, 30);
            this.currentReferenceTextBox.TabIndex = 10;
            this.currentReferenceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.currentReferenceTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.currentReferenceTextBox_KeyUp);
            // 
            // positionTrackBarLabel
            // 
            this.positionTrackBarLabel.AutoSize = true;
            this.positionTrackBarLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.positionTrackBarLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.positionTrackBarLabel.Location = new System.Drawing.Point(16, 148);
            this.positionTrackBarLabel.Name = "positionTrackBarLabel";
            this.positionTrackBarLabel.TabIndex = 11;
            this.positionTrackBarLabel.Text = "Position";
            // 
            // currentPositionTrackBar
            // 
            this.currentPositionTrackBar.Enabled = false;
            this.currentPositionTrackBar.Location = new System.Drawing.Point(150, 138);
            this.currentPositionTrackBar.Name = "currentPositionTrackBar";
            this.currentPositionTrackBar.Size = new System.Drawing.Size(600, 45);
            this.currentPositionTrackBar.TabIndex = 12;
            this.currentPositionTrackBar.TickFrequency = 10;
            // 
            // referenceTrackBarLabel
            // 
            this.referenceTrackBarLabel.AutoSize = true;
            this.referenceTrackBarLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.referenceTrackBarLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.referenceTrackBarLabel.Location = new System.Drawing.Point(16, 190);
            this.referenceTrackBarLabel.Name = "referenceTrackBarLabel";
            this.referenceTrackBarLabel.TabIndex = 13;
            this.referenceTrackBarLabel.Text = "Reference";
            // 
            // currentReferenceTrackBar
            // 
            this.currentReferenceTrackBar.Enabled = false;
            this.currentReferenceTrackBar.Location = new System.Drawing.Point(150, 180);
            this.currentReferenceTrackBar.Name = "currentReferenceTrackBar";
            this.currentReferenceTrackBar.Size = new System.Drawing.Size(600, 45);
            this.currentReferenceTrackBar.TabIndex = 14;
            this.currentReferenceTrackBar.TickFrequency = 10;
            // 
            // minPositionLabel
            // 
            this.minPositionLabel.AutoSize = true;
            this.minPositionLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.minPositionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.minPositionLabel.Location = new System.Drawing.Point(150, 222);
            this.minPositionLabel.Name = "minPositionLabel";
            this.minPositionLabel.TabIndex = 15;
            this.minPositionLabel.Text = "0";
            // 
            // maxPositionLabel
            // 
            this.maxPositionLabel.AutoSize = true;
            this.maxPositionLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.maxPositionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.maxPositionLabel.Location = new System.Drawing.Point(710, 222);
            this.maxPositionLabel.Name = "maxPositionLabel";
            this.maxPositionLabel.TabIndex = 16;
            this.maxPositionLabel.Text = "0";
            // 
            // velocityLabel
            // 
            this.velocityLabel.AutoSize = true;
            this.velocityLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.velocityLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.velocityLabel.Location = new System.Drawing.Point(16, 248);
            this.velocityLabel.Name = "velocityLabel";
            this.velocityLabel.TabIndex = 17;
            this.velocityLabel.Text = "Velocity (mm/s)";
            // 
            // currentVelocityTextBox
            // 
            this.currentVelocityTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.currentVelocityTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.currentVelocityTextBox.Location = new System.Drawing.Point(16, 272);
            this.currentVelocityTextBox.Name = "currentVelocityTextBox";
            this.currentVelocityTextBox.Size = new System.Drawing.Size(150, 30);
            this.currentVelocityTextBox.TabIndex = 18;
            this.currentVelocityTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.currentVelocityTextBox.TextChanged += new System.EventHandler(this.currentVelocityTextBox_TextChanged);
            this.currentVelocityTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.currentVelocityTextBox_KeyUp);
            // 
            // accelerationLabel
            // 
            this.accelerationLabel.AutoSize = true;
            this.accelerationLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.accelerationLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.accelerationLabel.Location = new System.Drawing.Point(260, 248);
            this.accelerationLabel.Name = "accelerationLabel";
            this.accelerationLabel.TabIndex = 19;
            this.accelerationLabel.Text = "Acceleration (mm/s^2)";
            // 
            // currentAccelerationTextBox
            // 
            this.currentAccelerationTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.currentAccelerationTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.currentAccelerationTextBox.Location = new System.Drawing.Point(260, 272);
            this.currentAccelerationTextBox.Name = "currentAccelerationTextBox";
            this.currentAccelerationTextBox.Size = new System.Drawing.Size(150, 30);
            this.currentAccelerationTextBox.TabIndex = 20;
            this.currentAccelerationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.currentAccelerationTextBox.TextChanged += new System.EventHandler(this.currentAccelerationTextBox_TextChanged);
            this.currentAccelerationTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.currentAccelerationTextBox_KeyUp);
            // 
            // accelerationDistanceLabel
            // 
            this.accelerationDistanceLabel.AutoSize = true;
            this.accelerationDistanceLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.accelerationDistanceLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.accelerationDistanceLabel.Location = new System.Drawing.Point(520, 248);
            this.accelerationDistanceLabel.Name = "accelerationDistanceLabel";
            this.accelerationDistanceLabel.TabIndex = 21;
            this.accelerationDistanceLabel.Text = "Acceleration distance (mm)";
            // 
            // currentAccelerationDistanceTextBox
            // 
            this.currentAccelerationDistanceTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.currentAccelerationDistanceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.currentAccelerationDistanceTextBox.Location = new System.Drawing.Point(520, 272);
            this.currentAccelerationDistanceTextBox.Name = "currentAccelerationDistanceTextBox";
            this.currentAccelerationDistanceTextBox.ReadOnly = true;
            this.currentAccelerationDistanceTextBox.Size = new System.Drawing.Size(150, 30);
            this.currentAccelerationDistanceTextBox.TabIndex = 22;
            this.currentAccelerationDistanceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // validateLabel
            // 
            this.validateLabel.AutoSize = true;
            this.validateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.validateLabel.ForeColor = System.Drawing.Color.Red;
            this.validateLabel.Location = new System.Drawing.Point(16, 308);
            this.validateLabel.Name = "validateLabel";
            this.validateLabel.TabIndex = 23;
            this.validateLabel.Text = "Press \"Enter\" to validate the new value or \"Esc\" to cancel.";
            this.validateLabel.Visible = false;
            // 
            // viewsTabControl
            // 
            this.viewsTabControl.Controls.Add(this.motionTabPage);
            this.viewsTabControl.Controls.Add(this.autoStepTabPage);
            this.viewsTabControl.Controls.Add(this.jogTabPage);
            this.viewsTabControl.Font = new System.Drawing.Font("Arial", 10F);
            this.viewsTabControl.Location = new System.Drawing.Point(0, 338);
            this.viewsTabControl.Name = "viewsTabControl";
            this.viewsTabControl.SelectedIndex = 0;
            this.viewsTabControl.Size = new System.Drawing.Size(994, 315);
            this.viewsTabControl.TabIndex = 30;
            // 
            // motionTabPage
            // 
            this.motionTabPage.Name = "motionTabPage";
            this.motionTabPage.TabIndex = 0;
            this.motionTabPage.Text = "Motion";
            // 
            // autoStepTabPage
            // 
            this.autoStepTabPage.Name = "autoStepTabPage";
            this.autoStepTabPage.TabIndex = 1;
            this.autoStepTabPage.Text = "Step scan";
            // 
            // jogTabPage
            // 
            this.jogTabPage.Name = "jogTabPage";
            this.jogTabPage.TabIndex = 2;
            this.jogTabPage.Text = "Jog";
            // 
            // ControlCommandControl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controllerStatusStringLabel);
            this.Controls.Add(this.InitializeButton);
            this.Controls.Add(this.passNumberLabel);
            this.Controls.Add(this.passNumberTextBox);
            this.Controls.Add(this.positionLabel);
            this.Controls.Add(this.currentPositionTextBox);
            this.Controls.Add(this.delayLabel);
            this.Controls.Add(this.DelayTextBox);
            this.Controls.Add(this.referenceLabel);
            this.Controls.Add(this.currentReferenceTextBox);
            this.Controls.Add(this.positionTrackBarLabel);
            this.Controls.Add(this.currentPositionTrackBar);
            this.Controls.Add(this.referenceTrackBarLabel);
            this.Controls.Add(this.currentReferenceTrackBar);
            this.Controls.Add(this.minPositionLabel);
            this.Controls.Add(this.maxPositionLabel);
            this.Controls.Add(this.velocityLabel);
            this.Controls.Add(this.currentVelocityTextBox);
            this.Controls.Add(this.accelerationLabel);
            this.Controls.Add(this.currentAccelerationTextBox);
            this.Controls.Add(this.accelerationDistanceLabel);
            this.Controls.Add(this.currentAccelerationDistanceTextBox);
            this.Controls.Add(this.validateLabel);
            this.Controls.Add(this.viewsTabControl);
            this.Name = "ControlCommandControl";
            this.Size = new System.Drawing.Size(994, 653);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.viewsTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
