using System.Drawing;
using System.Windows.Forms;

namespace EvreBex
{
    /// <summary>
    /// Windows 8 look: a flat, coloured frame with the title centred in black, around a white
    /// message area over a grey button row.
    /// </summary>
    public class WinBoxForm8 : WinBoxForm98
    {
        public WinBoxForm8()
        {
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tableLayoutPanel1.Padding = new Padding(3);
            SetBackColor(this, Color.FromArgb(240, 240, 240));
            SetBackColor(tableLayoutPanel3, Color.White);
            tableLayoutPanel1.BackColor = Color.FromArgb(107, 173, 246);
            textTitleBar.GradientColorOne = Color.FromArgb(107, 173, 246);
            textTitleBar.GradientColorTwo = Color.FromArgb(107, 173, 246);
            textTitleBar.ForeColor = Color.Black;
            textTitleBar.TextAlign = ContentAlignment.MiddleCenter;
            textTitleBar.Font = new Font("Segoe UI", 9F);
            TextMessageBox.Font = new Font("Segoe UI", 9F);
            button1.Font = button2.Font = button3.Font = new Font("Segoe UI", 9F);
            button1.BackColor = button2.BackColor = button3.BackColor = Color.FromArgb(225, 225, 225);
        }
    }
}
