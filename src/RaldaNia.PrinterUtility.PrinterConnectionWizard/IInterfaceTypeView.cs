/*
 * Defines the contract between an interface type selection view and its presenter: the view
 * reports a chosen type by name through a subscribed handler, and the presenter sends back the
 * selectable types with their pictures and, for the chosen one, a configuration control to
 * display.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void InterfaceTypeSelectedEventHandler(string name);

    internal interface IInterfaceTypeView
    {
        void SubscribeInterfaceTypeSelectedEvent(InterfaceTypeSelectedEventHandler handler);

        Control View
        {
            get;
        }

        void DisplaySelectableInterfaceTypes(string[] names, Bitmap[] pictures);

        void DisplaySelectedInterfaceType(string name, Control configurationDisplay);
    }
}
