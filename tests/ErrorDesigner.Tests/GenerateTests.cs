/*
 * Runs Finish and Generate end to end on four rows and checks the files it writes into a fresh
 * temporary folder. Every modal window the run opens is answered by Answer: the folder chooser,
 * each row's reaction form, and the icon picker. Names and contents of the written files are
 * checked against the rows, and a second test shows that cancelling the folder chooser writes
 * nothing and leaves the form open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ErrorDesigner.Tests
{
    public class GenerateTests
    {
        /// <summary>
        /// bob's system is not a valid one, and cat's row stops after its title, so its message is
        /// empty.
        /// </summary>
        private const string Rows = "j.doe\tWindows 98\tDisk\tNot ready\tRetry\tCancel\t\t\n" +
            "ann\tWindows XP\tOops\tFailed\tOK\t\t\t\nbob\tWindows Nope\tBad\tUnknown\tOK\t\t\t\ncat\tWindows 98\tNo message\n";

        /// <summary>
        /// Answers each window of Finish and Generate: the folder chooser with OK, the reaction
        /// form by recording briefly, the icon picker, once its icons are loaded, with Use No Image.
        /// </summary>
        private static bool Answer(Form form, List<string> reactions)
        {
            // The title and message are recorded before the form closes, so the test can check
            // which row each reaction belonged to.
            if (form is ReactionForm reaction)
            {
                reactions.Add(reaction.TitleBar.Text + ": " + reaction.MessageBox.Text);
                Gui.Click(form, "Record Reaction");
                // A wait of about 250 ms gives the WAV file more than a header; the size check
                // below relies on this.
                Gui.Pump(250);
                Gui.Click(form, "Stop and Save");
            }
            else if (form is EvreBex.IconSelectionV3)
            {
                // Returning false reports the picker as not yet answered while its icons are still
                // loading.
                if (!Gui.Item(form, "Use No Image").Enabled)
                    return false;
                Gui.ClickItem(form, "Use No Image");
            }
            else if (form.Text == "Browse For Folder")
            {
                Gui.Click(form, "OK");
            }
            return true;
        }

        [Fact]
        public void FinishAndGenerateRecordsAndSavesEachRow()
        {
            string folder = Path.Combine(Path.GetTempPath(), "generate-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            DataImport form = new DataImport();
            form.myData = Rows;
            form.Show();
            Gui.Pump();
            // Presetting the browser's path means clicking OK in it picks the temporary folder.
            form.folderBrowser.SelectedPath = folder;
            List<string> reactions = new List<string>();
            Gui.Run(() => Gui.ClickItem(form, "Finish and Generate"), f => Answer(f, reactions));

            // bob's row with the invalid system still gets a reaction recorded, and cat's empty
            // message leaves "No message: ".
            Assert.Equal(new[] { "Disk: Not ready", "Oops: Failed", "Bad: Unknown", "No message: " }, reactions);
            Assert.False(form.Visible);
            string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // There is a WAV for every row, a0 to a3, but no e2 PNG for bob's invalid row. The
            // user name loses its dot, so j.doe gives "e0 by jdoe.png".
            Assert.Equal(new[] { "a0.wav", "a1.wav", "a2.wav", "a3.wav", "e0 by jdoe.png", "e1 by ann.png", "e3 by cat.png" }, files);
            byte[] wav = File.ReadAllBytes(Path.Combine(folder, "a0.wav"));
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
            // The limit is 44 + 2205 = 2249 bytes: more than a 44-byte WAV header alone.
            Assert.True(wav.Length > 44 + 11025 / 5);
            using (System.Drawing.Image png = System.Drawing.Image.FromFile(Path.Combine(folder, "e1 by ann.png")))
                Assert.True(png.Width > 100 && png.Height > 50);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void NoFolderChosenGeneratesNothing()
        {
            DataImport form = new DataImport();
            form.myData = Rows;
            form.Show();
            Gui.Pump();
            string shown = null;
            Gui.Run(() => Gui.ClickItem(form, "Finish and Generate"), f =>
            {
                if (f.Text == "Browse For Folder")
                {
                    // Cancelling leaves no folder, which leads to the message box answered below.
                    Gui.Click(f, "Cancel");
                }
                else
                {
                    shown = Gui.MessageText(f);
                    Gui.Click(f, "OK");
                }
                return true;
            });
            Assert.Equal("You cannot have an empty path selected!", shown);
            // The form stays visible because nothing was generated; after a full run it is hidden.
            Assert.True(form.Visible);
            form.Close();
        }
    }
}
