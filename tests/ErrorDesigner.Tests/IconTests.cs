/*
 * Tests the icon picker and IconHelper against files made on the fly in one temporary folder:
 * flat-colour PNGs, hand-written .ico files and tiny programs compiled with an icon resource.
 * Every picture has one colour, and each size gets its own colour, so a tile is identified by the
 * colour at its centre. The picker keeps its user's icons in a list file under the Personal
 * folder, one path per line. Tests write this file to set up state and read it back to check what
 * was added or removed. Modal windows are answered from a timer while the action that opened them
 * runs.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreBex;
using Microsoft.CSharp;
using RenriRel.IconPack;
using Xunit;

namespace ErrorDesigner.Tests
{
    // Tests of the icon picker; each starts with an empty list file and restores it.
    public class IconTests : IDisposable, IClassFixture<IconTests.Files>
    {
        static readonly string Settings = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings", ListFile = Settings + @"\ImageListLocation.scImgLst";
        /// <summary>
        /// A new GUID folder per test run keeps runs apart; the Files fixture deletes it once all
        /// tests in the class are done.
        /// </summary>
        static readonly string Prefix = Directory.CreateDirectory(Path.GetTempPath() + "icon-tests-" + Guid.NewGuid()).FullName + "/";
        static readonly Color Red = Color.FromArgb(255, 0, 0), Yellow = Color.FromArgb(255, 255, 0), Cyan = Color.FromArgb(0, 255, 255),
            Green = Color.FromArgb(0, 128, 0), Magenta = Color.FromArgb(255, 0, 255);
        /// <summary>
        /// Static initializers run in textual order, so Prefix exists before these files are
        /// written into it.
        /// </summary>
        static readonly string Pic = Png("pic.png", 32, Magenta), Pic2 = Png("pic2.png", 32, Green), Big = Png("big.png", 100, Red);
        /// <summary>
        /// Exe is built from Large, which this same declaration has already initialized. Dll
        /// carries 16, 32 and 48 pixel BMP images plus a 64 pixel PNG one.
        /// </summary>
        static readonly string Multi = Ico("multi.ico", 16, Red, 32, Yellow, 48, Cyan), Large = Ico("large.ico", 64, Red, 48, Cyan, 32, Green),
            Dll = Build("icons.dll", Ico("dll.ico", 16, Red, 32, Yellow, 48, Cyan, -64, Red), false), Exe = Build("prog.exe", Large, true), Fake = Write("fake.dll", "-");
        /// <summary>
        /// This is read in each instance's initializer, before the constructor empties the list
        /// file, so Dispose can put back the user's own list.
        /// </summary>
        readonly string saved = File.Exists(ListFile) ? File.ReadAllText(ListFile) : null;

        public class Files : IDisposable
        {
            public void Dispose()
            {
                Directory.Delete(Prefix, true);
            }
        }

        /// <summary>
        /// xUnit makes a new instance for every test, so each test starts with an empty list.
        /// </summary>
        public IconTests()
        {
            Directory.CreateDirectory(Settings);
            File.WriteAllText(ListFile, "");
        }

        public void Dispose()
        {
            // The forms are copied first, because disposing them changes Application.OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            if (saved == null)
                File.Delete(ListFile);
            else
                File.WriteAllText(ListFile, saved);
        }

        [Fact]
        public void ExtractAllIconsAndSplitGroupIconGiveEachBmpImage()
        {
            Icon group = IconHelper.ExtractAllIcons(Dll).Single();
            // The 64 pixel PNG entry is absent from the split: only the three BMP images come out,
            // in file order.
            Assert.Equal(new[] { "16 " + Red, "32 " + Yellow, "48 " + Cyan }, IconHelper.SplitGroupIcon(group).Select(i => i.Width + " " + Center(i.ToBitmap())));
        }

        [Fact]
        public void ExtractAllIconsRejectsFilesWithoutIcons()
        {
            // Not a PE file, a cut-off one, and one with no icons.
            foreach (string file in new[] { Fake, Write("mz.dll", "MZ"), typeof(IconTests).Assembly.Location })
                Assert.Throws<Win32Exception>(() => IconHelper.ExtractAllIcons(file));
            // Only the no-icons case is also checked for its exact native error code.
            Assert.Equal(1813, Assert.Throws<Win32Exception>(() => IconHelper.ExtractAllIcons(typeof(IconTests).Assembly.Location)).NativeErrorCode);
        }

        [Fact]
        public void OpeningShowsTheWaitTextWhileTheSavedListLoads()
        {
            // A picture that is gone is skipped; the entries after it still load.
            File.WriteAllLines(ListFile, new[] { Prefix + "gone.png", Dll, Pic });
            IconSelectionV3 picker = new IconSelectionV3();
            string waiting = null;
            // The end of the load is reported on the picker's thread before the picker sees it.
            ((BackgroundWorker)Field(picker, "backgroundWorker1")).RunWorkerCompleted += (s, e) => waiting = Wait(picker).Visible && !List(picker).Visible ? Wait(picker).Text : null;
            picker.Show();
            // Here waiting is non-null only if the wait label was still up and the list hidden
            // when loading ended.
            Assert.Equal("Please wait while we load your icons...", waiting);
            // A group file gets its own group headed by its full path, after the two fixed groups.
            Assert.Equal(new[] { "Your Icons", "Default Icons", Dll }, Headers(picker));
            Assert.Equal(72, Tiles(picker, "Default Icons").Count());
            // Only Pic reaches Your Icons: the missing file is skipped, and Dll goes to its own
            // group.
            Assert.Equal(new[] { Magenta }, Tiles(picker, "Your Icons").Select(Shown));
        }

        [Fact]
        public void TheChosenTileOrNoImageBecomesTheDialogIcon()
        {
            File.WriteAllLines(ListFile, new[] { Pic });
            DataImport form = new DataImport { myData = "bob\tWindows 98\tT\tM\tOK\t\t\t\n" };
            form.Show();
            Gui.Pump();
            form.dataGridViewX1.Rows[0].Selected = true;
            // Activating the tile chooses it, so the dialog's icon centre is the tile's magenta.
            Assert.Equal(Magenta, Preview(form, p => DoubleClick(p, Tiles(p, "Your Icons").Single())));
            // An alpha of 0 means the icon is left transparent. Use No Image and closing the
            // picker both give this.
            Assert.Equal(0, Preview(form, p => Gui.ClickItem(p, "Use No Image")).A);
            Assert.Equal(0, Preview(form, p => p.Close()).A);
        }

        [Fact]
        public void AddingIconsTakesUpTo48PixelsAndAsksAgainForLargerPictures()
        {
            IconSelectionV3 picker = Open();
            Add(picker, Pic);
            Add(picker, Large);
            // Large holds 64, 48 and 32 pixel images, and the picker keeps the 48 pixel one, not
            // the larger one.
            Assert.Equal(new Size(48, 48), picker.pb1.Image.Size);
            Add(picker, Multi);
            string error = null;
            // Big is 100 pixels, so adding it ends in an error message, and the file dialog is not
            // opened a second time.
            Add(picker, Big, f => error = Ok(f));
            Assert.StartsWith("The size of the image has to be", error);
            Assert.Equal(new[] { Magenta, Cyan, Yellow }, Tiles(picker, "Your Icons").Select(Shown));
            // Only files that were taken are added to the list file, in the order they were added.
            Assert.Equal(new[] { Pic, Large, Multi }, Lines());
        }

        [Fact]
        public void AddingIconGroupsTakesTheir32PixelIconsAndReportsOtherFiles()
        {
            IconSelectionV3 picker = Open();
            Add(picker, Dll);
            Add(picker, Exe);
            string message = null;
            Add(picker, Fake, f => message = Ok(f));
            Assert.Equal("The file is not a valid program or library.", message);
            // The tile for a group file shows its 32 pixel icon: yellow in Dll, green in Exe.
            Assert.Equal(new[] { Yellow }, Tiles(picker, Dll).Select(Shown));
            Assert.Equal(new[] { Green }, Tiles(picker, Exe).Select(Shown));
            // Fake is not written to the list, so only two lines are compared.
            Assert.Equal(new[] { Dll, Exe }, Lines().Take(2));
        }

        [Fact]
        public void RemovedIndividualIconsStayGoneAndTheOthersKeepTheirImages()
        {
            File.WriteAllLines(ListFile, new[] { Pic, Pic2 });
            IconSelectionV3 picker = Open();
            Add(picker, Large);
            // First is Pic (magenta) and last is the just-added Large, so only Pic2 remains.
            Remove(picker, Tiles(picker, "Your Icons").First(), "Individual Icons");
            Remove(picker, Tiles(picker, "Your Icons").Last(), "Individual Icons");
            Assert.Equal(new[] { Green }, Tiles(picker, "Your Icons").Select(Shown));
            string message = null;
            // Built-in icons cannot be removed individually, and the refusal comes as a message
            // box.
            Answer(() => Remove(picker, Tiles(picker, "Default Icons").First(), "Individual Icons"), f => message = Ok(f));
            Assert.Equal("Cannot remove this icon!", message);
            Assert.Equal(new[] { Pic2 }, Lines());
            // A fresh picker reading the rewritten list shows the same single tile.
            Assert.Equal(new[] { Green }, Tiles(Open(), "Your Icons").Select(Shown));
        }

        [Fact]
        public void ARemovedGroupClosesThePickerAndStaysGone()
        {
            // A copy of Dll is used so that one group is added during the session and then
            // removed, while Dll itself stays in the list.
            string copy = Prefix + "copy.dll";
            File.Copy(Dll, copy, true);
            File.WriteAllLines(ListFile, new[] { Dll, Exe });
            IconSelectionV3 picker = Open();
            // The built-in groups are not removed, and nothing is asked.
            string asked = null;
            // No message box may appear; if one did, asked would hold its text, and No keeps the
            // group.
            Answer(() => Remove(picker, Tiles(picker, "Default Icons").First(), "Icon Groups"), f => { asked = Gui.MessageText(f); Gui.Click(f, "No"); });
            Assert.Null(asked);
            Assert.True(picker.Visible);
            Assert.Equal(72, Tiles(picker, "Default Icons").Count());
            // This clears the selection the failed removal left, before the next removal selects
            // its own tile.
            Tiles(picker, "Default Icons").First().Selected = false;
            Add(picker, copy);
            foreach (string group in new[] { copy, Exe })
            {
                Answer(() => Remove(picker, Tiles(picker, group).Single(), "Icon Groups"), f => Gui.Click(f, "Yes"));
                // After a group is removed the picker hides itself, so a new one is opened for the
                // next group.
                Assert.False(picker.Visible);
                picker = Open();
            }
            Assert.Equal(new[] { "Your Icons", "Default Icons", Dll }, Headers(picker));
            Assert.Equal(new[] { Dll }, Lines());
        }

        [Fact]
        public void ReopeningShowsWhatWasAddedInTheSameGroups()
        {
            IconSelectionV3 picker = Open();
            Add(picker, Exe);
            Add(picker, Pic);
            Add(picker, Dll);
            // Snapshot lists each group's header with the centre colours of its tiles, so the
            // comparison covers grouping, order and images.
            string added = Snapshot(picker);
            picker.Close();
            Assert.Equal(added, Snapshot(Open()));
        }

        static ListView List(Form picker)
        {
            return Gui.Find<ListView>(picker).Single(l => l.Name == "listView1");
        }

        static Label Wait(Form picker)
        {
            // The picker's only Label is the wait text shown while icons load.
            return Gui.Find<Label>(picker).Single();
        }

        static IconSelectionV3 Open()
        {
            IconSelectionV3 picker = new IconSelectionV3();
            // Mono's file dialog opens where it last was, which may be gone, and can hang making
            // thumbnails of the pictures there; this folder lasts and has none.
            ((FileDialog)Field(picker, "pictureFinder")).InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            picker.Show();
            // The wait label hides once loading is done; the pump keeps the background worker's
            // completion handled.
            while (Wait(picker).Visible)
                Gui.Pump(20);
            return picker;
        }

        static object Field(IconSelectionV3 picker, string name)
        {
            // GetField returns null for a name the picker does not have, so a renamed field fails
            // here with a NullReferenceException.
            return typeof(IconSelectionV3).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(picker);
        }

        static string[] Headers(Form picker)
        {
            return List(picker).Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray();
        }

        static ListViewItem[] Tiles(Form picker, string header)
        {
            return List(picker).Items.Cast<ListViewItem>().Where(i => i.Group.Header == header).ToArray();
        }

        static Color Shown(ListViewItem tile)
        {
            // ImageIndex points into the list view's LargeImageList, and the centre colour of that
            // image names the picture it came from.
            return Center(tile.ListView.LargeImageList.Images[tile.ImageIndex]);
        }

        static Color Center(Image image)
        {
            // A copy is made so that an Icon-based image or an indexed one can be read with
            // GetPixel.
            Bitmap b = new Bitmap(image);
            return b.GetPixel(b.Width / 2, b.Height / 2);
        }

        static string[] Lines()
        {
            // Blank lines are dropped, so the empty list the constructor writes counts as no
            // entries.
            return File.ReadAllLines(ListFile).Where(l => l.Length > 0).ToArray();
        }

        static string Snapshot(Form picker)
        {
            return string.Join("; ", Headers(picker).Select(h => h + ": " + string.Join(" ", Tiles(picker, h).Select(Shown))));
        }

        static string Ok(Form box)
        {
            string text = Gui.MessageText(box);
            Gui.Click(box, "OK");
            return text;
        }

        static void DoubleClick(Form picker, ListViewItem tile)
        {
            tile.Selected = tile.Focused = true;
            // OnItemActivate is protected and raises ItemActivate, as double-clicking the focused,
            // selected tile would.
            typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List(picker), new object[] { EventArgs.Empty });
        }

        static void Remove(Form picker, ListViewItem tile, string what)
        {
            tile.Selected = tile.Focused = true;
            // The second argument picks the submenu entry under Remove..., as Individual Icons or
            // Icon Groups.
            Gui.ClickItem(picker, "Remove...", what);
            Gui.Pump();
        }

        // Adds the file through the file dialog (filter 1 to 4: .dll, .exe, .png, .ico), cancels it
        // when it opens again; other answers (or else closes) other windows.
        static void Add(Form picker, string file, Action<Form> other = null)
        {
            // IndexOf plus 1 turns the extension into a filter number; for example, .png gives 3,
            // so the Individual Icons menu is used and filter index 2 is chosen.
            int filter = Array.IndexOf(new[] { ".dll", ".exe", ".png", ".ico" }, Path.GetExtension(file)) + 1;
            bool chosen = false;
            Answer(() => Gui.ClickItem(picker, "Add...", filter < 3 ? "Icon Groups" : "Individual Icons"), f =>
            {
                // Windows other than the file dialog get other, or are closed when no other is
                // given.
                if (f.Text != "Open")
                    (other ?? (w => w.Close()))(f);
                else if (chosen)
                    Gui.Click(f, "Cancel");
                else
                {
                    chosen = true;
                    // The drop-down list is the file-type filter, and the editable combo takes the
                    // path.
                    Gui.Find<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = filter - 1;
                    Gui.Find<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    Gui.Click(f, "Open");
                }
            });
        }

        // Previews the row, choose acting in the picker; gives the middle of the dialog's icon.
        static Color Preview(DataImport form, Action<IconSelectionV3> choose)
        {
            Answer(() => Gui.ClickItem(form, "Preview"), f => choose((IconSelectionV3)f));
            // The dialog just opened is taken to be the last WinBoxForm98 in OpenForms.
            WinBoxForm98 dialog = Application.OpenForms.OfType<WinBoxForm98>().Last();
            Color icon = Center(dialog.ImageIcon.Image);
            dialog.Close();
            return icon;
        }

        // Gui.Run handing a modal form over each time it is shown (Mono reshows its file dialog),
        // a picker once loaded; then pumps while async handlers finish.
        static void Answer(Action action, Action<Form> answer)
        {
            HashSet<Form> shown = new HashSet<Form>(), before = new HashSet<Form>();
            // This is a WinForms timer, so it ticks on this thread inside the modal loop that
            // action enters.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A picker still showing its wait text is left alone until its icons are loaded.
                Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !(f is IconSelectionV3 p && Wait(p).Visible)).ToArray();
                // A form is dropped from shown once it closes, so a form shown again is answered
                // again.
                shown.RemoveWhere(f => !open.Contains(f));
                // A form is answered once it has been up for a tick, when Mono has set it up.
                foreach (Form form in open.Where(before.Contains).ToList())
                    if (shown.Add(form))
                        answer(form);
                // Forms seen on this tick are the ones that can be answered on the next tick.
                before = new HashSet<Form>(open);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is disposed even if action throws, so it cannot answer windows in a
                // later test.
                timer.Dispose();
            }
            Gui.Pump();
        }

        static string Write(string name, string text)
        {
            File.WriteAllText(Prefix + name, text);
            return Prefix + name;
        }

        static string Png(string name, int size, Color color)
        {
            Bitmap b = new Bitmap(size, size);
            Graphics.FromImage(b).Clear(color);
            // Bitmap.Save with only a path writes a new in-memory bitmap in PNG format.
            b.Save(Prefix + name);
            return Prefix + name;
        }

        // Writes an .ico of one-colour images given as size, colour pairs: 32-bit BMP-format ones,
        // and PNG-format for a negative size.
        static string Ico(string name, params object[] images)
        {
            int count = images.Length / 2;
            // The header holds six bytes, with the image count in the fifth. After it come one
            // 16-byte directory entry per image, then the image data.
            List<byte> head = new List<byte> { 0, 0, 1, 0, (byte)count, 0 }, body = new List<byte>();
            for (int i = 0; i < count; i++)
            {
                int size = Math.Abs((int)images[2 * i]);
                Color color = (Color)images[2 * i + 1];
                // A BMP image is a 40-byte header with height given as 2 × size, then size × size
                // ARGB ints, then a zero mask of size rows of (size + 31) / 32 ints. For 16 pixels
                // that is 40 + 1024 + 64 = 1128 bytes.
                byte[] image = (int)images[2 * i] < 0 ? File.ReadAllBytes(Png("part.png", size, color)) : new[] { 40, size, 2 * size, 32 << 16 | 1, 0, 0, 0, 0, 0, 0 }
                    .Concat(Enumerable.Repeat(color.ToArgb(), size * size)).Concat(new int[size * ((size + 31) / 32)]).SelectMany(BitConverter.GetBytes).ToArray();
                // The first int packs width and height into its low two bytes, and the second
                // packs 1 and 32 into two 16-bit halves. The offset counts the header, all entries
                // and the images before this one; for three images the first starts at 6 + 48 =
                // 54.
                head.AddRange(new[] { size | size << 8, 32 << 16 | 1, image.Length, 6 + 16 * count + body.Count }.SelectMany(BitConverter.GetBytes));
                body.AddRange(image);
            }
            File.WriteAllBytes(Prefix + name, head.Concat(body).ToArray());
            return Prefix + name;
        }

        static string Build(string name, string icon, bool exe)
        {
            // /win32icon embeds the .ico as the program's Win32 icon resource, which is where
            // ExtractAllIcons looks.
            CompilerParameters options = new CompilerParameters { OutputAssembly = Prefix + name, GenerateExecutable = exe, CompilerOptions = "/win32icon:\"" + icon + "\"" };
            // The source is an empty Main, so the output exists only to carry the icon.
            new CSharpCodeProvider().CompileAssemblyFromSource(options, "class P { static void Main() { } }");
            return options.OutputAssembly;
        }
    }
}
