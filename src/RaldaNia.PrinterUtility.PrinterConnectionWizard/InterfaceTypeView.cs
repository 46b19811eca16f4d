/*
 * Shows the selectable interface types as a large-icon list and hosts the chosen type's port view
 * in a panel below it. The updatingDisplay flag keeps selections made by the presenter from being
 * reported back to it as user choices.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal partial class InterfaceTypeView : UserControl, IInterfaceTypeView
    {
        event InterfaceTypeSelectedEventHandler interfaceTypeSelectedEvent;
        bool updatingDisplay;

        public InterfaceTypeView()
        {
            InitializeComponent();
        }

        void IInterfaceTypeView.SubscribeInterfaceTypeSelectedEvent(InterfaceTypeSelectedEventHandler handler)
        {
            interfaceTypeSelectedEvent += handler;
        }

        Control IInterfaceTypeView.View
        {
            get { return this; }
        }

        void IInterfaceTypeView.DisplaySelectableInterfaceTypes(string[] names, Bitmap[] pictures)
        {
            // Both lists are cleared so repeated calls do not add duplicates; item i uses image i,
            // so pictures needs at least as many entries as names.
            listView_InterfaceTypes.Items.Clear();
            imageList_InterfaceTypes.Images.Clear();
            for (int i = 0; i < names.Length; i++)
            {
                imageList_InterfaceTypes.Images.Add(pictures[i]);
                listView_InterfaceTypes.Items.Add(names[i], i);
            }
        }

        void IInterfaceTypeView.DisplaySelectedInterfaceType(string name, Control configurationDisplay)
        {
            updatingDisplay = true;
            foreach (ListViewItem item in listView_InterfaceTypes.Items)
            {
                item.Selected = item.Text == name;
            }
            updatingDisplay = false;
            panel_Configuration.Controls.Clear();
            configurationDisplay.Dock = DockStyle.Fill;
            panel_Configuration.Controls.Add(configurationDisplay);
        }

        private void listView_InterfaceTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A change of selection fires once for the item losing it and once for the one gaining
            // it; the count check skips the empty moment between.
            if (!updatingDisplay && listView_InterfaceTypes.SelectedItems.Count > 0 && interfaceTypeSelectedEvent != null)
            {
                interfaceTypeSelectedEvent(listView_InterfaceTypes.SelectedItems[0].Text);
            }
        }
    }
}
