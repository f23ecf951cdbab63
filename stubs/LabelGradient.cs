// Stand-in for the LabelGradient control library, which no registry here serves: a Label that paints
// its background as a linear gradient from GradientColorOne to GradientColorTwo, inside a 3D border.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LabelGradient
{
    public class LabelGradient : Label
    {
        private Color gradientColorOne = Color.White;
        private Color gradientColorTwo = Color.White;
        private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
        private Border3DStyle borderStyle = Border3DStyle.Adjust;

        public Color GradientColorOne
        {
            get => gradientColorOne;
            set { gradientColorOne = value; Invalidate(); }
        }

        public Color GradientColorTwo
        {
            get => gradientColorTwo;
            set { gradientColorTwo = value; Invalidate(); }
        }

        public LinearGradientMode GradientMode
        {
            get => gradientMode;
            set { gradientMode = value; Invalidate(); }
        }

        public new Border3DStyle BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, gradientColorOne, gradientColorTwo, gradientMode))
                e.Graphics.FillRectangle(brush, r);
            ControlPaint.DrawBorder3D(e.Graphics, r, borderStyle);
        }
    }
}
