// Stand-in for Ookii.Dialogs, a dialog library that no registry here serves. Where Vista's folder
// browser is missing the library itself shows the ordinary one, so VistaFolderBrowserDialog wraps
// FolderBrowserDialog. InputDialog only holds the texts that the designer sets; nothing shows it.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    public class VistaFolderBrowserDialog
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        public string Description
        {
            get => dialog.Description;
            set => dialog.Description = value;
        }

        public Environment.SpecialFolder RootFolder
        {
            get => dialog.RootFolder;
            set => dialog.RootFolder = value;
        }

        public bool UseDescriptionForTitle { get; set; }

        public string SelectedPath
        {
            get => dialog.SelectedPath;
            set => dialog.SelectedPath = value;
        }

        public event EventHandler HelpRequest
        {
            add => dialog.HelpRequest += value;
            remove => dialog.HelpRequest -= value;
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }
    }

    public class InputDialog : Component
    {
        public InputDialog(IContainer container)
        {
            container.Add(this);
        }

        public string MainInstruction { get; set; }
        public string WindowTitle { get; set; }
    }
}
