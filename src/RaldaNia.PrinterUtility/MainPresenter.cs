/*
 * Runs the main window of a printer utility. It keeps the list of printer connections, tracks
 * which one is active, and answers each request the form raises by loading, saving, renaming,
 * deleting or creating connections, or by showing the connection wizard or the utility functions
 * for the active connection. Initialize wires the form's events and loads stored connections. The
 * window-loaded handler then picks the starting connection: a command-line printer queue, the last
 * active name, the first stored entry, or a new connection that opens the wizard. Most handlers
 * end by refreshing connection information, loading utility functions and then displaying them,
 * which must stay in that order, while the wizard handlers share the newConnection and
 * destroyActiveConnectionIfCanceled flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

using System.Diagnostics;
using System.IO.Ports;

using RaldaNia.Helpers.Printing;
using RaldaNia.Helpers.Process;
using RaldaNia.Helpers.InputBox;
using RaldaNia.Helpers.MsgBox;
using RaldaNia.Helpers.Registry;
using RaldaNia.Helpers.WizardControl;
using RaldaNia.PrinterUtility.PrinterConnectionWizard;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.IOConnection;

namespace RaldaNia.PrinterUtility
{
    internal class MainPresenter
    {
        /// <summary>
        /// The view; handlers read user choices from it and push every display change back through
        /// it.
        /// </summary>
        private IMainForm mainForm;
        private IRegistryPlumber registryPlumber;
        private IMsgBoxProvider msgBoxProvider;
        private IInputBoxProvider inputBoxProvider;
        
        /// <summary>
        /// Holds both stored (named) and in-memory (unnamed) connections; the form lists their
        /// names in this order, and several handlers fall back to index 0.
        /// </summary>
        private List<IManagedPrinterConnection> printerConnections;
        /// <summary>
        /// Nearly every handler dereferences this without a null check, so it is expected to be set
        /// before the form raises any request other than the window-loaded one.
        /// </summary>
        private IManagedPrinterConnection activePrinterConnection;
        /// <summary>
        /// Set by DisplayPrinterConnectionWizard; when true, canceling the wizard removes the
        /// active connection from the list instead of rolling it back.
        /// </summary>
        private bool destroyActiveConnectionIfCanceled;

        private string applicationDirectoryPath;
        /// <summary>
        /// Only a "-WindowsPrinterQueue" flag followed by a printer name is acted on; all other
        /// arguments are ignored.
        /// </summary>
        private string[] commandLineArguments;
        private string commandLinePrinterName;

        private IPrinterUtilityFnCollector printerUtilityFnCollector;
        /// <summary>
        /// Functions offered for the active connection; emptied whenever the wizard is shown, so
        /// help and selection list none until LoadUtilityFns runs again.
        /// </summary>
        private IPrinterUtilityFn[] printerUtilityFns;

        /// <summary>
        /// Set whenever a fresh connection is created and read by WhenPrinterConnectionWizardDone
        /// to show the driver notice once.
        /// </summary>
        private bool newConnection;

        /// <summary>
        /// Set by GetPort and read by WritePort and ReadPort, which each check it for null and
        /// online status before use.
        /// </summary>
        private IPort port;

        public MainPresenter(IMainForm _mainForm)
        {
            // An empty array, so WhenMainWindowLoaded can read Length without a null check.
            this.Initialize(_mainForm, new string[] { });
        }
        public MainPresenter(IMainForm _mainForm, string[] _commandLineArguments)
        {
            this.Initialize(_mainForm, _commandLineArguments);
        }

        //******************************************************************************************************
        //*** Initialize
        //******************************************************************************************************
        private void Initialize(IMainForm _mainForm, string[] _commandLineArguments)
        {
            //initialize object
            this.mainForm = _mainForm;
            this.commandLineArguments = _commandLineArguments;

            //handle events:
            this.mainForm.SubscribeLoadConnectionRequestedEvent(this.WhenLoadConnectionRequested);
            // Handlers are only subscribed here; nothing is shown until the form raises the
            // window-loaded event.
            this.mainForm.SubscribeChangeConnectionRequestedEvent(this.WhenChangeConnectionRequested);
            this.mainForm.SubscribeSaveConnectionRequestedEvent(this.WhenSaveConnectionRequested);
            this.mainForm.SubscribeRenameConnectionRequestedEvent(this.WhenRenameConnectionRequested);
            this.mainForm.SubscribeDeleteConnectionRequestedEvent(this.WhenDeleteConnectionRequested);
            this.mainForm.SubscribeNewConnectionRequestedEvent(this.WhenNewConnectionRequested);
            this.mainForm.SubscribeCheckConnectionRequestedEvent(this.WhenCheckConnectionRequested);
            this.mainForm.SubscribeHelpRequestedEvent(this.WhenHelpRequested);
            this.mainForm.SubscribeReturnToDashboardRequestedEvent(this.WhenReturnToDashboardRequested);
            this.mainForm.SubscribeMainWindowLoadedRequestedEvent(this.WhenMainWindowLoaded);
            
            //initialize external Objects:
            this.registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();
            this.msgBoxProvider = Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
            this.inputBoxProvider = Helpers.InputBox.Factory.I.New_InputBoxProvider();
            
            //initialize Lists:
            this.printerConnections = new List<IManagedPrinterConnection>();
            
            //initialize internal Objects:
            this.applicationDirectoryPath = Directory.GetParent(Application.ExecutablePath).FullName;

            this.printerUtilityFnCollector = InternalFactory.I.New_PrinterUtilityFnCollector();
            // Empty rather than null, so help and selection loops find nothing until
            // LoadUtilityFns fills it for an active connection.
            this.printerUtilityFns = new IPrinterUtilityFn[] { };

            //load stored printer connections
            this.printerConnections.AddRange(PrinterConnection.TryGetStoredConnections(this.mainForm));
        }
        //******************************************************************************************************
        //*** MainWindowLoaded
        //******************************************************************************************************
        private void WhenMainWindowLoaded()
        {
            // Set when the command-line printer could not be used; the normal start-up path then
            // loads another connection and shows a warning.
            bool errorstate = false;
            // At least two arguments are needed for a flag and its value; for example
            // {"-WindowsPrinterQueue", "Front"} has length 2 and is scanned, a single argument is
            // not.
            if (commandLineArguments.Length > 1)
            {
                for (int p = 0; p < commandLineArguments.Length; p++)
                {
                    // The flag must have a following argument, so a trailing flag with no name is
                    // skipped.
                    if (commandLineArguments[p] == "-WindowsPrinterQueue" && commandLineArguments.Length > (p + 1))
                    {
                        try
                        { 
                            commandLinePrinterName = commandLineArguments[p + 1];
                            IWindowsPrintingToolbox printingToolbox = RaldaNia.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
                            // A fresh connection is built from the named Windows printer; if a
                            // stored connection compares equal, the stored one replaces it, so the
                            // list gets no duplicate.
                            activePrinterConnection = InternalFactory.I.New_PrinterConnection(printingToolbox.GetPrinter(commandLinePrinterName), mainForm);
                            bool isStored = false;
                            foreach (IManagedPrinterConnection x in printerConnections)
                            {
                                if (PrinterConnection.PrinterConnectionCompare(x, activePrinterConnection))
                                {
                                    activePrinterConnection = x;
                                    isStored = true;
                                    break;
                                }
                            }
                            // A queue connection not yet stored is added, displayed, and only then
                            // offered for saving with the printer name as the default name, so the
                            // form already shows it behind the prompt.
                            if (!isStored)
                            {
                                printerConnections.Add(activePrinterConnection);

                                this.DisplayConnectionInformation();
                                this.LoadUtilityFns();
                                this.DisplayUtilityFnSelection();


                                // The user may cancel or give an invalid name; the connection then
                                // stays unnamed in the list.
                                this.WhenSaveConnectionRequested(commandLinePrinterName);
                            }
                            else
                            {
                                this.DisplayConnectionInformation();
                                this.LoadUtilityFns();
                                this.DisplayUtilityFnSelection();
                            }
                        }
                        catch
                        {
                            // Any failure marks the error and tries the next argument, so a later
                            // occurrence of the flag can still succeed.
                            errorstate = true;
                            continue;
                        }

                        // Once a queue connection is in use, the usual start-up selection below is
                        // skipped.
                        return;
                    }
                }
            }

            //establish starting active printer connection:
            if (printerConnections.Count > 0)
            {
                // If no connection has this name, the loop leaves activePrinterConnection as it
                // was and the first entry is chosen below.
                string lastname = PrinterConnection.TryGetLastActiveConnectionName();
                foreach (IManagedPrinterConnection c in printerConnections)
                {
                    if (c.Name == lastname) { this.activePrinterConnection = c; break; }
                }

                //if none, load the first connection as active:
                if (this.activePrinterConnection == null)
                {
                    // The fallback is registered as last active, so the next start finds it by
                    // name.
                    this.activePrinterConnection = printerConnections[0];
                    this.activePrinterConnection.TryRegisterAsActiveConnection();
                }
                
                //display UI:
                this.DisplayConnectionInformation();
                this.LoadUtilityFns();
                this.DisplayUtilityFnSelection();

                // The warning appears after the display, so the form already shows the connection
                // that was loaded instead.
                if (errorstate)
                {
                    msgBoxProvider.Show(Properties.Resources.String_WindowsPrinterQueue_ConnectionNotEstablished_AnotherLoaded,
                                        Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                
            }
            else
            {
                //create initial printer connection, save it, then display the Printer Connection Wizard:
                this.newConnection = true;
                // With no stored connections, a new unnamed one is added and the wizard opens with
                // no cancel option, because the cancel handler would need another entry to fall
                // back to.
                this.activePrinterConnection = InternalFactory.I.New_PrinterConnection(this.mainForm);
                this.printerConnections.Add(this.activePrinterConnection);
                

                this.DisplayConnectionInformation();
                this.DisplayPrinterConnectionWizard(false, false);
                if (errorstate)
                {
                    msgBoxProvider.Show(Properties.Resources.String_WindowsPrinterQueue_ConnectionNotEstablished_CreateNewConnection,
                                        Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        //******************************************************************************************************
        //*** user Requests
        //******************************************************************************************************
        private void WhenLoadConnectionRequested(string name)
        {
            // Choosing the already active name does nothing. Names match exactly and
            // case-sensitively; the first match wins and an unknown name is ignored.
            if (this.activePrinterConnection.Name == name) { return; }
            foreach (IManagedPrinterConnection c in this.printerConnections)
            {
                if (c.Name == name)
                {
                    this.activePrinterConnection = c;
                    // Only named connections are registered as last active, because start-up looks
                    // them up by name.
                    if (this.activePrinterConnection.IsNamed) { this.activePrinterConnection.TryRegisterAsActiveConnection(); }
                    this.DisplayConnectionInformation();
                    this.LoadUtilityFns();
                    this.DisplayUtilityFnSelection();
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the wizard on the existing connection with cancel allowed; since destroy-on-cancel
        /// is false, canceling rolls the connection back instead of removing it.
        /// </summary>
        private void WhenChangeConnectionRequested()
        {
            //hide current Utility Fns:
            this.printerUtilityFns = new IPrinterUtilityFn[] { };

            //set initial roll-back point of this connection:
            this.activePrinterConnection.SetRollbackPoint();

            //display PrinterConnectionWizard:
            this.DisplayPrinterConnectionWizard(true, false);
        }

        /// <summary>
        /// Uses the generated model-and-port name as the suggestion in the name prompt.
        /// </summary>
        private void WhenSaveConnectionRequested()
        {
            this.WhenSaveConnectionRequested(this.GetDefaultName());
        }
		/// <summary>
		/// Unnamed connections are named and saved; named ones are saved in place under their
		/// current name.
		/// </summary>
		private void WhenSaveConnectionRequested(string defaultName)
        {
            if (!this.activePrinterConnection.IsNamed)
            {
                string name;
                // A rejected name (backslash, reserved or taken) also comes back as Cancel, so the
                // save is dropped after the warning without a new prompt.
                if (this.PromptForValidConnectionName(MessageBoxButtons.OKCancel, defaultName, out name) == DialogResult.Cancel) { return; }
              
                try
                {
                    this.activePrinterConnection.Save(name);
                    // The save control is hidden only after Save returns; a failure leaves it
                    // visible.
                    this.mainForm.HideSaveConnectionControl();
                }
                catch
                {
                    msgBoxProvider.Show(Properties.Resources.String_ConnectionNotSaved_TryAgain,
                                        Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Registration and refresh run only after a successful save, because the failure
                // branch returns first; the refresh shows the new name in the list.
                this.activePrinterConnection.TryRegisterAsActiveConnection();
                this.DisplayConnectionInformation();
            }
            else
            {
                try
                {
                    this.activePrinterConnection.Save();
                    this.mainForm.HideSaveConnectionControl();
                }
                catch
                {
                    msgBoxProvider.Show(Properties.Resources.String_ConnectionNotSaved_TryAgain,
                                        Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void WhenRenameConnectionRequested()
        {
            // An unnamed connection has nothing stored to rename, so the request becomes a save
            // with the default name.
            if (!this.activePrinterConnection.IsNamed)
            {
                this.WhenSaveConnectionRequested();
                return;
            }

            string currentName = this.activePrinterConnection.Name;
            string name;
            // The current name is the suggestion, but keeping it unchanged is rejected as taken,
            // because the duplicate check also compares against the active connection itself.
            if (this.PromptForValidConnectionName(MessageBoxButtons.OKCancel, currentName, out name) == DialogResult.Cancel) { return; }

            try
            {
                this.activePrinterConnection.Rename(name);
            }
            catch
            {
                msgBoxProvider.Show(Properties.Resources.String_ConnectionNotRenamed_TryAgain,
                                    Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // As with saving, the rename must succeed before the new name is registered and the
            // list is redrawn.
            this.activePrinterConnection.TryRegisterAsActiveConnection();
            this.DisplayConnectionInformation();
        }

        private void WhenDeleteConnectionRequested()
        {
            // Only a "No" answer stops the deletion; any other result goes on.
            if (msgBoxProvider.Show(Properties.Resources.String_DeleteConnection_Confirmation,
                                    Properties.Resources.String_MessageBoxCaption_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) { return; }

            // Unnamed connections live only in memory, so dropping them from the list is enough.
            // Named ones must leave storage first, and a storage failure keeps them in the list
            // and active.
            if (!activePrinterConnection.IsNamed)
            {
                this.printerConnections.Remove(this.activePrinterConnection);
            }
            else
            {
                try
                {
                    this.activePrinterConnection.RemoveFromStorage();
                }
                catch
                {
                    msgBoxProvider.Show(Properties.Resources.String_ConnectionNotDeleted_TryAgain,
                                        Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.printerConnections.Remove(this.activePrinterConnection);
            }
            
            //hide current Utility Fns:
            this.printerUtilityFns = new IPrinterUtilityFn[] { };

            // The first remaining entry becomes active; with none left, a new unnamed connection
            // and a non-cancelable wizard follow, as at start-up.
            if(this.printerConnections.Count > 0)
            {
                //create current connection:
                this.activePrinterConnection = this.printerConnections[0];
                if (this.activePrinterConnection.IsNamed) { this.activePrinterConnection.TryRegisterAsActiveConnection(); }
                this.DisplayConnectionInformation();
                
                //display UI:
                this.LoadUtilityFns();
                this.DisplayUtilityFnSelection();
            }
            else
            {
                //create current connection and add it to list:
                this.newConnection = true;
                this.activePrinterConnection = InternalFactory.I.New_PrinterConnection(this.mainForm);
                this.printerConnections.Add(this.activePrinterConnection);
                
                //display UI:
                this.DisplayConnectionInformation();
                this.DisplayPrinterConnectionWizard(false, false);
            }
        }

        private void WhenNewConnectionRequested()
        {
            // Both wizard flags are true here: canceling removes this fresh connection, and
            // finishing shows the driver notice when it applies.
            this.newConnection = true;
            //hide current Utility Fns:
            this.printerUtilityFns = new IPrinterUtilityFn[] { };

            //create current connection and add it to list:
            this.activePrinterConnection = InternalFactory.I.New_PrinterConnection(this.mainForm);
            this.printerConnections.Add(this.activePrinterConnection);

            //display UI:
            this.DisplayConnectionInformation();
            this.DisplayPrinterConnectionWizard(true, true);
        }

        private void WhenCheckConnectionRequested()
        {
            Byte[] content = null;
            // Each of the three emulations gets its own fixed check-print byte sequence; any other
            // emulation leaves content null, and it is passed on unchanged.
            if (this.activePrinterConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
            {
                content = System.Text.Encoding.ASCII.GetBytes("\n\nNorthwind Devices  Printer Utility\n" + "Connection check print.\n" + Convert.ToChar(27) + "d3");
            }
            else if (this.activePrinterConnection.PrinterEmulation == PrinterEmulation.IminPrinter)
            {
                content = System.Text.Encoding.ASCII.GetBytes("\n\n\n\n" + "Northwind Devices  Printer Utility\n" + "Connection check print.\n" + Convert.ToChar(29) + "VB" + Convert.ToChar(0));
            }
            else if (this.activePrinterConnection.PrinterEmulation == PrinterEmulation.Zebra)
            {
                content = System.Text.Encoding.ASCII.GetBytes(Convert.ToChar(27) + "C\n" + Convert.ToChar(0) + Convert.ToChar(27) + "D0200\n" + Convert.ToChar(0) +
                                                              Convert.ToChar(27) + "PC00;0000,0080,1,1,2,00,02\n" + Convert.ToChar(0) +
                                                              Convert.ToChar(27) + "PC01;0000,0120,1,1,2,00,02\n" + Convert.ToChar(0) +
                                                              Convert.ToChar(27) + "B*00\n" + Convert.ToChar(0) +
                                                              Convert.ToChar(27) + "RC00;Northwind Devices  Printer Utility\n" + Convert.ToChar(0) +
                                                              Convert.ToChar(27) + "RC01;Connection check print.\n" + Convert.ToChar(0) +
                                                              Convert.ToChar(27) + "I\n"  + Convert.ToChar(0));
            }
            this.activePrinterConnection.SendDataToPrinter(content, true);
        }
        /// <summary>
        /// Finds the first headerPattern in data, then the first footerPattern that starts after
        /// the header ends, so the two never overlap. Both positions stay -1 unless both are found.
        /// For example, data 01 AA 02 BB with header AA and footer BB gives 1 and 3.
        /// </summary>
        private bool doPatternMatch(List<byte> data, List<byte> headerPattern, List<byte> footerPattern, out int headerPatternPos, out int footerPatternPos)
        {
            headerPatternPos = -1;
            footerPatternPos = -1;

            // Null or empty input gives false with both positions still -1.
            if (data == null || headerPattern == null || footerPattern == null) { return false; }
            if (data.Count == 0 || headerPattern.Count == 0 || footerPattern.Count == 0) { return false; }
            // Data shorter than either pattern cannot hold it; for example 2 data bytes and a
            // 3-byte footer return false at once.
            if (data.Count < headerPattern.Count || data.Count < footerPattern.Count) { return false; }

            // The last start index is Count minus the pattern length; for 4 data bytes and a
            // 1-byte header, p runs from 0 to 3.
            for (int p = 0; p < (data.Count - headerPattern.Count) + 1; p++)
            {
                if (this.compareList(data.GetRange(p, headerPattern.Count), headerPattern))
                {
                    headerPatternPos = p;
                    break;
                }
            }
            if (headerPatternPos == -1) { return false; }


            // The footer search starts right after the header; with data 01 AA 02 BB and header AA
            // found at 1, it begins at 2.
            for (int p = (headerPatternPos + headerPattern.Count); p < (data.Count - footerPattern.Count) + 1; p++)
            {
                if (this.compareList(data.GetRange(p, footerPattern.Count), footerPattern))
                {
                    footerPatternPos = p;
                    break;
                }
            }

            // Clearing the header position keeps the both-or-neither rule when no footer follows.
            if (footerPatternPos == -1)
            {
                headerPatternPos = -1;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Byte-by-byte equality that stops at the first difference; null or unequal lengths give
        /// false, and two empty lists are equal.
        /// </summary>
        private bool compareList(List<byte> list1, List<byte> list2)
        {
            if (list1 == null) { return false; }
            if (list2 == null) { return false; }
            if (list1.Count != list2.Count) { return false; }

            bool isEqual = true;
            for (int p = 0; p < list1.Count; p++)
            {
                if (list1[p] != list2[p])
                {
                    isEqual = false;
                    break;
                }
            }
            return isEqual;
        }
        private bool GetPort()
        {
            // The port is stored in the field even when it turns out to be offline; WritePort and
            // ReadPort repeat the online check themselves.
            port = RaldaNia.IOConnection.Factory.I.GetPort(activePrinterConnection.PortName, activePrinterConnection.PortSettings, 5000);

            if (port == null)
            {
                return false;
            }

            if (!port.GetOnlineStatus())
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Keeps writing until every byte is sent, each time passing the offset and the remaining
        /// count, and returns the total written. For 10 bytes where the first call writes 6, the
        /// second call gets offset 6 and count 4.
        /// </summary>
        private uint WritePort(byte[] data)
        {
            if (port == null)
            {
                throw new RaldaNia.IOConnection.PortException(String.Empty);
            }
            
            if (!port.GetOnlineStatus())
            {
                throw new RaldaNia.IOConnection.PortException(String.Empty);
            }

            uint bytesWritten = 0;
            while(bytesWritten < data.Length)
            {
                uint writeStatus = port.WritePort(data, bytesWritten, (uint)(data.Length - bytesWritten));
                
                // A call that writes nothing throws a PortException instead of looping again with
                // the same offset.
                if (writeStatus == 0)
                {
                    throw new RaldaNia.IOConnection.PortException(String.Empty);
                }
                bytesWritten = bytesWritten + writeStatus;
            }

            return bytesWritten;
        }
        /// <summary>
        /// Makes one read of at most 32 bytes; returns null when nothing arrives, otherwise an
        /// array trimmed to the count read, so 5 bytes give a 5-element array.
        /// </summary>
        private byte[] ReadPort()
        {
            if (port == null)
            {
                throw new RaldaNia.IOConnection.PortException(String.Empty);
            }

            if (!port.GetOnlineStatus())
            {
                throw new RaldaNia.IOConnection.PortException(String.Empty);
            }

            byte[] inputArray = new byte[32];
            uint readStatus = port.ReadPort(ref inputArray, 0, (uint)inputArray.Length);

            if (readStatus == 0)
            {
                return null;
            }

            // The count is cast to int for the resize; it cannot exceed 32 because that is the
            // length passed to ReadPort.
            Array.Resize<byte>(ref inputArray, (int)readStatus);

            return (inputArray);
        }

        private void WhenHelpRequested()
        {
            // Entry 0 is the utility itself and entry 1 + p is function p, so two loaded functions
            // give arrays of length 3.
            string basepath = this.MakeHelpBasePath();
            string[] titles = new string[1 + this.printerUtilityFns.Length];
            Version[] versions = new Version[1 + this.printerUtilityFns.Length];
            string[] paths = new string[1 + this.printerUtilityFns.Length];

            titles[0] = Properties.Resources.String_PrinterUtility_HelpTitle;
            versions[0] = Assembly.GetExecutingAssembly().GetName().Version;
            // Paths are the culture folder from MakeHelpBasePath plus a relative part; each
            // function's Help value supplies its own relative part.
            paths[0] = basepath + "PrinterUtility\\index.htm";

            for (int p = 0; p < this.printerUtilityFns.Length; p++)
            {
                titles[1 + p] = this.printerUtilityFns[p].Title;
                versions[1 + p] = this.printerUtilityFns[p].Version;
                paths[1 + p] = basepath + this.printerUtilityFns[p].Help;
            }

            IHelpLauncher helpLauncher = InternalFactory.I.New_HelpLauncher();
            // The launcher only lists the entries; opening a chosen file goes through
            // WhenLaunchHelpRequested.
            helpLauncher.SubscribeLaunchHelpRequestedEvent(this.WhenLaunchHelpRequested);
            helpLauncher.Show(titles, versions, paths);            
        }
        private void WhenLaunchHelpRequested(string helpFilePath)
        {
            // A missing file is reported before any process is started.
            if (!File.Exists(helpFilePath))
            {
                msgBoxProvider.Show(Properties.Resources.String_HelpNotAvailable,
                                    Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }   

            //attempt to launch help window
            try
            {
                IProcessStarter processStarter = RaldaNia.Helpers.Process.Factory.I.New_ProcessStarter();
                IProcess helpProcess = processStarter.DoFileVerb(helpFilePath, "open", applicationDirectoryPath);
                // The returned process handle is disposed at once because nothing here waits on
                // the help window.
                if (helpProcess != null) { helpProcess.Dispose(); }
            }
            catch
            {
                msgBoxProvider.Show(Properties.Resources.String_HelpNotShown,
                                    Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void WhenReturnToDashboardRequested(MainFormDisplaying displaying)
        {
            // Leaving the wizard goes through the cancel path, so its rollback or removal rules
            // apply; from a function view only the selectors are redrawn, without reloading them.
            if (displaying == MainFormDisplaying.PrinterConnectionWizard)
            {
                this.WhenPrinterConnectionWizardCanceled();
            }
            else
            {
                this.DisplayUtilityFnSelection();
            }

        }

        //******************************************************************************************************
        //*** component events
        //******************************************************************************************************
        private void WhenFnSelected(IFnSelector fnSelector)
        {
            // Backing holds the function object set in DisplayUtilityFnSelection, so the cast gets
            // back that same object.
            IPrinterUtilityFn selectedFn = (IPrinterUtilityFn)fnSelector.Backing;
            this.mainForm.DisplayUtilityFn(selectedFn.Title, selectedFn.Display);
        }

        private void WhenPrinterConnectionWizardCanceled()
        {
            // Cleared on every cancel, so the driver notice is never shown for a connection that
            // was not finished.
            this.newConnection = false;
            //changes are always canceled:
            if (!this.destroyActiveConnectionIfCanceled)
            {
                // Restores the state saved by SetRollbackPoint when the wizard opened, then
                // redraws everything for that restored state.
                this.activePrinterConnection.Rollback();
                this.DisplayConnectionInformation();
                this.LoadUtilityFns();
                this.DisplayUtilityFnSelection();
            }
            else
            {
                //remove the canceled new connection:
                this.printerConnections.Remove(this.activePrinterConnection);
                // The canceled connection was appended at the end, so after its removal the first
                // entry becomes active; for a list [A, B, new], A becomes active.
                this.activePrinterConnection = this.printerConnections[0];
                if (this.activePrinterConnection.IsNamed) { this.activePrinterConnection.TryRegisterAsActiveConnection(); }
                this.DisplayConnectionInformation();
                this.LoadUtilityFns();
                this.DisplayUtilityFnSelection();
            }
        }

        private void WhenPrinterConnectionWizardDone()
        {
            // An unchanged connection needs no prompt, so functions are reloaded at once; this
            // early return also skips the driver notice and leaves newConnection set.
            if (!this.activePrinterConnection.IsChanged) 
            {
                this.LoadUtilityFns();
                this.DisplayUtilityFnSelection();
                return;
            }

            if (!this.activePrinterConnection.IsNamed)
            {
                string name;
                // With OKCancel the prompt returns OK or Cancel; invalid names come back as
                // Cancel, which returns without saving or redrawing.
                DialogResult result = this.PromptForValidConnectionName(MessageBoxButtons.OKCancel, this.GetDefaultName(), out name);

                switch (result)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.OK:
                        try
                        {
                            this.activePrinterConnection.Save(name);
                        }
                        catch
                        {
                            msgBoxProvider.Show(Properties.Resources.String_ConnectionNotSaved_TryAgain,
                                                Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        this.activePrinterConnection.TryRegisterAsActiveConnection();
                        this.DisplayConnectionInformation();
                        this.LoadUtilityFns();
                        this.DisplayUtilityFnSelection();                           
                        break;
                    case DialogResult.No:
                        this.DisplayConnectionInformation();
                        this.LoadUtilityFns();
                        this.DisplayUtilityFnSelection();
                        break;
                }
            }
            else
            {
                // A named connection that changed is saved over its stored entry only after
                // confirmation; Cancel returns without redrawing.
                DialogResult result = msgBoxProvider.Show(Properties.Resources.String_SaveChanges_Confirmation,
                                                          Properties.Resources.String_MessageBoxCaption_Confirmation, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.OK:
                        try
                        {
                            this.activePrinterConnection.Save();
                        }
                        catch
                        {
                            msgBoxProvider.Show(Properties.Resources.String_ConnectionNotSaved_TryAgain,
                                                Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        this.DisplayConnectionInformation();
                        this.LoadUtilityFns();
                        this.DisplayUtilityFnSelection();
                        break;
                    case DialogResult.No:
                        this.DisplayConnectionInformation();
                        this.LoadUtilityFns();
                        this.DisplayUtilityFnSelection();
                        break;
                }
            }

            //notify for new connection
            if (this.newConnection)
            {
                //if the emulation is Epson or any of the Ingenico models, but not USB, notify to install driver files:
                if (this.activePrinterConnection.PrinterEmulation == PrinterEmulation.ESCPOS ||
                    this.activePrinterConnection.PrinterModel == PrinterModel.Ingenico_iCT220 ||
                    this.activePrinterConnection.PrinterModel == PrinterModel.Ingenico_iPP320)
                {
                    // Port names of at least 6 characters that start with USBPRN or USBVEN, in any
                    // case, get no notice; shorter names such as "COM1" always get it.
                    if (this.activePrinterConnection.PortName.Length >= 6)
                    {
                        if (this.activePrinterConnection.PortName.Substring(0, 6).ToUpper() != "USBPRN" &&
                            this.activePrinterConnection.PortName.Substring(0, 6).ToUpper() != "USBVEN")
                        {
                            this.msgBoxProvider.Show(Properties.Resources.String_InstallDriverFromQueue, Properties.Resources.String_PrinterUtility, 
                                                                                                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        this.msgBoxProvider.Show(Properties.Resources.String_InstallDriverFromQueue, Properties.Resources.String_PrinterUtility,
                                                                                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // Cleared so that later wizard runs on this connection do not show the notice
                // again.
                this.newConnection = false;
            }

        }

        /// <summary>
        /// Redraws the connection panel on every change raised while the wizard runs; the event
        /// argument is not read.
        /// </summary>
        private void WhenPrinterConnectionChanged(IPrinterConnection ignored)
        {
            this.DisplayConnectionInformation();
        }

        //******************************************************************************************************
        //*** prompt, display
        //******************************************************************************************************
        private DialogResult PromptForValidConnectionName(MessageBoxButtons buttons, out string name)
        {
            // Same as the overload below with an empty suggested name.
            return this.PromptForValidConnectionName(buttons, "", out name);
        }
        private DialogResult PromptForValidConnectionName(MessageBoxButtons buttons, string defaultName, out string name)
        {
            // OKCancel uses the plain name prompt; any other buttons use the save-use-return
            // prompt, which can also return No.
            if (buttons == MessageBoxButtons.OKCancel)
            {
                DialogResult result = inputBoxProvider.ShowInputBox(Properties.Resources.String_ConnectionName_Prompt,
                                                                    Properties.Resources.String_PrinterUtility, defaultName, false, buttons, out name);
                if (result == DialogResult.Cancel) { return DialogResult.Cancel; }
            }
            else
            {
                DialogResult result = inputBoxProvider.ShowInputBox(Properties.Resources.String_ConnectionName_Save_Use_ReturnToWizard_Prompt,
                                                                    Properties.Resources.String_PrinterUtility, defaultName, false, buttons, out name);
                if (result == DialogResult.No) { return DialogResult.No; }
                if (result == DialogResult.Cancel) { return DialogResult.Cancel; }
            }

            // Each failed check shows its own warning and returns Cancel, so callers treat an
            // invalid name exactly like a user cancel.
            if (name.Contains("\\"))
            {
                msgBoxProvider.Show(Properties.Resources.String_ConnectionName_InvalidCharacter,
                                    Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Cancel;
            }
            // Reserved names are decided by PrinterConnection.IsConnectionNameAcceptable, after
            // the backslash check.
            if (!PrinterConnection.IsConnectionNameAcceptable(name))
            {
                msgBoxProvider.Show(Properties.Resources.String_ConnectionName_IsReserved,
                                    Properties.Resources.String_MessageBoxCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Cancel;
            }
            foreach (IManagedPrinterConnection c in this.printerConnections)
            {
                // The comparison ignores case, so "Office" and "OFFICE" clash, and the active
                // connection's own name counts as taken.
                if (c.Name.ToUpper() == name.ToUpper())
                {
                    msgBoxProvider.Show(Properties.Resources.String_ConnectionName_IsTaken,
                                        Properties.Resources.String_MessageBoxCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return DialogResult.Cancel;
                }
            }

            // A valid name maps to OK for the OKCancel prompt and to Yes for the other button
            // sets.
            if (buttons == MessageBoxButtons.OKCancel)
            {
                return DialogResult.OK;
            }
            else
            {
                return DialogResult.Yes;
            }
        }

        private void DisplayConnectionInformation()
        {
            // The name list is rebuilt from scratch on every call, so additions, removals and
            // renames always show.
            List<string> names = new List<string>();
            foreach (IManagedPrinterConnection c in this.printerConnections)
            {
                names.Add(c.Name);
            }
            this.mainForm.ListConnections(names.ToArray());
            this.mainForm.SelectConnection(this.activePrinterConnection.Name);

            Bitmap picture = ResourcesMapper.GetPrinterModelPicture(this.activePrinterConnection.PrinterModel);
            string model = PrinterModelEnumMapper.MapValue(this.activePrinterConnection.PrinterModel);
            string emulation = PrinterEmulationEnumMapper.MapValue(this.activePrinterConnection.PrinterEmulation);
            // An interface that is not set shows as empty text instead of a mapped value.
            string interfaceType = (this.activePrinterConnection.InterfaceType == InterfaceType.NotSet) ? String.Empty : InterfaceTypeEnumMapper.MapDisplayValue(this.activePrinterConnection.InterfaceType);
            // Uses the same shortening rules as MakePrettyPortName for the port shown on the form.
            string portName = MainPresenter.MakePrettyPortName(this.activePrinterConnection.InterfaceType, this.activePrinterConnection.PortName);
            string portSetting = this.activePrinterConnection.PortSettings;
            this.mainForm.ShowPrinterConnection(picture, model, emulation, interfaceType, portName, portSetting);
        }

        private void DisplayUtilityFnSelection()
        {
            // Builds a new selector control for every function on each call, each wired back to
            // WhenFnSelected.
            List<Control> list = new List<Control>();
            foreach (IPrinterUtilityFn printerUtilityFn in this.printerUtilityFns)
            {
                IFnSelector control = InternalFactory.I.New_FnSelector();
                control.Title = printerUtilityFn.Title;
                control.Description = printerUtilityFn.Description;
                control.Backing = printerUtilityFn;
                control.SubscribeFnSelectedEvent(this.WhenFnSelected);
                list.Add(control.Control);
            }
            // The second argument is true when the active connection is unnamed or has unsaved
            // changes.
            this.mainForm.DisplayUtilityFnSelection(list.ToArray(), !this.activePrinterConnection.IsNamed || this.activePrinterConnection.IsChanged);
        }

        private void DisplayPrinterConnectionWizard(bool allowCancellation, bool _destroyActiveConnectionIfCanceled)
        {
            // Each wizard subscribes the changed event on the active connection; a connection shown
            // in the wizard more than once keeps a single subscription.
            this.destroyActiveConnectionIfCanceled = _destroyActiveConnectionIfCanceled;
            this.activePrinterConnection.SubscribePrinterConnectionChangedEvent(this.WhenPrinterConnectionChanged);
            // Saving the rollback point here is what lets a cancel restore the connection as it
            // was when the wizard opened.
            activePrinterConnection.SetRollbackPoint();
            IWizard wizard = RaldaNia.PrinterUtility.PrinterConnectionWizard.Factory.I.New_PrinterConnectionWizard(false, allowCancellation, activePrinterConnection);
            wizard.SubscribeWizardCanceledEvent(this.WhenPrinterConnectionWizardCanceled);
            wizard.SubscribeWizardDoneEvent(this.WhenPrinterConnectionWizardDone);
            // The wizard raises exactly one of the subscribed events to end the session, and the
            // form shows its view with the same cancel option.
            this.mainForm.DisplayPrinterConnectionWizard(wizard.View, allowCancellation);
        }

        private void LoadUtilityFns()
        {
            // Results depend on the active connection, so this must run after any change of active
            // connection and before DisplayUtilityFnSelection.
            this.printerUtilityFns = this.printerUtilityFnCollector.GetPrinterUtilityFns(this.applicationDirectoryPath, this.activePrinterConnection);
        }

        private string GetDefaultName()
        {
            // The name starts with the model text and a hyphen, followed by a part that depends on
            // the interface.
            String strName = RaldaNia.PrinterUtility.PrinterUtilityFn.PrinterModelEnumMapper.MapValue(activePrinterConnection.PrinterModel) + "-";

            switch (activePrinterConnection.InterfaceType)
            {
                case RaldaNia.PrinterUtility.PrinterUtilityFn.InterfaceType.Ethernet:
                    // Ethernet drops the first 4 characters of the port name and USB drops the
                    // first 7; File and Serial use it whole, and any other interface leaves only
                    // the model and hyphen.
                    strName = strName + "Ethernet:" + activePrinterConnection.PortName.Substring(4);
                    break;

                case RaldaNia.PrinterUtility.PrinterUtilityFn.InterfaceType.USB:
                    strName = strName + "USB:" + activePrinterConnection.PortName.Substring(7);                    
                    break;

                case RaldaNia.PrinterUtility.PrinterUtilityFn.InterfaceType.File:
                    strName = strName + activePrinterConnection.PortName;
                    break;

                case RaldaNia.PrinterUtility.PrinterUtilityFn.InterfaceType.Serial:
                    strName = strName + activePrinterConnection.PortName;
                    break;
            }
            return strName;
        }
        /// <summary>
        /// Shortens port names for display. File and Serial names are shown unchanged. USB names lose
        /// their first 7 characters and all other types lose their first 4; a name no longer than
        /// the cut gives an empty string.
        /// </summary>
        public static string MakePrettyPortName(InterfaceType interfaceType, string portName)
        {
            if(interfaceType == InterfaceType.File) return portName;
            if (interfaceType == InterfaceType.Serial) return portName;
            if (interfaceType == InterfaceType.USB)
            {
                // A USB name of exactly 7 characters is no longer than the cut, so it gives "".
                if (portName.Length > 7)
                {
                    return portName.Substring(7);
                }
                return "";
            }
            else
            {
                if (portName.Length > 4)
                {
                    return portName.Substring(4);
                }
                return "";
            }
        }

        private string MakeHelpBasePath()
        {
            string directory = null;
            // Walks from the UI culture through its parents until the invariant culture, stopping
            // at the first folder that exists; for de-AT it tries "de-AT" and then "de".
            for (CultureInfo ci = CultureInfo.CurrentUICulture; ci != CultureInfo.InvariantCulture; ci = ci.Parent)
            {
                directory = applicationDirectoryPath + "\\" + ci.Name + "\\";
                if (Directory.Exists(directory))
                {
                    break;
                }
                else
                {
                    // Reset so that an unmatched last candidate does not leak out as the result.
                    directory = null;
                }
            }

            if (directory == null)
            {
                // With no culture folder found, the English folder is used; the trailing backslash
                // lets callers append relative help paths directly.
                directory = applicationDirectoryPath + "\\en\\";
            }

            return directory;
        }

    }
}
