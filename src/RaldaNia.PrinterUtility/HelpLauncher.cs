/*
 * Fills a modal list from three parallel arrays and raises LaunchHelpRequested with the selected
 * entry's help path. Show rebuilds the list on each call, then blocks in ShowDialog until the
 * dialog is closed. The Open button, the Enter key and a double click all run buttonOpen_Click,
 * which does not close the dialog.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility
{
    /// <summary>
    /// A dialog that lists the help entries by title and version; opening one (button or double
    /// click) asks for the entry's help path to be launched.
    /// </summary>
    internal partial class HelpLauncher : Form, IHelpLauncher
    {
        private event LaunchHelpRequestedEventHandler LaunchHelpRequested;

        public HelpLauncher()
        {
            InitializeComponent();
        }

        #region IHelpLauncher Members

        void IHelpLauncher.SubscribeLaunchHelpRequestedEvent(LaunchHelpRequestedEventHandler handler)
        {
            this.LaunchHelpRequested += handler;
        }

        void IHelpLauncher.Show(string[] titles, Version[] versions, string[] helpPaths)
        {
            this.listViewHelp.Items.Clear();
            // Indexed by titles.Length, so versions and helpPaths need at least as many entries. A
            // null version shows as an empty cell.
            for (int p = 0; p < titles.Length; p++)
            {
                ListViewItem item = new ListViewItem(new string[] { titles[p], versions[p] == null ? String.Empty : versions[p].ToString() });
                // The path is kept in Tag and read back when the entry is opened.
                item.Tag = helpPaths[p];
                this.listViewHelp.Items.Add(item);
            }
            // Preselects the first entry so Open works at once.
            if (this.listViewHelp.Items.Count > 0) { this.listViewHelp.Items[0].Selected = true; }
            this.ShowDialog();
        }

        #endregion

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Does nothing without a selection.
            if (this.listViewHelp.SelectedItems.Count == 0) { return; }
            if (this.LaunchHelpRequested != null) { this.LaunchHelpRequested((string)this.listViewHelp.SelectedItems[0].Tag); }
        }
    }
}
