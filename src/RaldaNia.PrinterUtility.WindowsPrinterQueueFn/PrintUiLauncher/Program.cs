using System;
using System.Diagnostics;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher
{
    /// <summary>
    /// Starts rundll32.exe with the arguments this program was given (printui.dll,PrintUIEntry ...),
    /// waits for it and exits with its exit code.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            // The arguments are handed on as they stand in the command line, after the quoted or
            // unquoted program path, so the quoting of printer names stays as PrinterControl wrote it.
            string commandLine = Environment.CommandLine.TrimStart();
            int end = commandLine.StartsWith("\"") ? commandLine.IndexOf('"', 1) + 1 : commandLine.IndexOf(' ');
            ProcessStartInfo startInfo = new ProcessStartInfo("rundll32.exe", end > 0 ? commandLine.Substring(end).TrimStart() : "");
            startInfo.UseShellExecute = false;
            using (Process rundll32 = Process.Start(startInfo))
            {
                rundll32.WaitForExit();
                return rundll32.ExitCode;
            }
        }
    }
}
