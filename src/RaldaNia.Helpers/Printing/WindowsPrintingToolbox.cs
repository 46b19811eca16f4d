/*
 * Implements the printing toolbox over an injected INativeMethods and IMarshalMethods, so both the
 * spooler calls and the unmanaged memory handling can be replaced. Size-then-fill enumeration runs
 * through Enumerate, which gets the byte count from the native call, allocates that much unmanaged
 * memory, calls again and copies out each record. Calls on a single printer run through
 * OpenPrinter and CallOnPrinter, which pair each OpenPrinterW with a ClosePrinter in a finally
 * block and turn a false return into a Win32Exception built from the last error.
 * GetDefaultComConfig is the only member that uses the kernel32 comm config call instead of the
 * spooler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace RaldaNia.Helpers.Printing
{
    /// <summary>
    /// IWindowsPrintingToolbox over the spooler API. Every printer handle it opens is closed
    /// again, and every buffer it allocates freed, before the call returns.
    /// </summary>
    internal class WindowsPrintingToolbox : IWindowsPrintingToolbox
    {
        private readonly INativeMethods native;
        private readonly IMarshalMethods marshal;

        /// <summary>
        /// Wires in the real P/Invoke interpreter and marshal service; the other constructor takes
        /// both, so either can be substituted.
        /// </summary>
        internal WindowsPrintingToolbox() : this(new NativeMethodInterpreter(), new Service.MarshalMethods()) { }

        internal WindowsPrintingToolbox(INativeMethods native, IMarshalMethods marshal)
        {
            this.native = native;
            this.marshal = marshal;
        }

        /// <summary>
        /// Covers the buffer, capacity and both counts of one enumeration call; each caller's
        /// lambda captures the remaining arguments.
        /// </summary>
        private delegate bool EnumCall(IntPtr buffer, uint size, ref uint needed, ref uint returned);

        /// <summary>
        /// The two-call pattern: ask for the size, allocate, call again, and read the structures
        /// out of the buffer.
        /// </summary>
        private T[] Enumerate<T>(EnumCall call)
        {
            uint needed = 0, returned = 0;
            // The first call has no buffer, so a false return is expected and only
            // ERROR_INSUFFICIENT_BUFFER lets the method go on; any other error throws.
            if (!call(IntPtr.Zero, 0, ref needed, ref returned))
            {
                int error = marshal.GetLastWin32Error();
                if (error != NativeConstants.ERROR_INSUFFICIENT_BUFFER)
                {
                    throw new Win32Exception(error);
                }
            }
            // needed still at 0 means there is no data, so an empty array comes back without any
            // allocation.
            if (needed == 0)
            {
                return new T[0];
            }
            // The buffer holds the fixed-size records first and the strings they point to after
            // them, so it can be larger than returned * size.
            IntPtr buffer = marshal.AllocHGlobal((int)needed);
            try
            {
                // needed goes in again as the capacity, and the second call may update both needed
                // and returned.
                if (!call(buffer, needed, ref needed, ref returned))
                {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
                // Records lie back to back from the buffer start; with a 100-byte record, record 3
                // is read at buffer + 300.
                int size = marshal.SizeOf(typeof(T));
                T[] items = new T[returned];
                for (int i = 0; i < returned; i++)
                {
                    // PtrToStructure copies string fields into managed strings, so the strings
                    // outlive the FreeHGlobal below.
                    items[i] = (T)marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(T));
                }
                return items;
            }
            finally
            {
                // The finally block frees the buffer even when the second call or a copy throws.
                marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// pDatatype and pDevMode stay null, so the printer's own defaults apply; the int access
        /// value is cast to uint for the structure.
        /// </summary>
        private IntPtr OpenPrinter(string printerName, int desiredAccess)
        {
            IntPtr handle = IntPtr.Zero;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = (uint)desiredAccess;
            if (!native.OpenPrinterW(printerName, ref handle, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            return handle;
        }

        /// <summary>
        /// Opens the printer, makes one call on its handle, and closes the handle again; a failed
        /// call throws.
        /// </summary>
        private void CallOnPrinter(string printerName, int desiredAccess, Func<IntPtr, bool> call)
        {
            // The open sits outside the try: a failed open throws before any handle exists to
            // close.
            IntPtr handle = OpenPrinter(printerName, desiredAccess);
            try
            {
                if (!call(handle))
                {
                    // The last error is read here, before the ClosePrinter in finally runs, so the
                    // close cannot replace it.
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }
            finally
            {
                native.ClosePrinter(handle);
            }
        }

        /// <summary>
        /// Turns an empty string into null, which the spooler calls read as the local machine or
        /// the current environment.
        /// </summary>
        private static string NullIfEmpty(string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }

        /// <summary>
        /// Builds a user form whose printable area is the whole sheet: left and top stay 0, right
        /// and bottom equal the size, so Size 210000 x 297000 gives the area (0, 0, 210000,
        /// 297000).
        /// </summary>
        private static FORM_INFO_1W NewForm(string formName, Size size)
        {
            FORM_INFO_1W form = new FORM_INFO_1W();
            form.Flags = FormFlags.FORM_USER;
            form.pName = formName;
            form.Size.cx = size.Width;
            form.Size.cy = size.Height;
            form.ImageableArea.right = size.Width;
            form.ImageableArea.bottom = size.Height;
            return form;
        }

        #region IWindowsPrintingToolbox Members

        DRIVER_INFO_6W[] IWindowsPrintingToolbox.EnumPrinterDrivers(string server, string environment)
        {
            return Enumerate<DRIVER_INFO_6W>(delegate (IntPtr buffer, uint size, ref uint needed, ref uint returned)
            {
                // Level 6 matches the DRIVER_INFO_6W records that Enumerate reads out.
                return native.EnumPrinterDriversW(NullIfEmpty(server), NullIfEmpty(environment), 6, buffer, size, ref needed, ref returned);
            });
        }

        void IWindowsPrintingToolbox.AddPrinter(string printerName, string portName, string driverName)
        {
            PRINTER_INFO_2W info = new PRINTER_INFO_2W();
            info.pPrinterName = printerName;
            info.pPortName = portName;
            info.pDriverName = driverName;
            // Only name, port, driver, print processor and datatype are set; every other field
            // keeps its null or zero default.
            info.pPrintProcessor = "WinPrint";
            info.pDatatype = "RAW";
            // A null server name adds the printer on the local machine.
            IntPtr handle = native.AddPrinterW(null, 2, ref info);
            if (handle == IntPtr.Zero)
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            // The handle only confirms the printer was created, so it is closed at once, and its
            // return value is not checked.
            native.ClosePrinter(handle);
        }

        PRINTER_INFO_2W[] IWindowsPrintingToolbox.EnumPrinters(string server)
        {
            server = NullIfEmpty(server);
            // A blank server lists local printers; a named one uses PRINTER_ENUM_NAME with that
            // server.
            uint flags = (uint)(server == null ? NativeConstants.PRINTER_ENUM_LOCAL : NativeConstants.PRINTER_ENUM_NAME);
            return Enumerate<PRINTER_INFO_2W>(delegate (IntPtr buffer, uint size, ref uint needed, ref uint returned)
            {
                return native.EnumPrintersW(flags, server, 2, buffer, size, ref needed, ref returned);
            });
        }

        string[] IWindowsPrintingToolbox.EnumPrinterNames(string server, string portName, string driverName)
        {
            List<string> names = new List<string>();
            foreach (PRINTER_INFO_2W info in ((IWindowsPrintingToolbox)this).EnumPrinters(server))
            {
                // Uses exact, case-sensitive string equality; a null port or driver matches only
                // records whose field is also null.
                if (info.pPortName == portName && info.pDriverName == driverName)
                {
                    names.Add(info.pPrinterName);
                }
            }
            return names.ToArray();
        }

        void IWindowsPrintingToolbox.DeletePrinter(string printerName)
        {
            // The method group native.DeletePrinter is the single call made on the opened handle.
            CallOnPrinter(printerName, NativeConstants.PRINTER_ALL_ACCESS, native.DeletePrinter);
        }

        PRINTER_INFO_2W IWindowsPrintingToolbox.GetPrinter(string printerName)
        {
            IntPtr handle = OpenPrinter(printerName, NativeConstants.PRINTER_ACCESS_USE);
            try
            {
                uint needed;
                // This first call's return is ignored because it fails for lack of buffer; only a
                // needed of 0 counts as an error.
                native.GetPrinterW(handle, 2, IntPtr.Zero, 0, out needed);
                if (needed == 0)
                {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
                IntPtr buffer = marshal.AllocHGlobal((int)needed);
                try
                {
                    // needed serves as both the capacity in and the byte count out.
                    if (!native.GetPrinterW(handle, 2, buffer, needed, out needed))
                    {
                        throw new Win32Exception(marshal.GetLastWin32Error());
                    }
                    return (PRINTER_INFO_2W)marshal.PtrToStructure(buffer, typeof(PRINTER_INFO_2W));
                }
                finally
                {
                    marshal.FreeHGlobal(buffer);
                }
            }
            finally
            {
                native.ClosePrinter(handle);
            }
        }

        bool IWindowsPrintingToolbox.IsPrinterShared(string printerName)
        {
            PRINTER_INFO_2W info = ((IWindowsPrintingToolbox)this).GetPrinter(printerName);
            // Tests a single bit of Attributes; GetPrinter opens and closes the printer for this.
            return (info.Attributes & NativeConstants.PRINTER_ATTRIBUTE_SHARED) != 0;
        }

        string IWindowsPrintingToolbox.GetDefaultComConfig(string port)
        {
            COMMCONFIG config = new COMMCONFIG();
            // dwSize and size both start at the marshalled COMMCONFIG size.
            uint size = (uint)marshal.SizeOf(typeof(COMMCONFIG));
            config.dwSize = size;
            // TrimEnd drops every trailing colon, so "COM1:" and "COM1" name the same port.
            if (!native.GetDefaultCommConfigW(port.TrimEnd(':'), ref config, ref size))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            DCB dcb = config.dcb;
            // Parity indexes the letters n, o, e, m, s, so 0 gives n and 2 gives e; a value of 5
            // or more makes Substring throw.
            string parity = "noems".Substring(dcb.Parity, 1);
            // StopBits 0 maps to 1, 1 maps to 1.5, and any other value maps to 2.
            string stopBits = dcb.StopBits == 0 ? "1" : dcb.StopBits == 1 ? "1.5" : "2";
            // Gives h only when every bit of HARDWARE is set in fBitFields, otherwise n.
            string flowControl = (dcb.fBitFields & NativeFlowControlConstants.HARDWARE) == NativeFlowControlConstants.HARDWARE ? "h" : "n";
            // For example, 9600 baud, parity 0, 8 data bits, StopBits 0 and no hardware bits give
            // "9600,n,8,1,n".
            return dcb.BaudRate + "," + parity + "," + dcb.ByteSize + "," + stopBits + "," + flowControl;
        }

        FORM_INFO_1W[] IWindowsPrintingToolbox.EnumForms(string printerName)
        {
            // The handle stays open across both Enumerate calls and is closed only after the
            // records are copied.
            IntPtr handle = OpenPrinter(printerName, NativeConstants.PRINTER_ACCESS_USE);
            try
            {
                return Enumerate<FORM_INFO_1W>(delegate (IntPtr buffer, uint size, ref uint needed, ref uint returned)
                {
                    return native.EnumFormsW(handle, 1, buffer, size, ref needed, ref returned);
                });
            }
            finally
            {
                native.ClosePrinter(handle);
            }
        }

        void IWindowsPrintingToolbox.AddForm(string printerName, string formName, Size size)
        {
            FORM_INFO_1W form = NewForm(formName, size);
            // form is a local that the lambda captures, which lets the lambda pass it by ref.
            CallOnPrinter(printerName, NativeConstants.PRINTER_ALL_ACCESS, handle => native.AddFormW(handle, 1, ref form));
        }

        void IWindowsPrintingToolbox.SetForm(string printerName, string formName, Size size)
        {
            FORM_INFO_1W form = NewForm(formName, size);
            // formName chooses the existing form; the new structure carries the same name, so the
            // form is not renamed.
            CallOnPrinter(printerName, NativeConstants.PRINTER_ALL_ACCESS, handle => native.SetFormW(handle, formName, 1, ref form));
        }

        void IWindowsPrintingToolbox.DeleteForm(string printerName, string formName)
        {
            CallOnPrinter(printerName, NativeConstants.PRINTER_ALL_ACCESS, handle => native.DeleteFormW(handle, formName));
        }

        #endregion
    }
}
