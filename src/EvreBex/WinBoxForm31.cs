using System.Drawing;
using System.Windows.Forms;

namespace EvreBex
{
    /// <summary>
    /// Windows 3.1 look: a white dialog in a black frame under a flat navy title bar with the title
    /// centred, and bold system text on grey buttons.
    /// </summary>
    public class WinBoxForm31 : WinBoxForm98
    {
        public WinBoxForm31()
        {
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tableLayoutPanel1.Padding = new Padding(2);
            SetBackColor(this, Color.White);
            tableLayoutPanel1.BackColor = Color.Black;
            textTitleBar.GradientColorOne = Color.Navy;
            textTitleBar.GradientColorTwo = Color.Navy;
            textTitleBar.TextAlign = ContentAlignment.MiddleCenter;
            textTitleBar.Font = new Font("Arial", 9F, FontStyle.Bold);
            TextMessageBox.Font = new Font("Arial", 9F, FontStyle.Bold);
            button1.Font = button2.Font = button3.Font = new Font("Arial", 9F, FontStyle.Bold);
            button1.BackColor = button2.BackColor = button3.BackColor = Color.Silver;
        }
    }
}
