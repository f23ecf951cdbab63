/*
 * Gives each generated row a fixed pause. Showing the dialog starts a 25 ms timer, and every tick
 * steps the bar by 5 until the bar reaches its maximum; then the timer stops and the dialog closes
 * itself.
 */
using System;
using System.Windows.Forms;

namespace ErrorDesigner
{
    /// <summary>
    /// Shown modally after each generated row. Its bar fills by itself and the dialog then closes,
    /// so the next row starts without a click.
    /// </summary>
    public class progressDialog1 : DevComponents.DotNetBar.Metro.MetroForm
    {
        private System.Windows.Forms.Label captionLabel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public progressDialog1()
        {
            InitializeComponent();
        }

        private void progressDialog1_Shown(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            progressBar1.PerformStep();
            // With the ProgressBar defaults (Minimum 0, Maximum 100), this takes 20 ticks of 25
            // ms, about half a second.
            if (progressBar1.Value >= progressBar1.Maximum)
            {
                // The timer is stopped first so that no later tick steps the bar or calls Close
                // again.
                timer1.Stop();
                Close();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.captionLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            this.captionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.captionLabel.Location = new System.Drawing.Point(10, 10);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(300, 24);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = "Saving your error message...";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Location = new System.Drawing.Point(10, 34);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 23);
            this.progressBar1.Step = 5;
            this.progressBar1.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 25;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressDialog1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(320, 67);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.captionLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "progressDialog1";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please wait...";
            this.Shown += new System.EventHandler(this.progressDialog1_Shown);
            this.ResumeLayout(false);

        }
    }
}
