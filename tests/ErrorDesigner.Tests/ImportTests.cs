/*
 * Tests the DataImport window through its grid and ribbon. Each test either opens the form with
 * tab-separated rows assigned to myData, or starts the assembly's entry point with a file path or
 * the /clipboard argument and reads the grid once the window appears. Message boxes are answered
 * in Gui.Run callbacks, so a test can read their text and pick a button. Every test closes the
 * form it opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ErrorDesigner.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Three tab-separated rows of eight fields each. The empty fields, the quoted message and
        /// the user name with punctuation let the tests check which values import changes and which
        /// it keeps; the first name is expected back as jdoe99.
        /// </summary>
        private const string Rows = "j.doe_99!\tWindows 98\tDisk\t\"Not ready\"\tRetry\tCancel\t\tButton 2\n" +
            "ann\tWindows XP\tOops\tFailed\tOK\t\t\t\nbob\tWindows 7\tBad\tGone\tOK\tNo\tHelp\t\n";

        private static DataImport Open(string rows)
        {
            DataImport form = new DataImport();
            form.myData = rows;
            form.Show();
            // Pumping lets the form finish loading myData into the grid before the caller reads
            // it.
            Gui.Pump();
            return form;
        }

        private static string[] Column(DataImport form, int column)
        {
            // Skips the grid's placeholder new row, so an emptied grid yields an empty array
            // rather than one blank entry.
            return form.dataGridViewX1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[column].Value).ToArray();
        }

        /// <summary>
        /// Starts the program as its Main does with these arguments and reads the grid's columns
        /// once the window shows.
        /// </summary>
        private static string[][] Start(params string[] args)
        {
            string[][] columns = null;
            // The entry point receives args as a command line would pass them. The callback runs
            // once the window shows, reads all eight columns, then closes the window so Main can
            // return and columns is set.
            Gui.Run(() => typeof(DataImport).Assembly.EntryPoint.Invoke(null, new object[] { args }), window =>
            {
                Gui.Pump();
                columns = Enumerable.Range(0, 8).Select(c => Column((DataImport)window, c)).ToArray();
                window.Close();
                return true;
            });
            return columns;
        }

        [Fact]
        public void StartingWithAFileImportsItsRows()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Rows);
            string[][] columns = Start(file);
            Assert.Equal(new[] { "jdoe99", "ann", "bob" }, columns[0]);
            Assert.Equal(new[] { "Not ready", "Failed", "Gone" }, columns[3]);
            Assert.Equal(new[] { "Button 2", "", "" }, columns[7]);
        }

        [Fact]
        public void StartingWithClipboardPastesItsRows()
        {
            Clipboard.SetText("c.lip\tWindows 10\tT\tM\tOK\t\t\t\nzed\tWindows 8\tT2\tM2\tYes\tNo\t\t\n");
            string[][] columns = Start("/clipboard");
            Assert.Equal(new[] { "clip", "zed" }, columns[0]);
            // Only zed's sixth field is checked; Skip(1) drops the first row, whose sixth field is
            // empty.
            Assert.Equal(new[] { "No" }, columns[5].Skip(1));
        }

        [Fact]
        public void EditingACellDisablesTheRibbonUntilTheEditEnds()
        {
            DataImport form = Open(Rows);
            string[] buttons = { "Delete", "Preview", "Finish and Generate" };
            form.dataGridViewX1.CurrentCell = form.dataGridViewX1[2, 1];
            form.dataGridViewX1.BeginEdit(true);
            Assert.All(buttons, b => Assert.False(Gui.Item(form, b).Enabled));
            form.dataGridViewX1.EndEdit();
            Assert.All(buttons, b => Assert.True(Gui.Item(form, b).Enabled));
            // Escape cancels the edit, which ends it too.
            form.dataGridViewX1.BeginEdit(true);
            // ProcessDialogKey is protected, so reflection delivers Escape straight to the grid
            // without needing keyboard focus.
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.dataGridViewX1, new object[] { Keys.Escape });
            Assert.All(buttons, b => Assert.True(Gui.Item(form, b).Enabled));
            form.Close();
        }

        [Fact]
        public void DeleteSelectedRowRemovesOnlyThatRow()
        {
            DataImport form = Open(Rows);
            form.dataGridViewX1.ClearSelection();
            form.dataGridViewX1.Rows[1].Selected = true;
            Gui.ClickItem(form, "Delete", "Selected Row");
            Assert.Equal(new[] { "jdoe99", "bob" }, Column(form, 0));
            form.Close();
        }

        [Fact]
        public void DeleteEverythingAsksFirst()
        {
            DataImport form = Open(Rows);
            string asked = null;
            // Answering No must leave all three rows in place; the second run answers Yes, and
            // then the grid must be empty.
            Gui.Run(() => Gui.ClickItem(form, "Delete", "Everything"), box => { asked = Gui.MessageText(box); Gui.Click(box, "No"); return true; });
            Assert.Contains("delete EVERYTHING", asked);
            Assert.Equal(3, Column(form, 0).Length);
            Gui.Run(() => Gui.ClickItem(form, "Delete", "Everything"), box => { Gui.Click(box, "Yes"); return true; });
            Assert.Empty(Column(form, 0));
            form.Close();
        }

        [Fact]
        public void HelpShowsTheUsage()
        {
            DataImport form = Open(string.Empty);
            string shown = null;
            // Index 2 is the third top-level item of the form's first menu strip, used here as the
            // Help command.
            ToolStripItem help = Gui.Find<MenuStrip>(form).First().Items[2];
            Gui.Run(() => help.PerformClick(), box => { shown = Gui.MessageText(box); Gui.Click(box, "OK"); return true; });
            Assert.StartsWith("Here is how you are to use this:", shown);
            form.Close();
        }
    }
}
