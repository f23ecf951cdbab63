using System.Drawing;
using System.Windows.Forms;

namespace EvreBex
{
    /// <summary>
    /// Windows 3.1 look: a white dialog under a flat navy title bar with the title centred, and
    /// bold system text.
    /// </summary>
    public class WinBoxForm31 : WinBoxForm98
    {
        public WinBoxForm31()
        {
            SetBackColor(this, Color.White);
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
