using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Printer connection changed event is fired when one or more properties of this interface is changing to a new value.
    /// </summary>
    /// <param name="printerConnection">an object which has access to this interface</param>
    public delegate void PrinterConnectionChangedEventHandler(IPrinterConnection printerConnection);

    /// <summary>
    /// Printer model super-set includes all possible printers for all printer utilities
    /// </summary>
    public enum PrinterModel
    {
        /// <summary>
        /// Members take implicit values from 0, so default(PrinterModel) is TSP800. Inserting or
        /// reordering a member renumbers every later one, which changes the meaning of any model
        /// stored or passed as an int.
        /// </summary>
        TSP800,
        TSP800II,
        FVP10,
        TSP650_Cutter,
        TSP650_TearBar,
        TSP700II,
        TUP942,
        TUP992,
        TUP542,
        TUP592,
        /// <summary>
        /// SP700 has four separate values, cutter or tear bar combined with 9w or 18w. Any switch
        /// over models has to list each of them.
        /// </summary>
        SP700_Cutter_9w,
        SP700_TearBar_9w,
        SP700_Cutter_18w,
        SP700_TearBar_18w,
        /// <summary>
        /// SP500 and TSP650 are also split by cutter or tear bar. Each variant is its own value,
        /// not a flag.
        /// </summary>
        SP500_Cutter,
        SP500_TearBar,
        J2_101,
        BSC10BR,
        FT90Series,
        FT90Series2,
        BA710,
        RP80,
        RP80F,
        BA410FWLN,
        BA410F,
        RP58F,
        RP80MDEF,
        RP58MDEF,
        RP80FWLN,
        BA410,
        RP58FWLN,
        RP58,
        RP58F2,
        FVP30,
        FVP31,
        RP80Mattel,
        RP58Mattel,
        B3SM,
        TSP650,
        TSP650II,
        SP522,
        SP743,
        FT10_SP742,
        BSC10,
        BSC10_Swiss,
        TUP500,
        TUP900,
        TM_U590,
        TM_U590P,
        TM_U675,
        TM_U675P,
        TM_H5000_s2,
        TM_H6000_s2,
        TM_P60,
        TM_P80,
        TM_P80_W,
        TM_P80II,
        TM_P80II_W,
        TM_T88II,
        TM_T88II_LB,
        TM_T90,
        TM_T70,
        TM_T70_i,
        SP711,
        SP746,
        GM,
        SK1,
        Ingenico_iCT220,
        Ingenico_iPP320,
        TSP300,
        TSP300II,
        TUP542B,
        TUP992B,
    }

    /// <summary>
    /// Star Printer Emulation supper-set includes all possible printer emulation modes for all printer utilities
    /// </summary>
    public enum PrinterEmulation
    {
        /// <summary>
        /// StarLineMode is 0, so an unset PrinterEmulation reads as line mode. Keep the existing
        /// order so stored numeric values keep their meaning.
        /// </summary>
        StarLineMode,
        StarPageMode,
        ESCPOS,
        IminPrinter,
        Zebra,
        NONE,
    }

    /// <summary>
    /// Printer connection interface type
    /// </summary>
    public enum InterfaceType
    {
        /// <summary>
        /// Serial is 0, the only type whose settings format is described on PortSettings.
        /// </summary>
        Serial,
        Parallel,
        USB,
        Ethernet,
        WiFi,
        File,
        /// <summary>
        /// NotSet is pinned at 999 while the other members count up from 0, so
        /// default(InterfaceType) and any zeroed field read as Serial, not NotSet. A real "not
        /// chosen" state must be assigned explicitly. New types can be appended at 6 through 998
        /// without colliding with NotSet.
        /// </summary>
        NotSet = 999
    }

    /// <summary>
    /// Each supported array and its selected value are separate setters. This contract does not
    /// itself require PrinterModel, PrinterEmulation or InterfaceType to appear in the matching
    /// Supported array, nor a particular order of assignment. Handlers are added through
    /// SubscribePrinterConnectionChangedEvent, and no matching way to remove one is declared here,
    /// so a subscriber stays attached for as long as the implementation holds it.
    /// </summary>
    public interface IPrinterConnection
    {
        /// <summary>
        /// Subscribe the printer connection changed event handler
        /// </summary>
        /// <param name="handler">handler to be subscribed</param>
        void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler);

        /// <summary>
        /// Printer models that:
        ///     can be changed by the code
        ///     are supported by the host (computer) operating system
        ///     are supported by the printer utility that implements this interface
        /// </summary>
        PrinterModel[] SupportedPrinterModels { get; set; }

        /// <summary>
        /// Printer model that:
        ///     is supported by the host (computer) operating system
        ///     is supported by the printer utility that implements this interface
        /// </summary>
        PrinterModel PrinterModel { get; set; }

        /// <summary>
        /// Printer emulations that are supported by the selected printer model.
        /// </summary>
        PrinterEmulation[] SupportedPrinterEmulations { get; set; }

        /// <summary>
        /// Printer emulation that is supported by the selected printer model.
        /// </summary>
        PrinterEmulation PrinterEmulation { get; set; }

        /// <summary>
        /// Interface types that are supported by the selected printer model (by default all printer models support all interface types).
        /// </summary>
        InterfaceType[] SupportedInterfaceTypes { get; set; }

        /// <summary>
        /// Interface type that is supported by the selected printer model (by default all printer models support all interface types).
        /// </summary>
        InterfaceType InterfaceType { get; set; }

        /// <summary>
        /// A valid port name that is needed for the selected interface type.
        /// </summary>
        string PortName { get; set; }

        /// <summary>
        /// A valid setting string for the selected interface type. 
        /// Serial:
        ///     The following port settings strings are valid formats
        ///     "Baud=38400 bps,Parity=Odd,Data Bits=8,Stop Bit=1,Character Type=ASCII (ANK) Extend,Output Protocol=None,Return Protocol=XON/XOFF"
        ///     or 
        ///     "Baud=19200 bps,Parity=Odd,Data Bits=7,Stop Bit=2,Character Type=Complied,Output Protocol=Hardware-Regular,Return Protocol=Response with ACK/NAK"
        ///     
        ///     PortName and PortSettings correspond to RaldaNia.IOConnection's Factory.I.GetPort(portName, portSettings, timeout).
        /// </summary>
        string PortSettings { get; set; }

        /// <summary>
        /// Validates and sends the data to the printer model through the selected interface
        /// </summary>
        /// <param name="parentWindow">the window form that initiated this method (to show a dialog to the user on top of it)</param>
        /// <param name="setsOfData">two-dimentional array where the first dimention refers only one set of dimentions for 
        /// the second dimention because they are logically related. There are no other dimentions needed because only one printer
        /// can be connected and communicated with at a time through one physical port.</param>
        /// <param name="pausesAfterData">array of pauses that corresponds to each set of data in the "setsOfData" argument</param>
        /// <param name="openPortTimeout">time (in milliseconds) to wait for printer confirmation actions (starting from the second try to the last) 
        /// like waiting in the queue, achieving to be in an online state etc.</param>
        /// <param name="progressBarStyle">type of progress bar to show status of communicating with the printer</param>
        /// <param name="progressBarTitle">title of the window containing the progress bar</param>
        /// <param name="checkOnlineStatus">if true, it checks whether the printer is in an online state</param>
        /// <returns>true when the data is successfully processed, false when the operation was cancelled</returns>
        bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus);

        /// <summary>
        /// Sends data to printer with simplest possible configuration
        /// </summary>
        /// <param name="data">data supposed to print</param>
        /// <param name="checkOnlineStatus">if true, it checks whether the printer is online</param>
        void SendDataToPrinter(byte[] data, bool checkOnlineStatus);
    }
}
