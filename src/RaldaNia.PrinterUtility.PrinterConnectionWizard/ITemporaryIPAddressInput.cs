using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    public delegate void AssignTemporaryIPAddressRequestedEventHandler();

    public delegate void CancelTemporaryIPAddressAssignmentRequestedEventHandler();

    /// <summary>
    /// Retry is internal, while the assign and cancel delegates are public. Changing its visibility
    /// changes which assemblies can handle it.
    /// </summary>
    internal delegate void RetryTemporaryIPAddressAssignmentRequestedEventHandler();

    /// <summary>
    /// Defines the conact point between the main wizard's network port pane and
    /// the temporary IP address assigment tool's user interface.
    /// </summary>
    internal interface ITemporaryIPAddressInput
    {
        void SubscribeAssignTemporaryIPAddressRequestedEvent(AssignTemporaryIPAddressRequestedEventHandler handler);

        void SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(CancelTemporaryIPAddressAssignmentRequestedEventHandler handler);

        void SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(RetryTemporaryIPAddressAssignmentRequestedEventHandler handler);

        /// <summary>
        /// The input is shown as a dialog over parent. Close ends it, and dialogResult then tells
        /// how it ended.
        /// </summary>
        void Show(IWin32Window parent);

        /// <summary>
        /// The tempory IP address input field is presented as a dialog box, so
        /// there must be a mechanism for closing the dialog box if it was opened
        /// via the Show method.
        /// 
        /// Developers may also want to Close the dialog box in response to a succesful
        /// IP address assignment.
        /// </summary>
        void Close();

        IWin32Window Window
        {
            get;
        }

        /// <summary>
        /// This holds the printer's hardware address as entered by the user. It tells which device
        /// should take the temporary address given by IPAddress.
        /// </summary>
        PhysicalAddress PhysicalAddress
        {
            get;
        }

        IPAddress IPAddress
        {
            get;
        }

        DialogResult dialogResult
        {
            get;
        }

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
