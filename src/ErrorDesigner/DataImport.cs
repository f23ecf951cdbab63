/*
 * Lets a user fill a grid with error-message records, one per row, by typing them, by pasting from
 * the clipboard or from text passed in, and then either previews the records or renders them to
 * files. Each row's eight columns are read by position as submitter, operating system, title bar,
 * message text, three button captions and a disabled-buttons list. On Shown, the public fields
 * myData and ClipboardData decide whether a tab-separated import runs and where its text comes
 * from. Preview and generate both pick one EvreBex message form from the OS text, fill it from the
 * row, ask for an icon in a modal dialog and show the form. Generate also passes each row a .wav
 * path through a ReactionForm and calls qSave with a .png name in a chosen folder.
 */
using DevComponents.DotNetBar;
using Ookii.Dialogs;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ErrorDesigner
{
    /// <summary>
    /// Form that holds the import grid and its toolbar. Callers may set myData and ClipboardData
    /// before showing it, and may read the public dataGridViewX1 and folderBrowser.
    /// </summary>
    public class DataImport : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Toolbar strip docked at the top. It holds the Delete menu, Preview, Help, Width Mode and
        /// Finish and Generate items, and widthModeBtn_Click repaints it after changing the mode
        /// label.
        /// </summary>
        private DevComponents.DotNetBar.Metro.MetroShell metroShell1;
        /// <summary>
        /// Applies the form's color style. It is created inside components, so Dispose releases it
        /// through that container.
        /// </summary>
        private DevComponents.DotNetBar.StyleManager styleManager1;

        /// <summary>
        /// Parent menu item whose sub-items are deleteRowBtn and deleteAllBtn. It is disabled while
        /// a grid cell is being edited, together with preview, help and generate.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem deleteBtn;
        private DevComponents.DotNetBar.ButtonItem deleteRowBtn;
        private DevComponents.DotNetBar.ButtonItem deleteAllBtn;
        private DevComponents.DotNetBar.ButtonItem previewBtn;
        /// <summary>
        /// Starts generateBtn_Click, which works through every filled row and then closes this
        /// form.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem generateBtn;
        private DevComponents.DotNetBar.ButtonItem helpBtn;
        /// <summary>
        /// Asks for the output folder in generateBtn_Click. Its SelectedPath is the folder that
        /// every .wav path and every qSave call of a run uses.
        /// </summary>
        public VistaFolderBrowserDialog folderBrowser;
        /// <summary>
        /// The eight columns are read by position, not by name: index 0 is the user name, 1 the
        /// operating system, 2 the title bar, 3 the message, 4 to 6 the button captions and 7 the
        /// disabled buttons. Reordering them in InitializeComponent changes what every switch on
        /// ColumnIndex reads.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        /// <summary>
        /// Its text is the only record of the current width mode; widthModeBtn_Click rotates it.
        /// </summary>
        private ButtonItem widthModeBtn;
        /// <summary>
        /// Public so callers can reach the grid. Both import methods write into it, starting at its
        /// first selected cell.
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        /// <summary>
        /// Tab-separated records, one per line, written by the caller before the form is shown.
        /// DataImport_Shown does nothing while this is empty, even when ClipboardData is true.
        /// </summary>
        public string myData = string.Empty;
        /// <summary>
        /// When true and myData is non-empty, DataImport_Shown pastes from the clipboard instead of
        /// parsing myData.
        /// </summary>
        public bool ClipboardData = false;
        /// <summary>
        /// Container for non-control components, here styleManager1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DataImport()
        {
            InitializeComponent();
        }



        private void DataImport_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks for confirmation first and clears the grid only on Yes. Any other answer leaves all
        /// rows in place.
        /// </summary>
        private void deleteAllBtn_Click(object sender, EventArgs e)
        {
            DialogResult result;
            result = MessageBoxEx.Show("Are you sure that you want to delete EVERYTHING?  This action CANNOT be undone!", "HOLD UP!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                dataGridViewX1.Rows.Clear();
            }
        }

        /// <summary>
        /// Builds an on-screen sample of each selected row's message. With whole rows selected it
        /// walks through them; with only cells selected it selects their rows and calls itself once
        /// more. Nothing is written to disk here, unlike in generateBtn_Click.
        /// </summary>
        private void previewBtn_Click(object sender, EventArgs e)
        {
            // First, make sure that we have selected the whole row
            // First, make sure something IS selected
            if (dataGridViewX1.SelectedRows.Count != 0)
            {
                // We have something selected.  Loop through our selection
                int i = 0;
                // The do-while is reached only when at least one row is selected, so the body runs
                // first for SelectedRows[0]. The condition is then compared against the selection
                // count after each row.
                do
                {
                    // This is the current row
                    DataGridViewRow dgvr = dataGridViewX1.SelectedRows[i];
                    // Let's clean out our strings before pulling them
                    string submitter = string.Empty;
                    string OS = string.Empty;
                    string TitleBar = string.Empty;
                    string MessageBoxText = string.Empty;
                    string Button1 = string.Empty;
                    string Button2 = string.Empty;
                    string Button3 = string.Empty;
                    string disabledButtons = string.Empty;
                    // Break down the row into cells
                    foreach (DataGridViewCell cell in dgvr.Cells)
                    { // Our idividual cells are here.  We need to not blank pull any
                        // Cells the user never touched hold null and are skipped, so their field
                        // stays an empty string. A cell holding a single space, as the help text
                        // asks for blank spots, is read as a space.
                        if(cell.Value != null)
                        {
                            // Fields are matched by column position. E.g. a row pasted as user,
                            // OS, title and message fills only cases 0 to 3, which leaves the
                            // three captions and the disabled list empty.
                            switch (cell.ColumnIndex)
                            {
                                case 0:
                                    submitter = cell.Value.ToString();
                                    break;
                                case 1:
                                    OS = cell.Value.ToString();
                                    break;
                                case 2:
                                    TitleBar = cell.Value.ToString();
                                    break;
                                case 3:
                                    MessageBoxText = cell.Value.ToString();
                                    break;
                                case 4:
                                    Button1 = cell.Value.ToString();
                                    break;
                                case 5:
                                    Button2 = cell.Value.ToString();
                                    break;
                                case 6:
                                    Button3 = cell.Value.ToString();
                                    break;
                                case 7:
                                    disabledButtons = cell.Value.ToString();
                                    break;

                            }
                        }
                    }
                    // Now, we have to create the VISUAL error message
                    if(OS == "Windows 3.1")
                    {
                        // Each OS test except the Windows ME one compares the text exactly and
                        // with case, so "windows 7" or a trailing space matches nothing and falls
                        // through to the error message. The first match picks the form type; here
                        // it is the Windows 3.1 form.
                        EvreBex.WinBoxForm31 win31 = new EvreBex.WinBoxForm31();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        // Only these seven exact spellings disable anything: ascending button
                        // order, a comma and one space. E.g. "Button 2, Button 1" or "button 1"
                        // matches no case, and all three buttons stay enabled, as they do for an
                        // empty cell.
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        // The icon dialog is modal, so the loop waits here for every row. Whatever
                        // image its pb1 holds when it closes becomes the message icon.
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        // Show is non-modal, so the preview window stays open while the loop moves
                        // on to the next selected row. Several selected rows give several windows
                        // at once.
                        win31.Show();
                    }
                    else if(OS == "Windows 95" || OS == "Windows NT 4")
                    {
                        // Windows 95 and NT 4 reuse the 98 form and differ only in the title bar
                        // colors set next.
                        EvreBex.WinBoxForm98 win31 = new EvreBex.WinBoxForm98();
                        win31.textTitleBar.Text = TitleBar;
                        // Copying the first gradient color into the second gives the title bar the
                        // same color at both ends.
                        win31.textTitleBar.GradientColorTwo = win31.textTitleBar.GradientColorOne;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        win31.Show();
                    }
                    else if (OS == "Windows 98" || OS == "Windows 98 SE" || OS == "Windows NT 5" || OS == "Windows 2000" || OS.ToLower() == "windows me")
                    {
                        // Only the Windows ME test lowers the case, so "WINDOWS ME" and "Windows
                        // Me" match, while the other names here must be spelled exactly. All five
                        // names share the 98 form with its gradient left untouched.
                        EvreBex.WinBoxForm98 win31 = new EvreBex.WinBoxForm98();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        win31.Show();
                    }
                    else if (OS == "Windows XP")
                    {
                        // Windows XP has its own form type. Apart from that, the fill, disable,
                        // icon and show steps are the same as in the other branches.
                        EvreBex.WinBoxXP win31 = new EvreBex.WinBoxXP();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        win31.Show();
                    }
                    else if (OS == "Windows Longhorn")
                    {
                        // Windows Longhorn gets its own form, filled the same way as in every
                        // other branch.
                        EvreBex.WinBoxFormLonghorn win31 = new EvreBex.WinBoxFormLonghorn();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        win31.Show();
                    }
                    else if (OS == "Windows Vista")
                    {
                        EvreBex.WinBoxForm7 win31 = new EvreBex.WinBoxForm7();
                        // Vista and Windows 7 share WinBoxForm7. Vista is told apart only by this
                        // panel color, RGB 49, 52, 55, which is set before any text.
                        win31.shapedPanel1.BackColor = System.Drawing.Color.FromArgb(49, 52, 55);
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        win31.Show();
                    }
                    else if (OS == "Windows 7")
                    {
                        // Windows 7 uses WinBoxForm7 with its panel color unchanged.
                        EvreBex.WinBoxForm7 win31 = new EvreBex.WinBoxForm7();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        win31.Show();
                    }
                    else if (OS == "Windows 8" || OS == "Windows 8.1")
                    {
                        // Windows 8 and 8.1 share one form type, with no difference between them.
                        EvreBex.WinBoxForm8 win31 = new EvreBex.WinBoxForm8();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        win31.Show();
                    }
                    else if (OS == "Windows 10")
                    {
                        // Windows 10 is the last recognized name; any other text reaches the else
                        // branch.
                        EvreBex.WinBoxForm10 win31 = new EvreBex.WinBoxForm10();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        win31.Show();
                    }
                    else
                    {
                        // Reports the row's position in the grid, not in the selection: IndexOf
                        // gives the 0-based index and 1 is added. E.g. a bad OS in the third grid
                        // row is reported as row 3, even when it was the only row selected. The
                        // loop then continues with the next selected row.
                        DevComponents.DotNetBar.MessageBoxEx.Show("You have an invalid OS in row " + (dataGridViewX1.Rows.IndexOf(dataGridViewX1.SelectedRows[i]) + 1) + ".  Please enter a valid Operating System.\n" +
                            "Valid Options are the same options that are in the main EvreBex Operating Systems List.", "An Error Occurred...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Moves on to the next selected row. The loop ends once i reaches the
                    // SelectedRows count read at that moment.
                    i++;
                } while (i < dataGridViewX1.SelectedRows.Count);
            }
            else
            {
                // We didn't select the whole row.  Select the rows of the selected cells and try again

                try
                {
                    if (dataGridViewX1.SelectedCells.Count != 0)
                    {
                        // Each selected cell marks its whole row as selected. Several cells in the
                        // same row simply set that row again.
                        foreach (DataGridViewCell cell in dataGridViewX1.SelectedCells)
                        {
                            dataGridViewX1.Rows[cell.RowIndex].Selected = true;
                        }
                        // Every row that owns a selected cell is now selected, so this second call
                        // finds SelectedRows non-empty and takes the preview branch. With no cells
                        // selected at all, nothing is selected, no recursion happens and no
                        // message is shown. Mono's grid leaves its new row out of SelectedRows, so
                        // cells of that row alone would recurse without end: they are reported below.
                        if (dataGridViewX1.SelectedRows.Count == 0)
                            throw new InvalidOperationException("Only the new row is selected.");
                        previewBtn_Click(this, e);
                    }
                }
                catch
                {
                    // Any exception from the recursive preview also lands here, not only the one
                    // thrown for the new row, and every one is shown as this same missing-row
                    // message.
                    DevComponents.DotNetBar.MessageBoxEx.Show("You need to have a row selected in order to use this function.", "Preview Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                }

                
            }

        }

        private void deleteRowBtn_Click(object sender, EventArgs e)
        {
            // Removes each selected row by its current index. The grid's blank new row cannot be
            // removed, so it is left when it is selected too.
            foreach (DataGridViewRow dgvr in dataGridViewX1.SelectedRows)
            {
                if (!dgvr.IsNewRow)
                    dataGridViewX1.Rows.RemoveAt(dgvr.Index);
            }
        }

        /// <summary>
        /// Shows fixed usage rules only; nothing in this method checks the grid.
        /// </summary>
        private void helpBtn_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.MessageBoxEx.Show("Here is how you are to use this:" +
                "\n1.)  To leave blank spots, you must press the spacebar on the spots that you want to leave blank." +
                "\n2.)  All spots MUST have a value in a row." +
                "\n3.)  In order to preview, you MUST select the entire row."
                ,"Information for your head", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Renders every filled row, in grid order, into a folder the user picks, and then closes
        /// the form. For each row it opens, one after another, a ReactionForm for that row, the
        /// icon dialog, the message form with qSave, and a progress dialog. Each row therefore
        /// needs up to three modal dialogs to be closed.
        /// </summary>
        private async void generateBtn_Click(object sender, EventArgs e)
        {
            // The dialog's result is not looked at. Only SelectedPath decides below whether
            // generation runs.
            folderBrowser.ShowDialog();
            // An empty path skips every row and shows the error at the end of the method; the form
            // stays open in that case.
            if (folderBrowser.SelectedPath != string.Empty)
            {
                // Visits rows 0 to Count - 2 and leaves out the last row, which is the grid's
                // blank new row. E.g. three filled rows plus the new row give Count 4 and i = 0,
                // 1, 2.
                for (int i = 0; i != dataGridViewX1.Rows.Count - 1; i++)
                {
                    // A new ReactionForm for each row gets the row's title, message and a .wav
                    // path. It is shown modally and disposed before the message form is built.
                    ReactionForm rf = new ReactionForm();
                    // j holds the cell count and k walks through the cells. Because a row's cells
                    // are in column order, k and ColumnIndex agree here.
                    for (int j = dataGridViewX1.Rows[i].Cells.Count, k = 0; k < j; k++)
                    {
                        // The same path is written on every pass; only i changes it. E.g. folder X
                        // and row 2 give X\a2.wav, numbered by grid row and not by submitter.
                        rf.FileName = folderBrowser.SelectedPath + "\\a" + i.ToString() + ".wav";
                        if (dataGridViewX1.Rows[i].Cells[k].ColumnIndex == 2)
                        {
                            // Convert.ToString turns a null cell into an empty string, so an
                            // untouched title cell gives a blank title rather than an error.
                            rf.TitleBar.Text = Convert.ToString(dataGridViewX1.Rows[i].Cells[k].Value);
                        }
                        else if (dataGridViewX1.Rows[i].Cells[k].ColumnIndex == 3)
                        {
                            rf.MessageBox.Text = Convert.ToString(dataGridViewX1.Rows[i].Cells[k].Value);
                            // Setting k to j ends the loop right after the message column, so
                            // columns 4 to 7 are never visited for the ReactionForm.
                            k = j;
                        }
                    }

                    // Modal: the loop waits here until the user closes this row's ReactionForm,
                    // which is disposed right after.
                    rf.ShowDialog();
                    rf.Dispose();
                    // This is the current row
                    DataGridViewRow dgvr = dataGridViewX1.Rows[i];
                    // Let's clean out our strings before pulling them
                    string submitter = string.Empty;
                    string OS = string.Empty;
                    string TitleBar = string.Empty;
                    string MessageBoxText = string.Empty;
                    string Button1 = string.Empty;
                    string Button2 = string.Empty;
                    string Button3 = string.Empty;
                    string disabledButtons = string.Empty;
                    // Break down the row into cells
                    foreach (DataGridViewCell cell in dgvr.Cells)
                    { // Our idividual cells are here.  We need to not blank pull any
                        // From here the row is read a second time in full, the same way
                        // previewBtn_Click reads it. Null cells again leave their field empty.
                        if (cell.Value != null)
                        {
                            switch (cell.ColumnIndex)
                            {
                                case 0:
                                    submitter = cell.Value.ToString();
                                    break;
                                case 1:
                                    OS = cell.Value.ToString();
                                    break;
                                case 2:
                                    TitleBar = cell.Value.ToString();
                                    break;
                                case 3:
                                    MessageBoxText = cell.Value.ToString();
                                    break;
                                case 4:
                                    Button1 = cell.Value.ToString();
                                    break;
                                case 5:
                                    Button2 = cell.Value.ToString();
                                    break;
                                case 6:
                                    Button3 = cell.Value.ToString();
                                    break;
                                case 7:
                                    disabledButtons = cell.Value.ToString();
                                    break;

                            }
                        }
                    }
                    // Now, we have to create the VISUAL error message
                    if (OS == "Windows 3.1")
                    {
                        // These OS branches match those of previewBtn_Click one for one, with two
                        // extra steps: the icon dialog is disposed once its image is taken, and
                        // qSave is called after the form is shown.
                        EvreBex.WinBoxForm31 win31 = new EvreBex.WinBoxForm31();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        // The picture name joins the row index and the submitter text. E.g. row 0
                        // by jdoe gives "e0 by jdoe.png", saved into the chosen folder. Submitter
                        // text is passed as it stands; only the import methods strip characters
                        // from a line's first field, and typed values are not stripped.
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }

                    else if (OS == "Windows 95" || OS == "Windows NT 4")
                    {
                        // Same handling of 95 and NT 4 as in preview: the 98 form with both title
                        // gradient colors equal.
                        EvreBex.WinBoxForm98 win31 = new EvreBex.WinBoxForm98();
                        win31.textTitleBar.Text = TitleBar;
                        win31.textTitleBar.GradientColorTwo = win31.textTitleBar.GradientColorOne;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }

                    else if (OS == "Windows 98" || OS == "Windows 98 SE" || OS == "Windows NT 5" || OS == "Windows 2000" || OS.ToLower() == "windows me")
                    {
                        // Same OS list as the matching preview branch, with Windows ME compared
                        // regardless of case.
                        EvreBex.WinBoxForm98 win31 = new EvreBex.WinBoxForm98();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }

                    else if (OS == "Windows XP")
                    {
                        // XP form, filled and saved like every other branch; only the form type
                        // differs.
                        EvreBex.WinBoxXP win31 = new EvreBex.WinBoxXP();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }

                    else if (OS == "Windows Longhorn")
                    {
                        EvreBex.WinBoxFormLonghorn win31 = new EvreBex.WinBoxFormLonghorn();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }

                    else if (OS == "Windows Vista")
                    {
                        EvreBex.WinBoxForm7 win31 = new EvreBex.WinBoxForm7();
                        // Vista again differs from Windows 7 only by this panel color.
                        win31.shapedPanel1.BackColor = System.Drawing.Color.FromArgb(49, 52, 55);
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }

                    else if (OS == "Windows 7")
                    {
                        EvreBex.WinBoxForm7 win31 = new EvreBex.WinBoxForm7();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }

                    else if (OS == "Windows 8" || OS == "Windows 8.1")
                    {
                        // Windows 8 and 8.1 share this form, and both are saved under the same
                        // naming rule.
                        EvreBex.WinBoxForm8 win31 = new EvreBex.WinBoxForm8();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }

                    else if (OS == "Windows 10")
                    {
                        EvreBex.WinBoxForm10 win31 = new EvreBex.WinBoxForm10();
                        win31.textTitleBar.Text = TitleBar;
                        win31.TextMessageBox.Text = MessageBoxText;
                        win31.button1.Text = Button1;
                        win31.button2.Text = Button2;
                        win31.button3.Text = Button3;
                        switch (disabledButtons)
                        {
                            case "Button 1":
                                win31.button1.Enabled = false;
                                break;
                            case "Button 2":
                                win31.button2.Enabled = false;
                                break;
                            case "Button 3":
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                break;
                            case "Button 1, Button 3":
                                win31.button1.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 2, Button 3":
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                            case "Button 1, Button 2, Button 3":
                                win31.button1.Enabled = false;
                                win31.button2.Enabled = false;
                                win31.button3.Enabled = false;
                                break;
                        }
                        EvreBex.IconSelectionV3 isv3 = new EvreBex.IconSelectionV3();
                        isv3.ShowDialog();
                        win31.ImageIcon.Image = isv3.pb1.Image;
                        isv3.Dispose();
                        win31.Show();
                        win31.qSave("e" + i.ToString() + " by " + submitter + ".png", folderBrowser.SelectedPath);
                    }
                    // Shown after every row, including rows whose OS matched no branch. Those rows
                    // get no message form and, unlike in preview, no error message.
                    progressDialog1 dialog1 = new progressDialog1();
                    dialog1.ShowDialog();
                    dialog1.Dispose();
                    
                }
                // Closes the import form once all rows are done. The message forms opened with
                // Show are separate windows and are not closed here.
                this.Close();
            }
            else DevComponents.DotNetBar.MessageBoxEx.Show("You cannot have an empty path selected!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>
        /// Undoes CellBeginEdit once the edit ends, turning the same four buttons back on.
        /// </summary>
        private void dataGridViewX1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Reinable the Edit / Preview button(s)
            deleteBtn.Enabled = true;
            previewBtn.Enabled = true;
            helpBtn.Enabled = true;
            generateBtn.Enabled = true;
        }

        private void dataGridViewX1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Here, we have to disable all certain editing buttons until we are done editing the cell
            deleteBtn.Enabled = false;
            previewBtn.Enabled = false;
            helpBtn.Enabled = false;
            generateBtn.Enabled = false;
        }

        /// <summary>
        /// Imports only when myData is non-empty; ClipboardData then picks between the clipboard
        /// and myData as the source.
        /// </summary>
        private void DataImport_Shown(object sender, EventArgs e)
        {
            if (myData != string.Empty)
            {
                // We have some data.  Process it
                if (ClipboardData)
                    PasteClipboard(dataGridViewX1);
                else
                    ImportNewData(dataGridViewX1);
            }
        }
        /// <summary>
        /// Writes clipboard text into the grid as a block: one grid row per line and one column per
        /// tab-separated field, starting at the first selected cell and adding rows when needed.
        /// Fields past the last column are dropped, and quoted multi-line fields are unwrapped.
        /// </summary>
        private void PasteClipboard(DevComponents.DotNetBar.Controls.DataGridViewX grid)
        {
            // A string separator, so the whole Environment.NewLine sequence, "\r\n" on Windows,
            // ends a line. A bare "\n" inside a field does not, which is what lets quoted
            // multi-line fields survive the split.
            string[] lines = new string[] { System.Environment.NewLine };
            char[] delimiter = new char[] { '\t' };

            // The Text format is fetched from the clipboard and cast directly to a string.
            System.Windows.Forms.IDataObject dataInClipboard = System.Windows.Forms.Clipboard.GetDataObject();
            string stringInClipboard = (string)dataInClipboard.GetData(System.Windows.Forms.DataFormats.Text);

            // Split input to lines and then to columns
            string[] lineList = stringInClipboard.Split(lines, StringSplitOptions.RemoveEmptyEntries);

            // Get index to first selected cell
            int rowStart = grid.SelectedCells[0].RowIndex;//get the column index of the selected cells
            // Both indices come from the first entry of SelectedCells, so the paste is anchored at
            // that cell. With no cell selected, the index is out of range and the method stops
            // before writing anything.
            int colStart = grid.SelectedCells[0].ColumnIndex;//get the column index of the selected cells
                                                             //add rows into dataGridView1

            if (grid.Rows.Count - 1 < (rowStart + lineList.Length))
            {
                // The grid is grown just enough to hold every pasted line before its blank new-row
                // entry. E.g. 3 rows and the new row, start at row 2 and 4 lines: 2 + 4 - 3 = 3
                // rows are added.
                grid.Rows.Add(rowStart + lineList.Length - (grid.Rows.Count - 1));
            }

            // Blank lines were removed by the split, so line iLine always lands in grid row
            // rowStart + iLine, with no gaps. E.g. text with an empty line between two records
            // fills two consecutive rows.
            for (int iLine = 0; iLine < lineList.Length; iLine++)
            {
                // Empty fields are kept, so each tab still moves one column to the right. E.g.
                // "a\t\tb" gives three items and writes an empty string into the middle cell.
                string[] items = lineList[iLine].Split(delimiter);
                for (int iItem = 0; iItem < items.Length; iItem++)
                {
                    // Skips fields that would land past the last column. E.g. with eight columns
                    // and a start at column 5, items 0 to 2 go to columns 5 to 7, and item 3
                    // onward is dropped.
                    if (!(grid.ColumnCount - 1 < colStart + iItem))
                    {
                        // The filter applies to the first field of each line, whatever column it
                        // lands in. A paste starting at column 2 would strip the title text
                        // instead of a user name.
                        if (iItem == 0)
                        {
                            // Strip special characters from our username
                            // Keeps only ASCII letters, digits, space and hyphen. E.g. "j.doe_99!"
                            // becomes "jdoe99".
                            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9 -]");
                            // items[0] and items[iItem] are the same entry here. The filter also
                            // removes quote characters, so a first field never takes the quoted
                            // branch below.
                            items[iItem] = rgx.Replace(items[0], "");
                            // Lets the form handle pending window messages between cells while a
                            // large paste runs.
                            System.Windows.Forms.Application.DoEvents();

                        }

                        // A field wrapped in double quotes, as spreadsheets write multi-line
                        // cells, loses both quotes, and each "\n" inside becomes
                        // Environment.NewLine. E.g. "\"a\nb\"" is stored as a, CRLF, b. A lone
                        // quote character is stored as it is.
                        if (items[iItem].Length > 1 && items[iItem].StartsWith("\"") && items[iItem].EndsWith("\""))
                        {
                            string s = items[iItem];
                            // Bare "\n" is replaced before trimming. No "\r\n" can be left in the
                            // field to be doubled, because those sequences already split the
                            // lines.
                            s = s.Replace("\n", System.Environment.NewLine);
                            // The last character is removed first, so the first one is still at
                            // index 0. Together with the Length > 1 check, a field of just two
                            // quotes becomes an empty string.
                            s = s.Remove(s.Length - 1, 1).Remove(0, 1);
                            grid.Rows[rowStart + iLine].Cells[colStart + iItem].Value = s;

                            // Gives the form another chance to process window messages after each
                            // multi-line cell.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        else
                            grid.Rows[rowStart + iLine].Cells[colStart + iItem].Value = items[iItem];
                    }
                }

            }
        }
        /// <summary>
        /// Does the same block write as PasteClipboard, but takes its text from myData instead of
        /// the clipboard. The anchor, row growth, column clipping, first-field filter and quote
        /// handling all follow the same rules.
        /// </summary>
        private void ImportNewData(DevComponents.DotNetBar.Controls.DataGridViewX grid)
        {
            // Here, we launch the add as we'll do a paste clipboard
            // For this, we need to FIRST create our lines shit
            // Local Variables for Pasting Clipboards
            string[] lines = new string[] { System.Environment.NewLine };
            char[] delimiter = new char[] { '\t' };

            // we now need to take our myData and split it up
            // Split input to lines and then to columns
            string[] lineList = myData.Split(lines, StringSplitOptions.RemoveEmptyEntries);

            // Get index to first selected cell
            int rowStart = grid.SelectedCells[0].RowIndex;//get the column index of the selected cells
            // Anchors at the first selected cell, as PasteClipboard does. With no selected cell,
            // the import cannot start.
            int colStart = grid.SelectedCells[0].ColumnIndex;//get the column index of the selected cells
                                                             //add rows into dataGridView1

            if (grid.Rows.Count - 1 < (rowStart + lineList.Length))
            {
                // The row count is grown the same way as in PasteClipboard. E.g. only the new row,
                // start 0 and 5 lines gives 5 added rows.
                grid.Rows.Add(rowStart + lineList.Length - (grid.Rows.Count - 1));
            }

            for (int iLine = 0; iLine < lineList.Length; iLine++)
            {
                // Tab split with empty fields kept, so column positions in myData line up with the
                // grid's columns from colStart onward.
                string[] items = lineList[iLine].Split(delimiter);
                for (int iItem = 0; iItem < items.Length; iItem++)
                {
                    if (!(grid.ColumnCount - 1 < colStart + iItem))
                    {
                        if (iItem == 0)
                        {
                            // Strip special characters from our username
                            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9 -]");
                            // Same character filter as in PasteClipboard, so a user name like
                            // "a.b" is stored as "ab", and any quotes in the first field are
                            // removed.
                            items[iItem] = rgx.Replace(items[0], "");
                            System.Windows.Forms.Application.DoEvents();
                        }

                        // Quoted fields are unwrapped exactly as in PasteClipboard, and a bare
                        // "\n" inside them becomes Environment.NewLine.
                        if (items[iItem].Length > 1 && items[iItem].StartsWith("\"") && items[iItem].EndsWith("\""))
                        {
                            string s = items[iItem];
                            s = s.Replace("\n", System.Environment.NewLine);
                            s = s.Remove(s.Length - 1, 1).Remove(0, 1);
                            grid.Rows[rowStart + iLine].Cells[colStart + iItem].Value = s;

                            System.Windows.Forms.Application.DoEvents();
                        }
                        else
                            grid.Rows[rowStart + iLine].Cells[colStart + iItem].Value = items[iItem];
                    }
                }

            }
        }

        private void folderBrowser_HelpRequest(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cycles the label through Fit, 25%, 50% and 75%, then back to Fit; the label itself is
        /// the only state kept. A label that matches none of the four stays as it is. The button
        /// starts disabled in InitializeComponent.
        /// </summary>
        private void widthModeBtn_Click(object sender, EventArgs e)
        {
            // We need to check our width mode
            if (widthModeBtn.Text == "Width Mode:  Fit")
            {
                widthModeBtn.Text = "Width Mode:  25%";
            }
            else if (widthModeBtn.Text == "Width Mode:  25%")
            {
                widthModeBtn.Text = "Width Mode:  50%";
            }
            else if (widthModeBtn.Text == "Width Mode:  50%")
            {
                widthModeBtn.Text = "Width Mode:  75%";
            }
            else if (widthModeBtn.Text == "Width Mode:  75%")
            {
                widthModeBtn.Text = "Width Mode:  Fit";
            }
            // Invalidates the shell and refreshes the button, with DoEvents calls in between, so
            // the new label is painted before the handler returns.
            metroShell1.Invalidate();
            Application.DoEvents();
            widthModeBtn.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Disposes the components container, which owns styleManager1, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the grid and the folder dialog, and wires up every event handler
        /// used above. The column order set here is the index order the other methods read. The
        /// grid keeps its default blank new row, which generateBtn_Click's row bound and the import
        /// row growth both count on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataImport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.metroShell1 = new DevComponents.DotNetBar.Metro.MetroShell();
            this.deleteBtn = new DevComponents.DotNetBar.ButtonItem();
            this.deleteRowBtn = new DevComponents.DotNetBar.ButtonItem();
            this.deleteAllBtn = new DevComponents.DotNetBar.ButtonItem();
            this.previewBtn = new DevComponents.DotNetBar.ButtonItem();
            this.helpBtn = new DevComponents.DotNetBar.ButtonItem();
            this.widthModeBtn = new DevComponents.DotNetBar.ButtonItem();
            this.generateBtn = new DevComponents.DotNetBar.ButtonItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderBrowser = new Ookii.Dialogs.VistaFolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // metroShell1
            // 
            this.metroShell1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.metroShell1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroShell1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroShell1.ForeColor = System.Drawing.Color.Black;
            this.metroShell1.HelpButtonText = null;
            this.metroShell1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.deleteBtn,
            this.previewBtn,
            this.helpBtn,
            this.widthModeBtn,
            this.generateBtn});
            this.metroShell1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.metroShell1.Location = new System.Drawing.Point(0, 0);
            this.metroShell1.Name = "metroShell1";
            this.metroShell1.Size = new System.Drawing.Size(844, 28);
            this.metroShell1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.metroShell1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.metroShell1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.metroShell1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.metroShell1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.metroShell1.SystemText.QatDialogAddButton = "&Add >>";
            this.metroShell1.SystemText.QatDialogCancelButton = "Cancel";
            this.metroShell1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.metroShell1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.metroShell1.SystemText.QatDialogOkButton = "OK";
            this.metroShell1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.metroShell1.SystemText.QatDialogRemoveButton = "&Remove";
            this.metroShell1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.metroShell1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.metroShell1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.metroShell1.TabIndex = 1;
            this.metroShell1.TabStripFont = new System.Drawing.Font("Segoe UI", 10.25F);
            this.metroShell1.Text = "metroShell1";
            this.metroShell1.UseCustomizeDialog = false;
            // 
            // deleteBtn
            // 
            this.deleteBtn.AutoExpandOnClick = true;
            this.deleteBtn.BeginGroup = true;
            this.deleteBtn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.deleteBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("deleteBtn.Icon")));
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.deleteRowBtn,
            this.deleteAllBtn});
            this.deleteBtn.Text = "Delete";
            // 
            // deleteRowBtn
            // 
            this.deleteRowBtn.Name = "deleteRowBtn";
            this.deleteRowBtn.Text = "Selected Row";
            this.deleteRowBtn.Click += new System.EventHandler(this.deleteRowBtn_Click);
            // 
            // deleteAllBtn
            // 
            this.deleteAllBtn.Name = "deleteAllBtn";
            this.deleteAllBtn.Text = "Everything";
            this.deleteAllBtn.Click += new System.EventHandler(this.deleteAllBtn_Click);
            // 
            // previewBtn
            // 
            this.previewBtn.BeginGroup = true;
            this.previewBtn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.previewBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("previewBtn.Icon")));
            this.previewBtn.Name = "previewBtn";
            this.previewBtn.Text = "Preview";
            this.previewBtn.Click += new System.EventHandler(this.previewBtn_Click);
            // 
            // helpBtn
            // 
            this.helpBtn.BeginGroup = true;
            this.helpBtn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.helpBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("helpBtn.Icon")));
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Tooltip = "Click here to know how to use this new feature.";
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // widthModeBtn
            // 
            this.widthModeBtn.Enabled = false;
            this.widthModeBtn.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.widthModeBtn.Name = "widthModeBtn";
            this.widthModeBtn.Text = "Width Mode:  Fit";
            this.widthModeBtn.Tooltip = "Width Mode allows you to restrict the size of an error message to a certain perce" +
    "ntage of the screen width.";
            this.widthModeBtn.Click += new System.EventHandler(this.widthModeBtn_Click);
            // 
            // generateBtn
            // 
            this.generateBtn.BeginGroup = true;
            this.generateBtn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.generateBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("generateBtn.Icon")));
            this.generateBtn.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.generateBtn.Name = "generateBtn";
            this.generateBtn.Text = "Finish and Generate";
            this.generateBtn.Click += new System.EventHandler(this.generateBtn_Click);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerColorTint = System.Drawing.Color.Green;
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2010Silver;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(241,241,241), System.Drawing.Color.FromArgb(33, 115, 70));
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewX1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewX1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewX1.Name = "dataGridViewX1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewX1.Size = new System.Drawing.Size(844, 422);
            this.dataGridViewX1.TabIndex = 2;
            this.dataGridViewX1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewX1_CellBeginEdit);
            this.dataGridViewX1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellEndEdit);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Username";
            this.Column1.Name = "Column1";
            this.Column1.Width = 83;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Operating System";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.Width = 123;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Title Bar";
            this.Column3.Name = "Column3";
            this.Column3.Width = 73;
            // 
            // Column4
            // 
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.HeaderText = "Message Box";
            this.Column4.Name = "Column4";
            this.Column4.Width = 98;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Button 1 Text";
            this.Column5.Name = "Column5";
            this.Column5.Width = 99;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Button 2 Text";
            this.Column6.Name = "Column6";
            this.Column6.Width = 99;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Button 3 Text";
            this.Column7.Name = "Column7";
            this.Column7.Width = 99;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Disabled Buttons";
            this.Column8.Name = "Column8";
            this.Column8.Width = 120;
            // 
            // folderBrowser
            // 
            this.folderBrowser.Description = "Set save folder...";
            this.folderBrowser.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowser.UseDescriptionForTitle = true;
            this.folderBrowser.HelpRequest += new System.EventHandler(this.folderBrowser_HelpRequest);
            // 
            // DataImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 450);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.metroShell1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advanced Data Import";
            this.Load += new System.EventHandler(this.DataImport_Load);
            this.Shown += new System.EventHandler(this.DataImport_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
