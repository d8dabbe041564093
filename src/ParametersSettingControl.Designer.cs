namespace DelayLineStageInterface
{
    partial class ParametersSettingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ControllerRefLabel = new System.Windows.Forms.Label();
            this.comPortNumberLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.enterWarningLabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.saveGUIParamButton = new System.Windows.Forms.Button();
            this.passNumberTextBox = new System.Windows.Forms.TextBox();
            this.clabel = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lightSpeedTextBox = new System.Windows.Forms.TextBox();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            this.applicationParametersPanel = new System.Windows.Forms.Panel();
            this.MaxVelocityLabel = new System.Windows.Forms.Label();
            this.VelocityTextBox = new System.Windows.Forms.TextBox();
            this.MaxAccelerationLabel = new System.Windows.Forms.Label();
            this.AccelerationTextBox = new System.Windows.Forms.TextBox();
            this.keypadEnableComboBox = new System.Windows.Forms.ComboBox();
            this.TriggerMoveDistanceLabel = new System.Windows.Forms.Label();
            this.trigMoveDistanceTextBox = new System.Windows.Forms.TextBox();
            this.restorFactorySettingButton = new System.Windows.Forms.Button();
            this.SaveParambutton = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.PDMotionTimeouteTextBox = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.keypadVelocityTextBox = new System.Windows.Forms.TextBox();
            this.keypadAccTimeTextBox = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.outputTriggerTypeComboBox = new System.Windows.Forms.ComboBox();
            this.OutputTriggerTypeLabel = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.outputTriggerPolarityComboBox = new System.Windows.Forms.ComboBox();
            this.OutputTriggerPolarityLabel = new System.Windows.Forms.Label();
            this.InputTriggerPolarityComboBox = new System.Windows.Forms.ComboBox();
            this.InputTriggerPolarityLabel = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.payloadTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.applicationParametersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(0)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(11, 10);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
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
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(332, 82);
            this.panel2.TabIndex = 0;
            // 
            // ControllerRefLabel
            // 
            this.ControllerRefLabel.AutoSize = true;
            this.ControllerRefLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControllerRefLabel.ForeColor = System.Drawing.Color.White;
            this.ControllerRefLabel.Location = new System.Drawing.Point(18, 46);
            this.ControllerRefLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ControllerRefLabel.Name = "ControllerRefLabel";
            this.ControllerRefLabel.Size = new System.Drawing.Size(289, 23);
            this.ControllerRefLabel.TabIndex = 1;
            this.ControllerRefLabel.Text = "Controller name or SN Stage ID";
            // 
            // comPortNumberLabel
            // 
            this.comPortNumberLabel.AutoSize = true;
            this.comPortNumberLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comPortNumberLabel.ForeColor = System.Drawing.Color.White;
            this.comPortNumberLabel.Location = new System.Drawing.Point(18, 11);
            this.comPortNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.comPortNumberLabel.Name = "comPortNumberLabel";
            this.comPortNumberLabel.Size = new System.Drawing.Size(98, 23);
            this.comPortNumberLabel.TabIndex = 0;
            this.comPortNumberLabel.Text = "COM port";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.enterWarningLabel);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.applicationParametersPanel);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Location = new System.Drawing.Point(11, 108);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1231, 636);
            this.panel3.TabIndex = 1;
            // 
            // enterWarningLabel
            // 
            this.enterWarningLabel.AutoSize = true;
            this.enterWarningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enterWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.enterWarningLabel.Location = new System.Drawing.Point(20, 92);
            this.enterWarningLabel.Name = "enterWarningLabel";
            this.enterWarningLabel.Size = new System.Drawing.Size(507, 25);
            this.enterWarningLabel.TabIndex = 77;
            this.enterWarningLabel.Text = "Press \"Enter\" to validate the new value or \"Esc\" to cancel.";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Controls.Add(this.saveGUIParamButton);
            this.panel4.Controls.Add(this.passNumberTextBox);
            this.panel4.Controls.Add(this.clabel);
            this.panel4.Controls.Add(this.label45);
            this.panel4.Controls.Add(this.label46);
            this.panel4.Controls.Add(this.lightSpeedTextBox);
            this.panel4.Controls.Add(this.unitComboBox);
            this.panel4.Location = new System.Drawing.Point(12, 152);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(312, 360);
            this.panel4.TabIndex = 97;
            // 
            // saveGUIParamButton
            // 
            this.saveGUIParamButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.saveGUIParamButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveGUIParamButton.ForeColor = System.Drawing.Color.White;
            this.saveGUIParamButton.Location = new System.Drawing.Point(186, 14);
            this.saveGUIParamButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveGUIParamButton.Name = "saveGUIParamButton";
            this.saveGUIParamButton.Size = new System.Drawing.Size(112, 36);
            this.saveGUIParamButton.TabIndex = 77;
            this.saveGUIParamButton.Text = "Save";
            this.saveGUIParamButton.UseVisualStyleBackColor = false;
            this.saveGUIParamButton.Click += new System.EventHandler(this.saveGUIParamButton_Click);
            // 
            // passNumberTextBox
            // 
            this.passNumberTextBox.BackColor = System.Drawing.Color.White;
            this.passNumberTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passNumberTextBox.Location = new System.Drawing.Point(17, 140);
            this.passNumberTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.passNumberTextBox.Name = "passNumberTextBox";
            this.passNumberTextBox.Size = new System.Drawing.Size(136, 26);
            this.passNumberTextBox.TabIndex = 63;
            this.passNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.passNumberTextBox.TextChanged += new System.EventHandler(this.passNumberTextBox_TextChanged);
            this.passNumberTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.passNumberTextBox_KeyUp);
            // 
            // clabel
            // 
            this.clabel.AutoSize = true;
            this.clabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.clabel.Location = new System.Drawing.Point(171, 211);
            this.clabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.clabel.Name = "clabel";
            this.clabel.Size = new System.Drawing.Size(63, 19);
            this.clabel.TabIndex = 77;
            this.clabel.Text = "c (m/s)";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label45.Location = new System.Drawing.Point(171, 144);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(112, 19);
            this.label45.TabIndex = 62;
            this.label45.Text = "Pass number";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label46.Location = new System.Drawing.Point(171, 179);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(97, 19);
            this.label46.TabIndex = 64;
            this.label46.Text = "Motion unit";
            // 
            // lightSpeedTextBox
            // 
            this.lightSpeedTextBox.BackColor = System.Drawing.Color.White;
            this.lightSpeedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lightSpeedTextBox.Location = new System.Drawing.Point(17, 212);
            this.lightSpeedTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.lightSpeedTextBox.Name = "lightSpeedTextBox";
            this.lightSpeedTextBox.Size = new System.Drawing.Size(138, 26);
            this.lightSpeedTextBox.TabIndex = 78;
            this.lightSpeedTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lightSpeedTextBox.TextChanged += new System.EventHandler(this.lightSpeedTextBox_TextChanged);
            this.lightSpeedTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lightSpeedTextBox_KeyUp);
            // 
            // unitComboBox
            // 
            this.unitComboBox.BackColor = System.Drawing.Color.White;
            this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unitComboBox.FormattingEnabled = true;
            this.unitComboBox.Location = new System.Drawing.Point(18, 175);
            this.unitComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Size = new System.Drawing.Size(136, 28);
            this.unitComboBox.TabIndex = 65;
            this.unitComboBox.SelectionChangeCommitted += new System.EventHandler(this.unitComboBox_SelectionChangeCommitted);
            // 
            // applicationParametersPanel
            // 
            this.applicationParametersPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.applicationParametersPanel.Controls.Add(this.MaxVelocityLabel);
            this.applicationParametersPanel.Controls.Add(this.VelocityTextBox);
            this.applicationParametersPanel.Controls.Add(this.MaxAccelerationLabel);
            this.applicationParametersPanel.Controls.Add(this.AccelerationTextBox);
            this.applicationParametersPanel.Controls.Add(this.keypadEnableComboBox);
            this.applicationParametersPanel.Controls.Add(this.TriggerMoveDistanceLabel);
            this.applicationParametersPanel.Controls.Add(this.trigMoveDistanceTextBox);
            this.applicationParametersPanel.Controls.Add(this.restorFactorySettingButton);
            this.applicationParametersPanel.Controls.Add(this.SaveParambutton);
            this.applicationParametersPanel.Controls.Add(this.label42);
            this.applicationParametersPanel.Controls.Add(this.PDMotionTimeouteTextBox);
            this.applicationParametersPanel.Controls.Add(this.label41);
            this.applicationParametersPanel.Controls.Add(this.keypadVelocityTextBox);
            this.applicationParametersPanel.Controls.Add(this.keypadAccTimeTextBox);
            this.applicationParametersPanel.Controls.Add(this.label40);
            this.applicationParametersPanel.Controls.Add(this.outputTriggerTypeComboBox);
            this.applicationParametersPanel.Controls.Add(this.OutputTriggerTypeLabel);
            this.applicationParametersPanel.Controls.Add(this.label22);
            this.applicationParametersPanel.Controls.Add(this.outputTriggerPolarityComboBox);
            this.applicationParametersPanel.Controls.Add(this.OutputTriggerPolarityLabel);
            this.applicationParametersPanel.Controls.Add(this.InputTriggerPolarityComboBox);
            this.applicationParametersPanel.Controls.Add(this.InputTriggerPolarityLabel);
            this.applicationParametersPanel.Controls.Add(this.label36);
            this.applicationParametersPanel.Controls.Add(this.payloadTextBox);
            this.applicationParametersPanel.Location = new System.Drawing.Point(334, 152);
            this.applicationParametersPanel.Margin = new System.Windows.Forms.Padding(2);
            this.applicationParametersPanel.Name = "applicationParametersPanel";
            this.applicationParametersPanel.Size = new System.Drawing.Size(888, 361);
            this.applicationParametersPanel.TabIndex = 96;
            // 
            // MaxVelocityLabel
            // 
            this.MaxVelocityLabel.AutoSize = true;
            this.MaxVelocityLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxVelocityLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.MaxVelocityLabel.Location = new System.Drawing.Point(169, 121);
            this.MaxVelocityLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MaxVelocityLabel.Name = "MaxVelocityLabel";
            this.MaxVelocityLabel.Size = new System.Drawing.Size(210, 19);
            this.MaxVelocityLabel.TabIndex = 79;
            this.MaxVelocityLabel.Text = "Max. Velocity (unit/s) (VA)";
            // 
            // VelocityTextBox
            // 
            this.VelocityTextBox.BackColor = System.Drawing.Color.White;
            this.VelocityTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VelocityTextBox.Location = new System.Drawing.Point(15, 121);
            this.VelocityTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.VelocityTextBox.Name = "VelocityTextBox";
            this.VelocityTextBox.Size = new System.Drawing.Size(140, 26);
            this.VelocityTextBox.TabIndex = 80;
            this.VelocityTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.VelocityTextBox.TextChanged += new System.EventHandler(this.VelocityTextBox_TextChanged);
            this.VelocityTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VelocityTextBox_KeyUp);
            // 
            // MaxAccelerationLabel
            // 
            this.MaxAccelerationLabel.AutoSize = true;
            this.MaxAccelerationLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxAccelerationLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.MaxAccelerationLabel.Location = new System.Drawing.Point(169, 155);
            this.MaxAccelerationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MaxAccelerationLabel.Name = "MaxAccelerationLabel";
            this.MaxAccelerationLabel.Size = new System.Drawing.Size(266, 19);
            this.MaxAccelerationLabel.TabIndex = 77;
            this.MaxAccelerationLabel.Text = "Max. Acceleration (unit/s^2) (AC)";
            // 
            // AccelerationTextBox
            // 
            this.AccelerationTextBox.BackColor = System.Drawing.Color.White;
            this.AccelerationTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccelerationTextBox.Location = new System.Drawing.Point(15, 154);
            this.AccelerationTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.AccelerationTextBox.Name = "AccelerationTextBox";
            this.AccelerationTextBox.Size = new System.Drawing.Size(140, 26);
            this.AccelerationTextBox.TabIndex = 78;
            this.AccelerationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AccelerationTextBox.TextChanged += new System.EventHandler(this.AccelerationTextBox_TextChanged);
            this.AccelerationTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AccelerationTextBox_KeyUp);
            // 
            // keypadEnableComboBox
            // 
            this.keypadEnableComboBox.BackColor = System.Drawing.Color.White;
            this.keypadEnableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keypadEnableComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keypadEnableComboBox.FormattingEnabled = true;
            this.keypadEnableComboBox.Location = new System.Drawing.Point(473, 260);
            this.keypadEnableComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.keypadEnableComboBox.Name = "keypadEnableComboBox";
            this.keypadEnableComboBox.Size = new System.Drawing.Size(136, 28);
            this.keypadEnableComboBox.TabIndex = 76;
            this.keypadEnableComboBox.SelectionChangeCommitted += new System.EventHandler(this.keypadEnableComboBox_SelectionChangeCommitted);
            // 
            // TriggerMoveDistanceLabel
            // 
            this.TriggerMoveDistanceLabel.AutoSize = true;
            this.TriggerMoveDistanceLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggerMoveDistanceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.TriggerMoveDistanceLabel.Location = new System.Drawing.Point(169, 301);
            this.TriggerMoveDistanceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TriggerMoveDistanceLabel.Name = "TriggerMoveDistanceLabel";
            this.TriggerMoveDistanceLabel.Size = new System.Drawing.Size(224, 19);
            this.TriggerMoveDistanceLabel.TabIndex = 58;
            this.TriggerMoveDistanceLabel.Text = "Trigger move distance (PG)";
            // 
            // trigMoveDistanceTextBox
            // 
            this.trigMoveDistanceTextBox.BackColor = System.Drawing.Color.White;
            this.trigMoveDistanceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trigMoveDistanceTextBox.Location = new System.Drawing.Point(14, 297);
            this.trigMoveDistanceTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.trigMoveDistanceTextBox.Name = "trigMoveDistanceTextBox";
            this.trigMoveDistanceTextBox.Size = new System.Drawing.Size(140, 26);
            this.trigMoveDistanceTextBox.TabIndex = 59;
            this.trigMoveDistanceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.trigMoveDistanceTextBox.TextChanged += new System.EventHandler(this.trigMoveDistanceTextBox_TextChanged);
            this.trigMoveDistanceTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trigMoveDistanceTextBox_KeyUp);
            // 
            // restorFactorySettingButton
            // 
            this.restorFactorySettingButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.restorFactorySettingButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.restorFactorySettingButton.ForeColor = System.Drawing.Color.White;
            this.restorFactorySettingButton.Location = new System.Drawing.Point(448, 14);
            this.restorFactorySettingButton.Margin = new System.Windows.Forms.Padding(4);
            this.restorFactorySettingButton.Name = "restorFactorySettingButton";
            this.restorFactorySettingButton.Size = new System.Drawing.Size(285, 36);
            this.restorFactorySettingButton.TabIndex = 6;
            this.restorFactorySettingButton.Text = "Restore factory setting";
            this.restorFactorySettingButton.UseVisualStyleBackColor = false;
            this.restorFactorySettingButton.Click += new System.EventHandler(this.restorFactorySettingButton_Click);
            // 
            // SaveParambutton
            // 
            this.SaveParambutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.SaveParambutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveParambutton.ForeColor = System.Drawing.Color.White;
            this.SaveParambutton.Location = new System.Drawing.Point(762, 14);
            this.SaveParambutton.Margin = new System.Windows.Forms.Padding(4);
            this.SaveParambutton.Name = "SaveParambutton";
            this.SaveParambutton.Size = new System.Drawing.Size(112, 36);
            this.SaveParambutton.TabIndex = 5;
            this.SaveParambutton.Text = "Save";
            this.SaveParambutton.UseVisualStyleBackColor = false;
            this.SaveParambutton.Click += new System.EventHandler(this.SaveParambutton_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label42.Location = new System.Drawing.Point(620, 125);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(195, 19);
            this.label42.TabIndex = 56;
            this.label42.Text = "PD motion timeout (MT)";
            // 
            // PDMotionTimeouteTextBox
            // 
            this.PDMotionTimeouteTextBox.BackColor = System.Drawing.Color.White;
            this.PDMotionTimeouteTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PDMotionTimeouteTextBox.Location = new System.Drawing.Point(473, 121);
            this.PDMotionTimeouteTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.PDMotionTimeouteTextBox.Name = "PDMotionTimeouteTextBox";
            this.PDMotionTimeouteTextBox.Size = new System.Drawing.Size(136, 26);
            this.PDMotionTimeouteTextBox.TabIndex = 57;
            this.PDMotionTimeouteTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PDMotionTimeouteTextBox.TextChanged += new System.EventHandler(this.PDMotionTimeouteTextBox_TextChanged);
            this.PDMotionTimeouteTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PDMotionTimeouteTextBox_KeyUp);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label41.Location = new System.Drawing.Point(620, 228);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(229, 19);
            this.label41.TabIndex = 54;
            this.label41.Text = "Keypad velocity (mm/s) (JV)";
            // 
            // keypadVelocityTextBox
            // 
            this.keypadVelocityTextBox.BackColor = System.Drawing.Color.White;
            this.keypadVelocityTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keypadVelocityTextBox.Location = new System.Drawing.Point(473, 224);
            this.keypadVelocityTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.keypadVelocityTextBox.Name = "keypadVelocityTextBox";
            this.keypadVelocityTextBox.Size = new System.Drawing.Size(136, 26);
            this.keypadVelocityTextBox.TabIndex = 55;
            this.keypadVelocityTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.keypadVelocityTextBox.TextChanged += new System.EventHandler(this.keypadVelocityTextBox_TextChanged);
            this.keypadVelocityTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keypadVelocityTextBox_KeyUp);
            // 
            // keypadAccTimeTextBox
            // 
            this.keypadAccTimeTextBox.BackColor = System.Drawing.Color.White;
            this.keypadAccTimeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keypadAccTimeTextBox.Location = new System.Drawing.Point(473, 188);
            this.keypadAccTimeTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.keypadAccTimeTextBox.Name = "keypadAccTimeTextBox";
            this.keypadAccTimeTextBox.Size = new System.Drawing.Size(136, 26);
            this.keypadAccTimeTextBox.TabIndex = 53;
            this.keypadAccTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.keypadAccTimeTextBox.TextChanged += new System.EventHandler(this.keypadAccTimeTextBox_TextChanged);
            this.keypadAccTimeTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keypadAccTimeTextBox_KeyUp);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label40.Location = new System.Drawing.Point(620, 192);
            this.label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(243, 19);
            this.label40.TabIndex = 52;
            this.label40.Text = "Keypad acceleration time (JA)";
            // 
            // outputTriggerTypeComboBox
            // 
            this.outputTriggerTypeComboBox.BackColor = System.Drawing.Color.White;
            this.outputTriggerTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputTriggerTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputTriggerTypeComboBox.FormattingEnabled = true;
            this.outputTriggerTypeComboBox.Location = new System.Drawing.Point(14, 260);
            this.outputTriggerTypeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.outputTriggerTypeComboBox.Name = "outputTriggerTypeComboBox";
            this.outputTriggerTypeComboBox.Size = new System.Drawing.Size(140, 28);
            this.outputTriggerTypeComboBox.TabIndex = 51;
            this.outputTriggerTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.outputTriggerTypeComboBox_SelectionChangeCommitted);
            // 
            // OutputTriggerTypeLabel
            // 
            this.OutputTriggerTypeLabel.AutoSize = true;
            this.OutputTriggerTypeLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OutputTriggerTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.OutputTriggerTypeLabel.Location = new System.Drawing.Point(169, 264);
            this.OutputTriggerTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OutputTriggerTypeLabel.Name = "OutputTriggerTypeLabel";
            this.OutputTriggerTypeLabel.Size = new System.Drawing.Size(214, 19);
            this.OutputTriggerTypeLabel.TabIndex = 50;
            this.OutputTriggerTypeLabel.Text = "Output trigger type (GOT)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label22.Location = new System.Drawing.Point(620, 264);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(163, 19);
            this.label22.TabIndex = 74;
            this.label22.Text = "Keypad enable (JM)";
            // 
            // outputTriggerPolarityComboBox
            // 
            this.outputTriggerPolarityComboBox.BackColor = System.Drawing.Color.White;
            this.outputTriggerPolarityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputTriggerPolarityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputTriggerPolarityComboBox.FormattingEnabled = true;
            this.outputTriggerPolarityComboBox.Location = new System.Drawing.Point(14, 224);
            this.outputTriggerPolarityComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.outputTriggerPolarityComboBox.Name = "outputTriggerPolarityComboBox";
            this.outputTriggerPolarityComboBox.Size = new System.Drawing.Size(140, 28);
            this.outputTriggerPolarityComboBox.TabIndex = 49;
            this.outputTriggerPolarityComboBox.SelectionChangeCommitted += new System.EventHandler(this.outputTriggerPolarityComboBox_SelectionChangeCommitted);
            // 
            // OutputTriggerPolarityLabel
            // 
            this.OutputTriggerPolarityLabel.AutoSize = true;
            this.OutputTriggerPolarityLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OutputTriggerPolarityLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.OutputTriggerPolarityLabel.Location = new System.Drawing.Point(169, 228);
            this.OutputTriggerPolarityLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OutputTriggerPolarityLabel.Name = "OutputTriggerPolarityLabel";
            this.OutputTriggerPolarityLabel.Size = new System.Drawing.Size(242, 19);
            this.OutputTriggerPolarityLabel.TabIndex = 48;
            this.OutputTriggerPolarityLabel.Text = "Output trigger polarity (GOM)";
            // 
            // InputTriggerPolarityComboBox
            // 
            this.InputTriggerPolarityComboBox.BackColor = System.Drawing.Color.White;
            this.InputTriggerPolarityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputTriggerPolarityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InputTriggerPolarityComboBox.FormattingEnabled = true;
            this.InputTriggerPolarityComboBox.Location = new System.Drawing.Point(15, 188);
            this.InputTriggerPolarityComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.InputTriggerPolarityComboBox.Name = "InputTriggerPolarityComboBox";
            this.InputTriggerPolarityComboBox.Size = new System.Drawing.Size(140, 28);
            this.InputTriggerPolarityComboBox.TabIndex = 47;
            this.InputTriggerPolarityComboBox.SelectionChangeCommitted += new System.EventHandler(this.InputTriggerPolarityComboBox_SelectionChangeCommitted);
            // 
            // InputTriggerPolarityLabel
            // 
            this.InputTriggerPolarityLabel.AutoSize = true;
            this.InputTriggerPolarityLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InputTriggerPolarityLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.InputTriggerPolarityLabel.Location = new System.Drawing.Point(169, 192);
            this.InputTriggerPolarityLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.InputTriggerPolarityLabel.Name = "InputTriggerPolarityLabel";
            this.InputTriggerPolarityLabel.Size = new System.Drawing.Size(218, 19);
            this.InputTriggerPolarityLabel.TabIndex = 14;
            this.InputTriggerPolarityLabel.Text = "Input trigger polarity (GIM)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label36.Location = new System.Drawing.Point(620, 158);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(122, 19);
            this.label36.TabIndex = 15;
            this.label36.Text = "Payload (FMP)";
            // 
            // payloadTextBox
            // 
            this.payloadTextBox.BackColor = System.Drawing.Color.White;
            this.payloadTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.payloadTextBox.Location = new System.Drawing.Point(473, 154);
            this.payloadTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.payloadTextBox.Name = "payloadTextBox";
            this.payloadTextBox.Size = new System.Drawing.Size(136, 26);
            this.payloadTextBox.TabIndex = 16;
            this.payloadTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.payloadTextBox.TextChanged += new System.EventHandler(this.payloadTextBox_TextChanged);
            this.payloadTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.payloadTextBox_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label3.Location = new System.Drawing.Point(20, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 29);
            this.label3.TabIndex = 4;
            this.label3.Text = "Parameters";
            // 
            // ParametersSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ParametersSettingControl";
            this.Size = new System.Drawing.Size(1242, 722);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.applicationParametersPanel.ResumeLayout(false);
            this.applicationParametersPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button restorFactorySettingButton;
        private System.Windows.Forms.Button SaveParambutton;
        private System.Windows.Forms.Panel applicationParametersPanel;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label TriggerMoveDistanceLabel;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label OutputTriggerTypeLabel;
        private System.Windows.Forms.Label OutputTriggerPolarityLabel;
        private System.Windows.Forms.Label InputTriggerPolarityLabel;
        private System.Windows.Forms.Label label36;
        public System.Windows.Forms.Label ControllerRefLabel;
        public System.Windows.Forms.Label comPortNumberLabel;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox trigMoveDistanceTextBox;
        public System.Windows.Forms.TextBox PDMotionTimeouteTextBox;
        public System.Windows.Forms.TextBox keypadVelocityTextBox;
        public System.Windows.Forms.TextBox keypadAccTimeTextBox;
        public System.Windows.Forms.ComboBox outputTriggerTypeComboBox;
        public System.Windows.Forms.ComboBox outputTriggerPolarityComboBox;
        public System.Windows.Forms.ComboBox InputTriggerPolarityComboBox;
        public System.Windows.Forms.TextBox payloadTextBox;
        public System.Windows.Forms.ComboBox keypadEnableComboBox;
        private System.Windows.Forms.Label clabel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button saveGUIParamButton;
        public System.Windows.Forms.ComboBox unitComboBox;
        public System.Windows.Forms.TextBox passNumberTextBox;
        public System.Windows.Forms.TextBox lightSpeedTextBox;
        public System.Windows.Forms.Label enterWarningLabel;
        public System.Windows.Forms.TextBox VelocityTextBox;
        public System.Windows.Forms.TextBox AccelerationTextBox;
        public System.Windows.Forms.Label MaxVelocityLabel;
        public System.Windows.Forms.Label MaxAccelerationLabel;
    }
}
