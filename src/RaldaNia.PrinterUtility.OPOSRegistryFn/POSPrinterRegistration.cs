/*
 * Creates, validates, edits and saves one POS printer's service registration in the local machine
 * registry, under the POSPrinter key. Each device has its own subkey, and logical names are values
 * on the parent key whose data is a device name. Depending on a flag, the constructor either
 * builds a fresh table of values from the printer connection's model, interface, emulation and
 * port and writes it at once, or reads the existing subkey and checks each value against what
 * creation would produce for that connection. Property setters change only the in-memory table,
 * which reaches the registry when SaveRegistration runs. AcceptedPaperValues supplies the
 * per-model paper values that loading accepts.
 */
namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	using System;
	using System.Collections;
	using Microsoft.Win32;
	using RaldaNia.Helpers;
	using RaldaNia.Helpers.Registry;
	using RaldaNia.PrinterUtility.PrinterUtilityFn;

	/// <summary>
	/// All interface members are explicit, so callers reach them only through
	/// IPOSPrinterRegistration. The private CreateRegistration, LoadRegistration and
	/// SaveRegistration do the registry work on the subkey named by deviceName.
	/// </summary>
	internal class POSPrinterRegistration : IPOSPrinterRegistration
	{
		/// <summary>
		/// Name of the device subkey under POSPrinter, and also the data that this device's
		/// logical-name values on the parent key hold.
		/// </summary>
		string deviceName;
		IPrinterConnection printerConnection;
		IRegistryPlumber registryPlumber;
		/// <summary>
		/// Maps each registry value name to its string data for the device subkey. The key "" is
		/// the subkey's default value. Every value is written as a string, so flags and numbers are
		/// kept as text such as "0", "1" or "576".
		/// </summary>
		Hashtable values;
		/// <summary>
		/// Not stored as a value of its own. LoadRegistration derives this field and inkType from
		/// DeviceClass, and their setters fold both back into DeviceClass, Model and Description.
		/// </summary>
		POSPrinterCharacterRegion characterRegion;
		InkRibbon inkType;

		public POSPrinterRegistration(string _deviceName, IPrinterConnection _printerConnection, bool addRequest, bool overwriteExisting)
		{
			deviceName = _deviceName;
			printerConnection = _printerConnection;
			registryPlumber = RaldaNia.Helpers.Registry.Factory.I.New_RegistryPlumber();

			// With addRequest false, the subkey must already exist and match the connection, or
			// LoadRegistration throws. With true, the subkey is written to the registry before the
			// constructor returns.
			if (addRequest == false)
			{
				LoadRegistration();
			}
			else
			{
				CreateRegistration(overwriteExisting);
			}
		}

		string[] IPOSPrinterRegistration.GetLogicalNames()
		{
			// Every string value on the parent key whose data equals deviceName is one of this
			// device's logical names. The result follows Hashtable enumeration order, so it is
			// neither sorted nor stable.
			Hashtable registryEntries = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", RegistryValueKind.String);
			System.Collections.Generic.List<string> logicalNames = new System.Collections.Generic.List<string>();
			foreach (string key in registryEntries.Keys)
			{
				if ((string)registryEntries[key] == deviceName)
				{
					logicalNames.Add(key);
				}
			}

			return logicalNames.ToArray();
		}

		void IPOSPrinterRegistration.AddLogicalName(string logicalName)
		{
			bool exists = false;
			// Existence is detected by the read succeeding. The registry plumber reports a missing
			// value as IOException. Any other exception type propagates and nothing is written.
			try
			{
				string existingDeviceName = (string)registryPlumber.ReadKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", logicalName, RegistryValueKind.String);
				exists = true;
			}
			catch (System.IO.IOException)
			{
			}
			if (exists == true)
			{
				// The name is rejected whatever device it already points to, so a logical name
				// can't be moved to another device here without deleting it first.
				throw new System.ArgumentException();
			}

			// Written straight to the registry, unlike property changes, which wait for
			// SaveRegistration.
			registryPlumber.WriteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", logicalName, deviceName, RegistryValueKind.String);
		}

		void IPOSPrinterRegistration.DeleteLogicalName(string logicalName)
		{
			// Removes only the value on the parent key; the device subkey is untouched.
			registryPlumber.DeleteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", logicalName);
		}

		string IPOSPrinterRegistration.DeviceName
		{
			get
			{
				return deviceName;
			}
		}

		string IPOSPrinterRegistration.Model
		{
			get
			{
				// Returns null if the table holds no Model entry.
				return (string)values["Model"];
			}
			set
			{
				values["Model"] = value;
			}
		}

		string IPOSPrinterRegistration.Description
		{
			get
			{
				return (string)values["Description"];
			}
			set
			{
				values["Description"] = value;
			}
		}

		POSPrinterCharacterRegion IPOSPrinterRegistration.CharacterRegion
		{
			get
			{
				return characterRegion;
			}
			set
			{
				characterRegion = value;

				// DeviceClass, Model and Description are rebuilt from both characterRegion and
				// inkType. Whichever of the two setters runs last decides them, and it overwrites
				// any Model or Description set earlier through their own properties.
				PrinterModel printerModel = this.printerConnection.PrinterModel;
				InterfaceType interfaceType = this.printerConnection.InterfaceType;
				values["DeviceClass"] = OPOSValues.MapDeviceClass(printerModel, characterRegion, inkType);

				bool blackAndRed = (inkType == InkRibbon.BlackAndRed);
				// A region other than Normal or Japan updates DeviceClass but leaves Model and
				// Description as they were.
				if (characterRegion == POSPrinterCharacterRegion.Normal)
				{
					values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, blackAndRed);
					values["Description"] = @"J2 " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, blackAndRed) + @" OPOS POSPrinter";
				}
				else if (characterRegion == POSPrinterCharacterRegion.Japan)
				{
					// Japan entries carry a "-J" suffix on the mapped model. For example, if the
					// mapped model is "X", then Model becomes "X-J" and Description becomes
					// "J2 X-J OPOS POSPrinter".
					values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, blackAndRed) + @"-J";
					values["Description"] = @"J2 " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, blackAndRed) + @"-J OPOS POSPrinter";
				}
			}
		}

		InkRibbon IPOSPrinterRegistration.InkType
		{
			get
			{
				return inkType;
			}
			set
			{
				// Mirrors the CharacterRegion setter. For example, setting BlackAndRed while the
				// region is Japan passes blackAndRed true to MapModel and appends "-J".
				inkType = value;

				PrinterModel printerModel = this.printerConnection.PrinterModel;
				InterfaceType interfaceType = this.printerConnection.InterfaceType;
				values["DeviceClass"] = OPOSValues.MapDeviceClass(printerModel, characterRegion, inkType);

				bool blackAndRed = (inkType == InkRibbon.BlackAndRed);
				if (characterRegion == POSPrinterCharacterRegion.Normal)
				{
					values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, blackAndRed);
					values["Description"] = @"J2 " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, blackAndRed) + @" OPOS POSPrinter";
				}
				else if (characterRegion == POSPrinterCharacterRegion.Japan)
				{
					values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, blackAndRed) +  @"-J";
					values["Description"] = @"J2 " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, blackAndRed) + @"-J OPOS POSPrinter";
				}
			}
		}

		bool IPOSPrinterRegistration.CapRecNvBitImage
		{
			get
			{
				// Any stored text other than "1", including a missing value, reads as false.
				if ((string)values["CapRecNvBitImage"] == "1") return true;
				return false;
			}
			set
			{
				if (value == true)
					values["CapRecNvBitImage"] = "1";
				else
					values["CapRecNvBitImage"] = "0";
			}

		}

		uint IPOSPrinterRegistration.TimeOut
		{
			get
			{
				// Parses the stored text, so a missing or non-numeric value makes UInt32.Parse
				// throw.
				return UInt32.Parse((string)values["Timeout"]);
			}
			set
			{
				// The same 200 through 30000 that LoadRegistration accepts.
				if ((value < 200) || (value > 30000))
				{
					throw new Exception();
				}
				values["Timeout"] = value.ToString();
			}
		}

		uint IPOSPrinterRegistration.RecLineWidth
		{
			get
			{
				return UInt32.Parse((string)values["RecLineWidth"]);
			}
			set
			{
				// Any uint is stored here. The next LoadRegistration accepts it only if it is
				// among the widths AcceptedPaperValues lists for the model.
				values["RecLineWidth"] = value.ToString();
			}
		}

		void IPOSPrinterRegistration.SaveRegistration()
		{
			// Writes the whole table through the private method of the same name.
			this.SaveRegistration();
		}

		void IPOSPrinterRegistration.ResetDefaults()
		{
			// Changes only the in-memory table and the region and ink fields. DeviceClass, Model,
			// Description, CapRecNvBitImage and Timeout are rewritten, along with the paper values
			// for models in the switch. Emulation, Interface, Port, the serial settings and
			// CapRecPaperCut keep their current values.
			PrinterModel printerModel = this.printerConnection.PrinterModel;
			InterfaceType interfaceType = this.printerConnection.InterfaceType;

			characterRegion = POSPrinterCharacterRegion.Normal;
			// These are the four models the switch below gives DeviceClass "5", which
			// LoadRegistration reads back as BlackAndRed in the Normal region.
			if ((printerModel == PrinterModel.TM_U590) || (printerModel == PrinterModel.TM_U590P) ||
				(printerModel == PrinterModel.TM_U675) || (printerModel == PrinterModel.TM_U675P))
			{
				inkType = InkRibbon.BlackAndRed;
			}
			else
			{
				inkType = InkRibbon.Black;
			}
			// This two-argument overload takes no ink type. For the four BlackAndRed models, the
			// switch replaces the value.
			values["DeviceClass"] = OPOSValues.MapDeviceClass(printerModel, POSPrinterCharacterRegion.Normal);
			values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter);
			values["Description"] = @"J2 " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter) + @" OPOS POSPrinter";

			values["CapRecNvBitImage"] = "0";
			values["Timeout"] = OPOSValues.VAL_TIMEOUT_DEFAULT;

			// Models not listed keep their current RecDotsToPaperCut, RecDotsToTearBar and
			// RecLineWidth. Each value written here, together with the "0" for CapRecNvBitImage,
			// is among those AcceptedPaperValues allows for the same model.
			switch (printerModel)
			{
				case PrinterModel.BSC10:
				case PrinterModel.BSC10BR:
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "60";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.TM_U590:
				case PrinterModel.TM_U590P:
				case PrinterModel.TM_U675:
				case PrinterModel.TM_U675P:
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "96";
					values["RecLineWidth"] = "210";
					// Replaces the DeviceClass set above with "5" to match the BlackAndRed ink
					// chosen for these models. Model and Description are remapped with blackAndRed
					// true for the same reason.
					values["DeviceClass"] = "5";
					values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, true);
					values["Description"] = @"J2 " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter, true) + @" OPOS POSPrinter";
					break;
				case PrinterModel.TM_H5000_s2:
				case PrinterModel.TM_H6000_s2:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_P60:
					values["RecDotsToPaperCut"] = "136";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_P80:
				case PrinterModel.TM_P80_W:
					values["RecDotsToPaperCut"] = "144";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TM_P80II:
				case PrinterModel.TM_P80II_W:
					values["RecDotsToPaperCut"] = "152";
					values["RecDotsToTearBar"] = "152";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TM_T88II:
				case PrinterModel.TM_T88II_LB:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_T90:
					values["RecDotsToPaperCut"] = "136";
					values["RecDotsToTearBar"] = "136";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_T70:
				case PrinterModel.TM_T70_i:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "512";
					break;
			}
		}

		/// <summary>
		/// With overwriteExisting, an existing subkey is deleted along with every logical name that
		/// points to deviceName, so the new registration starts with no logical names. Without it,
		/// the exception carries the requested name and every device subkey name already present.
		/// </summary>
		void CreateRegistration(bool overwriteExisting)
		{
			if (registryPlumber.DoesKeyExist(Registry.LocalMachine, (@"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName)) == true)
			{
				if (overwriteExisting == true)
				{
					registryPlumber.DeleteKey(Registry.LocalMachine, (@"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName));

					Hashtable logicalNames = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", RegistryValueKind.String);
					foreach (DictionaryEntry entry in logicalNames)
					{
						if (deviceName == (string)entry.Value)
						{
							registryPlumber.DeleteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", (string)entry.Key);
						}
					}
				}
				else
				{
					string[] deviceNames = registryPlumber.GetSubKeyNames(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter");
					throw new NameAlreadyRegisteredException(deviceName, deviceNames);
				}
			}
			// The values are gathered into a new table below and written in a single call at the
			// end.
			registryPlumber.CreateKey(Registry.LocalMachine, (@"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName));

			PrinterModel printerModel = printerConnection.PrinterModel;
			InterfaceType interfaceType = printerConnection.InterfaceType;
			PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;
			string portName = printerConnection.PortName;
			string portSettings = printerConnection.PortSettings;

			// A new table, so only the keys set below are written.
			values = new Hashtable();

			// TM_T70 and TM_T70_i each get their own default value. LoadRegistration expects the
			// same three strings for the same models.
			if (printerModel == PrinterModel.TM_T70)
			{
				values[""] = "J2.OPOSPOSPrinter.Service.2009.J2-101";
			}
			else if (printerModel == PrinterModel.TM_T70_i)
			{
				values[""] = "J2.OPOSPOSPrinter.Service.2009.BSC10BR";
			}
			else
			{
                values[""] = "J2.OPOSPOSPrinter.Service.2009";
			}
			values["Service"] = @"POSPrinterSO.dll";
			values["Version"] = OPOSValues.VAL_POSPRINTER_VERSION;
			// No region or ink is assigned before this call from the constructor, so
			// characterRegion holds the field's initial value. The two-argument overload takes no
			// ink type.
			values["DeviceClass"] = OPOSValues.MapDeviceClass(printerModel, characterRegion);
			// Other emulations write no Emulation value, and LoadRegistration checks Emulation
			// only for these two.
			if (printerEmulation == PrinterEmulation.ESCPOS)
			{
				values["Emulation"] = "1";
			}
			else if (printerEmulation == PrinterEmulation.StarLineMode)
			{
				values["Emulation"] = "2";
			}
			if (characterRegion == POSPrinterCharacterRegion.Normal)
			{
				values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter);
				values["Description"] = @"J2 " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter) + @" OPOS POSPrinter";
			}
			else if (characterRegion == POSPrinterCharacterRegion.Japan)
			{
				values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter) + @"-J";
				values["Description"] = @"J2 " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.POSPrinter) + @"-J OPOS POSPrinter";
			}
			// Serial with ESCPOS has this separate if. The chain after it picks at most one branch
			// for every other combination; for example, Serial with StarLineMode gets the type 3
			// serial interface. A combination that matches no branch writes no Interface, Port or
			// line settings.
			if ((interfaceType == InterfaceType.Serial) && (printerEmulation == PrinterEmulation.ESCPOS))
			{
				values["Interface"] = OPOSValues.VAL_SERIAL_TYPE1_INTERFACE;
				values["Port"] = OPOSValues.MapSerialPort(portName);
				values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
				values["Parity"] = OPOSValues.MapSerialParity(portSettings);
				values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
				values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
				values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
			}
			if ((interfaceType == InterfaceType.Serial) && (printerEmulation == PrinterEmulation.StarLineMode))
			{
				values["Interface"] = OPOSValues.VAL_SERIAL_TYPE3_INTERFACE;
				values["Port"] = OPOSValues.MapSerialPort(portName);
				values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
				values["Parity"] = OPOSValues.MapSerialParity(portSettings);
				values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
				values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
				values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if ((interfaceType == InterfaceType.Parallel) && (printerEmulation == PrinterEmulation.ESCPOS))
			{
				// Non-serial interfaces take no port settings; they get the fixed values "9600",
				// "0", "1", "0", "1", which LoadRegistration expects back unchanged.
				values["Interface"] = OPOSValues.VAL_PARALLEL_TYPE1_INTERFACE;
				values["Port"] = OPOSValues.MapParallelPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.Parallel) && (printerEmulation == PrinterEmulation.StarLineMode))
			{
				values["Interface"] = OPOSValues.VAL_PARALLEL_TYPE4_INTERFACE;
				values["Port"] = OPOSValues.MapParallelPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (portName.StartsWith("USBPRN:")) && (printerEmulation == PrinterEmulation.ESCPOS))
			{
				values["Interface"] = OPOSValues.VAL_USBPRN_TYPE1_INTERFACE;
				values["Port"] = OPOSValues.MapUSBPrnPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (portName.StartsWith("USBPRN:")) && (printerEmulation == PrinterEmulation.StarLineMode))
			{
				values["Interface"] = OPOSValues.VAL_USBPRN_TYPE4_INTERFACE;
				values["Port"] = OPOSValues.MapUSBPrnPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (printerEmulation == PrinterEmulation.ESCPOS))
			{
				values["Interface"] = OPOSValues.VAL_USBVEN_TYPE1_INTERFACE;
				values["Port"] = OPOSValues.MapUSBVenPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (printerEmulation == PrinterEmulation.StarLineMode))
			{
				values["Interface"] = OPOSValues.VAL_USBVEN_TYPE4_INTERFACE;
				values["Port"] = OPOSValues.MapUSBVenPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.Ethernet)
			{
				// Ethernet uses the same interface value whatever the emulation.
				values["Interface"] = OPOSValues.VAL_ETHERNET_TYPE1_INTERFACE;
				values["Port"] = OPOSValues.MapIPAddress(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			// The same default that ResetDefaults writes; loading accepts it only if it parses to
			// 200 through 30000.
			values["Timeout"] = OPOSValues.VAL_TIMEOUT_DEFAULT;

			// Unlike ResetDefaults, this also writes CapRecPaperCut. Every value written for a
			// listed model matches what AcceptedPaperValues allows for it. Models not listed get
			// none of these five values.
			switch (printerModel)
			{
				case PrinterModel.TM_H6000_s2: // 576
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_H5000_s2: // 576
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_P60: // 576
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "136";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_P80: // 832
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "144";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TM_P80_W:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "144";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TM_P80II: // 832
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "152";
					values["RecDotsToTearBar"] = "152";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TM_P80II_W:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "152";
					values["RecDotsToTearBar"] = "152";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TM_T88II: // 576
				case PrinterModel.TM_T88II_LB:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_T90: // 576
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "136";
					values["RecDotsToTearBar"] = "136";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TM_T70: // 512
				case PrinterModel.TM_T70_i:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "512";
					break;
				case PrinterModel.BSC10: // 210
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "60";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.BSC10BR:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "60";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.TM_U590: // 210
				case PrinterModel.TM_U590P:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "96";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.TM_U675:
				case PrinterModel.TM_U675P:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "96";
					values["RecLineWidth"] = "210";
					break;
			}
			// Writes the whole table as string values under the device subkey.
			registryPlumber.WriteKeyValues(Registry.LocalMachine, (@"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName), values, RegistryValueKind.String);
		}

		/// <summary>
		/// Reads the device subkey and throws a plain Exception at the first value that differs
		/// from what CreateRegistration would write for the current connection. The connection must
		/// therefore describe the same model, emulation, interface and port used at creation. Paper
		/// values are checked against AcceptedPaperValues, which allows more than creation writes.
		/// </summary>
		void LoadRegistration()
		{
			values = registryPlumber.ReadKeyValues(Registry.LocalMachine, (@"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName), RegistryValueKind.String);

			PrinterModel printerModel = printerConnection.PrinterModel;
			InterfaceType interfaceType = printerConnection.InterfaceType;
			PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;
			string portName = printerConnection.PortName;
			string portSettings = printerConnection.PortSettings;

			if (printerModel == PrinterModel.TM_T70)
			{
				if ((string)values[""] != "J2.OPOSPOSPrinter.Service.2009.J2-101")
				{
					throw new Exception();
				}
			}
			else if (printerModel == PrinterModel.TM_T70_i)
			{
				if ((string)values[""] != "J2.OPOSPOSPrinter.Service.2009.BSC10BR")
				{
					throw new Exception();
				}
			}
			else
			{
				if ((string)values[""] != "J2.OPOSPOSPrinter.Service.2009")
				{
					throw new Exception();
				}
			}
			if ((string)values["Service"] != "POSPrinterSO.dll")
			{
				throw new Exception();
			}
			if ((string)values["Version"] != OPOSValues.VAL_POSPRINTER_VERSION)
			{
				throw new Exception();
			}
			// Region and ink are recovered by comparing DeviceClass with the four mapped
			// combinations, trying Normal first. Under Normal, "5" means BlackAndRed. For example,
			// a TM_U590 subkey with DeviceClass "5" loads as Normal with BlackAndRed ink.
			if ((string)values["DeviceClass"] == OPOSValues.MapDeviceClass(printerModel, POSPrinterCharacterRegion.Normal, InkRibbon.Black) ||
				(string)values["DeviceClass"] == OPOSValues.MapDeviceClass(printerModel, POSPrinterCharacterRegion.Normal, InkRibbon.BlackAndRed))
			{
				characterRegion = POSPrinterCharacterRegion.Normal;
				inkType = (((string)values["DeviceClass"] == "5") ? InkRibbon.BlackAndRed : InkRibbon.Black);
			}
			else if ((string)values["DeviceClass"] == OPOSValues.MapDeviceClass(printerModel, POSPrinterCharacterRegion.Japan, InkRibbon.Black) ||
				(string)values["DeviceClass"] == OPOSValues.MapDeviceClass(printerModel, POSPrinterCharacterRegion.Japan, InkRibbon.BlackAndRed))
			{
				characterRegion = POSPrinterCharacterRegion.Japan;
				// Under Japan, "6" means BlackAndRed; any other matching class means Black.
				inkType = (((string)values["DeviceClass"] == "6") ? InkRibbon.BlackAndRed : InkRibbon.Black);
			}
			else
			{
				throw new Exception();
			}
			// Other emulations skip the Emulation check.
			if (printerEmulation == PrinterEmulation.ESCPOS)
			{
				if ((string)values["Emulation"] != "1")
				{
					throw new Exception();
				}
			}
			else if (printerEmulation == PrinterEmulation.StarLineMode)
			{
				if ((string)values["Emulation"] != "2")
				{
					throw new Exception();
				}
			}
			// The expected values start as null. If no branch matches, the comparisons below pass
			// only when each of the seven values is missing from the table, since the Hashtable
			// indexer returns null for a missing key.
			string interfaceString = null;
			string portString = null;
			string baudString = null;
			string parityString = null;
			string dataString = null;
			string stopString = null;
			string flowControlString = null;
			// A single else-if chain here picks the same branch as creation's separate
			// Serial-with-ESCPOS if followed by its chain.
			if ((interfaceType == InterfaceType.Serial) && (printerEmulation == PrinterEmulation.ESCPOS))
			{
				interfaceString = OPOSValues.VAL_SERIAL_TYPE1_INTERFACE;
				portString = OPOSValues.MapSerialPort(portName);
				baudString = OPOSValues.MapSerialBaudRate(portSettings);
				parityString = OPOSValues.MapSerialParity(portSettings);
				dataString = OPOSValues.MapSerialDataBits(portSettings);
				stopString = OPOSValues.MapSerialStopBits(portSettings);
				flowControlString = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if ((interfaceType == InterfaceType.Serial) && (printerEmulation == PrinterEmulation.StarLineMode))
			{
				interfaceString = OPOSValues.VAL_SERIAL_TYPE3_INTERFACE;
				portString = OPOSValues.MapSerialPort(portName);
				baudString = OPOSValues.MapSerialBaudRate(portSettings);
				parityString = OPOSValues.MapSerialParity(portSettings);
				dataString = OPOSValues.MapSerialDataBits(portSettings);
				stopString = OPOSValues.MapSerialStopBits(portSettings);
				flowControlString = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if ((interfaceType == InterfaceType.Parallel) && (printerEmulation == PrinterEmulation.ESCPOS))
			{
				interfaceString = OPOSValues.VAL_PARALLEL_TYPE1_INTERFACE;
				portString = OPOSValues.MapParallelPort(portName);
				baudString = "9600";
				parityString = "0";
				dataString = "1";
				stopString = "0";
				flowControlString = "1";
			}
			else if ((interfaceType == InterfaceType.Parallel) && (printerEmulation == PrinterEmulation.StarLineMode))
			{
				interfaceString = OPOSValues.VAL_PARALLEL_TYPE4_INTERFACE;
				portString = OPOSValues.MapParallelPort(portName);
				baudString = "9600";
				parityString = "0";
				dataString = "1";
				stopString = "0";
				flowControlString = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (portName.StartsWith("USBPRN:")) && (printerEmulation == PrinterEmulation.ESCPOS))
			{
				interfaceString = OPOSValues.VAL_USBPRN_TYPE1_INTERFACE;
				portString = OPOSValues.MapUSBPrnPort(portName);
				baudString = "9600";
				parityString = "0";
				dataString = "1";
				stopString = "0";
				flowControlString = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (portName.StartsWith("USBPRN:")) && (printerEmulation == PrinterEmulation.StarLineMode))
			{
				interfaceString = OPOSValues.VAL_USBPRN_TYPE4_INTERFACE;
				portString = OPOSValues.MapUSBPrnPort(portName);
				baudString = "9600";
				parityString = "0";
				dataString = "1";
				stopString = "0";
				flowControlString = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (printerEmulation == PrinterEmulation.ESCPOS))
			{
				interfaceString = OPOSValues.VAL_USBVEN_TYPE1_INTERFACE;
				portString = OPOSValues.MapUSBVenPort(portName);
				baudString = "9600";
				parityString = "0";
				dataString = "1";
				stopString = "0";
				flowControlString = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (printerEmulation == PrinterEmulation.StarLineMode))
			{
				interfaceString = OPOSValues.VAL_USBVEN_TYPE4_INTERFACE;
				portString = OPOSValues.MapUSBVenPort(portName);
				baudString = "9600";
				parityString = "0";
				dataString = "1";
				stopString = "0";
				flowControlString = "1";
			}
			else if (interfaceType == InterfaceType.Ethernet)
			{
				interfaceString = OPOSValues.VAL_ETHERNET_TYPE1_INTERFACE;
				portString = OPOSValues.MapIPAddress(portName);
				baudString = "9600";
				parityString = "0";
				dataString = "1";
				stopString = "0";
				flowControlString = "1";
			}
			if ((string)values["Interface"] != interfaceString)
			{
				throw new Exception();
			}
			if ((string)values["Port"] != portString)
			{
				throw new Exception();
			}
			if ((string)values["Baud"] != baudString)
			{
				throw new Exception();
			}
			if ((string)values["Parity"] != parityString)
			{
				throw new Exception();
			}
			if ((string)values["Data"] != dataString)
			{
				throw new Exception();
			}
			if ((string)values["Stop"] != stopString)
			{
				throw new Exception();
			}
			if ((string)values["FlowControl"] != flowControlString)
			{
				throw new Exception();
			}
			// Int32.Parse throws on a missing or non-numeric value before the range test. For
			// example, "150" parses but fails the range and throws.
			int timeout = Int32.Parse((string)values["Timeout"]);
			if ((timeout < 200) || (timeout > 30000))
			{
				throw new Exception();
			}

			string[] CapRecNvBitImage;
			string CapRecPaperCut;
			string RecDotsToPaperCut;
			string RecDotsToTearBar;
			string[] RecLineWidth;
			// Each out value is the accepted value or set of values for printerModel.
			AcceptedPaperValues(printerModel, out CapRecNvBitImage, out CapRecPaperCut, out RecDotsToPaperCut, out RecDotsToTearBar, out RecLineWidth);
			// Either accepted entry passes. For TM_P80, both "1" and "0" pass, while BSC10 fills
			// only the first entry.
			if (((string)values["CapRecNvBitImage"] != CapRecNvBitImage[0]) && ((string)values["CapRecNvBitImage"] != CapRecNvBitImage[1]))
			{
				throw new Exception();
			}
			if ((string)values["CapRecPaperCut"] != CapRecPaperCut)
			{
				throw new Exception();
			}
			if ((string)values["RecDotsToPaperCut"] != RecDotsToPaperCut)
			{
				throw new Exception();
			}
			if ((string)values["RecDotsToTearBar"] != RecDotsToTearBar)
			{
				throw new Exception();
			}
			bool RecLineWidthMatch = false;
			// The bound must equal the array length in AcceptedPaperValues. Adding widths past index 40 needs a
			// larger array and bound.
			for (int i = 0; i < 41; i++)
			{
				if ((string)values["RecLineWidth"] == RecLineWidth[i])
				{
					RecLineWidthMatch = true;
					break;
				}
			}
			if (RecLineWidthMatch == false)
			{
				throw new Exception();
			}
		}

		/// <summary>
		/// The CapRecNvBitImage, CapRecPaperCut, RecDotsToPaperCut, RecDotsToTearBar and RecLineWidth
		/// values that LoadRegistration accepts for a model. The page offers only these.
		/// </summary>
		internal static void AcceptedPaperValues(PrinterModel printerModel, out string[] CapRecNvBitImage, out string CapRecPaperCut, out string RecDotsToPaperCut, out string RecDotsToTearBar, out string[] RecLineWidth)
		{
			// Slots a model doesn't fill stay null. TM_T88II fills all 41 slots: 576 first, then
			// every multiple of 8 from 320 to 640 except 576, since (640 − 320) / 8 + 1 = 41. That
			// count sets the array size.
			CapRecNvBitImage = new string[2];
			CapRecPaperCut = null;
			RecDotsToPaperCut = null;
			RecDotsToTearBar = null;
			RecLineWidth = new string[41];
			switch (printerModel)
			{
				case PrinterModel.BSC10: // 210
					CapRecNvBitImage[0] = "0";
					CapRecPaperCut = "0";
					RecDotsToPaperCut = "72";
					RecDotsToTearBar = "60";
					RecLineWidth[0] = "210";
					RecLineWidth[1] = "160";
					RecLineWidth[2] = "200";
					RecLineWidth[3] = "150";
					break;
				case PrinterModel.BSC10BR:
					CapRecNvBitImage[0] = "0";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "72";
					RecDotsToTearBar = "60";
					RecLineWidth[0] = "210";
					RecLineWidth[1] = "160";
					RecLineWidth[2] = "200";
					RecLineWidth[3] = "150";
					break;
				case PrinterModel.TM_U590: // 210
				case PrinterModel.TM_U590P:
					CapRecNvBitImage[0] = "0";
					CapRecNvBitImage[1] = "1";
					CapRecPaperCut = "0";
					RecDotsToPaperCut = "72";
					RecDotsToTearBar = "96";
					RecLineWidth[0] = "210";
					RecLineWidth[1] = "200";
					RecLineWidth[2] = "190";
					RecLineWidth[3] = "180";
					RecLineWidth[4] = "160";
					RecLineWidth[5] = "150";
					break;
				case PrinterModel.TM_U675:
				case PrinterModel.TM_U675P:
					CapRecNvBitImage[0] = "0";
					CapRecNvBitImage[1] = "1";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "72";
					RecDotsToTearBar = "96";
					RecLineWidth[0] = "210";
					RecLineWidth[1] = "200";
					RecLineWidth[2] = "190";
					RecLineWidth[3] = "180";
					RecLineWidth[4] = "160";
					RecLineWidth[5] = "150";
					break;
				case PrinterModel.TM_H6000_s2: // 576
					CapRecNvBitImage[0] = "0";
					CapRecNvBitImage[1] = "1";
					CapRecPaperCut = "0";
					RecDotsToPaperCut = "120";
					RecDotsToTearBar = "120";
					RecLineWidth[0] = "576";
					RecLineWidth[1] = "406";
					break;
				case PrinterModel.TM_H5000_s2: // 576
					CapRecNvBitImage[0] = "0";
					CapRecNvBitImage[1] = "1";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "120";
					RecDotsToTearBar = "120";
					RecLineWidth[0] = "576";
					RecLineWidth[1] = "406";
					break;
				case PrinterModel.TM_P60: // 576
					CapRecNvBitImage[0] = "0";
					CapRecNvBitImage[1] = "1";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "136";
					RecDotsToTearBar = "200";
					RecLineWidth[0] = "576";
					RecLineWidth[1] = "420";
					RecLineWidth[2] = "640";
					RecLineWidth[3] = "406";
					RecLineWidth[4] = "416";
					break;
				case PrinterModel.TM_P80: // 832
					// From here on, the "1" entry is listed first. The check in LoadRegistration
					// treats both slots alike, so the order has no effect.
					CapRecNvBitImage[0] = "1";
					CapRecNvBitImage[1] = "0";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "144";
					RecDotsToTearBar = "200";
					RecLineWidth[0] = "832";
					break;
				case PrinterModel.TM_P80_W:
					CapRecNvBitImage[0] = "1";
					CapRecNvBitImage[1] = "0";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "144";
					RecDotsToTearBar = "200";
					RecLineWidth[0] = "832";
					RecLineWidth[1] = "576";
					break;
				case PrinterModel.TM_P80II: // 832
					CapRecNvBitImage[0] = "1";
					CapRecNvBitImage[1] = "0";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "152";
					RecDotsToTearBar = "152";
					RecLineWidth[0] = "832";
					RecLineWidth[1] = "640";
					RecLineWidth[2] = "576";
					break;
				case PrinterModel.TM_P80II_W:
					CapRecNvBitImage[0] = "1";
					CapRecNvBitImage[1] = "0";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "152";
					RecDotsToTearBar = "152";
					RecLineWidth[0] = "832";
					RecLineWidth[1] = "640";
					RecLineWidth[2] = "576";
					break;
				case PrinterModel.TM_T88II: // 576
				case PrinterModel.TM_T88II_LB:
					CapRecNvBitImage[0] = "1";
					CapRecNvBitImage[1] = "0";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "120";
					RecDotsToTearBar = "120";
					RecLineWidth[0] = "576";
					RecLineWidth[1] = "320";
					RecLineWidth[2] = "328";
					RecLineWidth[3] = "336";
					RecLineWidth[4] = "344";
					RecLineWidth[5] = "352";
					RecLineWidth[6] = "360";
					RecLineWidth[7] = "368";
					RecLineWidth[8] = "376";
					RecLineWidth[9] = "384";
					RecLineWidth[10] = "392";
					RecLineWidth[11] = "400";
					RecLineWidth[12] = "408";
					RecLineWidth[13] = "416";
					RecLineWidth[14] = "424";
					RecLineWidth[15] = "432";
					RecLineWidth[16] = "440";
					RecLineWidth[17] = "448";
					RecLineWidth[18] = "456";
					RecLineWidth[19] = "464";
					RecLineWidth[20] = "472";
					RecLineWidth[21] = "480";
					RecLineWidth[22] = "488";
					RecLineWidth[23] = "496";
					RecLineWidth[24] = "504";
					RecLineWidth[25] = "512";
					RecLineWidth[26] = "520";
					RecLineWidth[27] = "528";
					RecLineWidth[28] = "536";
					RecLineWidth[29] = "544";
					RecLineWidth[30] = "552";
					RecLineWidth[31] = "560";
					RecLineWidth[32] = "568";
					RecLineWidth[33] = "584";
					RecLineWidth[34] = "592";
					RecLineWidth[35] = "600";
					RecLineWidth[36] = "608";
					RecLineWidth[37] = "616";
					RecLineWidth[38] = "624";
					RecLineWidth[39] = "632";
					RecLineWidth[40] = "640";
					break;
				case PrinterModel.TM_T90: // 576
					CapRecNvBitImage[0] = "1";
					CapRecNvBitImage[1] = "0";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "136";
					RecDotsToTearBar = "136";
					RecLineWidth[0] = "576";
					RecLineWidth[1] = "420";
					RecLineWidth[2] = "406";
					RecLineWidth[3] = "416";
					break;
				case PrinterModel.TM_T70:
				case PrinterModel.TM_T70_i:
					CapRecNvBitImage[0] = "1";
					CapRecNvBitImage[1] = "0";
					CapRecPaperCut = "1";
					RecDotsToPaperCut = "120";
					RecDotsToTearBar = "120";
					// Both widths are listed; CreateRegistration and ResetDefaults write 512 for
					// these models.
					RecLineWidth[0] = "576";
					RecLineWidth[1] = "512";
					RecLineWidth[2] = "406";
					RecLineWidth[3] = "360";
					break;
				default:
					// Models not listed accept none or the "0" that ResetDefaults writes for every model.
					CapRecNvBitImage[1] = "0";
					break;
			}
		}

		/// <summary>
		/// Writes every entry now in the table, including values loaded earlier and left unchanged,
		/// to the device subkey as strings.
		/// </summary>
		void SaveRegistration()
		{
			registryPlumber.WriteKeyValues(Registry.LocalMachine, (@"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName), values, RegistryValueKind.String);
		}
	}
}
