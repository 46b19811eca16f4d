using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Raised when the user asks to delete the named device.
	/// </summary>
	public delegate void DeletePOSDeviceEventHandler(string deviceName);

	/// <summary>
	/// Dialog listing every registered POSPrinter device.
	/// </summary>
	public interface IAllDeviceListView
	{
		event DeletePOSDeviceEventHandler DeletePOSDeviceEvent;
		void ListPOSDevices(string[] deviceList);
		void ShowDialog(IWin32Window parent);
		string Title { get; set; }
		DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
	}
}
