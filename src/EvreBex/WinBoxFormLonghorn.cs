using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvreBex
{
    /// <summary>
    /// Windows Longhorn look: a dark frame and a dark title bar shading down to slate, around a
    /// white message area over a light grey button row, with Segoe UI text.
    /// </summary>
    public class WinBoxFormLonghorn : WinBoxForm98
    {
        public WinBoxFormLonghorn()
        {
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tableLayoutPanel1.Padding = new Padding(3, 0, 3, 3);
            SetBackColor(this, Color.FromArgb(236, 236, 236));
            SetBackColor(tableLayoutPanel3, Color.White);
            tableLayoutPanel1.BackColor = Color.FromArgb(40, 44, 52);
            textTitleBar.GradientColorOne = Color.FromArgb(20, 20, 24);
            textTitleBar.GradientColorTwo = Color.FromArgb(84, 96, 118);
            textTitleBar.GradientMode = LinearGradientMode.Vertical;
            textTitleBar.Font = new Font("Segoe UI", 9F);
            TextMessageBox.Font = new Font("Segoe UI", 9F);
            button1.Font = button2.Font = button3.Font = new Font("Segoe UI", 9F);
            button1.BackColor = button2.BackColor = button3.BackColor = Color.FromArgb(245, 245, 245);
        }
    }
}
