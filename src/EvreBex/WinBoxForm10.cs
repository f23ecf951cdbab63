using System.Drawing;
using System.Windows.Forms;

namespace EvreBex
{
    /// <summary>
    /// Windows 10 look: a white title bar with black text, a thin grey edge, a white message area
    /// and a grey button row.
    /// </summary>
    public class WinBoxForm10 : WinBoxForm98
    {
        public WinBoxForm10()
        {
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tableLayoutPanel1.Padding = new Padding(1);
            SetBackColor(this, Color.FromArgb(240, 240, 240));
            SetBackColor(tableLayoutPanel3, Color.White);
            tableLayoutPanel1.BackColor = Color.FromArgb(170, 170, 170);
            textTitleBar.GradientColorOne = Color.White;
            textTitleBar.GradientColorTwo = Color.White;
            textTitleBar.ForeColor = Color.Black;
            textTitleBar.Font = new Font("Segoe UI", 9F);
            TextMessageBox.Font = new Font("Segoe UI", 9F);
            button1.Font = button2.Font = button3.Font = new Font("Segoe UI", 9F);
            button1.BackColor = button2.BackColor = button3.BackColor = Color.FromArgb(225, 225, 225);
        }
    }
}
