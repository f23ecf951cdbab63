using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreBex
{
    /// <summary>
    /// Takes a picture of one window as it shows on the screen.
    /// </summary>
    public class ScreenCapture
    {
        /// <summary>
        /// Saves the window's on-screen pixels to the file in the given format. The window is raised
        /// and repainted first, since another window, such as the save dialog that asked for the
        /// file name, may cover it. The file is written through a stream, so a path joined with
        /// backslashes is mapped like any other managed file access.
        /// </summary>
        public void CaptureWindowToFile(IntPtr handle, string filename, ImageFormat format)
        {
            Control window = Control.FromHandle(handle);
            window.BringToFront();
            window.Refresh();
            Application.DoEvents();
            using (Image img = CaptureRectangle(window.RectangleToScreen(window.ClientRectangle)))
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                img.Save(fs, format);
            }
        }

        private static Image CaptureRectangle(Rectangle bounds)
        {
            Bitmap bmp = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return bmp;
        }
    }
}
