/*
 * A Windows Forms dialog that shows a list of device names supplied by a caller and lets the user
 * ask for one to be deleted. The caller fills the list through ListPOSDevices, subscribes to
 * DeletePOSDeviceEvent and opens the dialog. Delete raises that event with the selected name, and
 * the subscriber does the actual removal and any refresh of the list. The Delete button is enabled
 * only while an item is selected. Escape pressed on the form or on any of its three controls
 * closes it.
 */
using RaldaNia.Helpers.MsgBox;
using RaldaNia.PrinterUtility.OPOSRegistryFn.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
    public class AllDeviceListView : Form, IAllDeviceListView
    {
        /// <summary>
        /// Created in the constructor; ShowMessageBox routes every message through it rather than
        /// calling MessageBox directly.
        /// </summary>
        private IMsgBoxProvider msgBoxProvider;
        private IContainer components;
        private ListBox listBox_POSDevices;
        private Button button_Close;
        private Button button_Delete;

        /// <summary>
        /// Shares deletePOSDeviceHandler with the interface event below, so subscribers from either
        /// path are called together. Only these accessors are Synchronized (locking on the
        /// instance); the interface accessors take no lock.
        /// </summary>
        private event DeletePOSDeviceEventHandler deletePOSDeviceEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                deletePOSDeviceHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                deletePOSDeviceHandler -= value;
            }
        }

        /// <summary>
        /// Null until a handler is added, which is why button_Delete_Click checks it before
        /// invoking.
        /// </summary>
        private DeletePOSDeviceEventHandler deletePOSDeviceHandler;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllDeviceListView));
            this.listBox_POSDevices = new System.Windows.Forms.ListBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_POSDevices
            // 
            this.listBox_POSDevices.AccessibleDescription = null;
            this.listBox_POSDevices.AccessibleName = null;
            resources.ApplyResources(this.listBox_POSDevices, "listBox_POSDevices");
            this.listBox_POSDevices.BackgroundImage = null;
            this.listBox_POSDevices.Font = null;
            this.listBox_POSDevices.FormattingEnabled = true;
            this.listBox_POSDevices.Name = "listBox_POSDevices";
            this.listBox_POSDevices.SelectedIndexChanged += new System.EventHandler(this.listBox_POSDevices_SelectedIndexChanged);
            this.listBox_POSDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_POSDevices_KeyDown);
            // 
            // button_Close
            // 
            this.button_Close.AccessibleDescription = null;
            this.button_Close.AccessibleName = null;
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.BackgroundImage = null;
            this.button_Close.Font = null;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            this.button_Close.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Close_KeyDown);
            // 
            // button_Delete
            // 
            this.button_Delete.AccessibleDescription = null;
            this.button_Delete.AccessibleName = null;
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.BackgroundImage = null;
            this.button_Delete.Font = null;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            this.button_Delete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Delete_KeyDown);
            // 
            // AllDeviceListView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.listBox_POSDevices);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AllDeviceListView";
            this.KeyDown += new KeyEventHandler(AllDeviceListView_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AllDeviceListView()
        {
            // InitializeComponent must run first because the helper reads listBox_POSDevices and
            // button_Delete. The list is still empty at that point, so Delete starts disabled.
            this.InitializeComponent();
            this.button_Delete_Enable_Helper();
            this.Icon = RaldaNia.PrinterUtility.OPOSRegistryFn.Properties.Resources.AppIcon;
            msgBoxProvider = RaldaNia.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
        }

        #region IAllDeviceListView implementation
        /// <summary>
        /// This shares the backing delegate deletePOSDeviceHandler with the private event, so handlers
        /// added through either are invoked together.
        /// </summary>
        event DeletePOSDeviceEventHandler RaldaNia.PrinterUtility.OPOSRegistryFn.IAllDeviceListView.DeletePOSDeviceEvent
        {
            add
            {
                deletePOSDeviceHandler += value;
            }
            remove
            {
                deletePOSDeviceHandler -= value;
            }
        }

        void IAllDeviceListView.ListPOSDevices(string[] deviceList)
        {
            // Replaces the whole list, so a subscriber can call this again after a deletion to
            // refresh it.
            listBox_POSDevices.Items.Clear();
            listBox_POSDevices.Items.AddRange(deviceList);
            // Reset selection to first item by default
            if (listBox_POSDevices.Items.Count > 0)
            {
                listBox_POSDevices.SelectedIndex = 0;
            }
        }

        void IAllDeviceListView.ShowDialog(IWin32Window parent)
        {
            // Calls the Form overload, which is modal and blocks until the dialog closes; the
            // DialogResult is discarded.
            this.ShowDialog(parent);
        }

        string IAllDeviceListView.Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        System.Windows.Forms.DialogResult IAllDeviceListView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return msgBoxProvider.Show(text, caption, buttons, icon);
        }
        #endregion

        /// <summary>
        /// Handles Click event of button_Delete.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object</param>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (deletePOSDeviceHandler != null)
            {
                // Delete is enabled only when SelectedIndex is at least 0, and items come in as
                // strings, so the cast gets the chosen name.
                deletePOSDeviceHandler((string)listBox_POSDevices.SelectedItem);
            }
            // Rechecks after the handlers run, since a handler may have refilled or emptied the
            // list.
            this.button_Delete_Enable_Helper();
        }

        /// <summary>
        /// Handles Click event of button_Close.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object</param>
        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles KeyDown event of listBox_POSDevices.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object</param>
        private void listBox_POSDevices_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key to the form's own KeyDown so Escape still closes the dialog while
            // this control has focus.
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Handles KeyDown event of button_Delete.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object</param>
        private void button_Delete_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Handles KeyDown event of button_Close.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object</param>
        private void button_Close_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Handles KeyDown event of AllDeviceListView.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object</param>
        private void AllDeviceListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key other than Escape is ignored.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void listBox_POSDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.button_Delete_Enable_Helper();
        }

        private void button_Delete_Enable_Helper()
        {
            // SelectedIndex is -1 when nothing is selected, for example after the list is cleared.
            if (listBox_POSDevices.SelectedIndex < 0)
            {
                button_Delete.Enabled = false;
            }
            else button_Delete.Enabled = true;
        }

    }
}
