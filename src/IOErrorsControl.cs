/*
 * Shows the controller's two analog input values, its state text, and one coloured label per
 * status bit and per error bit, all driven by events raised on the device interface. The
 * constructor builds index-aligned arrays of bit-test delegates and indicator labels, then
 * subscribes three handlers. Every handler returns early unless the owning form has set
 * m_IOErrorsViewIsActivated. A changed state always repaints the indicators, while an unchanged
 * state repaints only once, when m_IOErrorsViewUpdateStatusFlag is set. The bit tests run on the
 * raising thread, and only the control updates are queued to the UI thread.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DelayLineStageInterface
{
    /// <summary>
    /// IO and Errors view: the two analog inputs, and one indicator per status bit and per error
    /// bit. Events come from the polling thread, so the controls are updated through BeginInvoke.
    /// </summary>
    public class IOErrorsControl : UserControl
    {
        private DLSDeviceInterface m_DLSInterface;
        private FrontPanelForm m_FrontPanelForm;

        public string m_ControllerName = string.Empty;
        public string m_communicationPort = string.Empty;
        /// <summary>
        /// Set by FrontPanelForm while this view is shown. Events are ignored otherwise.
        /// </summary>
        public bool m_IOErrorsViewIsActivated;
        /// <summary>
        /// True while an error bit is shown.
        /// </summary>
        public bool m_errorIsActivated;
        /// <summary>
        /// Asks for one refresh on the next not-changed event, after the view is opened.
        /// </summary>
        public bool m_IOErrorsViewUpdateStatusFlag;

        /// <summary>
        /// Each test array pairs with the label array below it by index: test i decides the colour
        /// of label i. To add a bit, put its delegate and its caption at the same position in both
        /// lists.
        /// </summary>
        private Func<int, bool>[] m_statusTests;
        private Func<int, bool>[] m_errorTests;
        private Label[] m_statusIndicators;
        private Label[] m_errorIndicators;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel analogInputsPanel;
        private System.Windows.Forms.Panel statusPanel;
        private System.Windows.Forms.Panel errorsPanel;
        private System.Windows.Forms.Label ADC1Label;
        private System.Windows.Forms.Label ADC2Label;
        private System.Windows.Forms.Label statusTitleLabel;
        private System.Windows.Forms.Label errorsTitleLabel;
        public System.Windows.Forms.Label controllerStatusStringLabel;
        public System.Windows.Forms.Label ControllerRefLabel;
        public System.Windows.Forms.Label comPortNumberLabel;
        public System.Windows.Forms.TextBox ADC1TextBox;
        public System.Windows.Forms.TextBox ADC2TextBox;

        public IOErrorsControl(FrontPanelForm FrontPanelFormRef, DLSDeviceInterface DLSInterface)
        {
            m_FrontPanelForm = FrontPanelFormRef;
            m_DLSInterface = DLSInterface;

            InitializeComponent();

            // There are 3 status tests and 20 error tests. The captions passed to AddIndicators
            // must follow the same order as these delegates, or a bit lights the wrong label.
            m_statusTests = new Func<int, bool>[] { m_DLSInterface.IsEndOfRunNegativeStatusActivated, m_DLSInterface.IsEndOfRunPositiveStatusActivated, m_DLSInterface.IsZMStatusActivated };
            m_statusIndicators = AddIndicators(statusPanel, new string[] { "End of run negative", "End of run positive", "ZM" });
            m_errorTests = new Func<int, bool>[] {
                m_DLSInterface.IsEndOfRunNegativeErrorActivated, m_DLSInterface.IsEndOfRunPositiveErrorActivated,
                m_DLSInterface.IsCurrentLimitErrorActivated, m_DLSInterface.IsRMSCurrentLimitErrorActivated,
                m_DLSInterface.IsFuseBrokenErrorActivated, m_DLSInterface.IsFollowingErrorActivated,
                m_DLSInterface.IsTimeOutHommingErrorActivated, m_DLSInterface.IsBadSmartStageErrorActivated,
                m_DLSInterface.IsVinSenseErrorActivated, m_DLSInterface.IsMotorDriverOverTempErrorActivated,
                m_DLSInterface.IsMotorDriverOverCurrentShutdownErrorActivated, m_DLSInterface.IsMotorThermistanceErrorActivated,
                m_DLSInterface.IsParametersEEPROMErrorActivated, m_DLSInterface.IsParametersRangeErrorActivated,
                m_DLSInterface.IsSinCosRadiusErrorActivated, m_DLSInterface.IsEncoderQuadratureErrorActivated,
                m_DLSInterface.IsAquadBOutputErrorActivated, m_DLSInterface.IsISRRationErrorActivated,
                m_DLSInterface.IsMotionDoneTimeoutErrorActivated, m_DLSInterface.IsControllerMaxPowerExceededActivated };
            m_errorIndicators = AddIndicators(errorsPanel, new string[] {
                "End of run negative", "End of run positive", "Current limit", "RMS current limit", "Fuse broken",
                "Following error", "Homing time out", "Bad smart stage", "Vin sense error", "Motor driver over temperature",
                "Motor driver overcurrent shutdown", "Motor thermistance error", "Parameters EEPROM error", "Parameters range error",
                "Sin/cos radius error", "Encoder quadrature error", "AquadB output error", "ISR ratio error",
                "Motion done timeout", "Max power exceeded" });

            // The handlers are attached only after the arrays are filled, so an event can never
            // find them null.
            m_DLSInterface.m_AnalogInputChanged += new EventHandler<ChangedAnalogInputEventArgs>(DLSInterface_AnalogInputChanged);
            m_DLSInterface.m_ControllerStateChanged += new EventHandler<ChangedStateEventArgs>(DLSInterface_ControllerStateChanged);
            m_DLSInterface.m_ControllerStateNotChanged += new EventHandler<ChangedStateEventArgs>(DLSInterface_ControllerStateNotChanged);
        }

        /// <summary>
        /// One label per bit, in columns of ten, grey while its bit is clear.
        /// </summary>
        private Label[] AddIndicators(Panel panel, string[] meanings)
        {
            Label[] indicators = new Label[meanings.Length];
            for (int i = 0; i < meanings.Length; i++)
            {
                indicators[i] = new Label();
                indicators[i].BackColor = Color.Gainsboro;
                indicators[i].Font = new Font("Arial", 10F);
                // Ten rows per column, 30 px apart from y 40, and columns 300 px apart. For
                // example, i = 13 gives column 1, row 3, which is (316, 130). The last row sits at
                // y 310, inside the 340 px panels. The 20 error labels fill two 280 px columns
                // within the 642 px errors panel.
                indicators[i].Location = new Point(16 + (i / 10) * 300, 40 + (i % 10) * 30);
                indicators[i].Size = new Size(280, 24);
                indicators[i].Text = meanings[i];
                indicators[i].TextAlign = ContentAlignment.MiddleLeft;
                panel.Controls.Add(indicators[i]);
            }
            return indicators;
        }

        private void DLSInterface_AnalogInputChanged(object sender, ChangedAnalogInputEventArgs e)
        {
            if (!m_IOErrorsViewIsActivated)
                return;
            // Both values are formatted here, on the event thread, so the queued delegate only
            // assigns finished strings.
            string analogInput_A = e.currentAnalogInput_A.ToString(m_DLSInterface.m_strPrecisionFormat_F2, CultureInfo.CurrentCulture.NumberFormat);
            string analogInput_B = e.currentAnalogInput_B.ToString(m_DLSInterface.m_strPrecisionFormat_F2, CultureInfo.CurrentCulture.NumberFormat);
            // BeginInvoke queues the update and returns without waiting, so the text boxes change
            // after this handler has already returned.
            ADC1TextBox.BeginInvoke(new Action(() =>
            {
                ADC1TextBox.Text = analogInput_A;
                ADC2TextBox.Text = analogInput_B;
            }));
        }

        private void DLSInterface_ControllerStateChanged(object sender, ChangedStateEventArgs e)
        {
            if (m_IOErrorsViewIsActivated)
                ShowStatusAndErrors(e);
        }

        private void DLSInterface_ControllerStateNotChanged(object sender, ChangedStateEventArgs e)
        {
            if (m_IOErrorsViewIsActivated && m_IOErrorsViewUpdateStatusFlag)
            {
                // The flag is cleared before repainting, so only the first unchanged-state event
                // after it is set does a refresh. Later ones are ignored until the flag is set
                // again.
                m_IOErrorsViewUpdateStatusFlag = false;
                ShowStatusAndErrors(e);
            }
        }

        private void ShowStatusAndErrors(ChangedStateEventArgs e)
        {
            // Each test receives the whole status word (or error word) and reports whether its own
            // bit is set. Select keeps the order, so status[i] belongs to m_statusIndicators[i].
            bool[] status = m_statusTests.Select(test => test(e.Status)).ToArray();
            bool[] errors = m_errorTests.Select(test => test(e.controllerError)).ToArray();
            // This is set immediately on the event thread, not in the queued update. It is true
            // when any of the 20 error tests is true.
            m_errorIsActivated = errors.Contains(true);
            // The arrays are local to this call, so each queued update paints the snapshot taken
            // for its own event, even if newer events arrive first.
            statusPanel.BeginInvoke(new Action(() =>
            {
                controllerStatusStringLabel.Text = e.controllerState;
                for (int i = 0; i < status.Length; i++)
                    m_statusIndicators[i].BackColor = status[i] ? Color.LimeGreen : Color.Gainsboro;
                for (int i = 0; i < errors.Length; i++)
                    m_errorIndicators[i].BackColor = errors[i] ? Color.Red : Color.Gainsboro;
            }));
        }

        /// <summary>
        /// Only the components container is disposed here. The indicator labels are child controls
        /// of the panels, and Control.Dispose disposes child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the header, analog-input, status and error panels with their title labels.
        /// It must run before AddIndicators, because the indicators are added into statusPanel and
        /// errorsPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ControllerRefLabel = new System.Windows.Forms.Label();
            this.comPortNumberLabel = new System.Windows.Forms.Label();
            this.controllerStatusStringLabel = new System.Windows.Forms.Label();
            this.analogInputsPanel = new System.Windows.Forms.Panel();
            this.ADC1Label = new System.Windows.Forms.Label();
            this.ADC1TextBox = new System.Windows.Forms.TextBox();
            this.ADC2Label = new System.Windows.Forms.Label();
            this.ADC2TextBox = new System.Windows.Forms.TextBox();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.statusTitleLabel = new System.Windows.Forms.Label();
            this.errorsPanel = new System.Windows.Forms.Panel();
            this.errorsTitleLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.analogInputsPanel.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.errorsPanel.SuspendLayout();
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
            this.controllerStatusStringLabel.Location = new System.Drawing.Point(370, 40);
            this.controllerStatusStringLabel.Name = "controllerStatusStringLabel";
            this.controllerStatusStringLabel.TabIndex = 1;
            this.controllerStatusStringLabel.Text = "Controller status";
            // 
            // analogInputsPanel
            // 
            this.analogInputsPanel.BackColor = System.Drawing.Color.White;
            this.analogInputsPanel.Controls.Add(this.ADC1Label);
            this.analogInputsPanel.Controls.Add(this.ADC1TextBox);
            this.analogInputsPanel.Controls.Add(this.ADC2Label);
            this.analogInputsPanel.Controls.Add(this.ADC2TextBox);
            this.analogInputsPanel.Location = new System.Drawing.Point(11, 108);
            this.analogInputsPanel.Name = "analogInputsPanel";
            this.analogInputsPanel.Size = new System.Drawing.Size(970, 60);
            this.analogInputsPanel.TabIndex = 2;
            // 
            // ADC1Label
            // 
            this.ADC1Label.AutoSize = true;
            this.ADC1Label.Font = new System.Drawing.Font("Arial", 12F);
            this.ADC1Label.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.ADC1Label.Location = new System.Drawing.Point(16, 20);
            this.ADC1Label.Name = "ADC1Label";
            this.ADC1Label.TabIndex = 0;
            this.ADC1Label.Text = "Analog input 1 (V)";
            // 
            // ADC1TextBox
            // 
            this.ADC1TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.ADC1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ADC1TextBox.Location = new System.Drawing.Point(200, 16);
            this.ADC1TextBox.Name = "ADC1TextBox";
            this.ADC1TextBox.ReadOnly = true;
            this.ADC1TextBox.Size = new System.Drawing.Size(150, 30);
            this.ADC1TextBox.TabIndex = 1;
            this.ADC1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ADC2Label
            // 
            this.ADC2Label.AutoSize = true;
            this.ADC2Label.Font = new System.Drawing.Font("Arial", 12F);
            this.ADC2Label.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.ADC2Label.Location = new System.Drawing.Point(400, 20);
            this.ADC2Label.Name = "ADC2Label";
            this.ADC2Label.TabIndex = 2;
            this.ADC2Label.Text = "Analog input 2 (V)";
            // 
            // ADC2TextBox
            // 
            this.ADC2TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.ADC2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ADC2TextBox.Location = new System.Drawing.Point(584, 16);
            this.ADC2TextBox.Name = "ADC2TextBox";
            this.ADC2TextBox.ReadOnly = true;
            this.ADC2TextBox.Size = new System.Drawing.Size(150, 30);
            this.ADC2TextBox.TabIndex = 3;
            this.ADC2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // statusPanel
            // 
            this.statusPanel.BackColor = System.Drawing.Color.White;
            this.statusPanel.Controls.Add(this.statusTitleLabel);
            this.statusPanel.Location = new System.Drawing.Point(11, 176);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(320, 340);
            this.statusPanel.TabIndex = 3;
            // 
            // statusTitleLabel
            // 
            this.statusTitleLabel.AutoSize = true;
            this.statusTitleLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.statusTitleLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.statusTitleLabel.Location = new System.Drawing.Point(16, 10);
            this.statusTitleLabel.Name = "statusTitleLabel";
            this.statusTitleLabel.TabIndex = 0;
            this.statusTitleLabel.Text = "Status";
            // 
            // errorsPanel
            // 
            this.errorsPanel.BackColor = System.Drawing.Color.White;
            this.errorsPanel.Controls.Add(this.errorsTitleLabel);
            this.errorsPanel.Location = new System.Drawing.Point(339, 176);
            this.errorsPanel.Name = "errorsPanel";
            this.errorsPanel.Size = new System.Drawing.Size(642, 340);
            this.errorsPanel.TabIndex = 4;
            // 
            // errorsTitleLabel
            // 
            this.errorsTitleLabel.AutoSize = true;
            this.errorsTitleLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.errorsTitleLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.errorsTitleLabel.Location = new System.Drawing.Point(16, 10);
            this.errorsTitleLabel.Name = "errorsTitleLabel";
            this.errorsTitleLabel.TabIndex = 0;
            this.errorsTitleLabel.Text = "Errors";
            // 
            // IOErrorsControl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controllerStatusStringLabel);
            this.Controls.Add(this.analogInputsPanel);
            this.Controls.Add(this.statusPanel);
            this.Controls.Add(this.errorsPanel);
            this.Name = "IOErrorsControl";
            this.Size = new System.Drawing.Size(994, 653);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.analogInputsPanel.ResumeLayout(false);
            this.analogInputsPanel.PerformLayout();
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.errorsPanel.ResumeLayout(false);
            this.errorsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
