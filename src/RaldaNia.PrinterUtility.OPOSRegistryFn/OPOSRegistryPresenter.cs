/*
 * Drives the registration page. It subscribes to every view event, holds the one entry currently
 * shown in registration, and copies values between that entry and the view. Register and Load
 * build an entry through the factory and pass it to Show, which fills the view and enables the
 * entry group. Save, Reset and the logical-name handlers then act on that entry, so Show must have
 * run first. The All Devices dialog lists and deletes subkeys of the POSPrinter key through the
 * registry helper; afterwards the shown entry is dropped if its key is gone.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using RaldaNia.Helpers.Registry;
using RaldaNia.PrinterUtility.OPOSRegistryFn.Properties;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Registers the connected printer under a device name, or loads an entry, and edits it.
	/// </summary>
	internal class OPOSRegistryPresenter
	{
		/// <summary>
		/// Device entries are subkeys of this key under HKEY_LOCAL_MACHINE, and logical names are
		/// string values on the key itself whose data is a device name.
		/// </summary>
		const string POSPrinterKey = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";

		IOPOSRegistryView view;
		IPrinterConnection printerConnection;
		/// <summary>
		/// In this class it serves only the device list, device deletion and the existence check.
		/// </summary>
		IRegistryPlumber registryPlumber = RaldaNia.Helpers.Registry.Factory.I.New_RegistryPlumber();
		/// <summary>
		/// Entry shown on the page; null until Register or Load succeeds, and null again once its
		/// key has been deleted from the All Devices dialog.
		/// </summary>
		IPOSPrinterRegistration registration;
		// Set while the view is filled, so the region and ink handlers leave the entry alone.
		bool showing;

		public OPOSRegistryPresenter(IOPOSRegistryView view, IPrinterConnection printerConnection)
		{
			this.view = view;
			this.printerConnection = printerConnection;
			view.RegisterRequested += WhenRegisterRequested;
			view.LoadRequested += WhenLoadRequested;
			view.SaveRequested += WhenSaveRequested;
			view.ResetDefaultsRequested += WhenResetDefaultsRequested;
			view.AddLogicalNameRequested += WhenAddLogicalNameRequested;
			view.DeleteLogicalNameRequested += WhenDeleteLogicalNameRequested;
			view.AllDevicesRequested += WhenAllDevicesRequested;
			view.CharacterRegionChanged += WhenCharacterRegionChanged;
			view.InkTypeChanged += WhenInkTypeChanged;
			// The entry controls stay disabled until Show runs, so the handlers that dereference
			// registration cannot fire while it is null.
			view.EntryEnabled = false;
		}

		/// <summary>
		/// One name per device entry; any read error yields an empty list.
		/// </summary>
		string[] GetDeviceNames()
		{
			try
			{
				return registryPlumber.GetSubKeyNames(Registry.LocalMachine, POSPrinterKey);
			}
			catch (Exception)
			{
				// No POSPrinter key yet, or no right to read it.
				return new string[0];
			}
		}

		/// <summary>
		/// The first factory call passes false as its last flag. If that call throws
		/// NameAlreadyRegisteredException, the user is asked, and only on Yes is the call repeated
		/// with true to overwrite.
		/// </summary>
		void WhenRegisterRequested()
		{
			string deviceName = view.DeviceName.Trim();
			if (deviceName.Length == 0)
			{
				view.ShowMessageBox(Resources.Msg_EnterDeviceName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			try
			{
				IPOSPrinterRegistration created;
				try
				{
					created = Factory.I.New_POSPrinterRegistration(deviceName, printerConnection, true, false);
				}
				catch (NameAlreadyRegisteredException)
				{
					if (view.ShowMessageBox(string.Format(Resources.Msg_Overwrite, deviceName), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return;
					}
					created = Factory.I.New_POSPrinterRegistration(deviceName, printerConnection, true, true);
				}
				Show(created);
			}
			catch (Exception e)
			{
				// Catches failures from either factory call and from Show alike.
				ShowError(e);
			}
		}

		/// <summary>
		/// Opens an existing entry (third flag false); any exception from the factory or from Show
		/// ends in the load-failed message.
		/// </summary>
		void WhenLoadRequested()
		{
			string deviceName = view.DeviceName.Trim();
			try
			{
				Show(Factory.I.New_POSPrinterRegistration(deviceName, printerConnection, false, false));
			}
			catch (Exception)
			{
				view.ShowMessageBox(string.Format(Resources.Msg_LoadFailed, deviceName), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// showing is raised before the combos are set because their SelectedIndexChanged handlers
		/// would otherwise write the combo values back into the entry and refresh Model and
		/// Description while the page is half filled.
		/// </summary>
		void Show(IPOSPrinterRegistration shown)
		{
			registration = shown;
			showing = true;
			view.DeviceName = registration.DeviceName;
			view.Model = registration.Model;
			view.Description = registration.Description;
			view.CharacterRegion = registration.CharacterRegion;
			view.InkType = registration.InkType;
			view.NvBitImage = registration.CapRecNvBitImage;
			// The page offers only what LoadRegistration accepts for the connected model.
			string[] nvBitImages, lineWidths;
			string paperCut, dotsToPaperCut, dotsToTearBar;
			POSPrinterRegistration.AcceptedPaperValues(printerConnection.PrinterModel, out nvBitImages, out paperCut, out dotsToPaperCut, out dotsToTearBar, out lineWidths);
			// The checkbox is usable only when the model's accepted NV bit image values include
			// "1".
			view.NvBitImageEnabled = Array.IndexOf(nvBitImages, "1") >= 0;
			// Null slots in the accepted widths are dropped; an empty result disables the width
			// box.
			view.ListLineWidths(Array.FindAll(lineWidths, delegate (string width) { return width != null; }));
			view.TimeOut = registration.TimeOut.ToString();
			try
			{
				// The view selects the list item equal to this text; a width not in the list
				// clears the selection.
				view.LineWidth = registration.RecLineWidth.ToString();
			}
			catch (ArgumentNullException)
			{
				// Models without paper values have no RecLineWidth.
				view.LineWidth = "";
			}
			view.ListLogicalNames(registration.GetLogicalNames());
			view.EntryEnabled = true;
			showing = false;
		}

		/// <summary>
		/// After the new region is pushed into the entry, Model and Description are reloaded from
		/// it, which replaces any unsaved text typed in those boxes.
		/// </summary>
		void WhenCharacterRegionChanged()
		{
			if (showing || registration == null) return;
			registration.CharacterRegion = view.CharacterRegion;
			view.Model = registration.Model;
			view.Description = registration.Description;
		}

		/// <summary>
		/// Same as the region handler, for the ink type.
		/// </summary>
		void WhenInkTypeChanged()
		{
			if (showing || registration == null) return;
			registration.InkType = view.InkType;
			view.Model = registration.Model;
			view.Description = registration.Description;
		}

		/// <summary>
		/// TimeOut must parse as a UInt32 or nothing is copied; for example "abc", "-1" or
		/// "4294967296" all fail. The line width is parsed only when the box has text, which is
		/// empty when no width is selected.
		/// </summary>
		void WhenSaveRequested()
		{
			try
			{
				registration.TimeOut = UInt32.Parse(view.TimeOut);
			}
			catch (Exception)
			{
				view.ShowMessageBox(Resources.Msg_Timeout, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (view.LineWidth.Length > 0) registration.RecLineWidth = UInt32.Parse(view.LineWidth);
			registration.Model = view.Model;
			registration.Description = view.Description;
			registration.CapRecNvBitImage = view.NvBitImage;
			try
			{
				registration.SaveRegistration();
				// Shown only after SaveRegistration returns.
				view.ShowMessageBox(Resources.Msg_Saved, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception e)
			{
				ShowError(e);
			}
		}

		/// <summary>
		/// Resets the shown entry; Save writes it.
		/// </summary>
		void WhenResetDefaultsRequested()
		{
			registration.ResetDefaults();
			// Redrawing from the reset entry discards any unsaved edits in the text boxes.
			Show(registration);
		}

		/// <summary>
		/// Blank input does nothing. An ArgumentException from the entry is shown as a name already
		/// in use. The text box is cleared only on success, and the list is reloaded from the entry
		/// whether or not the add succeeded.
		/// </summary>
		void WhenAddLogicalNameRequested()
		{
			string logicalName = view.NewLogicalName.Trim();
			if (logicalName.Length == 0) return;
			try
			{
				registration.AddLogicalName(logicalName);
				view.NewLogicalName = "";
			}
			catch (ArgumentException)
			{
				view.ShowMessageBox(string.Format(Resources.Msg_LogicalNameExists, logicalName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception e)
			{
				ShowError(e);
			}
			view.ListLogicalNames(registration.GetLogicalNames());
		}

		void WhenDeleteLogicalNameRequested()
		{
			// Null when nothing is selected, and then the handler returns.
			string logicalName = view.SelectedLogicalName;
			if (logicalName == null) return;
			try
			{
				registration.DeleteLogicalName(logicalName);
			}
			catch (Exception e)
			{
				ShowError(e);
			}
			view.ListLogicalNames(registration.GetLogicalNames());
		}

		/// <summary>
		/// Each delete in the dialog asks for confirmation, removes the device through
		/// DeleteDevice, reports errors in the dialog itself, and relists the devices from the
		/// registry.
		/// </summary>
		void WhenAllDevicesRequested()
		{
			IAllDeviceListView allDeviceListView = Factory.I.New_AllDeviceListView();
			allDeviceListView.Title = Resources.Title_AllDevices;
			allDeviceListView.DeletePOSDeviceEvent += delegate (string deviceName)
			{
				if (allDeviceListView.ShowMessageBox(string.Format(Resources.Msg_DeleteDevice, deviceName), Resources.FnTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				try
				{
					DeleteDevice(deviceName);
				}
				catch (Exception e)
				{
					allDeviceListView.ShowMessageBox(string.Format(Resources.Msg_Failed, e.Message), Resources.FnTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				allDeviceListView.ListPOSDevices(GetDeviceNames());
			};
			allDeviceListView.ListPOSDevices(GetDeviceNames());
			allDeviceListView.ShowDialog(view.View);
			// The shown entry may have been deleted.
			if (registration != null && !registryPlumber.DoesKeyExist(Registry.LocalMachine, POSPrinterKey + @"\" + registration.DeviceName))
			{
				// Clearing the entry and disabling the group keeps the handlers that use
				// registration from running until Register or Load succeeds again.
				registration = null;
				view.EntryEnabled = false;
				view.ListLogicalNames(new string[0]);
			}
		}

		/// <summary>
		/// Deletes the device's key and every logical name that names it. Key names are not
		/// case-sensitive (Mono lists them in lower case), so neither is the match.
		/// </summary>
		void DeleteDevice(string deviceName)
		{
			registryPlumber.DeleteKey(Registry.LocalMachine, POSPrinterKey + @"\" + deviceName);
			// If DeleteKey throws, the logical names are left untouched and the caller reports the
			// error. For example, a value "Printer1" with data "tm" is deleted for device "TM".
			Hashtable logicalNames = registryPlumber.ReadKeyValues(Registry.LocalMachine, POSPrinterKey, RegistryValueKind.String);
			foreach (DictionaryEntry entry in logicalNames)
			{
				if (string.Equals((string)entry.Value, deviceName, StringComparison.OrdinalIgnoreCase))
				{
					registryPlumber.DeleteKeyValue(Registry.LocalMachine, POSPrinterKey, (string)entry.Key);
				}
			}
		}

		void ShowError(Exception e)
		{
			// The exception message is placed into the Msg_Failed text with an error icon.
			view.ShowMessageBox(string.Format(Resources.Msg_Failed, e.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
