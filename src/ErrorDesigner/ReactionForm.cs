/*
 * Records a spoken reaction through the Windows MCI command-string interface in winmm.dll. The
 * caller fills FileName and the two labels before showing the form. One button then alternates
 * between opening and starting a recording device aliased "reaction" and stopping, saving and
 * closing it. The recording flag tells both the button and the FormClosed handler which of these
 * steps is still open.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ErrorDesigner
{
    /// <summary>
    /// Shows one row's title and message so that the user can react to it aloud. The button starts
    /// recording; pressed again it stops, saves the recording as a WAV file at FileName and closes
    /// the form. Closing the form without recording saves nothing.
    /// </summary>
    public class ReactionForm : DevComponents.DotNetBar.Metro.MetroForm
    {
        public string FileName = string.Empty;
        public System.Windows.Forms.Label TitleBar;
        public System.Windows.Forms.Label MessageBox;
        private System.Windows.Forms.Button recordBtn;
        private bool recording = false;

        [DllImport("winmm.dll")]
        private static extern int mciSendString(string command, StringBuilder returnValue, int returnLength, IntPtr hwndCallback);

        public ReactionForm()
        {
            InitializeComponent();
        }

        private void recordBtn_Click(object sender, EventArgs e)
        {
            if (!recording)
            {
                // A new waveaudio device records into memory, and the alias lets every later
                // command name that same device.
                mciSendString("open new type waveaudio alias reaction", null, 0, IntPtr.Zero);
                mciSendString("record reaction", null, 0, IntPtr.Zero);
                recording = true;
                recordBtn.Text = "Stop and Save";
            }
            else
            {
                mciSendString("stop reaction", null, 0, IntPtr.Zero);
                // The quotes keep a FileName that contains spaces as one argument. Stop comes
                // before save, and close comes after it, because closing the device drops what it
                // recorded.
                mciSendString("save reaction \"" + FileName + "\"", null, 0, IntPtr.Zero);
                mciSendString("close reaction", null, 0, IntPtr.Zero);
                // This is cleared before Close, so the FormClosed handler does not close the
                // device a second time.
                recording = false;
                Close();
            }
        }

        /// <summary>
        /// A recording that is still running when the form closes is dropped, not saved.
        /// </summary>
        private void ReactionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (recording)
            {
                mciSendString("close reaction", null, 0, IntPtr.Zero);
            }
        }

        private void InitializeComponent()
        {
            this.TitleBar = new System.Windows.Forms.Label();
            this.MessageBox = new System.Windows.Forms.Label();
            this.recordBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TitleBar
            // 
            this.TitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleBar.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.TitleBar.Location = new System.Drawing.Point(10, 10);
            this.TitleBar.Name = "TitleBar";
            this.TitleBar.Size = new System.Drawing.Size(380, 28);
            this.TitleBar.TabIndex = 0;
            this.TitleBar.Text = "Title Bar";
            // 
            // MessageBox
            // 
            this.MessageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageBox.Location = new System.Drawing.Point(10, 38);
            this.MessageBox.Name = "MessageBox";
            this.MessageBox.Size = new System.Drawing.Size(380, 95);
            this.MessageBox.TabIndex = 1;
            this.MessageBox.Text = "Message Box";
            // 
            // recordBtn
            // 
            this.recordBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.recordBtn.Location = new System.Drawing.Point(10, 133);
            this.recordBtn.Name = "recordBtn";
            this.recordBtn.Size = new System.Drawing.Size(380, 32);
            this.recordBtn.TabIndex = 2;
            this.recordBtn.Text = "Record Reaction";
            this.recordBtn.UseVisualStyleBackColor = true;
            this.recordBtn.Click += new System.EventHandler(this.recordBtn_Click);
            // 
            // ReactionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(400, 175);
            this.Controls.Add(this.MessageBox);
            this.Controls.Add(this.TitleBar);
            this.Controls.Add(this.recordBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReactionForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "React to this error...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReactionForm_FormClosed);
            this.ResumeLayout(false);

        }
    }
}
