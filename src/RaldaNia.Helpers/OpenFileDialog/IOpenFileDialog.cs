/*
 * Wraps an open-file dialog: set title and filter, show it with or without a parent, then read
 * FileName.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.OpenFileDialog
{
    public interface IOpenFileDialog
    {
        DialogResult ShowDialog(Control parent);
        DialogResult ShowDialog();

        string FileName { get; set; }
        string Title { get; set; }
        string Filter { get; set; }
    }
}
