namespace DelayLineStageInterface
{
    partial class MotionControl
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel17 = new System.Windows.Forms.Panel();
            this.go2Button = new System.Windows.Forms.Button();
            this.go2TextBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.go1Button = new System.Windows.Forms.Button();
            this.go1TextBox = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.stopCycleButton = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.startCycleButton = new System.Windows.Forms.Button();
            this.currentCycleNbrTextBox = new System.Windows.Forms.TextBox();
            this.DwellTextBox = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cycleNbrTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.absolutMoveUnitLabel = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.moveRight2Button = new System.Windows.Forms.Button();
            this.moveLeft2Button = new System.Windows.Forms.Button();
            this.incrementalMove2TextBox = new System.Windows.Forms.TextBox();
            this.moveRight1Button = new System.Windows.Forms.Button();
            this.moveLeft1Button = new System.Windows.Forms.Button();
            this.incrementalMove1TextBox = new System.Windows.Forms.TextBox();
            this.incrementalmoveUnitLabel = new System.Windows.Forms.Label();
            this.stopMoveButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.White;
            this.panel17.Controls.Add(this.go2Button);
            this.panel17.Controls.Add(this.go2TextBox);
            this.panel17.Controls.Add(this.label25);
            this.panel17.Controls.Add(this.go1Button);
            this.panel17.Controls.Add(this.go1TextBox);
            this.panel17.Controls.Add(this.label24);
            this.panel17.Controls.Add(this.stopCycleButton);
            this.panel17.Controls.Add(this.label21);
            this.panel17.Controls.Add(this.startCycleButton);
            this.panel17.Controls.Add(this.currentCycleNbrTextBox);
            this.panel17.Controls.Add(this.DwellTextBox);
            this.panel17.Controls.Add(this.label23);
            this.panel17.Controls.Add(this.cycleNbrTextBox);
            this.panel17.Controls.Add(this.label22);
            this.panel17.Controls.Add(this.absolutMoveUnitLabel);
            this.panel17.Location = new System.Drawing.Point(4, 57);
            this.panel17.Margin = new System.Windows.Forms.Padding(4);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(692, 292);
            this.panel17.TabIndex = 19;
            // 
            // go2Button
            // 
            this.go2Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.go2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.go2Button.ForeColor = System.Drawing.Color.White;
            this.go2Button.Location = new System.Drawing.Point(415, 74);
            this.go2Button.Margin = new System.Windows.Forms.Padding(4);
            this.go2Button.Name = "go2Button";
            this.go2Button.Size = new System.Drawing.Size(57, 36);
            this.go2Button.TabIndex = 38;
            this.go2Button.Text = "Go";
            this.go2Button.UseVisualStyleBackColor = false;
            this.go2Button.Click += new System.EventHandler(this.go2Button_Click);
            // 
            // go2TextBox
            // 
            this.go2TextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.go2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.go2TextBox.Location = new System.Drawing.Point(252, 78);
            this.go2TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.go2TextBox.Name = "go2TextBox";
            this.go2TextBox.Size = new System.Drawing.Size(131, 30);
            this.go2TextBox.TabIndex = 37;
            this.go2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label25.Location = new System.Drawing.Point(205, 82);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 23);
            this.label25.TabIndex = 36;
            this.label25.Text = "#2";
            // 
            // go1Button
            // 
            this.go1Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.go1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.go1Button.ForeColor = System.Drawing.Color.White;
            this.go1Button.Location = new System.Drawing.Point(415, 30);
            this.go1Button.Margin = new System.Windows.Forms.Padding(4);
            this.go1Button.Name = "go1Button";
            this.go1Button.Size = new System.Drawing.Size(57, 36);
            this.go1Button.TabIndex = 35;
            this.go1Button.Text = "Go";
            this.go1Button.UseVisualStyleBackColor = false;
            this.go1Button.Click += new System.EventHandler(this.go1Button_Click);
            // 
            // go1TextBox
            // 
            this.go1TextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.go1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.go1TextBox.Location = new System.Drawing.Point(252, 34);
            this.go1TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.go1TextBox.Name = "go1TextBox";
            this.go1TextBox.Size = new System.Drawing.Size(131, 30);
            this.go1TextBox.TabIndex = 34;
            this.go1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label24.Location = new System.Drawing.Point(205, 38);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 23);
            this.label24.TabIndex = 33;
            this.label24.Text = "#1";
            // 
            // stopCycleButton
            // 
            this.stopCycleButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.stopCycleButton.Enabled = false;
            this.stopCycleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopCycleButton.ForeColor = System.Drawing.Color.White;
            this.stopCycleButton.Location = new System.Drawing.Point(540, 246);
            this.stopCycleButton.Margin = new System.Windows.Forms.Padding(4);
            this.stopCycleButton.Name = "stopCycleButton";
            this.stopCycleButton.Size = new System.Drawing.Size(131, 36);
            this.stopCycleButton.TabIndex = 32;
            this.stopCycleButton.Text = "Stop cycle";
            this.stopCycleButton.UseVisualStyleBackColor = false;
            this.stopCycleButton.Click += new System.EventHandler(this.stopCycleButton_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label21.Location = new System.Drawing.Point(40, 206);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(197, 23);
            this.label21.TabIndex = 25;
            this.label21.Text = "Current cycle number";
            // 
            // startCycleButton
            // 
            this.startCycleButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.startCycleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startCycleButton.ForeColor = System.Drawing.Color.White;
            this.startCycleButton.Location = new System.Drawing.Point(391, 246);
            this.startCycleButton.Margin = new System.Windows.Forms.Padding(4);
            this.startCycleButton.Name = "startCycleButton";
            this.startCycleButton.Size = new System.Drawing.Size(123, 36);
            this.startCycleButton.TabIndex = 31;
            this.startCycleButton.Text = "Start cycle";
            this.startCycleButton.UseVisualStyleBackColor = false;
            this.startCycleButton.Click += new System.EventHandler(this.startCycleButton_Click);
            // 
            // currentCycleNbrTextBox
            // 
            this.currentCycleNbrTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.currentCycleNbrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentCycleNbrTextBox.Location = new System.Drawing.Point(252, 202);
            this.currentCycleNbrTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.currentCycleNbrTextBox.Name = "currentCycleNbrTextBox";
            this.currentCycleNbrTextBox.ReadOnly = true;
            this.currentCycleNbrTextBox.Size = new System.Drawing.Size(131, 30);
            this.currentCycleNbrTextBox.TabIndex = 26;
            this.currentCycleNbrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DwellTextBox
            // 
            this.DwellTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DwellTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DwellTextBox.Location = new System.Drawing.Point(252, 167);
            this.DwellTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.DwellTextBox.Name = "DwellTextBox";
            this.DwellTextBox.Size = new System.Drawing.Size(131, 30);
            this.DwellTextBox.TabIndex = 30;
            this.DwellTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label23.Location = new System.Drawing.Point(128, 171);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(109, 23);
            this.label23.TabIndex = 29;
            this.label23.Text = "Dwell (sec)";
            // 
            // cycleNbrTextBox
            // 
            this.cycleNbrTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cycleNbrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cycleNbrTextBox.Location = new System.Drawing.Point(252, 130);
            this.cycleNbrTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.cycleNbrTextBox.Name = "cycleNbrTextBox";
            this.cycleNbrTextBox.Size = new System.Drawing.Size(131, 30);
            this.cycleNbrTextBox.TabIndex = 28;
            this.cycleNbrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label22.Location = new System.Drawing.Point(107, 134);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(130, 23);
            this.label22.TabIndex = 27;
            this.label22.Text = "Cycle number";
            // 
            // absolutMoveUnitLabel
            // 
            this.absolutMoveUnitLabel.AutoSize = true;
            this.absolutMoveUnitLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.absolutMoveUnitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.absolutMoveUnitLabel.Location = new System.Drawing.Point(8, 4);
            this.absolutMoveUnitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.absolutMoveUnitLabel.Name = "absolutMoveUnitLabel";
            this.absolutMoveUnitLabel.Size = new System.Drawing.Size(206, 24);
            this.absolutMoveUnitLabel.TabIndex = 7;
            this.absolutMoveUnitLabel.Text = "Absolute move (unit)";
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.White;
            this.panel16.Controls.Add(this.moveRight2Button);
            this.panel16.Controls.Add(this.moveLeft2Button);
            this.panel16.Controls.Add(this.incrementalMove2TextBox);
            this.panel16.Controls.Add(this.moveRight1Button);
            this.panel16.Controls.Add(this.moveLeft1Button);
            this.panel16.Controls.Add(this.incrementalMove1TextBox);
            this.panel16.Controls.Add(this.incrementalmoveUnitLabel);
            this.panel16.Location = new System.Drawing.Point(704, 57);
            this.panel16.Margin = new System.Windows.Forms.Padding(4);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(523, 292);
            this.panel16.TabIndex = 18;
            // 
            // moveRight2Button
            // 
            this.moveRight2Button.BackColor = System.Drawing.Color.Gainsboro;
            this.moveRight2Button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moveRight2Button.ForeColor = System.Drawing.Color.RoyalBlue;
            this.moveRight2Button.Location = new System.Drawing.Point(310, 166);
            this.moveRight2Button.Margin = new System.Windows.Forms.Padding(4);
            this.moveRight2Button.Name = "moveRight2Button";
            this.moveRight2Button.Size = new System.Drawing.Size(39, 32);
            this.moveRight2Button.TabIndex = 24;
            this.moveRight2Button.Text = ">";
            this.moveRight2Button.UseVisualStyleBackColor = false;
            this.moveRight2Button.Click += new System.EventHandler(this.moveRight2Button_Click);
            // 
            // moveLeft2Button
            // 
            this.moveLeft2Button.BackColor = System.Drawing.Color.Gainsboro;
            this.moveLeft2Button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moveLeft2Button.ForeColor = System.Drawing.Color.RoyalBlue;
            this.moveLeft2Button.Location = new System.Drawing.Point(134, 164);
            this.moveLeft2Button.Margin = new System.Windows.Forms.Padding(4);
            this.moveLeft2Button.Name = "moveLeft2Button";
            this.moveLeft2Button.Size = new System.Drawing.Size(39, 32);
            this.moveLeft2Button.TabIndex = 23;
            this.moveLeft2Button.Text = "<";
            this.moveLeft2Button.UseVisualStyleBackColor = false;
            this.moveLeft2Button.Click += new System.EventHandler(this.moveLeft2Button_Click);
            // 
            // incrementalMove2TextBox
            // 
            this.incrementalMove2TextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.incrementalMove2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.incrementalMove2TextBox.Location = new System.Drawing.Point(183, 166);
            this.incrementalMove2TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.incrementalMove2TextBox.Name = "incrementalMove2TextBox";
            this.incrementalMove2TextBox.Size = new System.Drawing.Size(116, 30);
            this.incrementalMove2TextBox.TabIndex = 22;
            this.incrementalMove2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // moveRight1Button
            // 
            this.moveRight1Button.BackColor = System.Drawing.Color.Gainsboro;
            this.moveRight1Button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moveRight1Button.ForeColor = System.Drawing.Color.RoyalBlue;
            this.moveRight1Button.Location = new System.Drawing.Point(310, 100);
            this.moveRight1Button.Margin = new System.Windows.Forms.Padding(4);
            this.moveRight1Button.Name = "moveRight1Button";
            this.moveRight1Button.Size = new System.Drawing.Size(39, 32);
            this.moveRight1Button.TabIndex = 21;
            this.moveRight1Button.Text = ">";
            this.moveRight1Button.UseVisualStyleBackColor = false;
            this.moveRight1Button.Click += new System.EventHandler(this.moveRight1Button_Click);
            // 
            // moveLeft1Button
            // 
            this.moveLeft1Button.BackColor = System.Drawing.Color.Gainsboro;
            this.moveLeft1Button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moveLeft1Button.ForeColor = System.Drawing.Color.RoyalBlue;
            this.moveLeft1Button.Location = new System.Drawing.Point(134, 99);
            this.moveLeft1Button.Margin = new System.Windows.Forms.Padding(4);
            this.moveLeft1Button.Name = "moveLeft1Button";
            this.moveLeft1Button.Size = new System.Drawing.Size(39, 32);
            this.moveLeft1Button.TabIndex = 20;
            this.moveLeft1Button.Text = "<";
            this.moveLeft1Button.UseVisualStyleBackColor = false;
            this.moveLeft1Button.Click += new System.EventHandler(this.moveLeft1Button_Click);
            // 
            // incrementalMove1TextBox
            // 
            this.incrementalMove1TextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.incrementalMove1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.incrementalMove1TextBox.Location = new System.Drawing.Point(183, 100);
            this.incrementalMove1TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.incrementalMove1TextBox.Name = "incrementalMove1TextBox";
            this.incrementalMove1TextBox.Size = new System.Drawing.Size(116, 30);
            this.incrementalMove1TextBox.TabIndex = 16;
            this.incrementalMove1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // incrementalmoveUnitLabel
            // 
            this.incrementalmoveUnitLabel.AutoSize = true;
            this.incrementalmoveUnitLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.incrementalmoveUnitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.incrementalmoveUnitLabel.Location = new System.Drawing.Point(8, 6);
            this.incrementalmoveUnitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.incrementalmoveUnitLabel.Name = "incrementalmoveUnitLabel";
            this.incrementalmoveUnitLabel.Size = new System.Drawing.Size(233, 24);
            this.incrementalmoveUnitLabel.TabIndex = 7;
            this.incrementalmoveUnitLabel.Text = "Incremental move (unit)";
            // 
            // stopMoveButton
            // 
            this.stopMoveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.stopMoveButton.Enabled = false;
            this.stopMoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopMoveButton.ForeColor = System.Drawing.Color.White;
            this.stopMoveButton.Location = new System.Drawing.Point(1067, 4);
            this.stopMoveButton.Margin = new System.Windows.Forms.Padding(4);
            this.stopMoveButton.Name = "stopMoveButton";
            this.stopMoveButton.Size = new System.Drawing.Size(141, 36);
            this.stopMoveButton.TabIndex = 41;
            this.stopMoveButton.Text = "Stop move";
            this.stopMoveButton.UseVisualStyleBackColor = false;
            this.stopMoveButton.Click += new System.EventHandler(this.stopMoveButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.stopMoveButton);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1221, 45);
            this.panel1.TabIndex = 42;
            // 
            // MotionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel17);
            this.Controls.Add(this.panel16);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MotionControl";
            this.Size = new System.Drawing.Size(1229, 353);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.TextBox go2TextBox;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox go1TextBox;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox DwellTextBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox cycleNbrTextBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox currentCycleNbrTextBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox incrementalMove2TextBox;
        private System.Windows.Forms.TextBox incrementalMove1TextBox;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label absolutMoveUnitLabel;
        public System.Windows.Forms.Label incrementalmoveUnitLabel;
        public System.Windows.Forms.Button go2Button;
        public System.Windows.Forms.Button go1Button;
        public System.Windows.Forms.Button stopCycleButton;
        public System.Windows.Forms.Button startCycleButton;
        public System.Windows.Forms.Button moveRight2Button;
        public System.Windows.Forms.Button moveLeft2Button;
        public System.Windows.Forms.Button moveRight1Button;
        public System.Windows.Forms.Button stopMoveButton;
        public System.Windows.Forms.Button moveLeft1Button;
    }
}
