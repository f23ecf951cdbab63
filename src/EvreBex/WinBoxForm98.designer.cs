namespace EvreBex
{
    public partial class WinBoxForm98
    {
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        public System.Windows.Forms.Label TextMessageBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.PictureBox ImageIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        public LabelGradient.LabelGradient textTitleBar;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public System.Windows.Forms.Button button1;

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinBoxForm98));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            TextMessageBox = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            ImageIcon = new System.Windows.Forms.PictureBox();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            button3 = new System.Windows.Forms.Button();
            textTitleBar = new LabelGradient.LabelGradient();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ImageIcon).BeginInit();
            tableLayoutPanel6.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(221, 152);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel6, 0, 2);
            tableLayoutPanel2.Controls.Add(textTitleBar, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            tableLayoutPanel2.Size = new System.Drawing.Size(217, 148);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 1, 0);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel5, 0, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 23);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(217, 80);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(TextMessageBox, 0, 1);
            tableLayoutPanel4.Controls.Add(panel1, 0, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(69, 0);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(148, 80);
            tableLayoutPanel4.TabIndex = 3;
            // 
            // TextMessageBox
            // 
            TextMessageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            TextMessageBox.Location = new System.Drawing.Point(3, 7);
            TextMessageBox.Name = "TextMessageBox";
            TextMessageBox.Size = new System.Drawing.Size(142, 73);
            TextMessageBox.TabIndex = 4;
            TextMessageBox.Text = "Message Box";
            // 
            // panel1
            // 
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(142, 1);
            panel1.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(panel2, 0, 0);
            tableLayoutPanel5.Controls.Add(ImageIcon, 0, 1);
            tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new System.Drawing.Size(69, 78);
            tableLayoutPanel5.TabIndex = 4;
            // 
            // panel2
            // 
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Margin = new System.Windows.Forms.Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(69, 8);
            panel2.TabIndex = 0;
            // 
            // ImageIcon
            // 
            ImageIcon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ImageIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            ImageIcon.Location = new System.Drawing.Point(15, 8);
            ImageIcon.Margin = new System.Windows.Forms.Padding(0);
            ImageIcon.Name = "ImageIcon";
            ImageIcon.Size = new System.Drawing.Size(54, 54);
            ImageIcon.TabIndex = 3;
            ImageIcon.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            tableLayoutPanel6.ColumnCount = 5;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel6.Controls.Add(button1, 0, 0);
            tableLayoutPanel6.Controls.Add(button2, 2, 0);
            tableLayoutPanel6.Controls.Add(button3, 4, 0);
            tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel6.Location = new System.Drawing.Point(9, 103);
            tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.Padding = new System.Windows.Forms.Padding(0, 11, 0, 11);
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new System.Drawing.Size(199, 45);
            tableLayoutPanel6.TabIndex = 2;
            // 
            // button1
            // 
            button1.Dock = System.Windows.Forms.DockStyle.Fill;
            button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            button1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button1.Location = new System.Drawing.Point(0, 11);
            button1.Margin = new System.Windows.Forms.Padding(0);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(60, 23);
            button1.TabIndex = 0;
            button1.UseVisualStyleBackColor = true;
            button1.Paint += new System.Windows.Forms.PaintEventHandler(button1_Paint);
            button1.Enter += new System.EventHandler(button1_Enter);
            button1.KeyDown += new System.Windows.Forms.KeyEventHandler(button1_KeyDown);
            button1.KeyUp += new System.Windows.Forms.KeyEventHandler(button1_KeyUp);
            button1.Leave += new System.EventHandler(button1_Leave);
            button1.MouseDown += new System.Windows.Forms.MouseEventHandler(button1_MouseDown);
            button1.MouseHover += new System.EventHandler(button1_MouseHover);
            button1.MouseUp += new System.Windows.Forms.MouseEventHandler(button1_MouseUp);
            // 
            // button2
            // 
            button2.Dock = System.Windows.Forms.DockStyle.Fill;
            button2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            button2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button2.Location = new System.Drawing.Point(69, 11);
            button2.Margin = new System.Windows.Forms.Padding(0);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(60, 23);
            button2.TabIndex = 0;
            button2.UseVisualStyleBackColor = true;
            button2.Paint += new System.Windows.Forms.PaintEventHandler(button1_Paint);
            button2.Enter += new System.EventHandler(button1_Enter);
            button2.KeyDown += new System.Windows.Forms.KeyEventHandler(button1_KeyDown);
            button2.KeyUp += new System.Windows.Forms.KeyEventHandler(button1_KeyUp);
            button2.Leave += new System.EventHandler(button1_Leave);
            button2.MouseDown += new System.Windows.Forms.MouseEventHandler(button1_MouseDown);
            button2.MouseHover += new System.EventHandler(button1_MouseHover);
            button2.MouseUp += new System.Windows.Forms.MouseEventHandler(button1_MouseUp);
            // 
            // button3
            // 
            button3.Dock = System.Windows.Forms.DockStyle.Fill;
            button3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            button3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button3.Location = new System.Drawing.Point(138, 11);
            button3.Margin = new System.Windows.Forms.Padding(0);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(61, 23);
            button3.TabIndex = 0;
            button3.UseVisualStyleBackColor = true;
            button3.Paint += new System.Windows.Forms.PaintEventHandler(button1_Paint);
            button3.Enter += new System.EventHandler(button1_Enter);
            button3.KeyDown += new System.Windows.Forms.KeyEventHandler(button1_KeyDown);
            button3.KeyUp += new System.Windows.Forms.KeyEventHandler(button1_KeyUp);
            button3.Leave += new System.EventHandler(button1_Leave);
            button3.MouseDown += new System.Windows.Forms.MouseEventHandler(button1_MouseDown);
            button3.MouseHover += new System.EventHandler(button1_MouseHover);
            button3.MouseUp += new System.Windows.Forms.MouseEventHandler(button1_MouseUp);
            // 
            // textTitleBar
            // 
            textTitleBar.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            textTitleBar.ContextMenuStrip = contextMenuStrip1;
            textTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            textTitleBar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            textTitleBar.ForeColor = System.Drawing.Color.White;
            textTitleBar.GradientColorOne = System.Drawing.Color.Navy;
            textTitleBar.GradientColorTwo = System.Drawing.Color.CornflowerBlue;
            textTitleBar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            textTitleBar.Location = new System.Drawing.Point(0, 0);
            textTitleBar.Margin = new System.Windows.Forms.Padding(0);
            textTitleBar.Name = "textTitleBar";
            textTitleBar.Size = new System.Drawing.Size(217, 23);
            textTitleBar.TabIndex = 3;
            textTitleBar.Text = "Title Bar";
            textTitleBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            textTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(TextTitleBar_MouseDown);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { saveToolStripMenuItem, refreshToolStripMenuItem, closeToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(146, 48);
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            saveToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            saveToolStripMenuItem.Text = "&Save";
            saveToolStripMenuItem.Click += new System.EventHandler(saveToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            refreshToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            refreshToolStripMenuItem.Text = "&Refresh";
            refreshToolStripMenuItem.Click += new System.EventHandler(refreshToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            closeToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            closeToolStripMenuItem.Text = "&Close";
            closeToolStripMenuItem.Click += new System.EventHandler(closeToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.Filter = "PNG Files (.png)|*.png";
            saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialog1_FileOk);
            // 
            // WinBoxForm98
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ClientSize = new System.Drawing.Size(221, 152);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(221, 107);
            Name = "WinBoxForm98";
            Load += new System.EventHandler(WinBoxForm98_Load);
            Shown += new System.EventHandler(WinBoxForm98_Shown);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ImageIcon).EndInit();
            tableLayoutPanel6.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
