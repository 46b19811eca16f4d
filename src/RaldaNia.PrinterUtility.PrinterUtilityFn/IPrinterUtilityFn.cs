using System;
using System.Windows.Forms;
using System.Drawing;

namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// A public interface that is the contract that needs to be respected by a valid printer utility DLL
    /// </summary>
    public interface IPrinterUtilityFn
    {
        /// <summary>
        /// Initializes the printer utility DLL.
        /// </summary>
        /// <param name="printerConnection">the printer connection object to use</param>
        void Initialize(IPrinterConnection printerConnection);

        /// <summary>
        /// 32x32 icon of the printer utility DLL
        /// </summary>
        Image Icon { get; }

        /// <summary>
        /// Caption
        /// </summary>
        string Title { get; }

        /// <summary>
        /// The text inside the page
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Control to show inside the context page host
        /// </summary>
        Control Display { get; }

        /// <summary>
        /// CHM help name of the printer utility DLL
        /// </summary>
        string Help { get; }

        /// <summary>
        /// Version in 64bit format
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// If the context page host has more than one tab pages then this specifies the order of the pages.
        /// Here 0 is the highest (first) and int.MaxValue is the lowest (last) order.
        /// </summary>
        int DisplayOrderRank { get; }        
    }
}
