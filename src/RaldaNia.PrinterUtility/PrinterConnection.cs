/*
 * Holds one printer connection: model, emulation, interface type, port name and port settings. It
 * keeps these in step with the current user's registry through a shared IRegistryPlumber. Static
 * members list the stored connections, read the last active name and compare connections.
 * Instances track edits: every setter that changes a value marks the connection as changed and
 * raises the changed event. SetRollbackPoint and Rollback restore an earlier snapshot. Sending
 * opens a port from the IOConnection factory and writes each data set in full. One overload runs
 * on a worker thread behind a progress display; the other runs directly. Both report a failure in
 * an error message box.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RaldaNia.Helpers.Printing;
using RaldaNia.Helpers.Registry;
using RaldaNia.Helpers.ProgressDisplay;
using RaldaNia.IOConnection;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility
{
    /// <summary>
    /// A printer connection of the utility. Named connections are stored in the registry of the
    /// current user, one sub key per connection under StoragePath\PrinterConnections, beside the
    /// value that holds the name of the last active connection. An unnamed connection carries a
    /// placeholder name that IsConnectionNameAcceptable refuses.
    /// </summary>
    internal class PrinterConnection : IManagedPrinterConnection
    {
        /// <summary>
        /// Relative to HKEY_CURRENT_USER.
        /// </summary>
        internal static string StoragePath = @"Software\RaldaNia\PrinterUtility";
        /// <summary>
        /// Name of the value under StoragePath itself, beside the PrinterConnections key, that
        /// records the last active connection.
        /// </summary>
        private const string LastActiveConnectionValue = "LastActiveConnection";
        /// <summary>
        /// One plumber shared by all instances and static members for every registry read, write
        /// and delete.
        /// </summary>
        private static IRegistryPlumber registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();

        private IMainForm mainForm;
        private string name;
        private bool isNamed;
        private bool isChanged;
        private PrinterModel printerModel;
        private PrinterEmulation printerEmulation;
        /// <summary>
        /// An unnamed connection starts with no interface type and an empty port; the model and
        /// emulation start at their enum's default value (0).
        /// </summary>
        private InterfaceType interfaceType = InterfaceType.NotSet;
        private string portName = String.Empty;
        private string portSettings = String.Empty;
        /// <summary>
        /// Snapshot taken by SetRollbackPoint; its slot order (model, emulation, interface, port
        /// name, port settings, changed flag) must match the casts in Rollback.
        /// </summary>
        private object[] rollbackPoint;
        private PrinterConnectionChangedEventHandler printerConnectionChanged;

        public PrinterConnection(IMainForm mainForm)
        {
            this.mainForm = mainForm;
            this.name = Properties.Resources.String_ConnectionName_Unnamed;
            // Every value of PrinterModel is offered, while the emulations and interface types are
            // fixed lists of five each; the setters are public, so callers may narrow them.
            this.SupportedPrinterModels = (PrinterModel[])Enum.GetValues(typeof(PrinterModel));
            this.SupportedPrinterEmulations = new PrinterEmulation[] { PrinterEmulation.StarLineMode, PrinterEmulation.StarPageMode, PrinterEmulation.ESCPOS, PrinterEmulation.IminPrinter, PrinterEmulation.Zebra };
            this.SupportedInterfaceTypes = new InterfaceType[] { InterfaceType.Serial, InterfaceType.Parallel, InterfaceType.USB, InterfaceType.Ethernet, InterfaceType.WiFi };
        }

        /// <summary>
        /// Loads the stored connection with the given name.
        /// </summary>
        public PrinterConnection(string name, IMainForm mainForm) : this(mainForm)
        {
            string key = ConnectionKey(name);
            // The name is taken from the stored Name value rather than from the key name passed
            // in. Any read or conversion that throws escapes the constructor, and
            // TryGetStoredConnections relies on that to skip unreadable entries.
            this.name = (string)registryPlumber.ReadKeyValue(Registry.CurrentUser, key, "Name", RegistryValueKind.String);
            // Enum values are stored as DWords; Convert.ToInt32 turns the boxed value back into
            // the int the cast needs.
            this.printerModel = (PrinterModel)Convert.ToInt32(registryPlumber.ReadKeyValue(Registry.CurrentUser, key, "PrinterModel", RegistryValueKind.DWord));
            this.printerEmulation = (PrinterEmulation)Convert.ToInt32(registryPlumber.ReadKeyValue(Registry.CurrentUser, key, "PrinterEmulation", RegistryValueKind.DWord));
            this.interfaceType = (InterfaceType)Convert.ToInt32(registryPlumber.ReadKeyValue(Registry.CurrentUser, key, "InterfaceType", RegistryValueKind.DWord));
            this.portName = (string)registryPlumber.ReadKeyValue(Registry.CurrentUser, key, "PortName", RegistryValueKind.String);
            this.portSettings = (string)registryPlumber.ReadKeyValue(Registry.CurrentUser, key, "PortSettings", RegistryValueKind.String);
            this.isNamed = true;
        }

        /// <summary>
        /// An unnamed connection to the printer of a Windows queue: the model comes from the
        /// queue's driver name, the port and interface type from the queue's port. A queue on a
        /// USB port is reached through the queue itself, as "USBPRN:&lt;queue name&gt;".
        /// </summary>
        public PrinterConnection(PRINTER_INFO_2W printerQueue, IMainForm mainForm) : this(mainForm)
        {
            this.printerModel = PrinterModelEnumMapper.MapDriver(printerQueue.pDriverName);
            this.portName = printerQueue.pPortName;
            this.interfaceType = InterfaceTypeEnumMapper.IOPortNameInterpreter(printerQueue.pPortName);
            // For example, a queue named Receipt whose port maps to USB gets the port name
            // USBPRN:Receipt, while other interface types keep the queue's own port name. The
            // connection stays unnamed.
            if (this.interfaceType == InterfaceType.USB) { this.portName = "USBPRN:" + printerQueue.pPrinterName; }
        }

        private static string ConnectionKey(string name)
        {
            // For example, Counter gives
            // Software\RaldaNia\PrinterUtility\PrinterConnections\Counter under HKEY_CURRENT_USER.
            return StoragePath + @"\PrinterConnections\" + name;
        }

        //******************************************************************************************************
        //*** static members
        //******************************************************************************************************
        /// <summary>
        /// Every stored connection, sorted by name; one that cannot be read is left out.
        /// </summary>
        public static IEnumerable<IManagedPrinterConnection> TryGetStoredConnections(IMainForm mainForm)
        {
            List<IManagedPrinterConnection> connections = new List<IManagedPrinterConnection>();
            string[] names;
            try
            {
                names = registryPlumber.GetSubKeyNames(Registry.CurrentUser, StoragePath + @"\PrinterConnections");
            }
            catch
            {
                // A missing or unreadable PrinterConnections key yields an empty list rather than
                // an exception.
                return connections;
            }
            // Sorting ignores case, so Bar comes before counter and Zebra regardless of how they
            // were typed.
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            foreach (string name in names)
            {
                try
                {
                    // Built through the factory with the stored-name constructor; an entry whose
                    // values cannot be read throws and is skipped by the empty catch.
                    connections.Add(InternalFactory.I.New_PrinterConnection(name, mainForm));
                }
                catch
                {
                }
            }
            return connections;
        }

        /// <summary>
        /// Null when no connection was registered as active or the registry cannot be read.
        /// </summary>
        public static string TryGetLastActiveConnectionName()
        {
            try
            {
                return (string)registryPlumber.ReadKeyValue(Registry.CurrentUser, StoragePath, LastActiveConnectionValue, RegistryValueKind.String);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True when both reach the same printer: the same model on the same interface type and
        /// port (port names compared ignoring case).
        /// </summary>
        public static bool PrinterConnectionCompare(IManagedPrinterConnection connection1, IManagedPrinterConnection connection2)
        {
            // Emulation and port settings are not compared, so COM1 and com1 with the same model
            // and interface count as the same printer even with different baud settings.
            return connection1.PrinterModel == connection2.PrinterModel &&
                   connection1.InterfaceType == connection2.InterfaceType &&
                   String.Equals(connection1.PortName, connection2.PortName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Refuses a blank name and the placeholder name of unnamed connections.
        /// </summary>
        public static bool IsConnectionNameAcceptable(string name)
        {
            // Trimming before both checks means two spaces count as blank, and the placeholder
            // padded with spaces or typed in another case is refused too.
            return name != null && name.Trim().Length > 0 &&
                   !String.Equals(name.Trim(), Properties.Resources.String_ConnectionName_Unnamed, StringComparison.OrdinalIgnoreCase);
        }

        //******************************************************************************************************
        //*** IManagedPrinterConnection
        //******************************************************************************************************
        public bool IsNamed { get { return this.isNamed; } }

        public string Name { get { return this.name; } }

        public void Rename(string newName)
        {
            string oldName = this.name;
            // The new key is written before the old one is deleted, so a failing write leaves the
            // old entry stored and the name unchanged. The changed flag is not touched.
            this.Store(newName);
            registryPlumber.DeleteKey(Registry.CurrentUser, ConnectionKey(oldName));
            this.name = newName;
        }

        public void Save()
        {
            // Writes under the current name and clears the changed flag but leaves IsNamed as it
            // was; Save(newName) is the overload that makes a connection named.
            this.Store(this.name);
            this.isChanged = false;
        }

        public void Save(string newName)
        {
            // The name and flags change only after every write has returned, so a throwing write
            // leaves them as they were.
            this.Store(newName);
            this.name = newName;
            this.isNamed = true;
            this.isChanged = false;
        }

        public void RemoveFromStorage()
        {
            // Only the registry entry is removed; the object keeps its values, its name and
            // IsNamed.
            registryPlumber.DeleteKey(Registry.CurrentUser, ConnectionKey(this.name));
        }

        public void TryRegisterAsActiveConnection()
        {
            try
            {
                // Records the current name as the one to reopen. A registry failure is swallowed,
                // and the connection is still usable.
                registryPlumber.WriteKeyValue(Registry.CurrentUser, StoragePath, LastActiveConnectionValue, this.name, RegistryValueKind.String);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes all six values under the key for the given name, which may differ from the
        /// current name during Rename and Save(newName). A null port name or settings is written as
        /// an empty string.
        /// </summary>
        private void Store(string name)
        {
            string key = ConnectionKey(name);
            registryPlumber.WriteKeyValue(Registry.CurrentUser, key, "Name", name, RegistryValueKind.String);
            registryPlumber.WriteKeyValue(Registry.CurrentUser, key, "PrinterModel", (int)this.printerModel, RegistryValueKind.DWord);
            registryPlumber.WriteKeyValue(Registry.CurrentUser, key, "PrinterEmulation", (int)this.printerEmulation, RegistryValueKind.DWord);
            registryPlumber.WriteKeyValue(Registry.CurrentUser, key, "InterfaceType", (int)this.interfaceType, RegistryValueKind.DWord);
            registryPlumber.WriteKeyValue(Registry.CurrentUser, key, "PortName", this.portName == null ? String.Empty : this.portName, RegistryValueKind.String);
            registryPlumber.WriteKeyValue(Registry.CurrentUser, key, "PortSettings", this.portSettings == null ? String.Empty : this.portSettings, RegistryValueKind.String);
        }

        //******************************************************************************************************
        //*** IChangeTracker
        //******************************************************************************************************
        public bool IsChanged
        {
            get { return this.isChanged; }
            // Setting this raises no changed event, unlike the value setters.
            set { this.isChanged = value; }
        }

        public void SetRollbackPoint()
        {
            this.rollbackPoint = new object[] { this.printerModel, this.printerEmulation, this.interfaceType, this.portName, this.portSettings, this.isChanged };
        }

        /// <summary>
        /// Returns to the values of the last rollback point, and raises the changed event.
        /// </summary>
        public void Rollback()
        {
            // Without an earlier SetRollbackPoint nothing is restored and no event is raised.
            if (this.rollbackPoint == null) { return; }
            this.printerModel = (PrinterModel)this.rollbackPoint[0];
            this.printerEmulation = (PrinterEmulation)this.rollbackPoint[1];
            this.interfaceType = (InterfaceType)this.rollbackPoint[2];
            this.portName = (string)this.rollbackPoint[3];
            this.portSettings = (string)this.rollbackPoint[4];
            // The snapshot is kept after restoring, so Rollback can be called again to return to
            // the same point.
            this.isChanged = (bool)this.rollbackPoint[5];
            // Raised even when no value differed from the snapshot, so listeners always refresh
            // after a rollback.
            if (this.printerConnectionChanged != null) { this.printerConnectionChanged(this); }
        }

        //******************************************************************************************************
        //*** IPrinterConnection
        //******************************************************************************************************
        public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler)
        {
            // A handler that is already subscribed is not added a second time.
            this.printerConnectionChanged -= handler;
            this.printerConnectionChanged += handler;
        }

        public PrinterModel[] SupportedPrinterModels { get; set; }
        public PrinterEmulation[] SupportedPrinterEmulations { get; set; }
        public InterfaceType[] SupportedInterfaceTypes { get; set; }

        public PrinterModel PrinterModel
        {
            get { return this.printerModel; }
            // Each setter acts only on a real change; for strings != compares values ordinally, so
            // replacing COM1 with com1 still counts as a change.
            set { if (this.printerModel != value) { this.printerModel = value; this.WhenValueChanged(); } }
        }

        public PrinterEmulation PrinterEmulation
        {
            get { return this.printerEmulation; }
            set { if (this.printerEmulation != value) { this.printerEmulation = value; this.WhenValueChanged(); } }
        }

        public InterfaceType InterfaceType
        {
            get { return this.interfaceType; }
            set { if (this.interfaceType != value) { this.interfaceType = value; this.WhenValueChanged(); } }
        }

        public string PortName
        {
            get { return this.portName; }
            set { if (this.portName != value) { this.portName = value; this.WhenValueChanged(); } }
        }

        public string PortSettings
        {
            get { return this.portSettings; }
            set { if (this.portSettings != value) { this.portSettings = value; this.WhenValueChanged(); } }
        }

        private void WhenValueChanged()
        {
            // The flag is set before the event, so handlers already see IsChanged as true.
            this.isChanged = true;
            if (this.printerConnectionChanged != null) { this.printerConnectionChanged(this); }
        }

        /// <summary>
        /// Sends on a worker thread while the progress display is shown modally over the parent
        /// window; a failure is told in a message box after the display closes.
        /// </summary>
        public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus)
        {
            IProgressDisplay progressDisplay = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = progressBarTitle;
            progressDisplay.Style = progressBarStyle;
            // One progress step per data set; null data gives a maximum of 0, and TrySend then
            // only opens the port.
            progressDisplay.Maximum = (setsOfData == null) ? 0 : setsOfData.Length;
            // Written on the worker thread and read after Show returns. The value depends on Show
            // returning only after the display has closed, which the worker causes only after
            // TrySend has set the result.
            string failure = null;
            progressDisplay.View.Shown += delegate
            {
                // The worker starts only from the Shown handler, so sending never begins before
                // the display is on screen.
                Thread worker = new Thread(delegate ()
                {
                    failure = this.TrySend(setsOfData, pausesAfterData, openPortTimeout, checkOnlineStatus, progressDisplay);
                    progressDisplay.Close();
                });
                // A background thread does not keep the process alive if the application exits
                // while sending.
                worker.IsBackground = true;
                worker.Start();
            };
            progressDisplay.Show(parentWindow);
            return this.TellFailure(parentWindow, failure);
        }

        /// <summary>
        /// Sends plainly, without progress display; null data only opens the port (and checks the
        /// online status when asked).
        /// </summary>
        public void SendDataToPrinter(byte[] data, bool checkOnlineStatus)
        {
            // Opens the port with a 5000 ms timeout and no pauses or progress. The main window
            // owns the failure box, and with no main form the box has no owner.
            string failure = this.TrySend((data == null) ? null : new byte[][] { data }, null, 5000, checkOnlineStatus, null);
            this.TellFailure(this.mainForm == null ? null : this.mainForm.Window, failure);
        }

        /// <summary>
        /// Returns null on success, else the text that tells the failure.
        /// </summary>
        private string TrySend(byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, bool checkOnlineStatus, IProgressDisplay progressDisplay)
        {
            IPort port = null;
            try
            {
                // A null port is reported as a communication failure with an empty detail, the
                // same text format used for exceptions.
                port = RaldaNia.IOConnection.Factory.I.GetPort(this.portName, this.portSettings, openPortTimeout);
                if (port == null)
                {
                    return String.Format(Properties.Resources.String_PrinterCommunicationFailed, this.portName, String.Empty);
                }
                // The online status is queried only when asked, and an offline printer ends the
                // send before any data is written.
                if (checkOnlineStatus && !port.GetOnlineStatus())
                {
                    return Properties.Resources.String_PrinterOffline;
                }
                for (int p = 0; setsOfData != null && p < setsOfData.Length; p++)
                {
                    byte[] data = setsOfData[p];
                    uint bytesWritten = 0;
                    // WritePort may write only part of the data, so the loop continues from the
                    // offset. For example, with 10 bytes and writes of 4, 4 and 2, bytesWritten
                    // goes 4, 8, 10. A write of 0 bytes throws so the loop cannot spin, and the
                    // catch turns it into a failure text.
                    while (bytesWritten < data.Length)
                    {
                        uint count = port.WritePort(data, bytesWritten, (uint)data.Length - bytesWritten);
                        if (count == 0) { throw new PortException(String.Empty); }
                        bytesWritten += count;
                    }
                    // Pauses are matched to data sets by index, and a shorter array only pauses
                    // after the first sets; for example, 3 sets with pauses {100} sleep 100 ms
                    // after the first set only. The pause comes before the progress step.
                    if (pausesAfterData != null && p < pausesAfterData.Length) { Thread.Sleep(pausesAfterData[p]); }
                    if (progressDisplay != null) { progressDisplay.Increment(1); }
                }
                return null;
            }
            catch (Exception e)
            {
                // Every exception from opening, status checking or writing becomes a failure text
                // holding the port name and the exception message.
                return String.Format(Properties.Resources.String_PrinterCommunicationFailed, this.portName, e.Message);
            }
            finally
            {
                // Runs on success, on early returns and after exceptions, so every port obtained
                // from the factory is handed back to it.
                if (port != null) { RaldaNia.IOConnection.Factory.I.ReleasePort(port); }
            }
        }

        private bool TellFailure(IWin32Window owner, string failure)
        {
            // Returns true on success; otherwise it shows the failure as an error message box and
            // returns false.
            if (failure == null) { return true; }
            Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(owner, failure, Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
