using System;
using System.Windows.Forms;

namespace DelayLineStageInterface
{
  /// <summary>
  /// Wait box that the Settings workers show and hide through BeginInvoke. They skip it unless its
  /// handle exists, so the handle is created here.
  /// </summary>
  public class ProgressDialogForm : Form
  {
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Label waitLabel;

    public ProgressDialogForm ()
    {
      InitializeComponent ();
      CreateHandle ();
    }

    private void InitializeComponent ()
    {
      this.progressBar = new System.Windows.Forms.ProgressBar ();
      this.waitLabel = new System.Windows.Forms.Label ();
      this.SuspendLayout ();
      // 
      // progressBar
      // 
      this.progressBar.Location = new System.Drawing.Point (12, 40);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size (300, 23);
      this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      this.progressBar.TabIndex = 0;
      // 
      // waitLabel
      // 
      this.waitLabel.AutoSize = true;
      this.waitLabel.Font = new System.Drawing.Font ("Arial", 10F);
      this.waitLabel.Location = new System.Drawing.Point (12, 12);
      this.waitLabel.Name = "waitLabel";
      this.waitLabel.TabIndex = 1;
      this.waitLabel.Text = "Please wait...";
      // 
      // ProgressDialogForm
      // 
      this.ClientSize = new System.Drawing.Size (324, 78);
      this.ControlBox = false;
      this.Controls.Add (this.progressBar);
      this.Controls.Add (this.waitLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "ProgressDialogForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Progress";
      this.TopMost = true;
      this.ResumeLayout (false);
      this.PerformLayout ();
    }
  }
}
