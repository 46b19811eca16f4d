/*
 * Builds the main form, pairs it with a presenter given the arguments, then runs its message loop.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            IMainForm mainForm = InternalFactory.I.New_MainForm();
            InternalFactory.I.New_MainPresenter(mainForm, args);
            Application.Run(mainForm.Form);
        }
    }
}
