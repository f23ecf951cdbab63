/*
 * Draws a borderless message dialog with a gradient title bar, an icon, a message and up to three
 * buttons, and can save a picture of itself as a PNG. On Load, the button texts are packed to the
 * left so empty slots disappear. The form is then widened for long button texts and sized to the
 * message, and SetBoundsCore keeps that sizing above MinimumSize. Shared handlers on all three
 * buttons set per-button focused and pressed flags, which the shared Paint handler reads to draw
 * each border. Saving goes through ScreenCapture, either from the title-bar menu via the save
 * dialog or directly through qSave, which shows, captures and closes the form in one call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvreBex
{
    public partial class WinBoxForm98 : Form
    {
        public string fileName = string.Empty;
        public string SaveFolder = string.Empty;
        public bool fitToScreen = false;

        public WinBoxForm98()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by IsButtonShowingEllipsis and read by Load right after each call. Because it is
        /// static, every instance of the form shares it.
        /// </summary>
        static int buttonWidth;

        /// <summary>
        /// Measures the text by giving it to a new, unparented Label and taking that label's
        /// PreferredWidth, not by inspecting the button's drawing. The result is left in
        /// buttonWidth, which Load reads instead of the returned bool.
        /// </summary>
        private static bool IsButtonShowingEllipsis(Button button)
        {
            Label l = new Label();
            l.Text = button.Text;
            buttonWidth = l.PreferredWidth;
            // Because the text may wrap, double-check that the ControlText 
            // width is larger than the button
            return buttonWidth > button.Width;
        }

        /// <summary>
        /// These are the Win32 message for a left press in the non-client area and the hit-test
        /// code for the caption. TextTitleBar_MouseDown sends them together.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Lets the borderless form be dragged by its gradient label. Capture is released first so
        /// the label no longer holds the mouse, then the window is told the press landed on its
        /// caption and Windows runs the move. Only the left button starts a drag, so a right-click
        /// still opens the label's context menu.
        /// </summary>
        private void TextTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Packs the button texts to the left and sizes the form. It is public so qSave can call it
        /// again after Show. Example: the texts "", "", "OK" move "OK" into button1, hide button2
        /// and button3, and set three columns.
        /// </summary>
        public void WinBoxForm98_Load(object sender, EventArgs e)
        {
            // With no text on any button, the whole button row goes. Its table is disposed, the
            // outer table keeps only the title and message rows, and the form loses 35 px of
            // height.
            if ((button1.Text == string.Empty) && (button2.Text == string.Empty) && (button3.Text == string.Empty))
            {
                button1.Visible = false;
                button2.Visible = false;
                button3.Visible = false;

                tableLayoutPanel6.Dispose();
                tableLayoutPanel2.RowCount = 2;
                this.Height -= 35;
            }
            else
            {
                // The minimum is raised to the designed client size only when buttons show. A
                // dialog without buttons keeps the designer's 221 by 107.
                MinimumSize = new Size(221, 152);

                // button1 is filled first from button2, otherwise from button3, and it takes that
                // button's Enabled state along with the text.
                if (button1.Text == string.Empty)
                {
                    if (button2.Text != string.Empty)
                    {
                        button1.Text = button2.Text;
                        button2.Text = string.Empty;
                        button2.Visible = false;
                        if (button2.Enabled == false)
                        {
                            button1.Enabled = false;
                        }
                        else
                        {
                            button1.Enabled = true;
                        }
                    }
                    else
                    {
                        if (button3.Text != string.Empty)
                        {
                            button1.Text = button3.Text;
                            button3.Text = string.Empty;
                            button3.Visible = false;
                            button2.Visible = false;
                            // Cuts the button table from the designer's five columns (button, 9 px
                            // gap, button, gap, button) to three.
                            tableLayoutPanel6.ColumnCount = 3;

                            // When the measured text is at least as wide as the button, the form
                            // widens by the shortfall plus 10 px. For example, 80 px of text on a
                            // 60 px button adds 30 px.
                            IsButtonShowingEllipsis(button1);
                            if (buttonWidth < button1.Width)
                            { }
                            else
                            {
                                this.Width += (buttonWidth - button1.Width) + 10;
                            }

                            if (button3.Enabled == false)
                            {
                                button1.Enabled = false;
                            }
                            else
                            {
                                button1.Enabled = true;
                            }

                        }
                        else
                        {
                            button1.Visible = false;
                            button2.Visible = false;
                            button3.Visible = false;

                            tableLayoutPanel6.Dispose();
                            tableLayoutPanel2.RowCount = 2;
                            this.Height -= 35;
                        }
                    }
                }

                // This second pass fills button2 from button3 when button2 has no text and still
                // shows. If button3 is empty too, only button1 remains and the table drops to one
                // column.
                if ((button2.Text == string.Empty) && (button2.Visible == true))
                {
                    if (button3.Text != string.Empty)
                    {
                        button2.Text = button3.Text;
                        button3.Text = string.Empty;
                        button3.Visible = false;
                        tableLayoutPanel6.ColumnCount = 3;

                        IsButtonShowingEllipsis(button2);
                        if (buttonWidth < button2.Width)
                        { }
                        else
                        {
                            // Same widening as for button1, but with a 30 px margin: 80 px of text
                            // on a 60 px button adds 50 px.
                            this.Width += (buttonWidth - button2.Width) + 30;
                        }

                        if (button3.Enabled == false)
                        {
                            button2.Enabled = false;
                        }
                        else
                        {
                            button2.Enabled = true;
                        }
                    }
                    else
                    {
                        button3.Visible = false;
                        button2.Visible = false;
                        tableLayoutPanel6.ColumnCount = 1;

                        // button1 is measured again now that it is the only button in the row.
                        IsButtonShowingEllipsis(button1);
                        if (buttonWidth < button1.Width)
                        { }
                        else
                        {
                            this.Width += (buttonWidth - button1.Width) + 10;
                        }
                    }
                }

                // button3 is hidden when it has no text but still shows, and the table is cut to
                // three columns.
                if ((button3.Text == string.Empty) && (button3.Visible == true))
                {
                    button3.Visible = false;
                    tableLayoutPanel6.ColumnCount = 3;
                }
            }

            // A message that fits keeps the width, with any widening for the button texts above;
            // a wider one widens the form to fit it. MinimumSize still clamps the height: a short
            // message cannot make the form shorter than 152 px when buttons show.
            if ((82 + TextMessageBox.PreferredWidth) < this.Width)
            { }
            else
            {
                // For example, a message with a preferred width of 300 px sets the form to 382 px
                // wide.
                this.Width = 82 + TextMessageBox.PreferredWidth;
            }

            // Both branches set the height to 82 px plus the message's preferred height, so a 40
            // px message asks for 122 px. SetBoundsCore then applies MinimumSize.
            if ((82 + TextMessageBox.PreferredHeight) < Height)
            {
                this.Height = 82 + TextMessageBox.PreferredHeight;
            }
            else
            {
                this.Height = 82 + TextMessageBox.PreferredHeight;
            }
        }

        /// <summary>
        /// Holds the form to its MinimumSize, as Windows does, so that the sizing in Load cannot make
        /// it shorter than its icon. Mono leaves that to a window manager.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Each side is raised to its minimum separately: a request of 250 by 122 against a
            // minimum of 221 by 152 becomes 250 by 152.
            base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
        }

        /// <summary>
        /// Runs the title-bar menu's shortcuts (Ctrl+S, Alt+F4) wherever the focus is in the dialog.
        /// Mono registers a menu item's shortcut only when the item already sits on a shown menu, so
        /// the menu's own shortcuts never fire there.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the whole key combination, modifiers included, so Ctrl+S matches the save
            // item but S alone falls through to the base handling.
            foreach (ToolStripItem item in contextMenuStrip1.Items)
            {
                if ((item is ToolStripMenuItem menuItem) && (menuItem.ShortcutKeys == keyData))
                {
                    menuItem.PerformClick();
                    // Returning true marks the key as handled, so the focused control does not
                    // also receive it.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Alt+F4 reaches this handler through ProcessCmdKey as well as through the menu.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The capture happens in FileOk, not here, so cancelling the dialog saves nothing.
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Raised when the user confirms a file name. The filter offers only PNG, and the image is
        /// written as PNG whatever extension the name has.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ScreenCapture sc = new ScreenCapture();

            sc.CaptureWindowToFile(this.Handle, saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
        }

        /// <summary>
        /// All three buttons share this handler. The focused button gets black right and bottom
        /// edges. A pressed button (pressedButton1, pressedButton2 or pressedButton3) gets a black
        /// inset border, 3 px on the left and top and 1 px on the right and bottom.
        /// </summary>
        private void button1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The cast and the Name tests tie this handler to the three designer buttons. A
            // renamed button falls through every branch and gets no frame from here.
            System.Windows.Forms.Button senderObject = (System.Windows.Forms.Button)sender;

            System.Drawing.Rectangle r = senderObject.ClientRectangle;

            // An unfocused button gets a plain white outset frame on all four sides.
            if (!((focusedButton1 && senderObject.Name == "button1") || (focusedButton2 && senderObject.Name == "button2") || (focusedButton3 && senderObject.Name == "button3")))
            {
                ControlPaint.DrawBorder(e.Graphics, r,
          Color.White, 1, System.Windows.Forms.ButtonBorderStyle.Outset,
          Color.White, 1, System.Windows.Forms.ButtonBorderStyle.Outset,
          Color.White, 1, System.Windows.Forms.ButtonBorderStyle.Outset,
          Color.White, 1, System.Windows.Forms.ButtonBorderStyle.Outset);
            }
            else
            {
                if (!(!focusedButton1 && !focusedButton2) || focusedButton3)
                {
                    ControlPaint.DrawBorder(e.Graphics, r,
          Color.White, 1, System.Windows.Forms.ButtonBorderStyle.Outset,
          Color.White, 1, System.Windows.Forms.ButtonBorderStyle.Outset,
          Color.Black, 1, System.Windows.Forms.ButtonBorderStyle.Outset,
          Color.Black, 1, System.Windows.Forms.ButtonBorderStyle.Outset);
                }
            }

            // The pressed border is drawn after the focus or plain frame, so it lies on top of it.
            if (((pressedButton1 == true) && (senderObject.Name == "button1")))
            {
                ControlPaint.DrawBorder(e.Graphics, r,
            Color.Black, 3, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 3, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 1, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 1, System.Windows.Forms.ButtonBorderStyle.Inset);
            }
            else if ((pressedButton2 == true) && (senderObject.Name == "button2"))
            {
                ControlPaint.DrawBorder(e.Graphics, r,
            Color.Black, 3, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 3, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 1, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 1, System.Windows.Forms.ButtonBorderStyle.Inset);
            }
            else if ((pressedButton3 == true) && (senderObject.Name == "button3"))
            {
                ControlPaint.DrawBorder(e.Graphics, r,
            Color.Black, 3, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 3, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 1, System.Windows.Forms.ButtonBorderStyle.Inset,
            Color.Black, 1, System.Windows.Forms.ButtonBorderStyle.Inset);
            }
        }

        /// <summary>
        /// The focusedButton flags follow Enter and Leave. The pressedButton flags are true while the
        /// mouse button or Space is held on that button.
        /// </summary>
        bool focusedButton1 = false;
        bool focusedButton2 = false;
        bool focusedButton3 = false;

        bool pressedButton1 = false;
        bool pressedButton2 = false;
        bool pressedButton3 = false;

        /// <summary>
        /// Dispatches on Name as Paint does. Refresh repaints at once so the new frame shows before
        /// the next event, and Invalidate then queues one more paint.
        /// </summary>
        private void button1_Enter(object sender, EventArgs e)
        {
            System.Windows.Forms.Button senderObject = (System.Windows.Forms.Button)sender;

            if (senderObject.Name == "button1")
            {
                focusedButton1 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if (senderObject.Name == "button2")
            {
                focusedButton2 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if (senderObject.Name == "button3")
            {
                focusedButton3 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
        }

        /// <summary>
        /// Clears the flag that Enter set, so Paint falls back to the plain white frame.
        /// </summary>
        private void button1_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.Button senderObject = (System.Windows.Forms.Button)sender;

            if (senderObject.Name == "button1")
            {
                focusedButton1 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if (senderObject.Name == "button2")
            {
                focusedButton2 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if (senderObject.Name == "button3")
            {
                focusedButton3 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
        }

        private void button1_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// MouseDown fires for any mouse button, so a right or middle press also draws the pressed
        /// border until MouseUp.
        /// </summary>
        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Button senderObject = (System.Windows.Forms.Button)sender;

            if (senderObject.Name == "button1")
            {
                pressedButton1 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if (senderObject.Name == "button2")
            {
                pressedButton2 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if (senderObject.Name == "button3")
            {
                pressedButton3 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
        }

        private void button1_MouseUp(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Button senderObject = (System.Windows.Forms.Button)sender;

            if (senderObject.Name == "button1")
            {
                pressedButton1 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if (senderObject.Name == "button2")
            {
                pressedButton2 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if (senderObject.Name == "button3")
            {
                pressedButton3 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
        }

        /// <summary>
        /// Only Space sets the pressed flag. Enter and all other keys leave the flags as they are,
        /// and KeyUp clears the flag only on Space.
        /// </summary>
        private void button1_KeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.Button senderObject = (System.Windows.Forms.Button)sender;

            if ((senderObject.Name == "button1") && (e.KeyCode == Keys.Space))
            {
                pressedButton1 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if ((senderObject.Name == "button2") && (e.KeyCode == Keys.Space))
            {
                pressedButton2 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if ((senderObject.Name == "button3") && (e.KeyCode == Keys.Space))
            {
                pressedButton3 = true;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
        }

        private void button1_KeyUp(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.Button senderObject = (System.Windows.Forms.Button)sender;

            if ((senderObject.Name == "button1") && (e.KeyCode == Keys.Space))
            {
                pressedButton1 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if ((senderObject.Name == "button2") && (e.KeyCode == Keys.Space))
            {
                pressedButton2 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
            else if ((senderObject.Name == "button3") && (e.KeyCode == Keys.Space))
            {
                pressedButton3 = false;
                senderObject.Refresh();
                senderObject.Invalidate();
            }
        }

        /// <summary>
        /// Renders the dialog to an image file without user action. It shows the form, pumps the
        /// message queue 10,000 times so the form paints, captures it, pumps again and closes it.
        /// </summary>
        public void qSave(String fileName, String folderName)
        {
            Show();
            int i = 0;
            do
            {
                Application.DoEvents();
                i++;
            }
            while (i != 10000);

            // Load already ran once through Show, so this call runs the packing and sizing a
            // second time on the current texts.
            WinBoxForm98_Load(this, EventArgs.Empty);

            ScreenCapture sc = new ScreenCapture();

            // The path is joined with a plain backslash. No ".png" is added, so fileName must carry
            // its own extension.
            string filePath = folderName + "\\" + fileName;

            sc.CaptureWindowToFile(this.Handle, filePath, System.Drawing.Imaging.ImageFormat.Png);

            i = 0;
            do
            {
                Application.DoEvents();
                ++i;
            }
            while (i != 10000);

            // Closing a modeless form disposes it, so the instance cannot be shown again after
            // qSave.
            Close();
        }

        private void WinBoxForm98_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gives a part of the dialog and every panel inside it one background colour. The system
        /// styles that derive from this form use it, since each panel here sets its own colour.
        /// </summary>
        protected static void SetBackColor(Control part, Color color)
        {
            // Recurses only into Panel children. TableLayoutPanel derives from Panel, so the
            // nested tables are covered, while labels, buttons and the picture box keep their own
            // colours.
            part.BackColor = color;
            foreach (Control child in part.Controls)
            {
                if (child is Panel)
                {
                    SetBackColor(child, color);
                }
            }
        }

        /// <summary>
        /// Builds a fresh form of this one's system style from its title, gradient colours,
        /// message, button texts and icon, shows it, then closes this one. The new form runs its
        /// own Load on Show, so the packing is redone from the copied texts.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CreateInstance on GetType builds the runtime style, which may be a derived form, and
            // needs that type to have a public parameterless constructor.
            WinBoxForm98 copy = (WinBoxForm98)Activator.CreateInstance(GetType());
            copy.textTitleBar.Text = textTitleBar.Text;
            copy.textTitleBar.GradientColorOne = textTitleBar.GradientColorOne;
            copy.textTitleBar.GradientColorTwo = textTitleBar.GradientColorTwo;
            copy.TextMessageBox.Text = TextMessageBox.Text;
            copy.button1.Text = button1.Text;
            copy.button2.Text = button2.Text;
            copy.button3.Text = button3.Text;
            // Image is a reference type, so both forms point to one Image object.
            copy.ImageIcon.Image = ImageIcon.Image;
            copy.Show();
            Close();
        }
    }
}
