/*
 * A user control that connects to a controller chosen from a checked list of ports and records its
 * identity for the rest of the form. Checking an item opens the connection through the shared
 * DLSDeviceInterface and reads the stage ID and serial number. It then stores the port, ID, serial
 * and combined name in public fields and read-only boxes, and points the interface's INI section
 * at that name. Enter in the name box replaces only the displayed name. The FrontPanelForm
 * reference is used only to switch its Start button.
 */
using System;
using System.Windows.Forms;

namespace DelayLineStageInterface
{
    /// <summary>
    /// Connect view: lists the ports found by Search. Checking a port connects to its controller,
    /// and a valid connection enables the form's Start button.
    /// </summary>
    public class ConnectControl : UserControl
    {
        /// <summary>
        /// Shared with the other views; every controller call in this control goes through it.
        /// </summary>
        private DLSDeviceInterface m_DLSInterface;
        private FrontPanelForm m_FrontPanelForm;

        /// <summary>
        /// Set on connect to serial number, a space, then stage ID: serial 1234 and stage ID "S1"
        /// give "1234 S1". setControllerNametextBox_KeyUp can replace it afterwards.
        /// </summary>
        public string m_ControllerName = string.Empty;
        public string m_communicationPort = string.Empty;
        public string m_stageID = string.Empty;
        public string m_controllerSN = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label instrumentsNumberLabel;
        private System.Windows.Forms.Label selectedControllerLabel;
        private System.Windows.Forms.Label controllerNameLabel;
        private System.Windows.Forms.Label setControllerNameLabel;
        public System.Windows.Forms.CheckedListBox DiscoveredInstrumentList;
        public System.Windows.Forms.Label labelInstrumentsNumber;
        public System.Windows.Forms.TextBox selectedControllertextBox;
        public System.Windows.Forms.TextBox controllerNametextBox;
        public System.Windows.Forms.TextBox setControllerNametextBox;

        public ConnectControl(DLSDeviceInterface DLSInterface, FrontPanelForm FrontPanelFormRef)
        {
            m_DLSInterface = DLSInterface;
            m_FrontPanelForm = FrontPanelFormRef;

            InitializeComponent();
        }

        /// <summary>
        /// Runs before the check state changes, so only a port being checked connects.
        /// Start is enabled only while the port last checked is connected: InitializeConnection
        /// reports a failure itself and Start stays disabled.
        /// </summary>
        private void DiscoveredInstrumentList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // The port is the item's display text, read before the new check state takes
                // effect.
                string port = DiscoveredInstrumentList.Items[e.Index].ToString();
                if (e.NewValue != CheckState.Checked)
                {
                    // Unchecking another port leaves Start alone, because m_communicationPort is
                    // set only after a successful connection and still names the current one.
                    if (port == m_communicationPort)
                        m_FrontPanelForm.StartButton.Enabled = false;
                    return;
                }

                // Start is disabled before connecting, so it stays off if the attempt fails or
                // throws.
                m_FrontPanelForm.StartButton.Enabled = false;
                string strError = string.Empty;
                // On failure the fields and boxes keep the previous controller's values.
                if (!m_DLSInterface.InitializeConnection(port, out strError))
                    return;

                string stageID = string.Empty;
                int controllerSN = 0;
                // Only InitializeConnection decides success; whatever these two reads return is
                // stored as it is.
                m_DLSInterface.GetStageID(out stageID, out strError);
                m_DLSInterface.GetControllerSN(out controllerSN, out strError);

                m_communicationPort = port;
                m_stageID = stageID;
                m_controllerSN = controllerSN.ToString();
                m_ControllerName = m_controllerSN + " " + m_stageID;
                // The display parameters of this controller are kept in the INI section of its
                // serial number and stage ID, whatever name it is given below.
                m_DLSInterface.m_sectionName = m_ControllerName;

                // The boxes are read-only, so this code is the only place they change.
                selectedControllertextBox.Text = m_communicationPort;
                controllerNametextBox.Text = m_ControllerName;
                m_FrontPanelForm.StartButton.Enabled = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception occured when connecting to the controller. Message = " + Ex.Message, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only Enter with non-empty text applies. The name changes in the field and the read-only
        /// box, but m_sectionName is left as set on connect.
        /// </summary>
        private void setControllerNametextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && string.Empty != setControllerNametextBox.Text)
            {
                m_ControllerName = setControllerNametextBox.Text;
                controllerNametextBox.Text = m_ControllerName;
            }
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
        /// CheckOnClick makes a single click toggle an item, so ItemCheck and the connection
        /// attempt run on the first click.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.DiscoveredInstrumentList = new System.Windows.Forms.CheckedListBox();
            this.instrumentsNumberLabel = new System.Windows.Forms.Label();
            this.labelInstrumentsNumber = new System.Windows.Forms.Label();
            this.selectedControllerLabel = new System.Windows.Forms.Label();
            this.selectedControllertextBox = new System.Windows.Forms.TextBox();
            this.controllerNameLabel = new System.Windows.Forms.Label();
            this.controllerNametextBox = new System.Windows.Forms.TextBox();
            this.setControllerNameLabel = new System.Windows.Forms.Label();
            this.setControllerNametextBox = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.DiscoveredInstrumentList);
            this.panel1.Controls.Add(this.instrumentsNumberLabel);
            this.panel1.Controls.Add(this.labelInstrumentsNumber);
            this.panel1.Controls.Add(this.selectedControllerLabel);
            this.panel1.Controls.Add(this.selectedControllertextBox);
            this.panel1.Controls.Add(this.controllerNameLabel);
            this.panel1.Controls.Add(this.controllerNametextBox);
            this.panel1.Controls.Add(this.setControllerNameLabel);
            this.panel1.Controls.Add(this.setControllerNametextBox);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(994, 320);
            this.panel1.TabIndex = 0;
            // 
            // DiscoveredInstrumentList
            // 
            this.DiscoveredInstrumentList.CheckOnClick = true;
            this.DiscoveredInstrumentList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.DiscoveredInstrumentList.Location = new System.Drawing.Point(16, 16);
            this.DiscoveredInstrumentList.Name = "DiscoveredInstrumentList";
            this.DiscoveredInstrumentList.Size = new System.Drawing.Size(300, 250);
            this.DiscoveredInstrumentList.TabIndex = 0;
            this.DiscoveredInstrumentList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DiscoveredInstrumentList_ItemCheck);
            // 
            // instrumentsNumberLabel
            // 
            this.instrumentsNumberLabel.AutoSize = true;
            this.instrumentsNumberLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.instrumentsNumberLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.instrumentsNumberLabel.Location = new System.Drawing.Point(16, 280);
            this.instrumentsNumberLabel.Name = "instrumentsNumberLabel";
            this.instrumentsNumberLabel.TabIndex = 1;
            this.instrumentsNumberLabel.Text = "Controllers found:";
            // 
            // labelInstrumentsNumber
            // 
            this.labelInstrumentsNumber.AutoSize = true;
            this.labelInstrumentsNumber.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labelInstrumentsNumber.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.labelInstrumentsNumber.Location = new System.Drawing.Point(180, 280);
            this.labelInstrumentsNumber.Name = "labelInstrumentsNumber";
            this.labelInstrumentsNumber.TabIndex = 2;
            this.labelInstrumentsNumber.Text = "0";
            // 
            // selectedControllerLabel
            // 
            this.selectedControllerLabel.AutoSize = true;
            this.selectedControllerLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.selectedControllerLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.selectedControllerLabel.Location = new System.Drawing.Point(350, 20);
            this.selectedControllerLabel.Name = "selectedControllerLabel";
            this.selectedControllerLabel.TabIndex = 3;
            this.selectedControllerLabel.Text = "Selected controller";
            // 
            // selectedControllertextBox
            // 
            this.selectedControllertextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.selectedControllertextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.selectedControllertextBox.Location = new System.Drawing.Point(560, 16);
            this.selectedControllertextBox.Name = "selectedControllertextBox";
            this.selectedControllertextBox.ReadOnly = true;
            this.selectedControllertextBox.Size = new System.Drawing.Size(300, 30);
            this.selectedControllertextBox.TabIndex = 4;
            // 
            // controllerNameLabel
            // 
            this.controllerNameLabel.AutoSize = true;
            this.controllerNameLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.controllerNameLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.controllerNameLabel.Location = new System.Drawing.Point(350, 70);
            this.controllerNameLabel.Name = "controllerNameLabel";
            this.controllerNameLabel.TabIndex = 5;
            this.controllerNameLabel.Text = "Controller name";
            // 
            // controllerNametextBox
            // 
            this.controllerNametextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.controllerNametextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.controllerNametextBox.Location = new System.Drawing.Point(560, 66);
            this.controllerNametextBox.Name = "controllerNametextBox";
            this.controllerNametextBox.ReadOnly = true;
            this.controllerNametextBox.Size = new System.Drawing.Size(300, 30);
            this.controllerNametextBox.TabIndex = 6;
            this.controllerNametextBox.Text = "Controller name or SN Stage ID";
            // 
            // setControllerNameLabel
            // 
            this.setControllerNameLabel.AutoSize = true;
            this.setControllerNameLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.setControllerNameLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.setControllerNameLabel.Location = new System.Drawing.Point(350, 120);
            this.setControllerNameLabel.Name = "setControllerNameLabel";
            this.setControllerNameLabel.TabIndex = 7;
            this.setControllerNameLabel.Text = "Set controller name (Enter)";
            // 
            // setControllerNametextBox
            // 
            this.setControllerNametextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.setControllerNametextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.setControllerNametextBox.Location = new System.Drawing.Point(560, 116);
            this.setControllerNametextBox.Name = "setControllerNametextBox";
            this.setControllerNametextBox.Size = new System.Drawing.Size(300, 30);
            this.setControllerNametextBox.TabIndex = 8;
            this.setControllerNametextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setControllerNametextBox_KeyUp);
            // 
            // ConnectControl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Name = "ConnectControl";
            this.Size = new System.Drawing.Size(994, 653);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
