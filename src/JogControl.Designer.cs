namespace DelayLineStageInterface
{
    partial class JogControl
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
            this.backToMaximumVelocityButton = new System.Windows.Forms.Button();
            this.rightJogMoveButton = new System.Windows.Forms.Button();
            this.leftJogMoveButton = new System.Windows.Forms.Button();
            this.divideVelocityByTwoButton = new System.Windows.Forms.Button();
            this.divideVelocityByTenButton = new System.Windows.Forms.Button();
            this.multiplayVelocityByTwoButton = new System.Windows.Forms.Button();
            this.multiplayVelocityByTenButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // backToMaximumVelocityButton
            // 
            this.backToMaximumVelocityButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.backToMaximumVelocityButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backToMaximumVelocityButton.ForeColor = System.Drawing.Color.White;
            this.backToMaximumVelocityButton.Location = new System.Drawing.Point(442, 289);
            this.backToMaximumVelocityButton.Margin = new System.Windows.Forms.Padding(4);
            this.backToMaximumVelocityButton.Name = "backToMaximumVelocityButton";
            this.backToMaximumVelocityButton.Size = new System.Drawing.Size(312, 36);
            this.backToMaximumVelocityButton.TabIndex = 30;
            this.backToMaximumVelocityButton.Text = "Back to maximum velocity";
            this.backToMaximumVelocityButton.UseVisualStyleBackColor = false;
            this.backToMaximumVelocityButton.Click += new System.EventHandler(this.backToMaximumVelocityButton_Click);
            // 
            // rightJogMoveButton
            // 
            this.rightJogMoveButton.BackColor = System.Drawing.Color.Gainsboro;
            this.rightJogMoveButton.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightJogMoveButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rightJogMoveButton.Location = new System.Drawing.Point(643, 43);
            this.rightJogMoveButton.Margin = new System.Windows.Forms.Padding(4);
            this.rightJogMoveButton.Name = "rightJogMoveButton";
            this.rightJogMoveButton.Size = new System.Drawing.Size(111, 86);
            this.rightJogMoveButton.TabIndex = 29;
            this.rightJogMoveButton.Text = ">";
            this.rightJogMoveButton.UseVisualStyleBackColor = false;
            this.rightJogMoveButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rightJogMoveButton_MouseDown);
            this.rightJogMoveButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rightJogMoveButton_MouseUp);
            // 
            // leftJogMoveButton
            // 
            this.leftJogMoveButton.BackColor = System.Drawing.Color.Gainsboro;
            this.leftJogMoveButton.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftJogMoveButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.leftJogMoveButton.Location = new System.Drawing.Point(442, 43);
            this.leftJogMoveButton.Margin = new System.Windows.Forms.Padding(4);
            this.leftJogMoveButton.Name = "leftJogMoveButton";
            this.leftJogMoveButton.Size = new System.Drawing.Size(110, 86);
            this.leftJogMoveButton.TabIndex = 27;
            this.leftJogMoveButton.Text = "<";
            this.leftJogMoveButton.UseVisualStyleBackColor = false;
            this.leftJogMoveButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leftJogMoveButton_MouseDown);
            this.leftJogMoveButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.leftJogMoveButton_MouseUp);
            // 
            // divideVelocityByTwoButton
            // 
            this.divideVelocityByTwoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.divideVelocityByTwoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divideVelocityByTwoButton.ForeColor = System.Drawing.Color.White;
            this.divideVelocityByTwoButton.Location = new System.Drawing.Point(396, 225);
            this.divideVelocityByTwoButton.Margin = new System.Windows.Forms.Padding(4);
            this.divideVelocityByTwoButton.Name = "divideVelocityByTwoButton";
            this.divideVelocityByTwoButton.Size = new System.Drawing.Size(168, 36);
            this.divideVelocityByTwoButton.TabIndex = 28;
            this.divideVelocityByTwoButton.Text = "Velocity / 2";
            this.divideVelocityByTwoButton.UseVisualStyleBackColor = false;
            this.divideVelocityByTwoButton.Click += new System.EventHandler(this.divideVelocityByTwoButton_Click);
            // 
            // divideVelocityByTenButton
            // 
            this.divideVelocityByTenButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.divideVelocityByTenButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divideVelocityByTenButton.ForeColor = System.Drawing.Color.White;
            this.divideVelocityByTenButton.Location = new System.Drawing.Point(396, 165);
            this.divideVelocityByTenButton.Margin = new System.Windows.Forms.Padding(4);
            this.divideVelocityByTenButton.Name = "divideVelocityByTenButton";
            this.divideVelocityByTenButton.Size = new System.Drawing.Size(168, 36);
            this.divideVelocityByTenButton.TabIndex = 26;
            this.divideVelocityByTenButton.Text = "Velocity / 10";
            this.divideVelocityByTenButton.UseVisualStyleBackColor = false;
            this.divideVelocityByTenButton.Click += new System.EventHandler(this.divideVelocityByTenButton_Click);
            // 
            // multiplayVelocityByTwoButton
            // 
            this.multiplayVelocityByTwoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.multiplayVelocityByTwoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.multiplayVelocityByTwoButton.ForeColor = System.Drawing.Color.White;
            this.multiplayVelocityByTwoButton.Location = new System.Drawing.Point(618, 225);
            this.multiplayVelocityByTwoButton.Margin = new System.Windows.Forms.Padding(4);
            this.multiplayVelocityByTwoButton.Name = "multiplayVelocityByTwoButton";
            this.multiplayVelocityByTwoButton.Size = new System.Drawing.Size(177, 36);
            this.multiplayVelocityByTwoButton.TabIndex = 25;
            this.multiplayVelocityByTwoButton.Text = "Velocity 2X";
            this.multiplayVelocityByTwoButton.UseVisualStyleBackColor = false;
            this.multiplayVelocityByTwoButton.Click += new System.EventHandler(this.multiplayVelocityByTwoButton_Click);
            // 
            // multiplayVelocityByTenButton
            // 
            this.multiplayVelocityByTenButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.multiplayVelocityByTenButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.multiplayVelocityByTenButton.ForeColor = System.Drawing.Color.White;
            this.multiplayVelocityByTenButton.Location = new System.Drawing.Point(618, 165);
            this.multiplayVelocityByTenButton.Margin = new System.Windows.Forms.Padding(4);
            this.multiplayVelocityByTenButton.Name = "multiplayVelocityByTenButton";
            this.multiplayVelocityByTenButton.Size = new System.Drawing.Size(177, 36);
            this.multiplayVelocityByTenButton.TabIndex = 24;
            this.multiplayVelocityByTenButton.Text = "Velocity 10X";
            this.multiplayVelocityByTenButton.UseVisualStyleBackColor = false;
            this.multiplayVelocityByTenButton.Click += new System.EventHandler(this.multiplayVelocityByTenButton_Click);
            // 
            // JogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.backToMaximumVelocityButton);
            this.Controls.Add(this.rightJogMoveButton);
            this.Controls.Add(this.leftJogMoveButton);
            this.Controls.Add(this.divideVelocityByTwoButton);
            this.Controls.Add(this.divideVelocityByTenButton);
            this.Controls.Add(this.multiplayVelocityByTwoButton);
            this.Controls.Add(this.multiplayVelocityByTenButton);
            this.Name = "JogControl";
            this.Size = new System.Drawing.Size(1229, 353);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button backToMaximumVelocityButton;
        private System.Windows.Forms.Button rightJogMoveButton;
        private System.Windows.Forms.Button leftJogMoveButton;
        private System.Windows.Forms.Button divideVelocityByTwoButton;
        private System.Windows.Forms.Button divideVelocityByTenButton;
        private System.Windows.Forms.Button multiplayVelocityByTwoButton;
        private System.Windows.Forms.Button multiplayVelocityByTenButton;
    }
}
