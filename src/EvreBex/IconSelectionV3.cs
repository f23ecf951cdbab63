/*
 * Lets the user pick an icon, and the caller reads the choice from the public pb1 image and
 * pb1ImageLocation after the form closes. Picture and icon-library paths the user adds are kept
 * one per line in a list file under the Personal folder's EvreBex\Settings. The add handlers
 * append to that file, the remove handlers rewrite it without the matching lines, and on Shown the
 * background worker reads it back to rebuild the list. Every image lives in the shared
 * defaultIcons list: the first 72 slots hold the built-in icons, and each added image goes at the
 * end, so a new item's image index is Count - 1. Library icons find their group through the input
 * field, which must hold that group's header before loading starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Security.Policy;
using System.IO;
using RenriRel.IconPack;

namespace EvreBex
{
    public partial class IconSelectionV3 : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Null until a choice is made, and FormClosing uses null to detect a close without one.
        /// Otherwise it holds either a file path or a status message, so it is not always a path.
        /// </summary>
        public string pb1ImageLocation;
        /// <summary>
        /// Header of the library group being filled. FillIconListView puts icons into the group
        /// whose header equals it, and falls back to group 0 ("Your Icons") when no group matches.
        /// </summary>
        public string input = string.Empty;
        /// <summary>
        /// Image index in defaultIcons of the most recently added library icon.
        /// </summary>
        public int startIndex = 0;
        /// <summary>
        /// It is not added to the form's controls and only carries the chosen image back to the
        /// caller.
        /// </summary>
        public PictureBox pb1 = new PictureBox();

        public IconSelectionV3()
        {
            InitializeComponent();
        }

        private void btnNoImg_Click(object sender, EventArgs e)
        {
            pb1.Image = ErrorDesigner.Properties.Resources.blank;
            // Choosing no image sets both result fields, so the FormClosing fallback does not
            // replace them.
            pb1ImageLocation = "No icon is selected!";
            this.Close();
        }

        private async void btnAddIcon_Click(object sender, EventArgs e)
        {
            // Cleared so an earlier path is not preselected in the dialog.
            this.pictureFinder.FileName = "";
            // Restored because btnAddGroup switches this shared dialog to DLL/EXE filters.
            // FilterIndex 4 must again mean the ICO entry, which the branches below test.
            this.pictureFinder.Filter = "JPEG Files (.jpg)|*.jpg|GIF Files(.gif)|*.gif|Portable Network Graphic files(PNG Files)|*.png|Icon Files(ICO Files)|*.ico";
            this.pictureFinder.AddExtension = true;
            this.pictureFinder.RestoreDirectory = true;
            DialogResult openResult = this.pictureFinder.ShowDialog();
            // Only Cancel is ignored; any other result goes on to load the picked file.
            if (openResult == DialogResult.Cancel) { }
            else
            {
                // Loaded first only to test the size; the branches below replace this image.
                // Mono's Image.FromFile reads the last image of an .ico, so its first is split off.
                this.pb1.Image = this.pictureFinder.FilterIndex == 4
                    ? IconHelper.SplitGroupIcon(new Icon(this.pictureFinder.FileName))[0].ToBitmap()
                    : Image.FromFile(this.pictureFinder.FileName);
                // Over 48 pixels in either dimension, an .ico is reloaded at its 48x48 size and
                // kept, while any other picture is rejected. A 48x32 PNG, for example, is within
                // the limit and falls through to the final branch.
                if ((this.pb1.Image).Size.Height > 48 || (this.pb1.Image).Size.Width > 48)
                {
                    if (this.pictureFinder.FilterIndex == 4)
                    {
                        // Asks the icon file for its 48x48 image, so an oversized .ico is scaled
                        // down instead of refused.
                        this.pb1.Image = Bitmap.FromHicon(new Icon(this.pictureFinder.FileName, new Size(48, 48)).Handle);

                        this.pb1ImageLocation = pictureFinder.FileName;

                        // Appending makes the new image the last one in defaultIcons, so Count - 1
                        // on the next lines is its index.
                        this.defaultIcons.Images.Add(pb1.Image);

                        ListViewItem lvi = new ListViewItem();
                        lvi.Group = listView1.Groups[0];
                        lvi.ImageIndex = this.defaultIcons.Images.Count - 1;
                        listView1.Items.Add(lvi);
                        // The path is kept as a subitem, and btnRemoveIcon matches list-file lines
                        // against subitem text to delete it later.
                        lvi.SubItems.Add(this.pictureFinder.FileName);

                        List<string> oldText = new List<string>();

                        // The file is read fully into memory before writing because StreamWriter
                        // on the same path truncates it. This read keeps every line except empty
                        // ones, so blank lines are dropped as a side effect.
                        using (StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                        {
                            do
                            {
                                string temp = await sr.ReadLineAsync();

                                if (temp != string.Empty)
                                {
                                    oldText.Add(temp);
                                }

                            } while (!sr.EndOfStream);
                            sr.Close();
                        }
                        using (StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                        {
                            foreach (String str in oldText)
                            {
                                await sw.WriteAsync(str + Environment.NewLine);
                            }

                            await sw.WriteLineAsync(this.pictureFinder.FileName);
                            sw.Close();
                        }
                    }
                    else
                    {
                        if (this.pictureFinder.FilterIndex == 4)
                        {
                            MessageBox.Show("The size of the icon image that you selected does not have a valid 48 by 48 pixel size.  Please try a different icon.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.pb1.Image = ErrorDesigner.Properties.Resources.blank;
                            this.btnAddIcon_Click(this, e);
                        }
                        else
                        {
                            // A non-icon picture larger than 48 pixels is refused. After the
                            // message the handler calls itself so the file dialog opens again, and
                            // each further rejection nests one more call.
                            MessageBox.Show("The size of the image has to be the following dimensions:  48 by 48 pixels or less.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.pb1.Image = ErrorDesigner.Properties.Resources.blank;
                            this.btnAddIcon_Click(this, e);
                        }
                    }
                }
                else
                {
                    if (this.pictureFinder.FilterIndex == 4)
                    {
                        // Icons within the limit are taken at their 32x32 size, replacing the
                        // image loaded for the size test.
                        this.pb1.Image = Bitmap.FromHicon(new Icon(this.pictureFinder.FileName, new Size(32, 32)).Handle);
                    }
                    else
                    {
                        this.pb1.Image = Image.FromFile(this.pictureFinder.FileName);
                    }

                    this.pb1ImageLocation = pictureFinder.FileName;

                    this.defaultIcons.Images.Add(pb1.Image);

                    ListViewItem lvi = new ListViewItem();
                    lvi.Group = listView1.Groups[0];
                    lvi.ImageIndex = this.defaultIcons.Images.Count - 1;
                    listView1.Items.Add(lvi);

                    lvi.SubItems.Add(this.pictureFinder.FileName);

                    // Here the old text is copied back whole, blank lines included, unlike the
                    // icon branch above.
                    string oldText = string.Empty;


                    using (StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                    {
                        oldText = await sr.ReadToEndAsync();
                        sr.Close();
                    }

                    using (StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                    {
                        await sw.WriteAsync(oldText);

                        await sw.WriteLineAsync(this.pictureFinder.FileName);
                        sw.Close();
                    }
                }
            }
        }

        private void pictureFinder_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void IconSelectionV3_Load(object sender, EventArgs e)
        {

            Application.EnableVisualStyles();
        }

        private async void listView1_ItemActivate(object sender, EventArgs e)
        {
            // The first selected item is treated as the activated one, and its image index reads
            // the picture out of defaultIcons.
            ListViewItem lv = listView1.SelectedItems[0];
            this.pb1.Image = this.defaultIcons.Images[lv.ImageIndex];
            // The designer's 72 built-in items use image indices 0 to 71, so a higher index marks
            // an image the user added. Index 72, for example, is the first added image.
            if (listView1.FocusedItem.ImageIndex > 71)
                this.pb1ImageLocation = "Image location:  User defined directory";
            else
                this.pb1ImageLocation = "Image location:  Application running directory";
            this.Close();
            return;
        }

        /// <summary>
        /// Keeps only the first selected item. Positions are removed from the end down to 1, so a
        /// removal never shifts a position still to be visited. With three selected, position 2
        /// goes, then position 1, leaving position 0.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 1)
            {
                for (int t = this.listView1.SelectedIndices.Count - 1; t > 0; t--)
                {
                    this.listView1.SelectedIndices.Remove(this.listView1.SelectedIndices[t]);
                }
            }
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {

        }

        private void IconSelectionV3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close that set no result, such as the window's close button or a group removal,
            // gets the blank image and a status message instead of a null location.
            if (this.pb1ImageLocation == null)
            {
                this.pb1.Image = ErrorDesigner.Properties.Resources.blank;
                this.pb1ImageLocation = "No Image Selected!";
            }
        }

        private void FillIconListView(Icon icon)
        {
            // A new, empty IconListView is made on each call and never placed on the form; only
            // its item count feeds the names.
            IconListView lstVw = new IconListView();
            lstVw.Items.Clear();
            if (icon == null)
                return;
            // A group icon is split into its separate images, and only those exactly 32x32 are
            // added, so other sizes are skipped.
            List<Icon> icons = IconHelper.SplitGroupIcon(icon);
            foreach (Icon i in icons)
            {
                IconListViewItem item = new IconListViewItem();
                item.Name = lstVw.Items.Count.ToString().PadLeft(5, '0');
                item.Icon = i;
                if (item.Icon.Size == new Size(32, 32))
                {
                    if (item.Icon != null)
                    {
                        // Invoke runs the block on the UI thread, which owns listView1 and
                        // defaultIcons. From the worker it waits for the message pump in
                        // IconSelectionV3_Shown; from a UI-thread caller such as btnAddGroup it
                        // runs directly.
                        this.Invoke(
                            (MethodInvoker)(() =>
                            {
                                int groupIndex = 0;
                                int actualIndex = 0;
                                // actualIndex counts only non-matching groups, so it stops at the
                                // match. With groups "Your Icons", "Default Icons", "lib.dll" and
                                // input "lib.dll", the first two raise it to 2 and the third sets
                                // groupIndex to 2.
                                foreach (ListViewGroup group in this.listView1.Groups)
                                    if (group.Header == input)
                                        groupIndex = actualIndex;
                                    else
                                        actualIndex++;

                                this.defaultIcons.Images.Add(item.Icon);
                                this.startIndex = this.defaultIcons.Images.Count - 1;
                                ListViewItem lvi = new ListViewItem();
                                lvi.Group = listView1.Groups[groupIndex];
                                lvi.ImageIndex = this.startIndex;
                                listView1.Items.Add(lvi);
                            }));
                    }
                }
            }
        }

        private bool LoadIconFromLibrary(string fileName)
        {
            List<Icon> iconsSource;
            try
            {
                // If extraction fails, its message is shown over this form and false is returned
                // before anything is added.
                iconsSource = IconHelper.ExtractAllIcons(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Icon Extractor");
                return false;
            }
            for (int i = 0; i < iconsSource.Count; i++)
            {
                try
                {
                    // A failure on one icon is only written to the console, so the rest of the
                    // library still loads.
                    this.FillIconListView(iconsSource[i]);
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.Message);
                }
            }

            return true;
        }

        /// <summary>
        /// Adds an icon library as its own group, named after its full path as on a reload, and
        /// appends that path to the list file.
        /// </summary>
        private async void btnAddGroup_Click(object sender, EventArgs e)
        {
            this.pictureFinder.FileName = "";
            this.pictureFinder.Filter = "Dynamic Link Libraries (*.dll)|*.dll|Executable Files (*.exe)|*.exe";
            this.pictureFinder.AddExtension = true;
            this.pictureFinder.RestoreDirectory = true;
            DialogResult openResult = this.pictureFinder.ShowDialog();
            if (openResult == DialogResult.Cancel) { }
            else
            {
                // input must hold the new group's header before LoadIconFromLibrary runs, because
                // FillIconListView places each icon by matching it.
                this.input = this.pictureFinder.FileName;
                ListViewGroup lvg = new ListViewGroup(this.input);
                this.listView1.Groups.Add(lvg);
                // This runs on the UI thread, so all icons are in the list before the list file is
                // touched.
                this.LoadIconFromLibrary(pictureFinder.FileName);

                string oldText = string.Empty;

                // Read fully first because opening the StreamWriter below truncates the file.
                using (StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                {
                    oldText = await sr.ReadToEndAsync();
                    sr.Close();
                }

                using (StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                {
                    await sw.WriteAsync(oldText);
                    await sw.WriteLineAsync(this.pictureFinder.FileName);
                    sw.Close();
                }
            }
        }

        private async void btnRemoveIcon_Click(object sender, EventArgs e)
        {
            // Only items in "Your Icons" can be removed. The first selected item from any other
            // group shows a warning and ends the loop, and items handled before it stay removed.
            foreach (ListViewItem item in this.listView1.SelectedItems)
            {
                if (item.Group.Header != "Your Icons")
                {
                    MessageBox.Show("Cannot remove this icon!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }

                // Every subitem is matched, including position 0, the item's own text, which is
                // empty for added pictures. The first pass therefore drops blank lines and the
                // second drops the saved path, each pass rereading and rewriting the whole file.
                foreach (ListViewItem.ListViewSubItem lvsi in item.SubItems)
                {
                    List<string> oldText = new List<string>();

                    using (StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                    {
                        do
                        {
                            string temp = await sr.ReadLineAsync();

                            if (temp != lvsi.Text)
                            {
                                oldText.Add(temp);
                            }

                        } while (!sr.EndOfStream);
                        sr.Close();
                    }

                    using (StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                    {
                        foreach (String str in oldText)
                        {
                            await sw.WriteLineAsync(str);
                        }
                        sw.Close();
                    }

                }
                // The item leaves the list but its image stays in defaultIcons, so the image
                // indices of other items do not shift.
                listView1.Items.Remove(item);
            }

        }

        private async void btnRemoveGroup_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.None;
            ListViewGroup myGroup = new ListViewGroup();
            // Only selected items in a library group qualify. Each one asks for confirmation, and
            // answering No moves on to the next selected item, which asks again.
            foreach (ListViewItem item in this.listView1.SelectedItems)
                if (item.Group.Header != "Your Icons" && item.Group.Header != "Default Icons")
                {
                    dr = DevComponents.DotNetBar.MessageBoxEx.Show(
                        "Are you sure that you want to remove this group?",
                        "Remove Group?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        List<string> oldText = new List<string>();

                        myGroup = item.Group;

                        using (StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                        {
                            do
                            {
                                string temp = await sr.ReadLineAsync();

                                // Lines are compared with the group header, the library's full path.
                                if (temp != item.Group.Header)
                                {
                                    oldText.Add(temp);
                                }

                            } while (!sr.EndOfStream);
                            sr.Close();
                        }

                        using (StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                        {
                            foreach (String str in oldText)
                            {
                                await sw.WriteLineAsync(str);
                            }
                            sw.Close();
                        }

                        // Empties the group in the list view. The form then closes with Abort as
                        // its DialogResult instead of a choice, and FormClosing fills in the
                        // no-image result.
                        myGroup.Items.Clear();

                        this.DialogResult = DialogResult.Abort;
                        this.Close();
                        break;
                    }
                }
        }

        private void IconSelectionV3_Shown(object sender, EventArgs e)
        {
            // The worker starts before the list is hidden. The loading label takes the list's
            // place until the loop below ends.
            this.backgroundWorker1.RunWorkerAsync();
            this.loadingLabel.Visible = true;
            this.listView1.Visible = false;
            // The ribbon buttons stay disabled during the load, so no add or remove runs while the
            // worker changes the list.
            this.btnAddItem.Enabled = false;
            this.btnNoImg.Enabled = false;
            this.btnRemoveItem.Enabled = false;
            // Messages are pumped until the worker finishes. The worker's Invoke calls only run
            // while the UI thread processes messages, so waiting here without pumping would block
            // both threads.
            do
                Application.DoEvents();
            while (this.backgroundWorker1.IsBusy);
            this.listView1.Visible = true;
            this.loadingLabel.Visible = false;
            this.btnAddItem.Enabled = true;
            this.btnNoImg.Enabled = true;
            this.btnRemoveItem.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the saved entries from the list file on the worker thread. Lines containing
        /// ".dll" or ".exe" become library groups, and every other non-empty line is loaded as a
        /// picture into "Your Icons". A picture that is gone or unreadable is skipped; any other
        /// exception ends the load silently, including a missing list file.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings\ImageListLocation.scImgLst"))
                {
                    do
                    {

                        string temp = sr.ReadLine();
                        // A line containing ".dll" or ".exe" anywhere, not only at its end, is
                        // treated as a library.
                        if (temp.Contains(".dll") || temp.Contains(".exe"))
                        {
                            this.Invoke(
                                (MethodInvoker)(() =>
                                {
                                    ListViewGroup lstVwGrp = new ListViewGroup(temp);
                                    listView1.Groups.Add(lstVwGrp);
                                    // Set inside the same UI-thread call that adds the group, so
                                    // input is in place before LoadIconFromLibrary, running on the
                                    // worker, places the icons.
                                    this.input = temp;
                                }));
                            this.LoadIconFromLibrary(temp);
                        }
                        else
                        {
                            // continue in a do-while jumps to the EndOfStream check, so a blank
                            // line just moves on to the next one.
                            if (temp == string.Empty)
                                continue;
                            try
                            {
                                this.Invoke(
                                    (MethodInvoker)(() =>
                                    {
                                        defaultIcons.Images.Add(Image.FromFile(temp));
                                        ListViewItem lvi = new ListViewItem();
                                        // Saved pictures go to group 0, "Your Icons", with the
                                        // path as a subitem so btnRemoveIcon can match it later.
                                        lvi.Group = listView1.Groups[0];
                                        lvi.ImageIndex = defaultIcons.Images.Count - 1;
                                        lvi.SubItems.Add(temp);
                                        this.listView1.Items.Add(lvi);
                                    }));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    } while (!sr.EndOfStream);
                    sr.Close();
                }
                // Items from index 71 on get an image index equal to their position. The loop
                // stops before the last item. It runs on the UI thread, which owns the list.
                this.Invoke(
                    (MethodInvoker)(() =>
                    {
                        for (int t = 0; t != this.listView1.Items.Count - 1; t++)
                        {
                            if (t > 70)
                            {
                                this.listView1.Items[t].ImageIndex = t;
                            }
                        }
                    }));
            }
            catch (Exception)
            {
            }
        }
    }
}
