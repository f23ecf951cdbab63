/*
 * Drives the error dialogs the way a user would, and checks what they show. Rows go into a
 * DataImport form as tab-separated text: user, system, title, message, three button texts and the
 * button to disable. The rows are then selected and previewed, and Gui helpers answer the modal
 * windows that appear. Other tests build a dialog directly, fill its title, message and buttons,
 * and check button packing, the pressed look of a button, saving as PNG and the title bar's menu.
 * Some checks read real screen pixels, so those dialogs must be shown on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreBex;
using Xunit;

namespace ErrorDesigner.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Runs parallel to Styles: Systems[i] is a row's system name, and Styles[i] is the dialog
        /// class the preview is expected to open for it.
        /// </summary>
        static readonly string[] Systems = { "Windows 3.1", "Windows 95", "Windows NT 4", "Windows 98", "Windows 98 SE", "Windows NT 5", "Windows 2000", "Windows ME", "Windows XP", "Windows Longhorn", "Windows Vista", "Windows 7", "Windows 8", "Windows 8.1", "Windows 10" };

        /// <summary>
        /// Windows 95 to ME share WinBoxForm98, Vista and 7 share WinBoxForm7, and 8 and 8.1 share
        /// WinBoxForm8.
        /// </summary>
        static readonly Type[] Styles = { typeof(WinBoxForm31), typeof(WinBoxForm98), typeof(WinBoxForm98), typeof(WinBoxForm98), typeof(WinBoxForm98), typeof(WinBoxForm98), typeof(WinBoxForm98), typeof(WinBoxForm98), typeof(WinBoxXP), typeof(WinBoxFormLonghorn), typeof(WinBoxForm7), typeof(WinBoxForm7), typeof(WinBoxForm8), typeof(WinBoxForm8), typeof(WinBoxForm10) };

        static DataImport Import(string rows)
        {
            DataImport form = new DataImport();
            // Each line of rows is one grid row whose fields are split on tabs; a trailing tab
            // leaves the last field empty.
            form.myData = rows;
            form.Show();
            Gui.Pump();
            // Clears whatever the grid selects on load, so that each test previews only the rows
            // or cells it selects itself.
            form.dataGridViewX1.ClearSelection();
            return form;
        }

        /// <summary>
        /// Clicks Preview, closes each icon picker with its close box and answers each message box
        /// with OK. Returns the messages and the dialogs that opened, by title.
        /// </summary>
        static Dictionary<string, WinBoxForm98> Preview(DataImport form, List<string> messages)
        {
            // Forms open before the click are remembered, so that only the dialogs this preview
            // opened are returned.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Gui.Run(() => Gui.ClickItem(form, "Preview"), f =>
            {
                // Closing the picker instead of choosing a tile still lets the preview go on;
                // IconTests shows that the icon is then left transparent.
                if (f is IconSelectionV3)
                {
                    f.Close();
                }
                else if (!(f is WinBoxForm98))
                {
                    // Preview dialogs are not modal windows to answer; only message boxes reach
                    // this branch, and their text is collected for the test.
                    messages.Add(Gui.MessageText(f));
                    Gui.Click(f, "OK");
                }
                return true;
            });
            Gui.Pump();
            // ToDictionary throws on two dialogs with the same title, so every test gives each
            // previewed row a distinct title.
            return Application.OpenForms.OfType<WinBoxForm98>().Where(d => !before.Contains(d)).ToDictionary(d => d.textTitleBar.Text);
        }

        static void CloseAll(DataImport form, IEnumerable<Form> dialogs)
        {
            foreach (Form dialog in dialogs.ToList())
                dialog.Close();
            form.Close();
        }

        static WinBoxForm98 Show(WinBoxForm98 dialog, string b1, string b2, string b3, Point at)
        {
            dialog.textTitleBar.Text = "Title";
            dialog.TextMessageBox.Text = "Something went wrong here.";
            dialog.button1.Text = b1;
            dialog.button2.Text = b2;
            dialog.button3.Text = b3;
            // Manual placement makes Location take effect, so tests can put the dialog where they
            // read pixels.
            dialog.StartPosition = FormStartPosition.Manual;
            dialog.Location = at;
            dialog.Show();
            // Pumping lets the Shown and layout work run; the packing test shows that button texts
            // are packed by then.
            Gui.Pump();
            return dialog;
        }

        static Color ScreenPixel(Control control, int x, int y)
        {
            using (Bitmap pixel = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(pixel))
            {
                // CopyFromScreen reads what is actually on the display, so the result depends on
                // the control being visible and uncovered at that point.
                g.CopyFromScreen(control.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
                return pixel.GetPixel(0, 0);
            }
        }

        static void Raise(Control control, string handler, EventArgs e)
        {
            // The On... methods are protected, so they are reached by reflection. Invoke on the
            // virtual base method still runs the control's own override, which is how a dialog
            // button's pressed drawing is exercised.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            // A pause of 100 ms gives the repaint time to reach the screen before ScreenPixel
            // reads it.
            Gui.Pump(100);
        }

        [Fact]
        public void PreviewShowsEachSystemInItsStyle()
        {
            // Each row uses its system name as its title too, so the returned dialogs can be
            // looked up by system; for "Windows 95" the message is "M Windows 95".
            DataImport form = Import(string.Concat(Systems.Select(s => "u\t" + s + "\t" + s + "\tM " + s + "\tOK\tNo\tHelp\t\n")));
            for (int i = 0; i < Systems.Length; i++)
                form.dataGridViewX1.Rows[i].Selected = true;
            Dictionary<string, WinBoxForm98> dialogs = Preview(form, new List<string>());
            // All 15 rows are valid, so there is one dialog per system and no message box.
            Assert.Equal(Systems.Length, dialogs.Count);
            for (int i = 0; i < Systems.Length; i++)
            {
                WinBoxForm98 dialog = dialogs[Systems[i]];
                Assert.Equal(Styles[i], dialog.GetType());
                Assert.Equal("M " + Systems[i], dialog.TextMessageBox.Text);
                Assert.Equal(new[] { "OK", "No", "Help" }, new[] { dialog.button1.Text, dialog.button2.Text, dialog.button3.Text });
                Assert.NotNull(dialog.ImageIcon.Image);
            }
            // 95 and NT 4 have a flat title bar; Vista is Windows 7 with a dark glass frame.
            Assert.Equal(dialogs["Windows 95"].textTitleBar.GradientColorOne, dialogs["Windows 95"].textTitleBar.GradientColorTwo);
            // Windows 98, unlike 95, draws its title bar with two different gradient colours.
            Assert.NotEqual(dialogs["Windows 98"].textTitleBar.GradientColorOne, dialogs["Windows 98"].textTitleBar.GradientColorTwo);
            Color vista = ((WinBoxForm7)dialogs["Windows Vista"]).shapedPanel1.BackColor;
            Assert.Equal(Color.FromArgb(49, 52, 55).ToArgb(), vista.ToArgb());
            // GetBrightness gives HSL lightness, so the Vista frame must be darker than the one
            // that Windows 7 uses.
            Assert.True(vista.GetBrightness() < ((WinBoxForm7)dialogs["Windows 7"]).shapedPanel1.BackColor.GetBrightness());
            CloseAll(form, dialogs.Values);
        }

        [Fact]
        public void PreviewGreysDisabledButtonPacksLoneButtonAndNamesInvalidRow()
        {
            // Row 1 names Button 2 in its last field to disable it. Row 2's system is not in the
            // list, and row 3 gives only a third button text.
            DataImport form = Import("u\tWindows XP\tGrey\tM\tOK\tNo\tHelp\tButton 2\nu\tWindows 11\tBad\tM\tOK\t\t\t\nu\tWindows 7\tLone\tM\t\t\tRetry\t\n");
            for (int i = 0; i < 3; i++)
                form.dataGridViewX1.Rows[i].Selected = true;
            List<string> messages = new List<string>();
            Dictionary<string, WinBoxForm98> dialogs = Preview(form, messages);
            // The row with the invalid system opens no dialog; the other two do.
            Assert.Equal(new[] { "Grey", "Lone" }, dialogs.Keys.OrderBy(k => k));
            // Rows are counted from 1 in the message, so the second grid row is reported as row 2;
            // Assert.Single also checks that only one message box appeared.
            Assert.Contains("You have an invalid OS in row 2.", Assert.Single(messages));
            WinBoxForm98 grey = dialogs["Grey"];
            // Only the button named in the last field is disabled.
            Assert.Equal(new[] { true, false, true }, new[] { grey.button1.Enabled, grey.button2.Enabled, grey.button3.Enabled });
            WinBoxForm98 lone = dialogs["Lone"];
            Assert.Equal("Retry", lone.button1.Text);
            // Retry moves from the third slot into button1, and the two empty slots are hidden.
            Assert.Equal(new[] { true, false, false }, new[] { lone.button1.Visible, lone.button2.Visible, lone.button3.Visible });
            // The lone button's right edge in screen coordinates stays left of the dialog's
            // horizontal middle, so the packing also moves it left and does not only rename it.
            Assert.True(lone.button1.PointToScreen(Point.Empty).X + lone.button1.Width < lone.Left + lone.Width / 2);
            CloseAll(form, dialogs.Values);
        }

        [Fact]
        public void PreviewFromCellsPreviewsTheirRows()
        {
            DataImport form = Import("u\tWindows 98\tA\tM\tOK\t\t\t\nu\tWindows XP\tB\tM\tOK\t\t\t\nu\tWindows 10\tC\tM\tOK\t\t\t\n");
            // Grid indexers are [column, row]: these select the title cell of row 0 and a button
            // cell of row 2.
            form.dataGridViewX1[2, 0].Selected = true;
            form.dataGridViewX1[4, 2].Selected = true;
            Dictionary<string, WinBoxForm98> dialogs = Preview(form, new List<string>());
            // A row counts as selected when any of its cells is, and row 1 (B) has none.
            Assert.Equal(new[] { "A", "C" }, dialogs.Keys.OrderBy(k => k));
            CloseAll(form, dialogs.Values);
        }

        [Fact]
        public void PreviewOfTheNewRowAloneAsksForARow()
        {
            DataImport form = Import("u\tWindows 98\tA\tM\tOK\t\t\t\n");
            // With one data row, index 1 is the grid's empty row for new entries.
            form.dataGridViewX1[0, 1].Selected = true;
            List<string> messages = new List<string>();
            Assert.Empty(Preview(form, messages));
            // Selecting only that row counts as no selection: one message box and no dialog.
            Assert.Equal(new[] { "You need to have a row selected in order to use this function." }, messages);
            form.Close();
        }

        /// <summary>
        /// Save from the title's menu and Ctrl+S from a button both write a PNG of the dialog, even
        /// where the save dialog covers it.
        /// </summary>
        [Fact]
        public void SaveAndCtrlSWritePngOfTheDialog()
        {
            WinBoxForm98 dialog = Show(new WinBoxForm98(), "OK", "", "", new Point(500, 450));
            // This makes the title bar one colour, so the pixel read near its right end does not
            // depend on where in the gradient it falls.
            dialog.textTitleBar.GradientColorTwo = dialog.textTitleBar.GradientColorOne;
            string folder = Path.Combine(Path.GetTempPath(), "dialog-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Each call saves to a different file name in the same temporary folder, so the two
            // saves can be checked one after the other.
            Action<string> answer = name => Gui.Run(() =>
            {
                if (name == "menu.png")
                    dialog.textTitleBar.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "&Save").PerformClick();
                else
                    typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog.button1, new object[] { new Message(), Keys.Control | Keys.S });
            }, box =>
            {
                // The editable combo box of the save dialog takes the full path, so the folder the
                // dialog opens in does not matter.
                Gui.Find<ComboBox>(box).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(folder, name);
                Gui.Click(box, "Save");
                return true;
            });
            foreach (string name in new[] { "menu.png", "key.png" })
            {
                answer(name);
                using (Bitmap png = new Bitmap(Path.Combine(folder, name)))
                {
                    // The image covers the whole window, frame included, not only its client area.
                    Assert.Equal(dialog.Size, png.Size);
                    Assert.Equal(Color.Navy.ToArgb(), png.GetPixel(png.Width - 10, 10).ToArgb());
                    Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), png.GetPixel(png.Width - 4, 30).ToArgb());
                }
            }
            dialog.Close();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void QSaveWritesPngOfTheDialogAndCloses()
        {
            // The dialog is never shown here, so the expected colours come from qSave alone.
            WinBoxForm98 dialog = new WinBoxXP();
            dialog.textTitleBar.Text = "Batch";
            dialog.TextMessageBox.Text = "Saved without a question.";
            dialog.button1.Text = "OK";
            string folder = Path.Combine(Path.GetTempPath(), "dialog-qsave-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            dialog.qSave("a1.png", folder);
            // qSave disposes the dialog after writing the file, so a batch needs no Close call.
            Assert.True(dialog.IsDisposed);
            using (Bitmap png = new Bitmap(Path.Combine(folder, "a1.png")))
            {
                Assert.Equal(dialog.Size, png.Size);
                // The test expects the bottom middle to have one colour and the left edge another;
                // both are exact ARGB values from the XP style.
                Assert.Equal(Color.FromArgb(236, 233, 216).ToArgb(), png.GetPixel(png.Width / 2, png.Height - 5).ToArgb());
                Assert.Equal(Color.FromArgb(0, 84, 227).ToArgb(), png.GetPixel(1, png.Height / 2).ToArgb());
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The rebuilt copy keeps the system style, Vista's dark glass included.
        /// </summary>
        [Fact]
        public void TitleMenuRebuildsACopyAndCloses()
        {
            WinBoxForm7 vista = new WinBoxForm7();
            // The test sets the Vista colour itself and then checks that the Refresh copy keeps
            // it.
            vista.shapedPanel1.BackColor = Color.FromArgb(49, 52, 55);
            WinBoxForm98 dialog = Show(vista, "", "", "Retry", new Point(0, 0));
            ToolStripItemCollection items = dialog.textTitleBar.ContextMenuStrip.Items;
            // The menu order is fixed: Refresh is items[1] and Close is items[2], as used below.
            Assert.Equal(new[] { "&Save", "&Refresh", "&Close" }, items.Cast<ToolStripItem>().Select(i => i.Text));
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            items[1].PerformClick();
            Gui.Pump();
            // Assert.Single with a predicate also proves that Refresh opens exactly one new
            // dialog.
            WinBoxForm7 copy = (WinBoxForm7)Assert.Single(Application.OpenForms.OfType<WinBoxForm98>(), f => !before.Contains(f));
            Assert.True(dialog.IsDisposed);
            Assert.True(copy.Visible);
            Assert.Equal(new[] { "Title", "Something went wrong here.", "Retry" }, new[] { copy.textTitleBar.Text, copy.TextMessageBox.Text, copy.button1.Text });
            Assert.Equal(Color.FromArgb(49, 52, 55), copy.shapedPanel1.BackColor);
            // On the dark frame, the copy's title text is white.
            Assert.Equal(Color.White, copy.textTitleBar.ForeColor);
            copy.textTitleBar.ContextMenuStrip.Items[2].PerformClick();
            Gui.Pump();
            Assert.True(copy.IsDisposed);
        }

        [Fact]
        public void ButtonsShowPressedBorderWhileMouseOrSpaceHolds()
        {
            // WinBoxForm10 is used so that the pressed state shows as a black pixel at x = 2,
            // halfway down the button.
            WinBoxForm98 dialog = Show(new WinBoxForm10(), "OK", "No", "Help", new Point(0, 0));
            Button button = dialog.button2;
            Func<bool> pressed = () => ScreenPixel(button, 2, button.Height / 2).ToArgb() == Color.Black.ToArgb();
            Assert.False(pressed());
            Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.True(pressed());
            Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.False(pressed());
            // Enter does not press the button, so a black pixel after Enter would mean the wrong
            // key is handled.
            Raise(button, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.False(pressed());
            Raise(button, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Assert.True(pressed());
            Raise(button, "OnKeyUp", new KeyEventArgs(Keys.Space));
            Assert.False(pressed());
            dialog.Close();
        }

        /// <summary>
        /// The packing moves each text into the lowest free slot with its button's disabled state
        /// (marked *), hides the rest (-), and removes the button row (x) when no text is given.
        /// </summary>
        [Theory]
        [InlineData("", "No", "Help", 2, "No*|-|Help")]
        [InlineData("", "", "Retry", 3, "Retry*|-|-")]
        [InlineData("OK", "", "Help", 3, "OK|Help*|-")]
        [InlineData("OK", "", "", 0, "OK|-|-")]
        [InlineData("", "", "", 0, "x|x|x")]
        public void PackingFillsSlotsFromTheLeft(string b1, string b2, string b3, int disabled, string shown)
        {
            WinBoxForm98 dialog = new WinBoxForm98();
            Button[] buttons = { dialog.button1, dialog.button2, dialog.button3 };
            // Here disabled counts from 1, so 3 disables button3 and 0 disables none. The state is
            // set before Show, so it is in place when the packing runs.
            if (disabled > 0)
                buttons[disabled - 1].Enabled = false;
            Show(dialog, b1, b2, b3, new Point(0, 0));
            // Each slot prints as its text with * when disabled, - when hidden and x when
            // disposed. For "OK", "", "Help" with button3 disabled, Help moves to slot 2 with its
            // disabled state: "OK|Help*|-".
            Assert.Equal(shown, string.Join("|", buttons.Select(b => b.IsDisposed ? "x" : !b.Visible ? "-" : b.Text + (b.Enabled ? "" : "*"))));
            // Removing the whole button row, as in the x|x|x case, must not shrink the dialog
            // below its minimum height.
            Assert.True(dialog.Height >= dialog.MinimumSize.Height);
            dialog.Close();
        }
    }
}
