using System;
using System.IO;
using System.Windows.Forms;

namespace ErrorDesigner
{
    static class Program
    {
        /// <summary>
        /// Opens the data import window. One argument that is a file path imports that file's
        /// rows; /clipboard pastes the rows on the clipboard.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();

            // The icon picker's add and remove handlers read this list file, so it must exist.
            string settingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EvreBex\Settings";
            if (!File.Exists(settingsFolder + @"\ImageListLocation.scImgLst"))
            {
                Directory.CreateDirectory(settingsFolder);
                File.WriteAllText(settingsFolder + @"\ImageListLocation.scImgLst", string.Empty);
            }

            DataImport dataImport = new DataImport();
            if (args.Length == 1 && args[0] == "/clipboard")
            {
                dataImport.ClipboardData = true;
                dataImport.myData = Clipboard.GetText();
            }
            else if (args.Length == 1 && File.Exists(args[0]))
            {
                dataImport.myData = File.ReadAllText(args[0]);
            }
            Application.Run(dataImport);
        }
    }
}
