/*
 * A user control that lays out five caption and value label pairs on a white panel. The value
 * labels are public and start empty, so they show text only once other code assigns it.
 */
using System.Windows.Forms;

namespace DelayLineStageInterface
{
    /// <summary>
    /// About view: AboutButton_Click fills its labels from the connected controller.
    /// </summary>
    public class AboutControl : UserControl
    {
        public string m_ControllerName = string.Empty;
        public string m_communicationPort = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label controllerVersionCaptionLabel;
        public System.Windows.Forms.Label controllerVersionLabel;
        private System.Windows.Forms.Label comPortNbrCaptionLabel;
        public System.Windows.Forms.Label comPortNbrLabel;
        private System.Windows.Forms.Label controllerNameCaptionLabel;
        public System.Windows.Forms.Label controllerNameLabel;
        private System.Windows.Forms.Label stageIdCaptionLabel;
        public System.Windows.Forms.Label stageIdLabel;
        private System.Windows.Forms.Label controllerSerialNumberCaptionLabel;
        public System.Windows.Forms.Label controllerSerialNumberLabel;

        public AboutControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose; base.Dispose then releases
        /// the panel and its labels.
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
        /// Layout is suspended while the labels are created and placed, then resumed so the panel
        /// lays out once. Captions sit at x 16 and values at x 300, with rows 45 pixels apart from
        /// y 20 to y 200.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.controllerVersionCaptionLabel = new System.Windows.Forms.Label();
            this.controllerVersionLabel = new System.Windows.Forms.Label();
            this.comPortNbrCaptionLabel = new System.Windows.Forms.Label();
            this.comPortNbrLabel = new System.Windows.Forms.Label();
            this.controllerNameCaptionLabel = new System.Windows.Forms.Label();
            this.controllerNameLabel = new System.Windows.Forms.Label();
            this.stageIdCaptionLabel = new System.Windows.Forms.Label();
            this.stageIdLabel = new System.Windows.Forms.Label();
            this.controllerSerialNumberCaptionLabel = new System.Windows.Forms.Label();
            this.controllerSerialNumberLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.controllerVersionCaptionLabel);
            this.panel1.Controls.Add(this.controllerVersionLabel);
            this.panel1.Controls.Add(this.comPortNbrCaptionLabel);
            this.panel1.Controls.Add(this.comPortNbrLabel);
            this.panel1.Controls.Add(this.controllerNameCaptionLabel);
            this.panel1.Controls.Add(this.controllerNameLabel);
            this.panel1.Controls.Add(this.stageIdCaptionLabel);
            this.panel1.Controls.Add(this.stageIdLabel);
            this.panel1.Controls.Add(this.controllerSerialNumberCaptionLabel);
            this.panel1.Controls.Add(this.controllerSerialNumberLabel);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(994, 250);
            this.panel1.TabIndex = 0;
            // 
            // controllerVersionCaptionLabel
            // 
            this.controllerVersionCaptionLabel.AutoSize = true;
            this.controllerVersionCaptionLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.controllerVersionCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.controllerVersionCaptionLabel.Location = new System.Drawing.Point(16, 20);
            this.controllerVersionCaptionLabel.Name = "controllerVersionCaptionLabel";
            this.controllerVersionCaptionLabel.TabIndex = 0;
            this.controllerVersionCaptionLabel.Text = "Controller version";
            // 
            // controllerVersionLabel
            // 
            this.controllerVersionLabel.AutoSize = true;
            this.controllerVersionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.controllerVersionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.controllerVersionLabel.Location = new System.Drawing.Point(300, 20);
            this.controllerVersionLabel.Name = "controllerVersionLabel";
            this.controllerVersionLabel.TabIndex = 1;
            this.controllerVersionLabel.Text = "";
            // 
            // comPortNbrCaptionLabel
            // 
            this.comPortNbrCaptionLabel.AutoSize = true;
            this.comPortNbrCaptionLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.comPortNbrCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.comPortNbrCaptionLabel.Location = new System.Drawing.Point(16, 65);
            this.comPortNbrCaptionLabel.Name = "comPortNbrCaptionLabel";
            this.comPortNbrCaptionLabel.TabIndex = 2;
            this.comPortNbrCaptionLabel.Text = "COM port";
            // 
            // comPortNbrLabel
            // 
            this.comPortNbrLabel.AutoSize = true;
            this.comPortNbrLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.comPortNbrLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.comPortNbrLabel.Location = new System.Drawing.Point(300, 65);
            this.comPortNbrLabel.Name = "comPortNbrLabel";
            this.comPortNbrLabel.TabIndex = 3;
            this.comPortNbrLabel.Text = "";
            // 
            // controllerNameCaptionLabel
            // 
            this.controllerNameCaptionLabel.AutoSize = true;
            this.controllerNameCaptionLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.controllerNameCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.controllerNameCaptionLabel.Location = new System.Drawing.Point(16, 110);
            this.controllerNameCaptionLabel.Name = "controllerNameCaptionLabel";
            this.controllerNameCaptionLabel.TabIndex = 4;
            this.controllerNameCaptionLabel.Text = "Controller name";
            // 
            // controllerNameLabel
            // 
            this.controllerNameLabel.AutoSize = true;
            this.controllerNameLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.controllerNameLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.controllerNameLabel.Location = new System.Drawing.Point(300, 110);
            this.controllerNameLabel.Name = "controllerNameLabel";
            this.controllerNameLabel.TabIndex = 5;
            this.controllerNameLabel.Text = "";
            // 
            // stageIdCaptionLabel
            // 
            this.stageIdCaptionLabel.AutoSize = true;
            this.stageIdCaptionLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.stageIdCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.stageIdCaptionLabel.Location = new System.Drawing.Point(16, 155);
            this.stageIdCaptionLabel.Name = "stageIdCaptionLabel";
            this.stageIdCaptionLabel.TabIndex = 6;
            this.stageIdCaptionLabel.Text = "Stage ID";
            // 
            // stageIdLabel
            // 
            this.stageIdLabel.AutoSize = true;
            this.stageIdLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.stageIdLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.stageIdLabel.Location = new System.Drawing.Point(300, 155);
            this.stageIdLabel.Name = "stageIdLabel";
            this.stageIdLabel.TabIndex = 7;
            this.stageIdLabel.Text = "";
            // 
            // controllerSerialNumberCaptionLabel
            // 
            this.controllerSerialNumberCaptionLabel.AutoSize = true;
            this.controllerSerialNumberCaptionLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.controllerSerialNumberCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.controllerSerialNumberCaptionLabel.Location = new System.Drawing.Point(16, 200);
            this.controllerSerialNumberCaptionLabel.Name = "controllerSerialNumberCaptionLabel";
            this.controllerSerialNumberCaptionLabel.TabIndex = 8;
            this.controllerSerialNumberCaptionLabel.Text = "Controller serial number";
            // 
            // controllerSerialNumberLabel
            // 
            this.controllerSerialNumberLabel.AutoSize = true;
            this.controllerSerialNumberLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.controllerSerialNumberLabel.ForeColor = System.Drawing.Color.FromArgb(28, 117, 188);
            this.controllerSerialNumberLabel.Location = new System.Drawing.Point(300, 200);
            this.controllerSerialNumberLabel.Name = "controllerSerialNumberLabel";
            this.controllerSerialNumberLabel.TabIndex = 9;
            this.controllerSerialNumberLabel.Text = "";
            // 
            // AboutControl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Name = "AboutControl";
            this.Size = new System.Drawing.Size(994, 653);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
