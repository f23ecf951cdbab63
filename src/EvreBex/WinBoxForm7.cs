using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvreBex
{
    /// <summary>
    /// Windows 7 look: a glass frame, shapedPanel1, holds the title and frames a white message area
    /// over a grey button row. The title bar takes the frame's colour, so a Vista row that darkens
    /// shapedPanel1 darkens the whole frame. The frame is 3 px wide, as the form is sized to its
    /// message with only that much to spare.
    /// </summary>
    public class WinBoxForm7 : WinBoxForm98
    {
        public Panel shapedPanel1;

        public WinBoxForm7()
        {
            shapedPanel1 = new Panel();
            shapedPanel1.Dock = DockStyle.Fill;
            shapedPanel1.Padding = new Padding(3, 0, 3, 3);
            shapedPanel1.BackColorChanged += new EventHandler(shapedPanel1_BackColorChanged);
            Controls.Remove(tableLayoutPanel1);
            shapedPanel1.Controls.Add(tableLayoutPanel1);
            Controls.Add(shapedPanel1);

            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            SetBackColor(tableLayoutPanel1, Color.FromArgb(240, 240, 240));
            SetBackColor(tableLayoutPanel3, Color.White);
            textTitleBar.Font = new Font("Segoe UI", 9F);
            TextMessageBox.Font = new Font("Segoe UI", 9F);
            button1.Font = button2.Font = button3.Font = new Font("Segoe UI", 9F);
            button1.BackColor = button2.BackColor = button3.BackColor = Color.FromArgb(236, 236, 236);
            shapedPanel1.BackColor = Color.FromArgb(185, 209, 234);
        }

        /// <summary>
        /// A copy made from the title-bar menu carries only the title's colours, so the frame takes
        /// its colour back from the title before the dialog shows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            shapedPanel1.BackColor = textTitleBar.GradientColorOne;
            base.OnLoad(e);
        }

        private void shapedPanel1_BackColorChanged(object sender, EventArgs e)
        {
            Color glass = shapedPanel1.BackColor;
            textTitleBar.GradientColorOne = glass;
            textTitleBar.GradientColorTwo = ControlPaint.Light(glass);
            textTitleBar.ForeColor = glass.GetBrightness() < 0.5F ? Color.White : Color.Black;
        }
    }
}
