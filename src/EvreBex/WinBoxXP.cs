using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvreBex
{
    /// <summary>
    /// Windows XP look: a beige dialog in a blue frame under a blue title bar that shades from top
    /// to bottom, with a Trebuchet title and Tahoma text.
    /// </summary>
    public class WinBoxXP : WinBoxForm98
    {
        public WinBoxXP()
        {
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tableLayoutPanel1.Padding = new Padding(3, 0, 3, 3);
            SetBackColor(this, Color.FromArgb(236, 233, 216));
            tableLayoutPanel1.BackColor = Color.FromArgb(0, 84, 227);
            textTitleBar.GradientColorOne = Color.FromArgb(61, 149, 255);
            textTitleBar.GradientColorTwo = Color.FromArgb(0, 84, 227);
            textTitleBar.GradientMode = LinearGradientMode.Vertical;
            textTitleBar.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            TextMessageBox.Font = new Font("Tahoma", 8.25F);
            button1.Font = button2.Font = button3.Font = new Font("Tahoma", 8.25F);
            button1.BackColor = button2.BackColor = button3.BackColor = Color.FromArgb(244, 244, 240);
        }
    }
}
