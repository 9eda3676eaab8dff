// Stand-in for Microsoft.WindowsAPICodePack.Dialogs (CommonOpenFileDialog, CommonFileDialogResult):
// only the members the main form calls, handing the work to Windows Forms' own dialogs.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult { Ok = 1, Cancel = 2 }

    public class CommonOpenFileDialog
    {
        public bool IsFolderPicker { get; set; }
        /// <summary>
        /// EnsureReadOnly and AllowNonFileSystemItems are stored but never read here, whereas the
        /// Code Pack dialog passes them to the shell dialog as options.
        /// </summary>
        public bool EnsureReadOnly { get; set; }
        public bool AllowNonFileSystemItems { get; set; }
        public bool RestoreDirectory { get; set; }
        public string DefaultDirectory { get; set; }
        public string Title { get; set; }
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            if (IsFolderPicker)
            {
                using (var d = new FolderBrowserDialog { Description = Title, SelectedPath = System.IO.Directory.Exists(DefaultDirectory) ? DefaultDirectory : "" })
                {
                    if (d.ShowDialog() != DialogResult.OK || d.SelectedPath == "") return CommonFileDialogResult.Cancel;
                    FileName = d.SelectedPath;
                }
            }
            else
            {
                using (var d = new OpenFileDialog { Title = Title, RestoreDirectory = RestoreDirectory, InitialDirectory = System.IO.Directory.Exists(DefaultDirectory) ? DefaultDirectory : "" })
                {
                    if (d.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                    FileName = d.FileName;
                }
            }
            return CommonFileDialogResult.Ok;
        }
    }
}
