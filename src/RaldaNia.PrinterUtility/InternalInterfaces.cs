/*
 * Declares the internal contracts of the printer utility: a factory that builds the main form,
 * printer connections, function selectors, the function collector, the help launcher and the main
 * presenter. It also declares a connection type that adds naming, storage and change tracking to a
 * printer connection. The main form reports user requests only through Subscribe methods that take
 * typed delegates. It receives commands back to show a connection, list connections or switch
 * among three views.
 */
namespace RaldaNia.PrinterUtility {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using PrinterUtilityFn;
    using RaldaNia.Helpers.Printing;

    /// <summary>
    /// Builds every collaborator. The three connection overloads start from nothing, from a saved
    /// name or from a PRINTER_INFO_2W printer queue record, and each is tied to the given form.
    /// </summary>
    interface IInternalFactory {
        IManagedPrinterConnection New_PrinterConnection(IMainForm mainForm);
        IManagedPrinterConnection New_PrinterConnection(string name, IMainForm mainForm);
        IManagedPrinterConnection New_PrinterConnection(PRINTER_INFO_2W printerQueue, IMainForm mainForm);
        IMainForm New_MainForm();
        IFnSelector New_FnSelector();
        /// <summary>
        /// Returns nothing, so the caller holds no reference to the presenter. The second overload
        /// also hands over the command-line arguments.
        /// </summary>
        void New_MainPresenter(IMainForm mainForm);
        void New_MainPresenter(IMainForm mainForm, string[] commandLineArguments);
        IPrinterUtilityFnCollector New_PrinterUtilityFnCollector();
        IHelpLauncher New_HelpLauncher();
    }

    /// <summary>
    /// IsChanged has a setter, so a caller can mark a state changed or clear the flag directly.
    /// SetRollbackPoint and Rollback are the only other members.
    /// </summary>
    interface IChangeTracker {
        bool IsChanged { get; set; }
        void SetRollbackPoint();
        void Rollback();
    }

    /// <summary>
    /// Save takes an optional new name and Rename also takes one. IsNamed lets a caller tell named
    /// connections from unnamed ones before saving or removing.
    /// </summary>
    interface IManagedPrinterConnection : IPrinterConnection, IChangeTracker {
        bool IsNamed { get; }
        string Name { get; }
        void Rename(string newName);
        void Save();
        void Save(string newName);
        void RemoveFromStorage();
        void TryRegisterAsActiveConnection();
    }

    /// <summary>
    /// Each value matches one Display method of IMainForm, and the dashboard request delegate
    /// passes one of them.
    /// </summary>
    enum MainFormDisplaying { PrinterConnectionWizard, UtilityFn, UtilityFnSelection };

    delegate void MainWindowLoadedEventHandler();
    delegate void LoadConnectionRequestedEventHandler(string name);
    delegate void ChangeConnectionRequestedEventHandler();
    delegate void SaveConnectionRequestedEventHandler();
    delegate void RenameConnectionRequestedEventHandler();
    delegate void DeleteConnectionRequestedEventHandler();
    delegate void NewConnectionRequestedEventHandler();
    delegate void CheckConnectionRequestedEventHandler();
    delegate void HelpRequestedEventHandler();
    delegate void ReturnToDashboardRequestedEventHandler(MainFormDisplaying displaying);

    /// <summary>
    /// Events can only be subscribed, with no way to unsubscribe. Form and Window expose the window
    /// as a Form and as an IWin32Window.
    /// </summary>
    interface IMainForm {
        Form Form { get; }
        IWin32Window Window { get; }
        void SubscribeMainWindowLoadedRequestedEvent(MainWindowLoadedEventHandler handler);
        void SubscribeLoadConnectionRequestedEvent(LoadConnectionRequestedEventHandler handler);
        void SubscribeChangeConnectionRequestedEvent(ChangeConnectionRequestedEventHandler handler);
        void SubscribeSaveConnectionRequestedEvent(SaveConnectionRequestedEventHandler handler);
        void SubscribeRenameConnectionRequestedEvent(RenameConnectionRequestedEventHandler handler);
        void SubscribeDeleteConnectionRequestedEvent(DeleteConnectionRequestedEventHandler handler);
        void SubscribeNewConnectionRequestedEvent(NewConnectionRequestedEventHandler handler);
        void SubscribeCheckConnectionRequestedEvent(CheckConnectionRequestedEventHandler handler);
        void SubscribeHelpRequestedEvent(HelpRequestedEventHandler handler);
        void SubscribeReturnToDashboardRequestedEvent(ReturnToDashboardRequestedEventHandler handler);

        void ShowPrinterConnection(Bitmap printerModelImage, string printerModel, string printerEmulation, string interfaceType, string portName, string portSettings);
        void ListConnections(string[] names);
        void SelectConnection(string name);
        void HideSaveConnectionControl();

        /// <summary>
        /// allowESCClosure and saveConnectionVisible are flags the caller chooses for each view.
        /// </summary>
        void DisplayPrinterConnectionWizard(Control control, bool allowESCClosure);
        void DisplayUtilityFnSelection(Control[] controls, bool saveConnectionVisible);
        void DisplayUtilityFn(string title, Control control);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        void BringFront();
        System.Windows.Forms.FormWindowState TheWindowState { get; set; }
    }

    delegate void FnSelectedEventHandler(IFnSelector fnSelector);

    interface IFnSelector {
        void SubscribeFnSelectedEvent(FnSelectedEventHandler handler);
        string Title { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Typed as object, so a reader of Backing must cast it to whatever was stored.
        /// </summary>
        object Backing { get; set; }
        Control Control { get; }
    }

    interface IPrinterUtilityFnCollector {
        /// <summary>
        /// The connection passed here is handed in together with the folder to search.
        /// </summary>
        IPrinterUtilityFn[] GetPrinterUtilityFns(string searchDir,
            IPrinterConnection printerConnection);
    }

    delegate void LaunchHelpRequestedEventHandler(string helpPath);

    interface IHelpLauncher {
        void SubscribeLaunchHelpRequestedEvent(LaunchHelpRequestedEventHandler handler);
        /// <summary>
        /// The help request delegate gives subscribers a single help path string.
        /// </summary>
        void Show(string[] titles, Version[] versions, string[] helpPaths);
    }
}
